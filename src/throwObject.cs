/*
 * Throws this object once along the player's facing, then after three seconds hands it back to
 * TakeAwayWeapon so it can be picked up again.
 */
using UnityEngine;

public class throwObject : MonoBehaviour {

	public float thrust;
	public Rigidbody rb;
	public GameObject Player;

	// Use this for initialization
	void Start () {
		// Pickup is turned off during flight, and the player's takeaway flag is cleared.
		this.GetComponent<TakeAwayWeapon>().enabled=false;
		this.enabled=true;
		Player=GameObject.FindGameObjectWithTag("Player");
		Player.GetComponent<CharacterMovement>().takeaway=false;
		rb = GetComponent<Rigidbody>();
		once ();
		Invoke("takeawaymode",3);
	}

	void once()
	{
		rb.AddForce(Player.transform.forward * thrust);
	}
	
	void OnTriggerEnter(Collider other) {
		// Matches by exact GameObject name, not by tag.
		if(other.gameObject.name=="Enemy")
		{
			Debug.Log(other.gameObject.name);
			other.GetComponent<EnemyAI>().gothitbyweapon();
			
		}
	}
	void takeawaymode(){

		this.GetComponent<TakeAwayWeapon>().enabled=true;
		this.enabled=false;

	}
}
