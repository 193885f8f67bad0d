/*
 * Runs the on-foot player mode. Left fire spawns one projectile carrying the equipped item. Water
 * contact scales movement down and terrain contact restores it, with "setIsle" sent only when the
 * island changes. Control passes to boatMode on touching a "Boat" trigger, or when TurnOn finds no
 * terrain below. The equipped item follows the "setEquipped" and "itemRemove" events.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class FPSMode : MonoBehaviour
{
	public FirstPersonController fpsController;

	public BoatMode boatMode;

	public LayerMask terrainMask;

	public ItemProjectile projectilePrefab;

	public ItemId equippedItemId;

	/// <summary>
	/// Cached once in Awake. Water scales these originals rather than the current values, so
	/// repeated water hits don't compound: a walk speed of 5 stays at 1.665.
	/// </summary>
	private float _originalWalkSpeed;

	private float _originalRunSpeed;

	private float _originalJumpSpeed;

	private float _originalGravityMultiplier;

	private int _waterLayer;

	private int _terrainLayer;

	private string _currentIsland;

	/// <summary>
	/// Fire does nothing while this still refers to a live projectile. Unity's bool check turns
	/// false once that object is destroyed.
	/// </summary>
	private ItemProjectile _lastProjectile;

	private void OnEnable()
	{
		Dispatch.Listen("setEquipped", OnSetEquipped);
		Dispatch.Listen("itemRemove", OnItemRemoved);
	}

	private void OnDisable()
	{
		Dispatch.Remove("setEquipped", OnSetEquipped);
		Dispatch.Remove("itemRemove", OnItemRemoved);
	}

	private void Awake()
	{
		_originalWalkSpeed = fpsController.m_WalkSpeed;
		_originalRunSpeed = fpsController.m_RunSpeed;
		_originalJumpSpeed = fpsController.m_JumpSpeed;
		_originalGravityMultiplier = fpsController.m_GravityMultiplier;
		_waterLayer = LayerMask.NameToLayer("Water");
		_terrainLayer = LayerMask.NameToLayer("Terrain");
	}

	private void Update()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			Fire();
		}
	}

	public void Fire()
	{
		if (_lastProjectile)
		{
			return;
		}
		if (equippedItemId == ItemId.None)
		{
			return;
		}
		// Spawns 0.75 up and 1 forward in local space, facing wherever the main camera looks.
		Vector3 position = base.transform.TransformPoint(0f, 0.75f, 1f);
		ItemProjectile itemProjectile = Object.Instantiate(projectilePrefab, position, Quaternion.LookRotation(Camera.main.transform.forward));
		itemProjectile.itemId = equippedItemId;
		_lastProjectile = itemProjectile;
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("Boat"))
		{
			TurnOff();
			boatMode.TurnOn(base.transform.rotation);
		}
	}

	private void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if (hit.gameObject.layer == _waterLayer)
		{
			fpsController.m_WalkSpeed = _originalWalkSpeed * 0.333f;
			fpsController.m_RunSpeed = _originalRunSpeed * 0.333f;
			fpsController.m_JumpSpeed = _originalJumpSpeed * 0.333f;
			fpsController.m_GravityMultiplier = _originalGravityMultiplier * 0.333f;
			// Null is sent only on leaving an island, so staying in water doesn't resend it.
			if (_currentIsland != null)
			{
				Dispatch.Send("setIsle", null);
			}
			_currentIsland = null;
		}
		else if (hit.gameObject.layer == _terrainLayer)
		{
			fpsController.m_WalkSpeed = _originalWalkSpeed;
			fpsController.m_RunSpeed = _originalRunSpeed;
			fpsController.m_JumpSpeed = _originalJumpSpeed;
			fpsController.m_GravityMultiplier = _originalGravityMultiplier;
			if (_currentIsland != hit.gameObject.name)
			{
				Dispatch.Send("setIsle", hit.gameObject.name);
			}
			_currentIsland = hit.gameObject.name;
		}
	}

	public void TurnOn(Vector3 pos, Quaternion rotation)
	{
		base.gameObject.SetActive(true);
		base.transform.position = pos;
		base.transform.rotation = rotation;
		fpsController.ResetView(rotation);
		RaycastHit hitInfo;
		// Probes down 50 units from a point 10 up and 3 ahead in local space, placing the player
		// on any terrain hit.
		Vector3 origin = base.transform.TransformPoint(new Vector3(0f, 10f, 3f));
		if (Physics.Raycast(origin, Vector3.down, out hitInfo, 50f, terrainMask))
		{
			base.transform.position = hitInfo.point;
		}
		else
		{
			TurnOff();
			boatMode.TurnOn(base.transform.rotation);
		}
	}

	public void TurnOff()
	{
		base.gameObject.SetActive(false);
	}

	private void OnSetEquipped(Dispatch.Event evt)
	{
		equippedItemId = (ItemId)evt.value;
	}

	private void OnItemRemoved(Dispatch.Event evt)
	{
		ItemId itemId = (ItemId)evt["itemId"];
		int count = (int)evt["count"];
		// Unequips only when the removed item is the equipped one and none of it remains.
		if (itemId == equippedItemId && count <= 0)
		{
			equippedItemId = ItemId.None;
		}
	}
}
