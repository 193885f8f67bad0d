/*
 * Builds a small scene by hand: a ground collider, a main camera, an inactive boat and a player
 * holding an FPSMode wired to a FirstPersonController, a terrain mask and a projectile prefab.
 * Load runs Awake by message and then turns the player on at (10, 0, 10).
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public static class Scene
{
	public static FPSMode Load()
	{
		// The collider spans x and z from 0 to 50 with its top at height 2, so the stub raycast
		// finds ground at y = 2 for points above that square.
		new GameObject("Isle") { layer = 8 }.AddComponent<Collider>().max = new Vector3(50f, 2f, 50f);
		Camera.main = new GameObject("Camera").AddComponent<Camera>();
		GameObject player = new GameObject("Player") { activeSelf = false };
		FPSMode fpsMode = player.AddComponent<FPSMode>();
		FirstPersonController controller = fpsMode.fpsController = player.AddComponent<FirstPersonController>();
		(controller.m_WalkSpeed, controller.m_RunSpeed, controller.m_JumpSpeed, controller.m_GravityMultiplier) = (5f, 10f, 10f, 2f);
		fpsMode.boatMode = new GameObject("Boat") { tag = "Boat", activeSelf = false }.AddComponent<BoatMode>();
		// 1 << 8 selects only layer 8, the isle's layer.
		fpsMode.terrainMask = new LayerMask { value = 1 << 8 };
		fpsMode.projectilePrefab = new GameObject("Projectile").AddComponent<ItemProjectile>();
		// The stub's AddComponent never calls Awake, so it is sent here, after every field above
		// is set.
		player.SendMessage("Awake");
		fpsMode.TurnOn(new Vector3(10f, 0f, 10f), default);
		return fpsMode;
	}

	public static void Main()
	{
		System.Console.WriteLine(Load().transform.position);
	}
}
