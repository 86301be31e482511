/*
 * Advances a counter shared by every instance on each Awake, waits for a download of textureurl,
 * and opens gameurl when clicked.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class SpriteButtonLeftPos3 : MonoBehaviour {
	public string url = "http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";
	public string textureurl;
	public string gameurl;
	/// <summary>
	/// Shared by all instances: each Awake moves it 0 to 1, 1 to 2, 2 to 3 and 3 back to 0; any
	/// other value stays unchanged.
	/// </summary>
	public static int i;
	void Awake()
	{
		if (i == 0) {
			i=1;
				}
		else if (i == 1) {
		
			i=2;
				}
		else if (i == 2) {
			i=3;
				}
		else if (i == 3) {
			i=0;
				}
			StartCoroutine("DownloadTexture");
		}
	IEnumerator DownloadTexture() {
		// Start a download of the given URL
		WWW www = new WWW (textureurl);
		// Wait for download to complete
		yield return www;
		if (www.error == null) {
			
		}
	}
	
	
	
	void OnMouseDown()
	{
		urlredirect();
	}
	public void urlredirect()
	{
		Application.OpenURL(gameurl);
	}
}
