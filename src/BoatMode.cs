/*
 * Shows this object and sets its world rotation when turned on.
 */
using UnityEngine;

public class BoatMode : MonoBehaviour
{
	public void TurnOn(Quaternion rotation)
	{
		base.gameObject.SetActive(true);
		// Sets world-space rotation, so any parent's rotation is compensated for.
		base.transform.rotation = rotation;
	}
}
