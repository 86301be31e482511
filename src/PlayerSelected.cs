using UnityEngine;

public class PlayerSelected : MonoBehaviour {

	public GameObject[] players;

	// Only the model of the stored "selectedplayer" stays active.
	public void playerEnabled()
	{
		foreach (GameObject g in players)
		{
			g.SetActive(false);
		}
		players[PlayerPrefs.GetInt("selectedplayer")].SetActive(true);
	}
}
