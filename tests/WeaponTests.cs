/*
 * Exercises weapon pickup, throwing, the chair follow camera and the entrance walker by sending
 * trigger messages and stepping the engine. The player and pickup properties read the player's
 * movement script and the fifth touch zone of the controller, whose disableGui flag tracks whether
 * a weapon is within reach.
 */
using UnityEngine;
using Xunit;

public class WeaponTests : GameTest
{
	CharacterMovement player => game.playerobject.GetComponent<CharacterMovement>();
	TouchZone pickup => game.CF.GetComponent<TouchController>().touchZones[4];

	// Spawns the weapons as the match start does, with the touch controls shown.
	GameObject SpawnChair()
	{
		game.CF.SetActive(true);
		Press("Tools");
		// FindGameObjectWithTag returns one active object tagged chair, or null if none is active.
		return GameObject.FindGameObjectWithTag("chair");
	}

	[Fact]
	public void WeaponInReachShowsThePickUp()
	{
		GameObject chair = SpawnChair();
		Assert.True(pickup.disableGui);
		// Entering reach sets takeaway and the chair tag and enables the pick-up zone; leaving
		// reverses all three.
		chair.SendMessage("OnTriggerStay", game.playerobject.GetComponent<Collider>());
		Assert.True(player.takeaway);
		Assert.Equal("chair", player.tagobject);
		Assert.False(pickup.disableGui);
		chair.SendMessage("OnTriggerExit", game.playerobject.GetComponent<Collider>());
		Assert.False(player.takeaway);
		Assert.Null(player.tagobject);
		Assert.True(pickup.disableGui);
	}

	[Fact]
	public void ThrownWeaponHitsTheEnemy()
	{
		GameObject chair = SpawnChair();
		player.takeaway = true;
		chair.GetComponent<throwObject>().enabled = true;
		Engine.Step();
		Assert.False(chair.GetComponent<TakeAwayWeapon>().enabled);
		Assert.False(player.takeaway);
		// One fixed step of 0.02 s at speed 500 along the player's forward gives the expected
		// velocity, for example 10 units per second when forward is the unit z axis.
		Assert.Equal(game.playerobject.transform.forward * 500 * 0.02f, chair.GetComponent<Rigidbody>().velocity);
		chair.SendMessage("OnTriggerEnter", game.Enemyobject.GetComponent<Collider>());
		// The enemy's health must read 90 after this one hit.
		Assert.Equal(90, game.Enemyobject.GetComponent<EnemyAI>().health);
		Engine.Run(3);
		// After three seconds the chair can be picked up again and its throw script is off.
		Assert.True(chair.GetComponent<TakeAwayWeapon>().enabled);
		Assert.False(chair.GetComponent<throwObject>().enabled);
	}

	[Fact]
	public void ChairCameraFollowsThenSwitchesOff()
	{
		GameObject chair = SpawnChair();
		ObjectFallow follow = GameObject.Find("chaircamera").GetComponent<ObjectFallow>();
		Assert.Null(follow.transform.parent);
		Assert.Same(chair, follow.chair);
		chair.transform.position = new Vector3(0, 0, 5);
		Vector3 before = follow.transform.position;
		Engine.Step();
		// In one step the camera must turn to face the chair and move 2% of the way from its start
		// toward the point (10, 0, 5).
		Assert.Equal((chair.transform.position - before).normalized, follow.transform.forward);
		Assert.Equal(Vector3.Lerp(before, new Vector3(10, 0, 5), 0.02f), follow.transform.position);
		Engine.Run(2);
		// Two seconds later the camera and its follow script are both disabled.
		Assert.False(follow.GetComponent<Camera>().enabled);
		Assert.False(follow.enabled);
	}

	[Fact]
	public void EntranceWalkerMovesForwardAndRestarts()
	{
		movementscript walker = game.playerwalking[0].GetComponent<movementscript>();
		walker.restart();
		Assert.Equal(walker.pos, walker.transform.position);
		Engine.Run(1);
		// After one second from pos, the walker's z must be -18.5 to three decimal places.
		Assert.Equal(-18.5, walker.transform.position.z, 3);
	}
}
