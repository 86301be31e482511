/*
 * Shows a promo image and opens its link. Awake picks a texture and link URL pair from MTSReadXML
 * by adno, downloads the image, and turns it into this object's UI Image sprite; urlredirect logs
 * both URLs and opens the link.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class SpriteButtonLeftPos4 : MonoBehaviour {
	public string url = "http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";
	string textureurl;
	string gameurl;
	/// <summary>
	/// Valid values are 0 to 5, selecting pairs 1 to 6; any other value leaves both URLs null
	/// before the download starts.
	/// </summary>
	public int adno;

	void Awake()
	{
		Debug.Log (adno + "adno");
		if (adno == 0) {
			textureurl = MTSReadXML.Texture1url;
			gameurl=MTSReadXML.link1url;
				}
		else if (adno == 1) {
		
			textureurl = MTSReadXML.Texture2url;
			gameurl=MTSReadXML.link2url;
				}
		else if (adno == 2) {
			textureurl = MTSReadXML.Texture3url;
			gameurl=MTSReadXML.link3url;
				}
		else if (adno == 3) {
			textureurl = MTSReadXML.Texture4url;
			gameurl=MTSReadXML.link4url;
				}
		else if (adno == 4) {
			textureurl = MTSReadXML.Texture5url;
			gameurl=MTSReadXML.link5url;
				}
		else if (adno == 5) {
			textureurl = MTSReadXML.Texture6url;
			gameurl=MTSReadXML.link6url;
				}
			StartCoroutine("DownloadTexture");
		}
	IEnumerator DownloadTexture() {
		// Start a download of the given URL
		WWW www = new WWW (textureurl);
		// Wait for download to complete
		yield return www;
		// assign texture
		if (www.error == null) {
			// On success the sprite spans the whole downloaded texture; on error the Image keeps
			// its current sprite.
			GetComponent<Image>().sprite=Sprite.Create(www.texture,new Rect(0,0,www.texture.width,www.texture.height),new Vector2(100,100));
		}
	}
	
	
	
	void OnClick()
	{
		urlredirect();
	}
	public void urlredirect()
	{
		Debug.Log("textureurl"+textureurl);
		Debug.Log("gameurl"+gameurl);
		Application.OpenURL(gameurl);
	}
}
