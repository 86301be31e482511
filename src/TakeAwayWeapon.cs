/*
 * Lets the player pick up this object while standing in its trigger. While the player is inside,
 * it flags the player's CharacterMovement and shows the GUI of touch zone index 4 on the object
 * tagged "cf"; otherwise that GUI stays hidden.
 */
using UnityEngine;

public class TakeAwayWeapon : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Starts with that touch zone's GUI hidden; the step is skipped when no "cf" object
		// exists.
		if(GameObject.FindGameObjectWithTag("cf")!=null)
		GameObject.FindGameObjectWithTag("cf").GetComponent<TouchController>().touchZones[4].disableGui=true;
	}
	
	void OnTriggerStay (Collider playerCollider) {
		if (playerCollider.tag == "Player") {
			// Runs on every physics step while the player is inside, so these values are set again
			// each time; tagobject records this object's tag.
			playerCollider.gameObject.GetComponent<CharacterMovement>().takeaway=true;
			playerCollider.gameObject.GetComponent<CharacterMovement>().tagobject=this.tag;
			if(GameObject.FindGameObjectWithTag("cf")!=null)
			GameObject.FindGameObjectWithTag("cf").GetComponent<TouchController>().touchZones[4].disableGui=false;
		}

	}
	void OnTriggerExit (Collider playerCollider) {
		if (playerCollider.tag == "Player") {
			// Leaving clears both flags and hides the zone again.
			playerCollider.gameObject.GetComponent<CharacterMovement>().takeaway=false;
			playerCollider.gameObject.GetComponent<CharacterMovement>().tagobject=null;
			if(GameObject.FindGameObjectWithTag("cf")!=null)
			GameObject.FindGameObjectWithTag("cf").GetComponent<TouchController>().touchZones[4].disableGui=true;
		}
	}
}
