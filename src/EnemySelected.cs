using UnityEngine;

public class EnemySelected : MonoBehaviour {

	public GameObject[] enemies;

	// Only the model of the stored "EnemySelected" stays active.
	public void EnemyEnabled()
	{
		foreach (GameObject g in enemies)
		{
			g.SetActive(false);
		}
		enemies[PlayerPrefs.GetInt("EnemySelected")].SetActive(true);
	}
}
