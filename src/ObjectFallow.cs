/*
 * Detaches this camera, keeps it aimed at the chair while easing toward it for two seconds, then
 * switches camera and script off.
 */
using UnityEngine;



public class ObjectFallow : MonoBehaviour {

    public GameObject chair;
    public Vector3 pos;
	// Use this for initialization
	void Start () {
        transform.parent = null;
        Invoke("stoplookchair", 2.0f);
	}
	
	// Update is called once per frame
	void Update () {
        transform.LookAt(chair.transform);
        
        pos = chair.transform.position;
        // The target sits ten units along x from the chair.
        pos.x = chair.transform.position.x + 10f;
        
        transform.position = Vector3.Lerp(transform.position, pos, Time.deltaTime);
    }
    void stoplookchair()
    {
        GetComponent<Camera>().enabled = false;
        enabled = false;

    }
}
