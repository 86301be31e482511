/*
 * Drives the game's screens and match flow from one scene object. Each screen entry (MainMenu,
 * WrestlerSelection, Tournment, Campaign, DailyChallenge, InApp) switches a fixed set of UI and
 * scene objects on or off, records currentstate and gamemode, and swaps the clip on the first
 * background-music source. Wrestler, enemy, level and winner choices live in PlayerPrefs under
 * keys such as selectedplayer, EnemySelected, CampaignEnemy, SelectedLevel and winner, and are
 * used as indices into the matching GameObject arrays, so those arrays must share one ordering.
 * Starting a fight runs a chain of timed Invoke calls from playerdance through four cutscene steps
 * to Matchstart, and LevelComplete or LevelFailed then shows the result screen that continueButton
 * leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MatchManagerScript : MonoBehaviour {

    /// <summary>
    /// Index of the wrestler previewed on the selection screen; playerselection shows element
    /// fighterscount of Wrestlers, Playstats and pricesUI, so it must stay below the length of each
    /// of them.
    /// </summary>
    public static int fighterscount;
    /// <summary>
    /// Index into LevelUI that levelselect shows, so it must stay below LevelUI's length.
    /// </summary>
    public static int levelcount;
    /// <summary>
    /// Filled in Start from the AudioSource components on BGM: element 0 carries the music clip
    /// swapped by each screen, and element 1 is enabled only once gameplay starts. Every screen
    /// method indexes both, so BGM needs at least two sources.
    /// </summary>
    AudioSource[] audiosources;
    /// <summary>
    /// Set to this instance in Start, giving other scripts a static handle; it stays null until
    /// Start has run.
    /// </summary>
    public static MatchManagerScript mms;

    public GameObject videomanager,cutscene1, donthaveenoughcoins,cutscene2, cutscene3, cutscene4, match, CF, healthbars, WinText,Losetext, LevelCompleteUI, settings,Inapps,gamemanager,DailyChallengeUI;
    public AudioSource bellaudiosource;
    public AudioClip bellsound;
    public AudioClip mainMenusound, wrestlerselectionsound, gameplaysound;
    public GameObject playerobject, Enemyobject;
    public GameObject BGM;
    public GameObject camerawrestler,dustparticles,MainMenuUI,Wrestlerselect,WrestlerSelectionUI,WSUI,LevelSelection,LevelSelectionUI,CampaignSelection,CampaignSelectionUI,Campaigncamera,LoadingGUI,mCrossPromotions;
    public GameObject[] Wrestlers, Playstats, pricesUI, LevelUI,GamePlayObjects,climbup,climbupWin,playerentrance,playerwalking,enemyentrance,enemywalking,
        LevelResultplayer,LevelResultEnemy, Playercampaignwrestlers,Enemycampaignwrestlers, PlayercampaignwrestlersBoards,EnemycampaignwrestlersBoards;
        
    public GameObject CameraControl;
    public GameObject chair, ladder;
    public GameObject LRplayer, LREnemy,cagewrestling,cageposition;
    public int[] playercost;
    /// <summary>
    /// Coins granted for a tournament win, indexed by the SelectedLevel PlayerPrefs value in
    /// LevelComplete.
    /// </summary>
    public int[] levelcoins;
    public GameObject playerpos, enemypos,climbupposition,climbuptopposition;

    /// <summary>
    /// Which screen is showing; each screen method sets it, Delayedplayerdance sets gameplay, and
    /// InApp sets it back to menu.
    /// </summary>
    public enum CurrentState
    {
        menu,
        playerselection,
        levelselection,
        gameplay,
        campaignselection,
        DailychallenegeSelection
    }
    /// <summary>
    /// Which fight mode was chosen. LevelComplete uses it to pick the coin reward, continueButton
    /// acts only when it is not None, and enemycampaign rolls a random opponent only for
    /// DailyChallenge.
    /// </summary>
    public enum GameMode
    {
        None,
        Tournment,
        Campaign,
        DailyChallenge
    }
    public CurrentState currentstate;
    public GameMode gamemode;
    // Use this for initialization

    string levelname;

    /// <summary>
    /// The time scale is reset to 1 first because the Invoke chains in this class run on scaled
    /// time and would not fire while it is 0.
    /// </summary>
    void Start () {
        Time.timeScale = 1;
        donthaveenoughcoins.SetActive(false);
        currentstate = CurrentState.menu;
        gamemode = GameMode.None;
        mms = this;
        // Must be filled before MainMenu below, which indexes audiosources.
        audiosources = BGM.GetComponents<AudioSource>();

        MainMenu();
        playerselected();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Shows the title screen: hides every cutscene, popup and selection panel, plays the menu clip
    /// with the second music source disabled, and leaves only the stored selected wrestler visible
    /// through playerselected.
    /// </summary>
    public void MainMenu()
    {
        mCrossPromotions.SetActive(true);
        settings.SetActive(false);
        DailyChallengeUI.SetActive(false);
        Inapps.SetActive(false);
        cutscene1.SetActive(false);
        cutscene2.SetActive(false);
        cutscene3.SetActive(false);
        cutscene4.SetActive(false);
        match.SetActive(false);
        currentstate = CurrentState.menu;
        playerselected();
        audiosources[0].clip = mainMenusound;
        audiosources[0].Play();
        audiosources[1].enabled = false;
        MainMenuUI.SetActive(true);
        Wrestlerselect.SetActive(true);
        WrestlerSelectionUI.SetActive(false);
        dustparticles.SetActive(true);
        camerawrestler.SetActive(true);
        WSUI.SetActive(false);
        LevelSelection.SetActive(false);
        LevelSelectionUI.SetActive(false);
        healthbars.SetActive(false);
        LevelCompleteUI.SetActive(false);
        CampaignSelection.SetActive(false);
        CampaignSelectionUI.SetActive(false);
        Campaigncamera.SetActive(false);
        
    }
    /// <summary>
    /// Shows the wrestler picker with the fighterscount wrestler, its stats and its price; unlike
    /// the main menu it hides the cross-promotion object.
    /// </summary>
    public void WrestlerSelection()
    {
        mCrossPromotions.SetActive(false);
        settings.SetActive(false);
        Inapps.SetActive(false);
        currentstate = CurrentState.playerselection;
        DailyChallengeUI.SetActive(false);
        audiosources[0].clip = wrestlerselectionsound;
        audiosources[0].Play();
        audiosources[1].enabled = false;
        playerselection();
        MainMenuUI.SetActive(false);
        healthbars.SetActive(false);
        Wrestlerselect.SetActive(true);
        WrestlerSelectionUI.SetActive(true);
        dustparticles.SetActive(true);
        camerawrestler.SetActive(true);
        WSUI.SetActive(true);
        LevelSelection.SetActive(false);
        LevelSelectionUI.SetActive(false);
        LevelCompleteUI.SetActive(false);
        CampaignSelection.SetActive(false);
        CampaignSelectionUI.SetActive(false);
        Campaigncamera.SetActive(false);
    }
    /// <summary>
    /// Enters tournament mode at the level selection screen. The fight itself starts later through
    /// playerdance, which reads EnemySelected and, on a win, SelectedLevel from PlayerPrefs, so
    /// both need to be set before that.
    /// </summary>
    public void Tournment()
    {
        mCrossPromotions.SetActive(false);
        settings.SetActive(false);
        Inapps.SetActive(false);
        LevelCompleteUI.SetActive(false);
        gamemode = GameMode.Tournment;
        currentstate = CurrentState.levelselection;
        DailyChallengeUI.SetActive(false);
        audiosources[0].clip = wrestlerselectionsound;
        audiosources[0].Play();
        audiosources[1].enabled = false;
        MainMenuUI.SetActive(false);
        Wrestlerselect.SetActive(false);
        WrestlerSelectionUI.SetActive(false);
        dustparticles.SetActive(false);
        camerawrestler.SetActive(false);
        WSUI.SetActive(false);
        LevelSelection.SetActive(true);
        LevelSelectionUI.SetActive(true);
        CampaignSelection.SetActive(false);
        CampaignSelectionUI.SetActive(false);
        Campaigncamera.SetActive(false);
    }
    /// <summary>
    /// Enters campaign selection; gamemode is set before enemycampaign runs because that method
    /// checks it, so a campaign keeps the stored CampaignEnemy instead of rerolling it.
    /// </summary>
    public void Campaign()
    {
        mCrossPromotions.SetActive(false);
        DailyChallengeUI.SetActive(false);
        settings.SetActive(false);
        Inapps.SetActive(false);
        gamemode = GameMode.Campaign;
        currentstate = CurrentState.campaignselection;
        PlayerCampaigns();
        enemycampaign();
        audiosources[0].clip = wrestlerselectionsound;
        audiosources[0].Play();
        audiosources[1].enabled = false;
        MainMenuUI.SetActive(false);
        Wrestlerselect.SetActive(false);
        WrestlerSelectionUI.SetActive(false);
        dustparticles.SetActive(false);
        camerawrestler.SetActive(false);
        WSUI.SetActive(false);
        LevelSelection.SetActive(false);
        LevelSelectionUI.SetActive(false);
        CampaignSelection.SetActive(true);
        CampaignSelectionUI.SetActive(true);
        Campaigncamera.SetActive(true);
    }
    /// <summary>
    /// Reuses the campaign selection scene for the daily challenge but keeps CampaignSelectionUI
    /// hidden and shows DailyChallengeUI instead. Because gamemode is set before enemycampaign, the
    /// opponent is rerolled at random every time this runs.
    /// </summary>
    public void DailyChallenge()
    {
        mCrossPromotions.SetActive(false);
        DailyChallengeUI.SetActive(true);
        settings.SetActive(false);
        Inapps.SetActive(false);
        gamemode = GameMode.DailyChallenge;
        currentstate = CurrentState.DailychallenegeSelection;
        PlayerCampaigns();
        enemycampaign();
        audiosources[0].clip = wrestlerselectionsound;
        audiosources[0].Play();
        audiosources[1].enabled = false;
        MainMenuUI.SetActive(false);
        Wrestlerselect.SetActive(false);
        WrestlerSelectionUI.SetActive(false);
        dustparticles.SetActive(false);
        camerawrestler.SetActive(false);
        WSUI.SetActive(false);
        LevelSelection.SetActive(false);
        LevelSelectionUI.SetActive(false);
        CampaignSelection.SetActive(true);
        CampaignSelectionUI.SetActive(false);
        Campaigncamera.SetActive(true);
    }
    /// <summary>
    /// Shows the in-app purchase panel and hides the other screens; gamemode goes back to None, so
    /// continueButton does nothing until another mode is chosen.
    /// </summary>
    public void InApp()
    {
        mCrossPromotions.SetActive(false);
        DailyChallengeUI.SetActive(false);
        settings.SetActive(false);
        Inapps.SetActive(true);
        LevelCompleteUI.SetActive(false);
        gamemode = GameMode.None;
        currentstate = CurrentState.menu;
        MainMenuUI.SetActive(false);
        Wrestlerselect.SetActive(false);
        WrestlerSelectionUI.SetActive(false);
        dustparticles.SetActive(false);
        camerawrestler.SetActive(false);
        WSUI.SetActive(false);
        LevelSelection.SetActive(false);
        LevelSelectionUI.SetActive(false);
        CampaignSelection.SetActive(false);
        CampaignSelectionUI.SetActive(false);
        Campaigncamera.SetActive(false);
    }
    /// <summary>
    /// Starts a fight: shows the loading overlay, requests an interstitial ad and hands over to
    /// Delayedplayerdance two seconds later. Every step of this chain is scheduled by method-name
    /// string, so renaming a step without updating its Invoke string stops the chain.
    /// </summary>
    public void playerdance()
    {
        mCrossPromotions.SetActive(false);
        WrestlerSelectionUI.SetActive(false);
        LevelSelectionUI.SetActive(false);
        LoadingGUI.SetActive(true);
        AdmobManager.mInstance.ShowInterstitial();
        Invoke("Delayedplayerdance", 2f);
    }
    /// <summary>
    /// Sets up the entrance: picks the entrance, walking and result-board objects for the stored
    /// player and enemy, enables both fighters, moves them to playerpos and enemypos, starts
    /// gameplay music with the second source, and shows the first cutscene. The later steps follow
    /// after 3, 5, 3 and 5 seconds, so Matchstart runs 16 seconds after this method and 18 seconds
    /// after the button press.
    /// </summary>
    void Delayedplayerdance()
    {

        WrestlerSelectionUI.SetActive(false);
        LoadingGUI.SetActive(false);
        DailyChallengeUI.SetActive(false);
        // MaxTicketTimer stays at 10 through the entrance and is replaced by a random 3 to 5 in
        // gamemanagersetup, ten seconds after Matchstart.
        gamemanager.GetComponent<GameManager>().MaxTicketTimer = 10;
        settings.SetActive(false);
        Inapps.SetActive(false);
        CameraControl.GetComponent<FreeCameraLook>().enabled = true;
        CameraControl.GetComponent<rotatearound>().enabled = false;
        Playerentranceenabled();
        Enemyentranceenabled();
        LevelResultPlayers();
        LRplayer.GetComponent<TweenPosition>().enabled = true;
        LREnemy.GetComponent<TweenPosition>().enabled = true;
        playerobject.GetComponent<PlayerSelected>().playerEnabled();
        playerobject.GetComponent<CharacterMovement>().matchover = true;
        Enemyobject.GetComponent<EnemySelected>().EnemyEnabled();
        currentstate = CurrentState.gameplay;
        audiosources[0].clip = gameplaysound;
        audiosources[0].Play();
        audiosources[1].enabled = true;
        MainMenuUI.SetActive(false);
        Wrestlerselect.SetActive(false);
        WrestlerSelectionUI.SetActive(false);
        dustparticles.SetActive(false);
        camerawrestler.SetActive(false);
        WSUI.SetActive(false);
        LevelSelection.SetActive(false);
        LevelSelectionUI.SetActive(false);
        CampaignSelection.SetActive(false);
        CampaignSelectionUI.SetActive(false);
        Campaigncamera.SetActive(false);
        // Gameplayobjectenabled skips null slots in GamePlayObjects.
        Gameplayobjectenabled();
        RenderSettings.fog = false;
        cutscene1.SetActive(true);
        cutscene2.SetActive(false);
        cutscene3.SetActive(false);
        cutscene4.SetActive(false);
        match.SetActive(false);
        CF.SetActive(false);
        healthbars.SetActive(false);
        playerobject.transform.position = playerpos.transform.position;
        Enemyobject.transform.position = enemypos.transform.position;
        Invoke("playerwalk", 3f);
    }
    /// <summary>
    /// Second cutscene step; it also moves the cage to cageposition, which Matchstart repeats
    /// before animating it.
    /// </summary>
    void playerwalk()
    {
        cagewrestling.transform.position = cageposition.transform.position;
        DailyChallengeUI.SetActive(false);
        cutscene1.SetActive(false);
        cutscene2.SetActive(true);
        cutscene3.SetActive(false);
        cutscene4.SetActive(false);
        match.SetActive(false);
        CF.SetActive(false);
        healthbars.SetActive(false);
        Invoke("opponentdance", 5f);

    }
    /// <summary>
    /// Only one of the four cutscene objects is meant to be active at a time, so each step switches
    /// the other three off explicitly instead of relying on the previous step.
    /// </summary>
    void opponentdance()
    {
        DailyChallengeUI.SetActive(false);
        cutscene1.SetActive(false);
        cutscene2.SetActive(false);
        cutscene3.SetActive(true);
        cutscene4.SetActive(false);
        match.SetActive(false);
        CF.SetActive(false);
        healthbars.SetActive(false);
        Invoke("opponentwalk", 3f);

    }
    void opponentwalk()
    {
        cutscene1.SetActive(false);
        cutscene2.SetActive(false);
        cutscene3.SetActive(false);
        cutscene4.SetActive(true);
        match.SetActive(false);
        CF.SetActive(false);
        healthbars.SetActive(false);
        Invoke("Matchstart", 5f);
    }
    /// <summary>
    /// Begins the fight: replaces the chair and ladder through Tools, starts the cage animation,
    /// shows match, CF and healthbars, and rings the bell over music lowered to 0.2 volume until
    /// restartsound runs three seconds later.
    /// </summary>
    void Matchstart()
    {
        cagewrestling.transform.position = cageposition.transform.position;
        cagewrestling.GetComponent<Animator>().enabled = true;
        cagewrestling.GetComponent<Animator>().Play("cagework");
        Tools();
        // The ten-second delay keeps MaxTicketTimer at 10 for the first ten seconds of the match.
        Invoke("gamemanagersetup", 10f);
        cutscene1.SetActive(false);
        cutscene2.SetActive(false);
        cutscene3.SetActive(false);
        cutscene4.SetActive(false);
        match.SetActive(true);
        CF.SetActive(true);
        healthbars.SetActive(true);

        AudioSource[] af = BGM.GetComponents<AudioSource>();
        af[0].volume = 0.2f;
        af[1].volume = 0.2f;
        bellaudiosource.clip = bellsound;
        bellaudiosource.Play();
        Invoke("restartsound", 3f);
    }
    /// <summary>
    /// Brings the music back to full volume after the bell.
    /// </summary>
    void restartsound()
    {
        AudioSource[] af = BGM.GetComponents<AudioSource>();
        af[0].volume = 1f;
        af[1].volume = 1f;
    }
    /// <summary>
    /// Hides every wrestler model, stat panel and price panel, then shows only element
    /// fighterscount of each; the three arrays must line up by index.
    /// </summary>
    public void playerselection()
    {
        foreach(GameObject g in Wrestlers)
        {
            g.SetActive(false);
        }
        foreach(GameObject g in Playstats)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in pricesUI)
        {
            g.SetActive(false);
        }
        Wrestlers[fighterscount].SetActive(true);
        Playstats[fighterscount].SetActive(true);
        pricesUI[fighterscount].SetActive(true);
    }

    /// <summary>
    /// Same pattern for level panels: all off, then only LevelUI[levelcount] on.
    /// </summary>
    public void levelselect()
    {
        foreach (GameObject g in LevelUI)
        {
            g.SetActive(false);
        }
        LevelUI[levelcount].SetActive(true);
    }

    /// <summary>
    /// Shows the wrestler stored under selectedplayer; a missing key reads as 0, so the first
    /// wrestler shows when nothing has been saved yet.
    /// </summary>
    public void playerselected()
    {
        foreach (GameObject g in Wrestlers)
        {
            g.SetActive(false);
        }
        Wrestlers[PlayerPrefs.GetInt("selectedplayer")].SetActive(true);
    }
    public void Gameplayobjectenabled()
    {
        foreach (GameObject g in GamePlayObjects)
        {
            if(g!=null)
            {
                g.SetActive(true);
            }
        }
    }
    public void Gameplayobjectdisabled()
    {
        foreach (GameObject g in GamePlayObjects)
        {
            g.SetActive(false);
        }
    }
    
    /// <summary>
    /// Activates the entrance and walking objects for the stored player index, and calls restart on
    /// the walker so it starts again from its saved pos, since movementscript moves it forward
    /// every frame while it is active.
    /// </summary>
    public void Playerentranceenabled()
    {
        foreach (GameObject g in playerentrance)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in playerwalking)
        {
            g.SetActive(false);
        }
        playerentrance[PlayerPrefs.GetInt("selectedplayer")].SetActive(true);
        playerwalking[PlayerPrefs.GetInt("selectedplayer")].SetActive(true);
        playerwalking[PlayerPrefs.GetInt("selectedplayer")].GetComponent<movementscript>().restart();
        Debug.Log("selectedplayer" + PlayerPrefs.GetInt("selectedplayer"));
    }
    /// <summary>
    /// Shows only the result-board entries for EnemySelected and selectedplayer; the two keys index
    /// separate arrays.
    /// </summary>
    public void LevelResultPlayers()
    {
        foreach (GameObject g in LevelResultEnemy)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in LevelResultplayer)
        {
            g.SetActive(false);
        }
        LevelResultEnemy[PlayerPrefs.GetInt("EnemySelected")].SetActive(true);
        LevelResultplayer[PlayerPrefs.GetInt("selectedplayer")].SetActive(true);
       

    }
    /// <summary>
    /// Mirror of Playerentranceenabled, using the EnemySelected index for both arrays.
    /// </summary>
    public void Enemyentranceenabled()
    {
        foreach (GameObject g in enemyentrance)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in enemywalking)
        {
            g.SetActive(false);
        }
        enemyentrance[PlayerPrefs.GetInt("EnemySelected")].SetActive(true);
        enemywalking[PlayerPrefs.GetInt("EnemySelected")].SetActive(true);
        enemywalking[PlayerPrefs.GetInt("EnemySelected")].GetComponent<movementscript>().restart();
    }

    /// <summary>
    /// Shows the win screen and pays out. Campaign and daily challenge wins store 1000 in
    /// CurrentLevelCoins, while tournament wins store levelcoins for the selected level and may
    /// raise the current wrestler's HighestLevel. The win count and TotalCoins are increased
    /// afterwards.
    /// </summary>
    public void LevelComplete()
    {

        AdmobManager.mInstance.ShowInterstitial();
        cutscene1.SetActive(false);
        cutscene2.SetActive(false);
        cutscene3.SetActive(false);
        cutscene4.SetActive(false);
        match.SetActive(false);
        CF.SetActive(false);
        Debug.Log("lcUI");
        healthbars.SetActive(false);
        LevelCompleteUI.SetActive(true);
        if (gamemode == GameMode.Campaign)
        {
            PlayerPrefs.SetInt("CurrentLevelCoins", 1000);
            
        }
        
        else if(gamemode==GameMode.Tournment)
        {
            PlayerPrefs.SetInt("CurrentLevelCoins", levelcoins[PlayerPrefs.GetInt("SelectedLevel")]);
            // The key is per wrestler, e.g. HighestLevel3 for selectedplayer 3, the same key
            // pattern BuyAllTournamentLevels writes.
            levelname = "HighestLevel" + PlayerPrefs.GetInt("selectedplayer");
            // Raises the unlocked level only when the won level is at or past it: with
            // SelectedLevel 4 and HighestLevel 4 it becomes 5, while winning level 2 with
            // HighestLevel 4 leaves it at 4.
            if (PlayerPrefs.GetInt("SelectedLevel") >= PlayerPrefs.GetInt(levelname))
            {
                PlayerPrefs.SetInt(levelname, (PlayerPrefs.GetInt("SelectedLevel") + 1));
            }
        }
        else if (gamemode == GameMode.DailyChallenge)
        {
            PlayerPrefs.SetInt("CurrentLevelCoins", 1000);

        }
        PlayerPrefs.SetInt("Matcheswin", PlayerPrefs.GetInt("Matcheswin") + 1);
        // Runs after the mode branch so that the amount just stored is the one added; for example,
        // TotalCoins 250 plus a campaign win gives 1250.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + PlayerPrefs.GetInt("CurrentLevelCoins"));
        WinText.SetActive(true);
        Losetext.SetActive(false);

    }
        /// <summary>
        /// Shows the result screen in its loss form, re-enabling the knockout scale tween on the
        /// lose text and playing it forward after a one-second delay.
        /// </summary>
        public void LevelFailed()
        {
        AdmobManager.mInstance.ShowInterstitial();
        cutscene1.SetActive(false);
            cutscene2.SetActive(false);
            cutscene3.SetActive(false);
            cutscene4.SetActive(false);
            match.SetActive(false);
            CF.SetActive(false);
        Debug.Log("lfUI");
        healthbars.SetActive(false);
        LevelCompleteUI.SetActive(true);
        WinText.SetActive(false);
        Losetext.GetComponent<knockoutScript>().knockout.GetComponent<TweenScale>().enabled = true;
        Losetext.GetComponent<knockoutScript>().knockout.GetComponent<TweenScale>().delay = 1f;
        Losetext.GetComponent<knockoutScript>().knockout.GetComponent<TweenScale>().PlayForward();
        Losetext.SetActive(true);

        }

    /// <summary>
    /// All three modes take the same path: hide the result screen, show the in-app panel (which
    /// sets gamemode to None) and call rematch on the static CharacterMovement instance. When
    /// gamemode is None, nothing happens.
    /// </summary>
    public void continueButton()
    {
        
        if(gamemode==GameMode.Tournment)
        {
            LevelCompleteUI.SetActive(false);
            InApp();
            CharacterMovement.cm.rematch();
        }
        else if (gamemode == GameMode.Campaign)
        {
            LevelCompleteUI.SetActive(false);
            InApp();
            CharacterMovement.cm.rematch();
        }
        else if(gamemode == GameMode.DailyChallenge)
        {
            LevelCompleteUI.SetActive(false);
            InApp();
            CharacterMovement.cm.rematch();
        }
    }
    /// <summary>
    /// Replaces the ring props: destroys the first object found with tag chair and the first with
    /// tag Ladder, then instantiates new copies of chair and ladder, which keep the positions of
    /// those source objects. The copies are found next time only if they carry exactly those tags.
    /// </summary>
    public void Tools()
    {
        if(GameObject.FindGameObjectWithTag("chair")!=null)
        {
            Destroy(GameObject.FindGameObjectWithTag("chair"));
        }
        if (GameObject.FindGameObjectWithTag("Ladder") != null)
        {
            Destroy(GameObject.FindGameObjectWithTag("Ladder"));
        }
        Instantiate(chair);
        Instantiate(ladder);
    }
    /// <summary>
    /// Shows the campaign model and board for selectedplayer only.
    /// </summary>
    public void PlayerCampaigns()
    {
        foreach (GameObject g in Playercampaignwrestlers)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in PlayercampaignwrestlersBoards)
        {
            g.SetActive(false);
        }
        Playercampaignwrestlers[PlayerPrefs.GetInt("selectedplayer")].SetActive(true);
        PlayercampaignwrestlersBoards[PlayerPrefs.GetInt("selectedplayer")].SetActive(true);
    }
    /// <summary>
    /// Shows the opponent stored under CampaignEnemy. In daily challenge mode it first stores a
    /// random index from 0 to 9, because the integer RandomRange excludes its upper bound, so both
    /// opponent arrays need at least ten entries.
    /// </summary>
    public void enemycampaign()
    {
        foreach (GameObject g in Enemycampaignwrestlers)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in EnemycampaignwrestlersBoards)
        {
            g.SetActive(false);
        }
        if(gamemode==GameMode.DailyChallenge)
        {
            PlayerPrefs.SetInt("CampaignEnemy", Random.RandomRange(0, 10));
        }
        Enemycampaignwrestlers[PlayerPrefs.GetInt("CampaignEnemy")].SetActive(true);
        EnemycampaignwrestlersBoards[PlayerPrefs.GetInt("CampaignEnemy")].SetActive(true);
    }
    /// <summary>
    /// Puts the climbing objects for the winner index at their start points and plays climb on the
    /// lower object while the upper one is set to New State; reclimbcagetop plays the opposite
    /// pair.
    /// </summary>
    public void reclimbcage()
    {
        foreach (GameObject g in climbup)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in climbup)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in climbupWin)
        {
            g.SetActive(false);
        }
        climbup[PlayerPrefs.GetInt("winner")].transform.position = climbupposition.transform.position;
        climbupWin[PlayerPrefs.GetInt("winner")].transform.position = climbuptopposition.transform.position;
        climbup[PlayerPrefs.GetInt("winner")].SetActive(true);
        climbup[PlayerPrefs.GetInt("winner")].GetComponent<Animator>().Play("climb");
        climbupWin[PlayerPrefs.GetInt("winner")].SetActive(true);
        climbupWin[PlayerPrefs.GetInt("winner")].GetComponent<Animator>().Play("New State");
    }
    /// <summary>
    /// Same placement as reclimbcage, but the lower object is set to New State and the upper one
    /// plays cagetopclimb.
    /// </summary>
    public void reclimbcagetop()
    {


        foreach (GameObject g in climbup)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in climbupWin)
        {
            g.SetActive(false);
        }
        climbup[PlayerPrefs.GetInt("winner")].transform.position = climbupposition.transform.position;
        climbupWin[PlayerPrefs.GetInt("winner")].transform.position = climbuptopposition.transform.position;
        climbup[PlayerPrefs.GetInt("winner")].SetActive(true);
        climbup[PlayerPrefs.GetInt("winner")].GetComponent<Animator>().Play("New State");
        climbupWin[PlayerPrefs.GetInt("winner")].SetActive(true);
        climbupWin[PlayerPrefs.GetInt("winner")].GetComponent<Animator>().Play("cagetopclimb");
    }
    /// <summary>
    /// Steps the campaign opponent forward and stops at the last index: with ten wrestlers, index 9
    /// stays 9. The display is refreshed either way.
    /// </summary>
    public void Next()
    {
        if(PlayerPrefs.GetInt("CampaignEnemy")<Enemycampaignwrestlers.Length-1)
        {
            PlayerPrefs.SetInt("CampaignEnemy", PlayerPrefs.GetInt("CampaignEnemy") + 1);
        }
        enemycampaign();
    }
    /// <summary>
    /// Steps back and stops at 0, then refreshes the display.
    /// </summary>
    public void Previous()
    {
        if (PlayerPrefs.GetInt("CampaignEnemy") > 0)
        {
            PlayerPrefs.SetInt("CampaignEnemy", PlayerPrefs.GetInt("CampaignEnemy") - 1);
        }
        enemycampaign();
    }
    /// <summary>
    /// Copies the browsed CampaignEnemy into EnemySelected, the key that the entrance and result
    /// code read, then starts the fight.
    /// </summary>
    public void Fight()
    {
        Debug.Log("Fight Set");
        PlayerPrefs.SetInt("EnemySelected", PlayerPrefs.GetInt("CampaignEnemy"));
        playerdance();
    }

    /// <summary>
    /// Called by Invoke from Matchstart; the integer RandomRange gives 3, 4 or 5.
    /// </summary>
    public void gamemanagersetup()
    { 
        gamemanager.GetComponent<GameManager>().MaxTicketTimer = Random.RandomRange(3, 6);
       
    }
    /// <summary>
    /// Shows the not-enough-coins popup and hides it one second later through DHC; each call
    /// schedules its own hide.
    /// </summary>
    public void DonthaveCoins()
    {
        Invoke("DHC", 1.0f);
        donthaveenoughcoins.SetActive(true);
    }
    public void DHC()
    {
        donthaveenoughcoins.SetActive(false);
    }
    public void showleaderboards()
    {

    }

    /// <summary>
    /// Sets the unlock flags wrestler1 through wrestler11 to 1.
    /// </summary>
    public void BuyAllPlayers()
    {
        PlayerPrefs.SetInt("wrestler1", 1);
        PlayerPrefs.SetInt("wrestler2", 1);
        PlayerPrefs.SetInt("wrestler3", 1);
        PlayerPrefs.SetInt("wrestler4", 1);
        PlayerPrefs.SetInt("wrestler5", 1);
        PlayerPrefs.SetInt("wrestler6", 1);
        PlayerPrefs.SetInt("wrestler7", 1);
        PlayerPrefs.SetInt("wrestler8", 1);
        PlayerPrefs.SetInt("wrestler9", 1);
        PlayerPrefs.SetInt("wrestler10", 1);
        PlayerPrefs.SetInt("wrestler11", 1);
    }
    public void BuyAllTournamentLevels()
    {
        // Level 9 is stored for player indices 0 to 11, every wrestler BuyAllPlayers unlocks.
        PlayerPrefs.SetInt("HighestLevel0", 9);
        PlayerPrefs.SetInt("HighestLevel1", 9);
        PlayerPrefs.SetInt("HighestLevel2", 9);
        PlayerPrefs.SetInt("HighestLevel3", 9);
        PlayerPrefs.SetInt("HighestLevel4", 9);
        PlayerPrefs.SetInt("HighestLevel5", 9);
        PlayerPrefs.SetInt("HighestLevel6", 9);
        PlayerPrefs.SetInt("HighestLevel7", 9);
        PlayerPrefs.SetInt("HighestLevel8", 9);
        PlayerPrefs.SetInt("HighestLevel9", 9);
        PlayerPrefs.SetInt("HighestLevel10", 9);
        PlayerPrefs.SetInt("HighestLevel11", 9);
        
    }
    /// <summary>
    /// Opens the game's store page through Application.OpenURL.
    /// </summary>
    public void LikeGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cagegame");
    }
    /// <summary>
    /// Opens the developer's store page the same way.
    /// </summary>
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
}
