// The scene Unity would load: every object the game's scripts expect, wired before Awake runs.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Build sets these so the example and the tests can reach objects the manager has no field
	/// for. Each call to Build replaces them.
	/// </summary>
	public static MatchManagerScript Game;
	public static XMLParsingURL CrossPromotions;
	public static SpriteButtonLeftPos4[] MoreGames;
	public static SpriteButtonLeftPos3 PromoButton;
	public static UILabel Coins;

	/// <summary>
	/// Makes twelve new objects named with the suffixes 0 to 11, such as "player0" to "player11".
	/// Each one joins the engine's registry as it is made.
	/// </summary>
	static GameObject[] Twelve(string name)
	{
		return Enumerable.Range(0, 12).Select(i => new GameObject(name + i)).ToArray();
	}

	/// <summary>
	/// Makes an object with the given name that carries one new T, and returns that component.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	// Empties the engine, starts the cross-promotion server and builds the scene.
	public static MatchManagerScript Build()
	{
		// Reset must come first. It empties the registry and PlayerPrefs, so anything made before
		// it would drop out of the scene.
		Engine.Reset();
		// After its first call Start returns at once, so builds made one after another share one
		// listener.
		PromoServer.Start();
		GameObject manager = new GameObject("MatchManager");
		MatchManagerScript game = Game = manager.AddComponent<MatchManagerScript>();
		// Gives every public GameObject field declared on MatchManagerScript an object named after
		// the field, and every GameObject[] field twelve objects. DeclaredOnly leaves out the
		// inherited gameObject field. Fields of other types are set by hand below.
		foreach (FieldInfo f in typeof(MatchManagerScript).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (f.FieldType == typeof(GameObject)) f.SetValue(game, new GameObject(f.Name));
			else if (f.FieldType == typeof(GameObject[])) f.SetValue(game, Twelve(f.Name));
		}
		// Screens that the scene starts with hidden.
		foreach (GameObject g in new[] { game.LoadingGUI, game.CF, game.WinText, game.Losetext }) g.SetActive(false);
		// The assignment runs right to left, so both texts become children of LevelCompleteUI.
		// Hiding LevelCompleteUI takes them out of the hierarchy without changing their own
		// activeSelf.
		game.WinText.transform.parent = game.Losetext.transform.parent = game.LevelCompleteUI.transform;
		game.bellaudiosource = Add<AudioSource>("bell");
		game.bellsound = new AudioClip { name = "bell" };
		game.mainMenusound = new AudioClip { name = "menu music" };
		game.wrestlerselectionsound = new AudioClip { name = "selection music" };
		game.gameplaysound = new AudioClip { name = "gameplay music" };
		// Costs run 0, 1000, ..., 11000 and level rewards run 500, 600, ..., 1600, so
		// levelcoins[2] is 700.
		game.playercost = Enumerable.Range(0, 12).Select(i => 1000 * i).ToArray();
		game.levelcoins = Enumerable.Range(0, 12).Select(i => 500 + 100 * i).ToArray();
		game.playerpos.transform.position = new Vector3(-3, 0, 0);
		game.enemypos.transform.position = new Vector3(3, 0, 0);
		// Starts at z -10, away from enemypos, so the two positions become equal only once it is
		// moved onto enemypos.
		game.Enemyobject.transform.position = new Vector3(0, 0, -10);
		game.cageposition.transform.position = new Vector3(0, 0, 5);
		game.climbupposition.transform.position = new Vector3(0, 2, 5);
		game.climbuptopposition.transform.position = new Vector3(0, 6, 5);

		// Two music sources. GetComponent, and so the example's Show, reads the first; the tests
		// reach the second by index.
		game.BGM.AddComponent<AudioSource>();
		game.BGM.AddComponent<AudioSource>();
		game.gamemanager.AddComponent<GameManager>();
		game.CameraControl.AddComponent<FreeCameraLook>();
		// Wrestlerselect stays at the origin. Turning about the up axis through it keeps the
		// camera, which starts at (0, 2, -10), at a distance of 10 from (0, 2, 0).
		game.CameraControl.AddComponent<rotatearound>().target = game.Wrestlerselect;
		game.CameraControl.transform.position = new Vector3(0, 2, -10);
		game.LRplayer.AddComponent<TweenPosition>().enabled = false;
		game.LREnemy.AddComponent<TweenPosition>().enabled = false;
		game.playerobject.tag = "Player";
		game.playerobject.AddComponent<PlayerSelected>().players = Twelve("player");
		game.playerobject.AddComponent<CharacterMovement>();
		game.playerobject.AddComponent<Collider>();
		// Renamed so that GameObject.Find("Enemy") reaches it.
		game.Enemyobject.name = "Enemy";
		game.Enemyobject.AddComponent<EnemySelected>().enemies = Twelve("enemy");
		game.Enemyobject.AddComponent<EnemyAI>();
		game.Enemyobject.AddComponent<Collider>();
		GameObject knockout = new GameObject("knockout");
		knockout.AddComponent<TweenScale>().enabled = false;
		game.Losetext.AddComponent<knockoutScript>().knockout = knockout;
		foreach (GameObject g in game.climbup.Concat(game.climbupWin).Append(game.cagewrestling)) g.AddComponent<Animator>();
		foreach (GameObject g in game.playerwalking.Concat(game.enemywalking)) g.AddComponent<movementscript>().pos = new Vector3(0, 0, -20);
		game.CF.tag = "cf";
		game.CF.AddComponent<TouchController>().touchZones = Enumerable.Range(0, 5).Select(i => new TouchZone()).ToArray();
		// The tags "chair" and "Ladder" are how the tests find live copies.
		game.chair = Weapon("chair", "chair");
		game.ladder = Weapon("ladder", "Ladder");
		GameObject chaircamera = new GameObject("chaircamera");
		chaircamera.AddComponent<Camera>();
		// Once the camera is parented under the chair, this reference points inside the chair's
		// hierarchy, so Instantiate points each copy at its own chair.
		chaircamera.AddComponent<ObjectFallow>().chair = game.chair;
		chaircamera.transform.position = new Vector3(0, 3, -5);
		chaircamera.transform.parent = game.chair.transform;
		// Removing the weapons and their child camera from the registry hides them from Find, and
		// keeps Step from waking or updating them until Instantiate copies them in.
		Engine.Prefab(game.chair);
		Engine.Prefab(game.ladder);

		SoundSystem sound = manager.AddComponent<SoundSystem>();
		sound.Soundsystem = game.settings;
		sound.MusicOnslider = new GameObject("MusicOnslider");
		sound.MusicOffSlider = new GameObject("MusicOffSlider");
		sound.SoundOnSlider = new GameObject("SoundOnSlider");
		sound.SoundoffSlider = new GameObject("SoundoffSlider");
		sound.BGM = game.BGM;
		sound.AllSounds = new GameObject("AllSounds");
		Add<AdmobManager>("AdmobManager");
		Coins = Add<UILabel>("coins");
		Coins.gameObject.AddComponent<totalCoinScript>();

		CrossPromotions = game.mCrossPromotions.AddComponent<XMLParsingURL>();
		CrossPromotions.XML_URL = PromoServer.Address + "crosspromotions.xml";
		CrossPromotions.EntranceAdRawImage = Add<RawImage>("EntranceAd");
		CrossPromotions.MenuLAd1RawImage = Add<RawImage>("MenuLAd1");
		CrossPromotions.MenuLAd2RawImage = Add<RawImage>("MenuLAd2");
		CrossPromotions.MenuRAd1RawImage = Add<RawImage>("MenuRAd1");
		CrossPromotions.MenuRAd2RawImage = Add<RawImage>("MenuRAd2");
		CrossPromotions.CloseButton = new GameObject("CloseButton");
		// This object is made before the six buttons. Step wakes components in registration order,
		// so its Awake runs ahead of theirs in the first frame.
		Add<MTSReadXML>("MoreGames").XML_URL = PromoServer.Address + "moregames.xml";
		MoreGames = Enumerable.Range(0, 6).Select(i => Add<Image>("MoreGames" + i).gameObject.AddComponent<SpriteButtonLeftPos4>()).ToArray();
		for (int i = 0; i < 6; i++) MoreGames[i].adno = i;
		PromoButton = Add<SpriteButtonLeftPos3>("PromoButton");
		PromoButton.textureurl = PromoServer.Address + "game1.png";
		PromoButton.gameurl = "https://play.google.com/store/apps/details?id=com.example.promo";
		return game;
	}

	// A weapon, taken out of the scene as a prefab once built, until Tools spawns a copy.
	static GameObject Weapon(string name, string tag)
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.AddComponent<TakeAwayWeapon>();
		throwObject t = g.AddComponent<throwObject>();
		// Disabled, so Step neither starts nor updates it until it is enabled.
		t.enabled = false;
		t.thrust = 500;
		g.AddComponent<Rigidbody>();
		g.AddComponent<Collider>();
		return g;
	}
}
