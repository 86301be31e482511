using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LaunchShowsTheMainMenu()
	{
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown(game.donthaveenoughcoins));
		Assert.All(new[] { game.MainMenuUI, game.Wrestlerselect, game.dustparticles, game.camerawrestler, game.mCrossPromotions }, g => Assert.True(Shown(g)));
		Assert.All(new[] { game.WrestlerSelectionUI, game.LevelSelectionUI, game.CampaignSelectionUI, game.Inapps, game.settings, game.match }, g => Assert.False(Shown(g)));
		AudioSource[] music = game.BGM.GetComponents<AudioSource>();
		Assert.Same(game.mainMenusound, music[0].clip);
		Assert.True(music[0].isPlaying);
		Assert.False(music[1].enabled);
		Assert.Equal(new[] { game.Wrestlers[0] }, game.Wrestlers.Where(Shown));
	}
}
