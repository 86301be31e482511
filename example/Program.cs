// The start: builds the scene, runs the engine loop and reads lines from standard input:
// "wait SECONDS" runs the loop that long, "METHOD" presses a button on the match manager, and
// "OBJECT METHOD" sends it to the object of that name. What a player sees and hears is printed.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

MatchManagerScript game = Scene.Build();
Engine.Step();
string seen = Show(game);
Console.WriteLine(seen);
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	Console.WriteLine("> " + line);
	int frames = words[0] == "wait" ? (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.FrameTime) : 1;
	if (words[0] != "wait") (words.Length == 1 ? game.gameObject : GameObject.Find(words[0])).SendMessage(words[^1]);
	for (int i = 0; i < frames; i++)
	{
		Engine.Step();
		string now = Show(game);
		if (now != seen) Console.WriteLine(seen = now);
	}
}

static string Show(MatchManagerScript game)
{
	string[] screens = { "MainMenuUI", "WrestlerSelectionUI", "LevelSelectionUI", "CampaignSelectionUI", "DailyChallengeUI", "Inapps", "settings", "donthaveenoughcoins", "LoadingGUI",
		"cutscene1", "cutscene2", "cutscene3", "cutscene4", "match", "CF", "healthbars", "LevelCompleteUI", "WinText", "Losetext" };
	AudioSource music = game.BGM.GetComponent<AudioSource>();
	return "screens: " + string.Join(" ", screens.Where(s => ((GameObject)typeof(MatchManagerScript).GetField(s).GetValue(game)).activeInHierarchy))
		+ " | music: " + (game.BGM.activeSelf && music.isPlaying ? music.clip.name + " at " + music.volume : "off")
		+ " | coins: " + Scene.Coins.text;
}
