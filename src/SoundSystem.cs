/*
 * Keeps music and sound on/off in the PlayerPrefs keys "Music" and "Sound" (1 on, 0 off) and
 * mirrors them in the scene. Awake seeds missing keys, Start syncs the objects to the stored
 * values, and the four toggle methods update the key and the objects together. Two more methods
 * open and close the settings panel, pausing time outside the menu.
 */
using UnityEngine;

public class SoundSystem : MonoBehaviour {
	
	public GameObject Soundsystem;
	public GameObject MusicOnslider;
	public GameObject MusicOffSlider; 
	public GameObject SoundOnSlider; 
	public GameObject SoundoffSlider; 
	public GameObject BGM; 
	public GameObject AllSounds; 
	
	void Awake() {
		// Runs before Start on this object, so on a first launch Start reads 1 and both are
		// enabled.
		if (!PlayerPrefs.HasKey("Music")) PlayerPrefs.SetInt("Music",1);
		if (!PlayerPrefs.HasKey("Sound")) PlayerPrefs.SetInt("Sound",1);
	}

	void Start () {
		// When music is on, the Off control is the one shown, so the visible control always
		// switches to the other state.
		if (PlayerPrefs.GetInt("Music") == 1) 
		{
			BGM.SetActive(true);
			MusicOnslider.SetActive(false);
			MusicOffSlider.SetActive(true);
		}
		else
		{
			BGM.SetActive(false);
			MusicOnslider.SetActive(true);
			MusicOffSlider.SetActive(false);	
		}

		if (PlayerPrefs.GetInt("Sound") == 1) 
		{
			AllSounds.SetActive(true);
			SoundOnSlider.SetActive(false);
			SoundoffSlider.SetActive(true);
		}
		else
		{
			AllSounds.SetActive(false);
			SoundOnSlider.SetActive(true);
			SoundoffSlider.SetActive(false);
		}
				
		}
	
	public void MusicOn()
	{
		MusicOnslider.SetActive(false);
		MusicOffSlider.SetActive(true);
		PlayerPrefs.SetInt("Music",1);
		BGM.SetActive(true);
	}
	
	public void MusicOff()
	{
		MusicOnslider.SetActive(true);
		MusicOffSlider.SetActive(false);
		PlayerPrefs.SetInt("Music",0);
		BGM.SetActive(false);
	}

	public void SoundOn()
	{
		SoundOnSlider.SetActive(false);
		SoundoffSlider.SetActive(true);
		PlayerPrefs.SetInt("Sound",1);
		AllSounds.SetActive(true);
	}
	
	public void SoundOff()
	{
		SoundOnSlider.SetActive(true);
		SoundoffSlider.SetActive(false);
		PlayerPrefs.SetInt("Sound",0);
		AllSounds.SetActive(false);
	}

	public void SoundClose()
	{

		// Requires MatchManagerScript on this same GameObject; outside the menu state, closing
		// resumes the time that settingson paused.
		if (GetComponent<MatchManagerScript>().currentstate == MatchManagerScript.CurrentState.menu) {
			Soundsystem.SetActive(false);
		} else {	
			Soundsystem.SetActive(false);
			Time.timeScale = 1;	
		}
	}

	public  void settingson()
	{
		if (GetComponent<MatchManagerScript>().currentstate == MatchManagerScript.CurrentState.menu) {
						Soundsystem.SetActive(true);
				} else {

						Soundsystem.SetActive(true);
						// Freezes time-scaled updates while settings are open during play.
						Time.timeScale = 0;
				}
	}
}
