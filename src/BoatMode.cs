using UnityEngine;

public class BoatMode : MonoBehaviour
{
	public void TurnOn(Quaternion rotation)
	{
		// Activation comes first, so components' OnEnable runs before the rotation is set.
		base.gameObject.SetActive(value: true);
		base.transform.rotation = rotation;
	}
}
