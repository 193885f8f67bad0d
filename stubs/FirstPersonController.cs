// Stand-in for Unity's Standard Assets FirstPersonController.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson;

public class FirstPersonController : MonoBehaviour
{
	/// <summary>
	/// Public here; in Standard Assets these are private serialized fields.
	/// </summary>
	public float m_WalkSpeed, m_RunSpeed, m_JumpSpeed, m_GravityMultiplier;
	public void ResetView(Quaternion rotation) => base.transform.rotation = rotation;
}
