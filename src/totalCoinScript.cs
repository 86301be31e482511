/*
 * Each frame shows the stored TotalCoins, or 0 if unset, on the UILabel.
 */
using UnityEngine;
using UnityEngine.UI;

public class totalCoinScript : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () 
	{
		gameObject.GetComponent<UILabel>().text =string.Empty+ PlayerPrefs.GetInt("TotalCoins");
	}
}
