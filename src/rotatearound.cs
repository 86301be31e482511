using UnityEngine;

public class rotatearound : MonoBehaviour {

	public GameObject target;
	public float speed = 20;

	// Circles the target on the menu, speed degrees per second around the up axis.
	void Update () {
		transform.RotateAround(target.transform.position, Vector3.up, speed * Time.deltaTime);
	}
}
