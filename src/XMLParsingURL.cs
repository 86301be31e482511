using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Xml;
using System.IO;

public class XMLParsingURL : MonoBehaviour {

	// -------------Extracting Response-----------------
	public string XML_URL="http://www.norletorstudios.example/crosspromotions.xml";
	private XmlDocument xmlDoc;

	// -----------------Image Url's-------------------

	
	private string EntranceAdURL;
	private string MenuLAd1URL;
	private string MenuLAd2URL;
	private string MenuRAd1URL;
	private string MenuRAd2URL;
	
	// ----------------External Links-----------------
	
	public string EntranceAdLink;
	public string MenuLAd1Link;
	public string MenuLAd2Link;
	public string MenuRAd1Link;
	public string MenuRAd2Link;
	
	// ---------------Raw Image Attributes-------------
	
	public RawImage EntranceAdRawImage;
	public RawImage MenuLAd1RawImage;
	public RawImage MenuLAd2RawImage;
	public RawImage MenuRAd1RawImage;
	public RawImage MenuRAd2RawImage;

	public GameObject CloseButton;
	// ------------------------------------------------

	void Awake () {
	
		} 

	void Start () {
		CloseButton.SetActive(false);
		Invoke("ShowCloseButton",2);
		if(Application.internetReachability != NetworkReachability.NotReachable)
			{
			
				loadXMLFromURL();
				StartCoroutine(FetchEntranceAdFromXML());
				StartCoroutine(FetchMenuLAd1FromXML());
				StartCoroutine(FetchMenuLAd2FromXML());
				StartCoroutine(FetchMenuRAd1FromXML());
				StartCoroutine(FetchMenuRAd2FromXML());
			
			}
		}
	
	
	void loadXMLFromURL()
	{
		
		
		
		xmlDoc = new XmlDocument();
		
		
		// --------------------XML Url -------------------------------
		
		XmlReaderSettings settings = new XmlReaderSettings();
		settings.DtdProcessing = DtdProcessing.Ignore;
		using (XmlReader reader = XmlReader.Create(XML_URL, settings))
			xmlDoc.Load(reader);
		XmlElement root = xmlDoc.DocumentElement;
		XmlNodeList node = root.SelectNodes("/AndroidGames/RealWrestlingMania2K18");

		EntranceAdURL = node[0]["EntranceAd"].InnerText;

		EntranceAdLink = node[0]["EntranceAdLink"].InnerText;



		MenuLAd1URL = node[0]["MenuLAd1"].InnerText;
		MenuLAd1Link = node[0]["MenuLAd1Link"].InnerText;


		MenuLAd2URL = node[0]["MenuLAd2"].InnerText;
		MenuLAd2Link = node[0]["MenuLAd2Link"].InnerText;



		MenuRAd1URL = node[0]["MenuRAd1"].InnerText;
		MenuRAd1Link = node[0]["MenuRAd1Link"].InnerText;


		MenuRAd2URL = node[0]["MenuRAd2"].InnerText;
		MenuRAd2Link = node[0]["MenuRAd2Link"].InnerText;
	
	}
	
	
	// ------------------Fetch Images From URL--------------------

	IEnumerator FetchEntranceAdFromXML() {
		
		WWW www = new WWW (EntranceAdURL.Trim());
		
		yield return www;
		if (EntranceAdRawImage) {
		EntranceAdRawImage.texture=www.texture;

		}
		www.Dispose();
	}

	IEnumerator FetchMenuLAd1FromXML() {
		
		WWW www = new WWW (MenuLAd1URL.Trim());
		
		yield return www;
		if (MenuLAd1RawImage) {
		MenuLAd1RawImage.texture=www.texture;

		}
		www.Dispose();
	}

	IEnumerator FetchMenuLAd2FromXML() {
		
		WWW www = new WWW (MenuLAd2URL.Trim());
		
		yield return www;
		if (MenuLAd2RawImage) {
		MenuLAd2RawImage.texture=www.texture;

		}
		www.Dispose();
	}

	IEnumerator FetchMenuRAd1FromXML() {
		
		WWW www = new WWW (MenuRAd1URL.Trim());
		
		yield return www;
		if (MenuRAd1RawImage) {
		MenuRAd1RawImage.texture=www.texture;
		
		}
		www.Dispose();
	}

	IEnumerator FetchMenuRAd2FromXML() {
		
		WWW www = new WWW (MenuRAd2URL.Trim());
		
		yield return www;
		if (MenuRAd2RawImage) {
		MenuRAd2RawImage.texture=www.texture;
		
		}
		www.Dispose();
	}
	
	// ---------------Button Click Methods--------------------
	public void OnEntranceAdClick(){	
		#if UNITY_ANDROID
		Application.OpenURL(EntranceAdLink.Trim());
		#elif UNITY_IPHONE
		Application.OpenURL("");
		#else
		print("Unsupported platform");
		#endif
	} 
	
	
	public void OnMenuLAd1Click(){
		#if UNITY_ANDROID
		Application.OpenURL(MenuLAd1Link.Trim());
		#elif UNITY_IPHONE
		Application.OpenURL("");
		#else
		print("Unsupported platform");
		#endif
	}
	
	public void OnMenuLAd2Click(){
		#if UNITY_ANDROID
		Application.OpenURL(MenuLAd2Link.Trim());
		#elif UNITY_IPHONE
		Application.OpenURL("");
		#else
		print("Unsupported platform");
		#endif
	}
	
	public void OnMenuRAd1Click(){
		#if UNITY_ANDROID
		Application.OpenURL(MenuRAd1Link.Trim());
		#elif UNITY_IPHONE
		Application.OpenURL("");
		#else
		print("Unsupported platform");
		#endif
	}
	
	public void OnMenuRAd2Click(){
		#if UNITY_ANDROID
		Application.OpenURL(MenuRAd2Link.Trim());
		#elif UNITY_IPHONE
		Application.OpenURL("");
		#else
		print("Unsupported platform");
		#endif
	}

	void ShowCloseButton()
	{
		CloseButton.SetActive (true);
	}
}
