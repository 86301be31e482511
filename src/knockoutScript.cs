/*
 * Holds only a reference to the knockout object, for other scripts.
 */
using UnityEngine;

public class knockoutScript : MonoBehaviour {

	public GameObject knockout;
}
