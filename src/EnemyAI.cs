/*
 * Tracks enemy health: each weapon hit takes off weapondamage, 100 to 90.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour {

	public int health = 100;
	public int weapondamage = 10;

	public void gothitbyweapon()
	{
		health -= weapondamage;
	}
}
