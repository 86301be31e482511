using UnityEngine;

public class movementscript : MonoBehaviour {

    public Vector3 pos;

    public movementscript ms;
    // Use this for initialization
    void Start () {
        ms = this;
	}
	
	// Update is called once per frame
	void Update () {
        // Moves 1.5 units per second along the object's own forward axis for as long as it is
        // enabled.
        transform.Translate(Vector3.forward * 1.5f * Time.deltaTime);
       
    }
    /// <summary>
    /// Returns the object to its inspector start position so a walk can be replayed.
    /// </summary>
    public void restart()
    {
        transform.position = pos;
    }
}
