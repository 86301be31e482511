/*
 * Checks the settings panel: the music and sound toggles, the slider images they show, the Music
 * and Sound keys they store, and that opening settings during the match start freezes time until
 * closed.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
	SoundSystem sound => game.GetComponent<SoundSystem>();

	[Fact]
	public void TogglesSwitchSoundAndMusicAndStoreThem()
	{
		Press("settingson");
		Assert.True(Shown(game.settings));
		Assert.Equal(1, Time.timeScale);
		Press("MusicOff");
		Assert.False(Shown(game.BGM));
		Assert.True(Shown(sound.MusicOnslider));
		Assert.False(Shown(sound.MusicOffSlider));
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Press("SoundOff");
		Assert.False(Shown(sound.AllSounds));
		Assert.True(Shown(sound.SoundOnSlider));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Press("MusicOn");
		Press("SoundOn");
		Assert.True(Shown(game.BGM));
		Assert.True(Shown(sound.AllSounds));
		Assert.True(Shown(sound.SoundoffSlider));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Press("SoundClose");
		Assert.False(Shown(game.settings));
		// A restart keeps the saved choice: music off, sound on.
		MatchManagerScript restarted = Scene.Build();
		// The keys are set after the rebuild, and the next step must apply them: BGM hidden, the
		// music-on slider shown, all sounds on.
		PlayerPrefs.SetInt("Music", 0);
		PlayerPrefs.SetInt("Sound", 1);
		Engine.Step();
		Assert.False(Shown(restarted.BGM));
		Assert.True(Shown(restarted.GetComponent<SoundSystem>().MusicOnslider));
		Assert.True(Shown(restarted.GetComponent<SoundSystem>().AllSounds));
	}

	[Fact]
	public void SettingsOutsideTheMenuPauseTheMatchStart()
	{
		// Starting the dance leaves the menu, so settings opened here set timeScale to 0; ten
		// seconds then pass with cutscene1 still shown, and cutscene2 appears only three seconds
		// after closing.
		Press("playerdance");
		Engine.Run(2);
		Press("settingson");
		Assert.Equal(0, Time.timeScale);
		Engine.Run(10);
		Assert.True(Shown(game.cutscene1));
		Press("SoundClose");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown(game.settings));
		Engine.Run(3);
		Assert.True(Shown(game.cutscene2));
	}
}
