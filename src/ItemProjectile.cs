/*
 * Holds the ItemId a projectile carries; the scene's prefab keeps the default, None.
 */
using UnityEngine;

public class ItemProjectile : MonoBehaviour
{
	public ItemId itemId;
}
