/*
 * xUnit tests that drive the game's manager with button presses and frame steps, then check
 * screens, stored preferences, audio and weapons. The base constructor builds a fresh scene for
 * every test, so PlayerPrefs keys set at the start of a test are what the pressed handlers read.
 * Engine.Run advances time in frames of 0.02 s, and the waits inside a test add up, so each check
 * falls at a known time after the press.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	[Fact]
	public void MatchStartRunsTheEntranceSequence()
	{
		// Indexes 1 and 2 pick which of each twelve-object array must be the only one shown.
		PlayerPrefs.SetInt("selectedplayer", 1);
		PlayerPrefs.SetInt("EnemySelected", 2);
		Press("playerdance");
		Assert.Contains("Interstitial ad shown", output.ToString());
		Assert.True(Shown(game.LoadingGUI));
		// About two seconds after the press, which is 100 frames.
		Engine.Run(2);
		Assert.True(Shown(game.cutscene1));
		Assert.False(Shown(game.LoadingGUI));
		Assert.Equal(new[] { game.playerentrance[1] }, game.playerentrance.Where(Shown));
		Assert.Equal(new[] { game.enemywalking[2] }, game.enemywalking.Where(Shown));
		// Precision 1 compares after rounding to one decimal place, so the walker must be within
		// about 0.05 of z -20.
		Assert.Equal(-20, game.playerwalking[1].transform.position.z, 1);
		Assert.Equal(new[] { game.LevelResultplayer[1] }, game.LevelResultplayer.Where(Shown));
		Assert.Equal(new[] { game.LevelResultEnemy[2] }, game.LevelResultEnemy.Where(Shown));
		Assert.All(game.GamePlayObjects, g => Assert.True(Shown(g)));
		Assert.True(game.CameraControl.GetComponent<FreeCameraLook>().enabled);
		Assert.False(game.CameraControl.GetComponent<rotatearound>().enabled);
		Assert.True(game.playerobject.GetComponent<CharacterMovement>().matchover);
		Assert.Equal(new[] { 1 }, game.playerobject.GetComponent<PlayerSelected>().players.Select((g, i) => Shown(g) ? i : -1).Where(i => i >= 0));
		Assert.Equal(new[] { 2 }, game.Enemyobject.GetComponent<EnemySelected>().enemies.Select((g, i) => Shown(g) ? i : -1).Where(i => i >= 0));
		Assert.Equal(game.playerpos.transform.position, game.playerobject.transform.position);
		Assert.Equal(game.enemypos.transform.position, game.Enemyobject.transform.position);
		AudioSource[] music = game.BGM.GetComponents<AudioSource>();
		Assert.Same(game.gameplaysound, music[0].clip);
		Assert.True(music[1].enabled);
		Assert.Equal(10, game.gamemanager.GetComponent<GameManager>().MaxTicketTimer);
		// About 5 s after the press; the next checks fall at about 10, 13 and 18 s.
		Engine.Run(3);
		Assert.True(Shown(game.cutscene2));
		Engine.Run(5);
		Assert.True(Shown(game.cutscene3));
		Engine.Run(3);
		Assert.True(Shown(game.cutscene4));
		Engine.Run(5);
		Assert.All(new[] { game.match, game.CF, game.healthbars }, g => Assert.True(Shown(g)));
		Assert.False(Shown(game.cutscene4));
		Assert.Equal(game.cageposition.transform.position, game.cagewrestling.transform.position);
		Assert.Equal("cagework", game.cagewrestling.GetComponent<Animator>().state);
		Assert.Same(game.bellsound, game.bellaudiosource.clip);
		Assert.True(game.bellaudiosource.isPlaying);
		// At about 18 s the first music source is at 0.2, and it is back at 1 three seconds later.
		Assert.Equal(0.2f, music[0].volume);
		Engine.Run(3);
		Assert.Equal(1f, music[0].volume);
		Assert.Equal(1f, music[1].volume);
		Engine.Run(7);
		// Seven seconds later the timer, set to 10 at two seconds, must have fallen to between 3
		// and 5, both included.
		Assert.InRange(game.gamemanager.GetComponent<GameManager>().MaxTicketTimer, 3, 5);
		AssertOneOfEach();
	}

	/// <summary>
	/// FindGameObjectWithTag sees only registered objects that are active in the hierarchy, so this
	/// passes only when exactly one live chair and one live ladder exist. A second copy would still
	/// be found after the first is destroyed.
	/// </summary>
	void AssertOneOfEach()
	{
		foreach (string tag in new[] { "chair", "Ladder" })
		{
			Object.Destroy(GameObject.FindGameObjectWithTag(tag));
			Assert.Null(GameObject.FindGameObjectWithTag(tag));
		}
	}

	[Fact]
	public void ToolsLeavesOneChairAndOneLadderAfterTwoMatches()
	{
		Press("Tools");
		Press("Tools");
		AssertOneOfEach();
	}

	[Theory]
	[InlineData("Campaign")]
	[InlineData("DailyChallenge")]
	public void WinningPaysAThousandCoins(string mode)
	{
		// 200 at the start plus a 1000-coin win gives 1200, and Matcheswin goes from the absent 0
		// to 1.
		PlayerPrefs.SetInt("TotalCoins", 200);
		Press(mode);
		Press("LevelComplete");
		Assert.Contains("Interstitial ad shown", output.ToString());
		Assert.True(Shown(game.LevelCompleteUI));
		Assert.True(Shown(game.WinText));
		Assert.False(Shown(game.Losetext));
		Assert.Equal(1200, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Matcheswin"));
	}

	[Fact]
	public void TournamentWinUnlocksOnlyFromTheHighestLevel()
	{
		// Wrestler 3 has unlocked up to level 2 and plays level 2. A win there raises
		// HighestLevel3 to 3 and pays levelcoins[2], which is 700. Replaying level 1 pays
		// levelcoins[1], 600, for 1300 in all, and does not unlock anything further.
		PlayerPrefs.SetInt("selectedplayer", 3);
		PlayerPrefs.SetInt("HighestLevel3", 2);
		PlayerPrefs.SetInt("SelectedLevel", 2);
		Press("Tournment");
		Press("LevelComplete");
		Assert.Equal(3, PlayerPrefs.GetInt("HighestLevel3"));
		Assert.Equal(game.levelcoins[2], PlayerPrefs.GetInt("TotalCoins"));
		PlayerPrefs.SetInt("SelectedLevel", 1);
		Press("LevelComplete");
		Assert.Equal(3, PlayerPrefs.GetInt("HighestLevel3"));
		Assert.Equal(game.levelcoins[2] + game.levelcoins[1], PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void LosingShowsTheKnockout()
	{
		// A loss must leave the 500 coins unchanged.
		PlayerPrefs.SetInt("TotalCoins", 500);
		Press("Campaign");
		Press("LevelFailed");
		Assert.Contains("Interstitial ad shown", output.ToString());
		Assert.True(Shown(game.LevelCompleteUI));
		Assert.True(Shown(game.Losetext));
		Assert.False(Shown(game.WinText));
		TweenScale knockout = game.Losetext.GetComponent<knockoutScript>().knockout.GetComponent<TweenScale>();
		Assert.True(knockout.enabled);
		Assert.Equal(1f, knockout.delay);
		Assert.True(knockout.forward);
		Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Theory]
	[InlineData("Tournment")]
	[InlineData("Campaign")]
	[InlineData("DailyChallenge")]
	public void ContinueGoesToTheStoreReadyForTheNextMatch(string mode)
	{
		CharacterMovement player = game.playerobject.GetComponent<CharacterMovement>();
		Press(mode);
		Press("LevelComplete");
		// Both flags are forced on so the check can see continueButton clear them.
		player.matchover = player.takeaway = true;
		Press("continueButton");
		Assert.False(Shown(game.LevelCompleteUI));
		Assert.True(Shown(game.Inapps));
		Assert.False(player.matchover);
		Assert.False(player.takeaway);
	}

	[Fact]
	public void ReclimbShowsTheWinnersClimbers()
	{
		// Index 2 picks the winner's climbers out of both arrays.
		PlayerPrefs.SetInt("winner", 2);
		Press("reclimbcage");
		Assert.Equal(new[] { game.climbup[2] }, game.climbup.Where(Shown));
		Assert.Equal(new[] { game.climbupWin[2] }, game.climbupWin.Where(Shown));
		Assert.Equal(game.climbupposition.transform.position, game.climbup[2].transform.position);
		Assert.Equal(game.climbuptopposition.transform.position, game.climbupWin[2].transform.position);
		Assert.Equal("climb", game.climbup[2].GetComponent<Animator>().state);
		Assert.Equal("New State", game.climbupWin[2].GetComponent<Animator>().state);
		Press("reclimbcagetop");
		Assert.Equal("New State", game.climbup[2].GetComponent<Animator>().state);
		Assert.Equal("cagetopclimb", game.climbupWin[2].GetComponent<Animator>().state);
	}

	[Fact]
	public void MenuCameraCirclesUntilTheMatchStarts()
	{
		Transform camera = game.CameraControl.transform;
		Vector3 start = camera.position;
		Engine.Run(1);
		Assert.NotEqual(start, camera.position);
		// The camera starts at (0, 2, -10) and circles the origin about the up axis, so it stays
		// 10 from (0, 2, 0); precision 3 allows for float rounding.
		Assert.Equal(10, (camera.position - new Vector3(0, 2, 0)).magnitude, 3);
		Press("playerdance");
		Engine.Run(2);
		// Two seconds after the match starts, rotatearound is off, so one more second must not
		// move the camera.
		Vector3 stopped = camera.position;
		Engine.Run(1);
		Assert.Equal(stopped, camera.position);
	}
}
