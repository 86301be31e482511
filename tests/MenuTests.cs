/*
 * Drives the main menu through named button presses and checks which panels, wrestlers, boards and
 * level entries are shown, what PlayerPrefs holds and which music clip plays. AssertMenu holds the
 * expected resting state of the menu and is reused both at launch and after coming back from
 * wrestler selection. Several tests seed PlayerPrefs keys or static counters on MatchManagerScript
 * before pressing, because the item shown is picked by index from those values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Checks the idle menu: time running, the menu panels up and every other listed panel hidden,
	/// the first AudioSource on BGM playing the menu clip with the second disabled, and exactly one
	/// wrestler shown, the one indexed by selectedplayer.
	/// </summary>
	void AssertMenu()
	{
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown(game.donthaveenoughcoins));
		Assert.All(new[] { game.MainMenuUI, game.Wrestlerselect, game.dustparticles, game.camerawrestler, game.mCrossPromotions }, g => Assert.True(Shown(g)));
		Assert.All(new[] { game.WrestlerSelectionUI, game.WSUI, game.LevelSelectionUI, game.CampaignSelectionUI, game.Inapps, game.settings, game.match }, g => Assert.False(Shown(g)));
		AudioSource[] music = game.BGM.GetComponents<AudioSource>();
		Assert.Same(game.mainMenusound, music[0].clip);
		Assert.True(music[0].isPlaying);
		Assert.False(music[1].enabled);
		Assert.Equal(new[] { game.Wrestlers[PlayerPrefs.GetInt("selectedplayer")] }, game.Wrestlers.Where(Shown));
	}

	[Fact]
	public void LaunchShowsTheMainMenu()
	{
		AssertMenu();
	}

	[Fact]
	public void MainMenuButtonReturnsToTheMenu()
	{
		// Storing 5 lets the final check prove that wrestler 5, and no other, is shown again after
		// the round trip.
		PlayerPrefs.SetInt("selectedplayer", 5);
		Press("WrestlerSelection");
		Press("MainMenu");
		AssertMenu();
	}

	[Fact]
	public void WrestlerSelectionShowsOnlyTheCountedFighter()
	{
		// The static count picks the single wrestler, stats panel and price label to show; with 3,
		// only index 3 of each list may be visible.
		MatchManagerScript.fighterscount = 3;
		Press("WrestlerSelection");
		Assert.Equal(new[] { game.Wrestlers[3] }, game.Wrestlers.Where(Shown));
		Assert.Equal(new[] { game.Playstats[3] }, game.Playstats.Where(Shown));
		Assert.Equal(new[] { game.pricesUI[3] }, game.pricesUI.Where(Shown));
		Assert.Same(game.wrestlerselectionsound, game.BGM.GetComponent<AudioSource>().clip);
	}

	[Fact]
	public void TournamentShowsOnlyTheCountedLevel()
	{
		MatchManagerScript.levelcount = 2;
		// The mode is pressed before level select, and the test then expects Tournment as the
		// recorded mode with only level entry 2 shown.
		Press("Tournment");
		Press("levelselect");
		Assert.Equal(MatchManagerScript.GameMode.Tournment, game.gamemode);
		Assert.True(Shown(game.LevelSelectionUI));
		Assert.Equal(new[] { game.LevelUI[2] }, game.LevelUI.Where(Shown));
	}

	[Fact]
	public void CampaignBrowsesEnemiesAndFights()
	{
		PlayerPrefs.SetInt("selectedplayer", 2);
		PlayerPrefs.SetInt("CampaignEnemy", 4);
		Press("Campaign");
		Assert.Equal(new[] { game.PlayercampaignwrestlersBoards[2] }, game.PlayercampaignwrestlersBoards.Where(Shown));
		Assert.Equal(new[] { game.Enemycampaignwrestlers[4] }, game.Enemycampaignwrestlers.Where(Shown));
		// Starting from enemy 4, Next moves to 5, whose board is shown; two Previous presses then
		// go 5 to 4 to 3, and Fight copies that 3 into EnemySelected.
		Press("Next");
		Assert.Equal(new[] { game.EnemycampaignwrestlersBoards[5] }, game.EnemycampaignwrestlersBoards.Where(Shown));
		Press("Previous");
		Press("Previous");
		Assert.Equal(3, PlayerPrefs.GetInt("CampaignEnemy"));
		Press("Fight");
		Assert.Equal(3, PlayerPrefs.GetInt("EnemySelected"));
		Assert.True(Shown(game.LoadingGUI));
	}

	[Fact]
	public void NextAndPreviousStopAtBothEnds()
	{
		Press("Campaign");
		// Previous at 0 stays at 0, and Next at 11 stays at 11, so the browsed enemy index is held
		// within 0 to 11.
		Press("Previous");
		Assert.Equal(0, PlayerPrefs.GetInt("CampaignEnemy"));
		PlayerPrefs.SetInt("CampaignEnemy", 11);
		Press("Next");
		Assert.Equal(11, PlayerPrefs.GetInt("CampaignEnemy"));
		Assert.True(Shown(game.Enemycampaignwrestlers[11]));
	}

	[Fact]
	public void DailyChallengeDrawsARandomEnemy()
	{
		Press("DailyChallenge");
		int enemy = PlayerPrefs.GetInt("CampaignEnemy");
		// The drawn enemy must fall in 0 to 9 inclusive, and that exact enemy is the only one
		// shown.
		Assert.InRange(enemy, 0, 9);
		Assert.True(Shown(game.DailyChallengeUI));
		Assert.Equal(new[] { game.Enemycampaignwrestlers[enemy] }, game.Enemycampaignwrestlers.Where(Shown));
	}

	[Fact]
	public void StoreUnlocksAllWrestlersAndLevels()
	{
		Press("Tournment");
		Press("InApp");
		Press("BuyAllPlayers");
		Press("BuyAllTournamentLevels");
		Assert.True(Shown(game.Inapps));
		// The store stays open and the mode reads None even though Tournment was pressed first;
		// wrestler keys 1 to 11 must all read 1 and HighestLevel keys 0 to 11 must all read 9.
		Assert.Equal(MatchManagerScript.GameMode.None, game.gamemode);
		Assert.All(Enumerable.Range(1, 11), i => Assert.Equal(1, PlayerPrefs.GetInt("wrestler" + i)));
		Assert.All(Enumerable.Range(0, 12), i => Assert.Equal(9, PlayerPrefs.GetInt("HighestLevel" + i)));
	}

	[Fact]
	public void NotEnoughCoinsNoticeHidesAfterASecond()
	{
		Press("DonthaveCoins");
		Assert.True(Shown(game.donthaveenoughcoins));
		// One second of simulated time is enough for the notice to hide itself.
		Engine.Run(1);
		Assert.False(Shown(game.donthaveenoughcoins));
	}

	[Fact]
	public void RateAndMoreGamesOpenTheStore()
	{
		Press("LikeGame");
		Press("MoreGames");
		// Both presses are checked through the captured output, which must hold an OpenURL line
		// for each store page.
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.cagegame", output.ToString());
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString());
	}

	[Fact]
	public void CoinLabelShowsTotalCoins()
	{
		PlayerPrefs.SetInt("TotalCoins", 1234);
		// One frame lets the coin label read the stored total and show it as text.
		Engine.Step();
		Assert.Equal("1234", Scene.Coins.text);
	}
}
