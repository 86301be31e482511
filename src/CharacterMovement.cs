using UnityEngine;

public class CharacterMovement : MonoBehaviour {

	public static CharacterMovement cm;
	// Movement is locked while this is true.
	public bool matchover;
	// True while a weapon is in reach; tagobject is that weapon's tag.
	public bool takeaway;
	public string tagobject;

	void Awake () {
		cm = this;
	}

	// Readies the player for the next match.
	public void rematch()
	{
		matchover = false;
		takeaway = false;
		tagobject = null;
	}
}
