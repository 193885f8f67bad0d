/*
 * Tests FPSMode on the Scene.Load setup. They drive it through Dispatch events, messages sent with
 * SendMessage and Input.buttonDown, then check its fields, the live objects and whether the player
 * or the boat is active. xUnit makes a new instance, and so a new scene, for each test.
 */
using UnityEngine;
using Xunit;

public class FPSModeTests
{
	private readonly FPSMode fps = Scene.Load();

	[Fact]
	public void Equips()
	{
		void Remove(int count) => Dispatch.Send("itemRemove", new System.Collections.Generic.Dictionary<string, object> { ["itemId"] = (ItemId)1, ["count"] = count });
		Dispatch.Send("setEquipped", (ItemId)1);
		Remove(1);
		Assert.Equal((ItemId)1, fps.equippedItemId);
		// Expects the item to stay equipped after a removal with count 1 and to be cleared after
		// one with count 0.
		Remove(0);
		Assert.Equal(ItemId.None, fps.equippedItemId);
	}

	[Fact]
	public void Fires()
	{
		fps.equippedItemId = (ItemId)1;
		Input.buttonDown = "Fire1";
		fps.gameObject.SendMessage("Update");
		// The stub reports Fire1 pressed on both calls, so exactly one projectile with item 1
		// means the second call must not fire again; the prefab holds None and does not match.
		fps.gameObject.SendMessage("Update");
		Assert.Single(Object.FindObjectsOfType<ItemProjectile>(), shot => shot.itemId == (ItemId)1);
	}

	[Fact]
	public void Wades()
	{
		var c = fps.fpsController;
		object isle = null;
		Dispatch.Listen("setIsle", e => isle = e.value);
		void Hit(int layer) => fps.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = new GameObject("Isle") { layer = layer } });
		Hit(4);
		// Water on layer 4 should scale each value by 0.333, for example walk speed 5 to 1.665.
		Assert.Equal((5 * 0.333f, 10 * 0.333f, 10 * 0.333f, 2 * 0.333f), (c.m_WalkSpeed, c.m_RunSpeed, c.m_JumpSpeed, c.m_GravityMultiplier));
		Hit(8);
		Assert.Equal((5f, 10f, 10f, 2f, "Isle"), (c.m_WalkSpeed, c.m_RunSpeed, c.m_JumpSpeed, c.m_GravityMultiplier, isle));
	}

	private void AssertOnBoat() => Assert.Equal((false, true), (fps.gameObject.activeSelf, fps.boatMode.gameObject.activeSelf));

	[Fact]
	public void Boards()
	{
		fps.gameObject.SendMessage("OnTriggerEnter", fps.boatMode.gameObject.AddComponent<Collider>());
		AssertOnBoat();
	}

	[Fact]
	public void GoesAshore()
	{
		Assert.Equal(new Vector3(10f, 2f, 13f), fps.transform.position);
		// (-10, 0, 0) lies outside the isle's x range of 0 to 50, where the stub raycast finds no
		// collider.
		fps.TurnOn(new Vector3(-10f, 0f, 0f), default);
		AssertOnBoat();
	}
}
