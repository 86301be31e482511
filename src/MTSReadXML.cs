/*
 * Fetches the more-games XML from XML_URL once, when the component wakes. It stores the trimmed
 * text of twelve root elements, six image addresses and six link addresses, in static fields, so
 * other scripts can read them without a reference to this component. With no network it returns at
 * once, and the fields keep whatever they held, which is null at the start.
 */
using UnityEngine;
using System.Xml;

public class MTSReadXML : MonoBehaviour {

	public string XML_URL = "http://www.norletorstudios.example/moregames.xml";

	public static string Texture1url, Texture2url, Texture3url, Texture4url, Texture5url, Texture6url;
	public static string link1url, link2url, link3url, link4url, link5url, link6url;

	// Loaded in Awake so the more-games buttons find their addresses when they wake.
	void Awake () {
		if (Application.internetReachability == NetworkReachability.NotReachable)
			return;
		XmlDocument xmlDoc = new XmlDocument();
		XmlReaderSettings settings = new XmlReaderSettings();
		// A DOCTYPE in the document is skipped; under the default setting, Prohibit, the reader
		// would throw on it.
		settings.DtdProcessing = DtdProcessing.Ignore;
		using (XmlReader reader = XmlReader.Create(XML_URL, settings))
			xmlDoc.Load(reader);
		XmlElement root = xmlDoc.DocumentElement;
		// Each element must exist under the root. For a missing one the indexer gives null and
		// reading InnerText throws, which leaves the fields after it unset.
		Texture1url = root["Texture1url"].InnerText.Trim();
		Texture2url = root["Texture2url"].InnerText.Trim();
		Texture3url = root["Texture3url"].InnerText.Trim();
		Texture4url = root["Texture4url"].InnerText.Trim();
		Texture5url = root["Texture5url"].InnerText.Trim();
		Texture6url = root["Texture6url"].InnerText.Trim();
		link1url = root["link1url"].InnerText.Trim();
		link2url = root["link2url"].InnerText.Trim();
		link3url = root["link3url"].InnerText.Trim();
		link4url = root["link4url"].InnerText.Trim();
		link5url = root["link5url"].InnerText.Trim();
		link6url = root["link6url"].InnerText.Trim();
	}
}
