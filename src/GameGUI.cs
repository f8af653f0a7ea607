/*
 * Runs the on-screen interface of a pizza level. It slides the ingredient shelf and the pause
 * button into view, draws the pause and end menus with immediate-mode GUI, and plays an
 * end-of-level money count that fills a three-star thermometer. Start measures the screen once in
 * percent units and builds every Rect from them. FixedUpdate moves the shelf while
 * gameControl.starting is set. Update reacts to escape and to the ending/paused flags, and calls
 * CountGoal every frame while Startcount is set. OnGUI reads the same public flags, plus flags on
 * gameControl, to choose what to draw, and PlayerPrefs keeps stars, high scores and the audio
 * setting between runs.
 */
using UnityEngine;

public class GameGUI : MonoBehaviour {
	public PizzaState pizzaScript;
	public GameControl gameControl;
	
	protected float native_pW;
	protected float native_pH;
	/// <summary>
	/// One percent of the screen width and height, set in Start; on a 1920x1080 screen pW is 19.2
	/// and pH is 10.8.
	/// </summary>
	protected float pW;
	protected float pH;
	protected float rx;
	protected float ry;
	
	public GUISkin skin;
	public Texture2D[] ingredientButtonTexture;
	
	public int Pizzas_Total;

	/// <summary>
	/// Resting positions of the six shelf buttons, built once in Start.
	/// </summary>
	protected Rect[] ingredientButtonRect;
	protected Rect pauseButtonRect;
	/// <summary>
	/// Current drawn positions; they start right of the screen edge and FixedUpdate moves them
	/// toward ingredientButtonRect.
	/// </summary>
	protected Rect[] curIngredientButtonRect;
	protected Rect curPauseButtonRect;

	/// <summary>
	/// Pixels moved left per FixedUpdate step while the shelf slides in.
	/// </summary>
	protected float shelftSlideSpeed = 8;
	protected Rect menu_levelRect;
	
	protected Rect menu_goalRect;
	protected Rect menu_bonusgoalRect;
	protected Rect menu_goalamountRect;
	protected Rect menu_bonusgoalamountRect;
	protected Rect menu_audioRect;
	protected Rect End_ScoreRect;
	protected Rect End_HighScoreRect;
	protected Rect End_HighScoreAmountRect;
	protected Rect HUD_levelamountRect;
	protected Rect HUD_moneyamountRect;
	
	protected Rect NextButtonRect;
	protected Rect BackButtonRect;
	protected Rect RewardRect;
	
	/// <summary>
	/// Number of shelf buttons slid and drawn, read from LevelTable in Start; the rect arrays hold
	/// six entries, so it must not exceed 6.
	/// </summary>
	public int amountIngedients;

	protected Rect menuMenuButtonRect;
	protected Rect menuStartButtonRect;
	protected Rect bar_goalRect;
	protected Rect bar_bonusgoalRect;
	protected Rect bar_perfectRect;
	protected Rect Chief_Rect;
	
	public bool showMenuButtons;
	public bool showHUD;
	public bool HUD_Coin_Dark;
	public bool HUD_Day_Dark;
	public bool showHUDClock;
	protected bool Menu_On;

	public Animator Menu_Anim;
	public Animator RewardAnim;
	public int Countmoney;
	public bool Startcount;
	public bool gameEnd;

	public GameObject MoneyBar_01;
	public float Bar_01_Per;
	public GameObject MoneyBar_02;
	public GameObject MoneyBar_03;
	public float Bar_02_Per;

	public SpriteRenderer ThermoStar_01;
	public SpriteRenderer ThermoStar_02;
	public SpriteRenderer ThermoStar_03;

	public ParticleSystem Coinscounting;
	public SpriteRenderer Coinhud;

	public Animator Thermoanim;

	public bool ShowScore;
	public bool ShowHighScore;
	
	public SpriteRenderer GameStar_01;
	public SpriteRenderer GameStar_02;
	public SpriteRenderer GameStar_03;

	/// <summary>
	/// Stage counter for CountGoal: 0 before the first star sound, 1 after it, 2 after the second
	/// star sound, 3 while the third bar fills, 4 when the fill is done.
	/// </summary>
	int Startget;
	public bool Won_Star_01;
	public bool Won_Star_02;
	public bool Won_Star_03;
	public bool ShowStar_01;
	public bool ShowStar_02;
	public bool ShowStar_03;

	public bool ShowReward;
	public bool ShowBartext;
	public Sprite[] rewardIngredientSprites;
	public Sprite rewardEndlessSprite;
	public bool ShowRewardTitle;

	protected GameObject gamefadeanim;
	public GameFade_Control GFC;

	public CountDown Countdowns;
	
	float buttonheight;
	
	public bool rewardcheer;

	// GUI textt
	public bool ChiefTime;
	public string ChiefText;
	
	//Audiosong
	public AudioClip AUD_ButtonClick;
	public AudioClip AUD_ButtonIngredient;

	public AudioClip AUD_Scratch;
	public AudioClip AUD_Drumslam;
	public AudioClip AUD_Star_01;
	public AudioClip AUD_Star_02;
	public AudioClip AUD_Star_03;
	public AudioClip AUD_Applause;
	public AudioClip AUD_Upgrade;
	public AudioClip AUD_Aww;

	public GameObject AUD_Lose;

	public GameObject AUDIO_Victory;

	public GameObject AUDIO_BUTTON;

	public GameObject AUDIO_Countdown;

	public GameObject AUDIO_Drumroll;
	/// <summary>
	/// True while the drumroll clip plays, so the clip starts once and the closing slam plays once.
	/// </summary>
	bool Drumroll;
	public bool VictoryMusic;

	public GameObject Textboxanim;


	/// <summary>
	/// One-based week and day for the menu labels; LevelTable values are zero-based.
	/// </summary>
	int CurrentDay;
	int CurrentWeek;

	public GameObject[] Winmessages;

	public bool Newhighscore;

	void Start () {
		Newhighscore = false;
		
		// The three win messages stay hidden until CountGoal shows them at the end of the count.
		Winmessages [0].GetComponent<SpriteRenderer> ().enabled = false;
		Winmessages [1].GetComponent<SpriteRenderer> ().enabled = false;
		Winmessages [2].GetComponent<SpriteRenderer> ().enabled = false;

		HZInterstitialAd.fetch("post-level");

		rewardcheer = false;


		Drumroll = false;
		VictoryMusic = false;

		// OnGUI only draws into fixed Rects, so Unity's layout pass is switched off.
		useGUILayout = false;
		gamefadeanim = GameObject.Find ("GameFade");
		// A scene object named "GameFade" with a GameFade_Control must exist, or this line throws.
		GFC = (GameFade_Control)gamefadeanim.GetComponent("GameFade_Control");
		
		CurrentWeek = LevelTable.getWeek() +1;
		CurrentDay = LevelTable.getDay() +1;
		
		ShowBartext = false;
		ShowRewardTitle = false;

		ShowStar_01 = false;
		ShowStar_02 = false;
		ShowStar_03 = false;

		// Saved stars are keyed per restaurant, week and day. Stars above the saved count are
		// hidden, and a value of 3 or more leaves all three shown.
		int currentStars = PlayerPrefs.GetInt("Stars[" + LevelTable.getRestaurant() + "][" + LevelTable.getWeek() + "][" + LevelTable.getDay() + "]");
		if (currentStars == 0) {
			GameStar_01.enabled = false;
			GameStar_02.enabled = false;
			GameStar_03.enabled = false;
		} else if (currentStars == 1) {
			GameStar_02.enabled = false;
			GameStar_03.enabled = false;
		} else if (currentStars == 2) {
			GameStar_03.enabled = false;
		}

		ShowScore = false;
		ShowHighScore = false;
		Won_Star_01 = false;
		Won_Star_02 = false;
		Won_Star_03 = false;
		Menu_On = true;
		
		pW = Screen.width / 100f;
        pH = Screen.height / 100f;
			
		// Shelf button size as a percentage of the screen: 13% of the width wide and 13% of the
		// height tall.
		buttonheight = 13;
		
		ingredientButtonRect = new Rect[6];
		// Buttons stack downward from 7% of the height; on a 1080-high screen button 0 starts at y
		// 216 and button 5 at y 918, 140.4 tall, ending at 1058.4.
		ingredientButtonRect[0] = new Rect(Screen.width - pW * buttonheight, pH * (7 + 1 * buttonheight), pW * buttonheight, pH * buttonheight);
		ingredientButtonRect[1] = new Rect(Screen.width - pW * buttonheight, pH * (7 + 2 * buttonheight), pW * buttonheight, pH * buttonheight);
		ingredientButtonRect[2] = new Rect(Screen.width - pW * buttonheight, pH * (7 + 3 * buttonheight), pW * buttonheight, pH * buttonheight);
		ingredientButtonRect[3] = new Rect(Screen.width - pW * buttonheight, pH * (7 + 4 * buttonheight), pW * buttonheight, pH * buttonheight);
		ingredientButtonRect[4] = new Rect(Screen.width - pW * buttonheight, pH * (7 + 5 * buttonheight), pW * buttonheight, pH * buttonheight);
		ingredientButtonRect[5] = new Rect(Screen.width - pW * buttonheight, pH * (7 + 6 * buttonheight), pW * buttonheight, pH * buttonheight);
		// The pause button is a square measured in height units, so it keeps its shape on any
		// aspect ratio.
		pauseButtonRect = new Rect(Screen.width - pH * 15, pH * 1, pH * 14, pH * 14);
		

		curIngredientButtonRect = new Rect[6];
		// Start positions are one button width past the right edge, so each button travels two
		// button widths to its resting x.
		curIngredientButtonRect[0] = new Rect(Screen.width + pW * buttonheight, pH * (7 + 1 * buttonheight), pW * buttonheight, pH * buttonheight);
		curIngredientButtonRect[1] = new Rect(Screen.width + pW * buttonheight, pH * (7 + 2 * buttonheight), pW * buttonheight, pH * buttonheight);
		curIngredientButtonRect[2] = new Rect(Screen.width + pW * buttonheight, pH * (7 + 3 * buttonheight), pW * buttonheight, pH * buttonheight);
		curIngredientButtonRect[3] = new Rect(Screen.width + pW * buttonheight, pH * (7 + 4 * buttonheight), pW * buttonheight, pH * buttonheight);
		curIngredientButtonRect[4] = new Rect(Screen.width + pW * buttonheight, pH * (7 + 5 * buttonheight), pW * buttonheight, pH * buttonheight);
		curIngredientButtonRect[5] = new Rect(Screen.width + pW * buttonheight, pH * (7 + 6 * buttonheight), pW * buttonheight, pH * buttonheight);
		// The pause button likewise starts mirrored past the right edge.
		curPauseButtonRect = new Rect(Screen.width + pH * 15, pH * 1, pH * 14, pH * 14);
		menuMenuButtonRect = new Rect(Screen.width / 2 - pH * 44, pH * 70, pH * 14, pH * 14);
		menuStartButtonRect = new Rect(Screen.width / 2 + pH * 30, pH * 70, pH * 14, pH * 14);
		
		NextButtonRect = new Rect(Screen.width - pH * 16 , Screen.height - pH * 16, pH * 15, pH * 15);
		BackButtonRect = new Rect(pW * 1 , Screen.height - pH * 16, pH * 15, pH * 15);

		// Label rects below have zero size and only fix the anchor point; the GUI style decides
		// how text sits around it.
		RewardRect = new Rect(pW * 49, pH * 91, 0f, 0f);
		
		
		menu_levelRect = new Rect(Screen.width / 2, pH * 49, 0f, 0f);
		
		menu_goalRect = new Rect(Screen.width / 2 - pH * 43, pH * 58, 0f, 0f);
		menu_bonusgoalRect = new Rect(Screen.width / 2 - pH * 6, pH * 58, 0f, 0f);
		menu_goalamountRect = new Rect(Screen.width / 2 - pH * 20, pH * 58.5f, 0f, 0f);
		menu_bonusgoalamountRect = new Rect(Screen.width / 2 + pH * 29, pH * 58.5f, 0f, 0f);
		menu_audioRect = new Rect(pW * 1, pH * 1, pH * 10, pH *10);

		End_ScoreRect = new Rect(Screen.width / 2 - pH * 19, pH * 92, 0f, 0f);
		End_HighScoreRect = new Rect(Screen.width / 2 + pH * 48, pH * 47, 0f, 0f);
		End_HighScoreAmountRect = new Rect(Screen.width / 2 + pH * 55, pH * 56, 0f, 0f);

		HUD_levelamountRect = new Rect(Screen.width / 2 - pH * 50, pH * 9.8f, 0f, 0f);
		HUD_moneyamountRect = new Rect(Screen.width / 2 - pH * 42, pH * 17.5f, 0f, 0f);

		bar_goalRect = new Rect(Screen.width / 2 - pH * 76 , pH * 60, 0f, 0f);
		bar_bonusgoalRect = new Rect(Screen.width / 2 - pH * 76, pH * 45, 0f, 0f);
		bar_perfectRect = new Rect(Screen.width / 2 - pH * 76, pH * 35, 0f, 0f);
		Chief_Rect = new Rect(Screen.width / 2 - pH * 10 , Screen.height - pH * 3, 0f, 0f);
		
		// Sets how many shelf buttons this level shows.
		amountIngedients = LevelTable.getLevelIngrAmount();
	}

	void buttonclickaudio(){
		// Pitch is reset because the click shares this object's audio source; the ingredient sound
		// uses a separate source with a random pitch.
		audio.pitch = 1;
		audio.PlayOneShot (AUD_ButtonClick);
	}

	void ingredientaudio(){
		// Random.value is 0 to 1, so each ingredient press plays at a pitch between 0.9 and 1.1.
		AUDIO_BUTTON.audio.pitch = 0.9f + 0.2f * Random.value;
		AUDIO_BUTTON.audio.PlayOneShot (AUD_ButtonIngredient);
	}

	void FixedUpdate () {
		// Freezes the textbox intro and outro animations while the game is paused by setting their
		// speed to 0.
		if (gameControl.paused) {
			Textboxanim.animation["Textbox_Intro"].speed = 0f;
			Textboxanim.animation["Textbox_Outro"].speed = 0f;
		} else {
			Textboxanim.animation["Textbox_Intro"].speed = 1f;
			Textboxanim.animation["Textbox_Outro"].speed = 1f;
		}

		// While ShowReward is true the reward animator flag is set again on every step, so closing
		// the reward panel must clear both.
		if (ShowReward) {
			RewardAnim.SetBool("RewardGive", true);
		}
		
		if (gameControl.starting) {
			for (int i = 0; i < amountIngedients; i++) {
				// Moves each button left by 8 while that does not pass its target, then snaps to
				// it. On 1920 wide, x goes from 2169.6 toward 1670.4: 62 steps reach 1673.6, the
				// next would overshoot, so it snaps.
				if (curIngredientButtonRect[i].x - shelftSlideSpeed >= ingredientButtonRect[i].x) {
					curIngredientButtonRect[i] = new Rect(curIngredientButtonRect[i].x - shelftSlideSpeed, curIngredientButtonRect[i].y, curIngredientButtonRect[i].width, curIngredientButtonRect[i].height);
				} else if (curIngredientButtonRect[i].x != ingredientButtonRect[i].x) {
					curIngredientButtonRect[i] = ingredientButtonRect[i];
				}
			}
			
			// The pause button slides in by the same rule.
			if (curPauseButtonRect.x - shelftSlideSpeed >= pauseButtonRect.x) {
				curPauseButtonRect = new Rect(curPauseButtonRect.x - shelftSlideSpeed, curPauseButtonRect.y, curPauseButtonRect.width, curPauseButtonRect.height);
			} else if (curPauseButtonRect.x != pauseButtonRect.x) {
				curPauseButtonRect = pauseButtonRect;
			}
		}
	}
	
	void Update () {
		// GetKey is true on every frame the key is held. With the menu closed, escape pauses the
		// game, stops the countdown timer and opens the menu.
		if (Input.GetKey("escape")) {
			if(Menu_On == false){
				gameControl.paused = true; 
				Countdowns.stopTimer();
				ToggleMenu();
			}else if(gameControl.ending && gameControl.paused && showMenuButtons && !RewardAnim.GetBool("RewardGive") && !GFC.Fading && !gameEnd ){
				ToggleMenu();
				gameControl.startGame();
				showMenuButtons = false;
			}
	}
		
		// Runs once per level end because gameEnd is set at the bottom. It toggles the menu, feeds
		// the won stars to the animator and stores a new high score from money before CountGoal
		// drains it.
		if (gameControl.ending && gameControl.paused && !gameEnd) {
			ToggleMenu();
			Menu_Anim.SetBool("Menu_End", true);

			Menu_Anim.SetBool("GetStar_01", Won_Star_01);
			Menu_Anim.SetBool("GetStar_02", Won_Star_02);
			Menu_Anim.SetBool("GetStar_03", Won_Star_03);
			string currentRestaurant = "[" + LevelTable.getRestaurant() + "][" + LevelTable.getWeek() + "][" + LevelTable.getDay() + "]";
			if (PlayerPrefs.GetInt("Highscore" + currentRestaurant) < gameControl.money) {
				Newhighscore = true;
				PlayerPrefs.SetInt("Highscore" + currentRestaurant, gameControl.money);
			}
			
			gameEnd = true;

		}
		
		// Startcount is raised elsewhere; the count then advances one step per frame.
		if (Startcount) {
			CountGoal ();	
		}
	}
	
	public void CountGoal(){
		// Moves one unit from gameControl.money into Countmoney on each call, so a score of 250
		// takes 250 calls to count.
		if (gameControl.money > 0) {
			Countmoney++;
			gameControl.money--;
			Coinscounting.enableEmission = (true);
			// The drumroll starts on the first unit moved and keeps playing until the count
			// finishes.
			if(Drumroll == false){
			AUDIO_Drumroll.audio.Play(0);
			Drumroll = true;
			}
		}else if(gameControl.money <= 0){
			Coinscounting.enableEmission = (false);

		}
		
		// The first star triggers once Countmoney reaches goalMoney. The sound plays on the first
		// call past that point, and the thermometer star is raised on later calls.
		if (Countmoney > (gameControl.goalMoney - 1)) {
		
			// Only the call that moves Startget from 0 to 1 plays the first star sound.
			if (Startget == 0) {
				Startget++;
			audio.PlayOneShot (AUD_Star_01);
			}else{
				Thermoanim.enabled = (true);
				ThermoStar_01.sortingLayerName = "GUI";
				ThermoStar_01.sortingOrder = 22;

			}
		} else {

			// Below the goal, the first bar shows the fraction reached; Countmoney 30 with
			// goalMoney 100 gives a scale of 0.3.
			Bar_01_Per = (float)Countmoney / (float)gameControl.goalMoney;
			MoneyBar_01.transform.localScale = new Vector3(1 , Bar_01_Per, 1);
		}
		
		// The second star sound needs Startget at 1, so it only follows the first star. On any
		// other call past bonusMoney, the second and third thermometer stars are raised.
		if (Countmoney >= gameControl.bonusMoney) {

			if (Startget == 1) {
				Startget++;
				audio.PlayOneShot (AUD_Star_02);
			}else{

				Thermoanim.SetBool("Star02", true);
				ThermoStar_02.sortingLayerName = "GUI";
				ThermoStar_02.sortingOrder = 22;
				ThermoStar_03.sortingLayerName = "GUI";
				ThermoStar_03.sortingOrder = 22;
			}
		} else if(Countmoney <= gameControl.bonusMoney){
			if(Startget == 1){

				// Fills the second bar between goal and bonus; goalMoney 100, bonusMoney 150 and
				// Countmoney 120 give (120-100)/(150-100) = 0.4.
				Bar_02_Per =  ((float)Countmoney - (float)gameControl.goalMoney) / ((float)gameControl.bonusMoney - (float)gameControl.goalMoney); 
				MoneyBar_02.transform.localScale = new Vector3(1, Bar_02_Per, 1);
			}

		}
		
		// The third stage starts only after the second star, with all money counted and the
		// perfect flag set.
		if (Startget == 2 && gameControl.money == 0 && gameControl.perfect) {
			Startget++;
			Thermoanim.SetBool("Star03", true);
		}
		
		// Each call adds 0.02 to the third bar while its scale is at most 0.74, so it stops
		// between 0.74 and 0.76. Then Startget reaches 4, the star sound plays and the lower bars
		// are set full.
		if (Startget == 3) {
 			if(MoneyBar_03.transform.localScale.y <= 0.74f){
			
				float Thermobar_03 = MoneyBar_03.transform.localScale.y;
				MoneyBar_03.transform.localScale = new Vector3(1,Thermobar_03 += 0.02f,1);
			} else {
				Startget++;
				audio.PlayOneShot (AUD_Star_03);
				MoneyBar_02.transform.localScale = new Vector3(1,1,1);
				MoneyBar_01.transform.localScale = new Vector3(1,1,1);
			}
		}
		
		// Ends the count for any run that never reached the third stage. It stops counting,
		// darkens the coin HUD, shows the score and swaps the drumroll for the slam.
		if (gameControl.money == 0 && Startget < 3) {
			Startcount = false;
			Coinhud.sortingLayerName = "GUI";
			Coinhud.sortingOrder = 2;
			Menu_Anim.SetBool("Score", true);
			HUD_Coin_Dark = true;
			
			Coinscounting.enableEmission = (false);
			if(Drumroll){
				Drumroll = false;
				AUDIO_Drumroll.audio.Stop();
				audio.PlayOneShot (AUD_Drumslam);
			}
			
			// Any won star gives applause and the victory track; otherwise the groan and losing
			// track play.
			if (Won_Star_01 || Won_Star_02 || Won_Star_03) {
				audio.PlayOneShot (AUD_Applause);
				VictoryMusic = true;
				Debug.Log ("VictoryMusic: " + VictoryMusic);
			} 
			
			if(VictoryMusic){
				AUDIO_Victory.audio.Play();
				VictoryMusic = false;
			}else{
				audio.PlayOneShot (AUD_Aww);
				AUD_Lose.audio.Play();
			}
			
			// An object named "_SETTINGS" must exist. Settings week and day are zero-based, so the
			// messages are skipped only on week 2 day 5.
			Settings settings = (Settings)GameObject.Find ("_SETTINGS").GetComponent("Settings");
			// Settings week and day are zero-based, so week 2 day 5 is the last day. These messages
			// are skipped only there.
			if(Won_Star_01 && (settings.day != 5 || settings.week != 2)){
				Winmessages [1].GetComponent<SpriteRenderer> ().enabled = true;
									// The unlock message is shown only when LevelTable reports an
									// unlock, meaning any value other than -1.
									int i = LevelTable.getLevelUnlocks();
					if (Won_Star_01  && i != -1) {
						Winmessages[2].GetComponent<SpriteRenderer> ().enabled = true;
					}
			}
			
			// The high-score message relies on Newhighscore, set in Update before the count began.
			if(Newhighscore){
				Winmessages [0].GetComponent<SpriteRenderer> ().enabled = true;
			}

		} else if (gameControl.money == 0 && gameControl.perfect && Countmoney >= gameControl.bonusMoney && Startget == 4) {
			
			Startcount = false;
			Coinhud.sortingLayerName = "GUI";
			Coinhud.sortingOrder = 2;
			Menu_Anim.SetBool("Score", true);
			HUD_Coin_Dark = true;
			
			Coinscounting.enableEmission = (false);
			if(Drumroll){
				Drumroll = false;
				AUDIO_Drumroll.audio.Stop();
				audio.PlayOneShot (AUD_Drumslam);
			}
			
			if (Won_Star_01 || Won_Star_02 || Won_Star_03) {
				audio.PlayOneShot (AUD_Applause);
				VictoryMusic = true;
			}
			
			if(VictoryMusic){
				AUDIO_Victory.audio.Play();
			}else{
				audio.PlayOneShot (AUD_Aww);
				AUD_Lose.audio.Play();
			}
			
			Settings settings = (Settings)GameObject.Find ("_SETTINGS").GetComponent("Settings");
			if(Won_Star_01 && (settings.day != 5 || settings.week != 2)){
				Winmessages [1].GetComponent<SpriteRenderer> ().enabled = true;
				int i = LevelTable.getLevelUnlocks();
				if (Won_Star_01 && i != -1) {
					Winmessages[2].GetComponent<SpriteRenderer> ().enabled = true;
				}
			}
			
			if(Newhighscore){
				Winmessages [0].GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
	}
	
	public void ToggleMenu () {
		// Flips Menu_On and the animator's Menu_Pause flag together. While Menu_On is true, OnGUI
		// hides the pause and shelf buttons and escape cannot pause again.
		if (Menu_On) {
			Menu_Anim.SetBool ("Menu_Pause", false);
			Menu_On = false;
		} else if (Menu_On == false) {
			Menu_Anim.SetBool ("Menu_Pause", true);
			Menu_On = true;
		}
	}
	
	void OnGUI () {
		// The skin's font sizes are scaled again on each OnGUI call.
		GUI.skin = RelativeGUI.relativeFontSize(skin);
		if (ChiefTime == true) {
			GUI.Label (Chief_Rect, ChiefText, "menu_goals");
		}
		
		if (ShowBartext == true && GFC.Fading == false) {
			GUI.Label (bar_goalRect, "Goal", "Messagetext_y");
			GUI.Label (bar_bonusgoalRect, "Bonus", "Messagetext_y");
			GUI.Label (bar_perfectRect, "Perfect", "Messagetext_y");
		} 
		
		// These flags only ever enable the star sprites; nothing here hides them again.
		if (ShowStar_01 == true) {
			GameStar_01.enabled = true;
		} 
		if (ShowStar_02 == true) {
			GameStar_02.enabled = true;
		} 
		if (ShowStar_03 == true) {
			GameStar_03.enabled = true;
		} 
		
		// The high score is read back from PlayerPrefs under the same key Update wrote.
		if (ShowHighScore == true && RewardAnim.GetBool("RewardGive") == false && GFC.Fading == false) {
			
			string currentRestaurant = "[" + LevelTable.getRestaurant() + "][" + LevelTable.getWeek() + "][" + LevelTable.getDay() + "]";
			
			GUI.Label (End_HighScoreRect, "Highscore", "menu_amount");
			GUI.Label (End_HighScoreAmountRect, PlayerPrefs.GetInt("Highscore" + currentRestaurant).ToString(), "menu_amount");
			
		}
		
		if (ShowScore == true && RewardAnim.GetBool("RewardGive") == false && GFC.Fading == false && ChiefTime == false) {
			
			GUI.Label (End_ScoreRect, "Score:         " + Countmoney.ToString(), "menu_amount");
		}
		
		// End menu: it draws only while ending and paused, with the buttons shown, the reward
		// panel closed and no fade running.
		if (gameControl.ending && gameControl.paused && showMenuButtons && RewardAnim.GetBool("RewardGive") == false && GFC.Fading == false) {
			GUI.Label (menu_levelRect, "Week " + CurrentWeek.ToString() + " - Day " + CurrentDay.ToString(), "menu_level");
			
			GUI.Label (menu_goalRect, "Goal:", "menu_goals");
			GUI.Label (menu_bonusgoalRect, "Bonus Goal:", "menu_goals");
			GUI.Label (menu_goalamountRect, gameControl.goalMoney.ToString(), "menu_amount");
			GUI.Label (menu_bonusgoalamountRect, gameControl.bonusMoney.ToString(), "menu_amount");
			
			if (GUI.Button(menuMenuButtonRect, string.Empty, "buttonreplay")) {
				buttonclickaudio();
				// Random.value above 0.45 gives about a 55% chance of showing the ad, and only if
				// one has loaded. Scene 3 is reloaded either way, which replays the level.
				if(Random.value > 0.45){
					if (HZInterstitialAd.isAvailable("post-level")){
						HZInterstitialAd.show("post-level");
						Debug.Log("Wel Ads");
					}else{
						Debug.Log("Geen Ads");
					}
				}
				Application.LoadLevel(3);
			} 
			
			//Next button Pressed
			if (GUI.Button(menuStartButtonRect, string.Empty, "buttonplay")) {
				buttonclickaudio();
				if(Random.value > 0.45){
					if (HZInterstitialAd.isAvailable("post-level")){
						HZInterstitialAd.show("post-level");
						Debug.Log("Wel Ads");
					}else{
						Debug.Log("Geen Ads");
					}
				}
				
				Settings settings = (Settings)GameObject.Find ("_SETTINGS").GetComponent("Settings");
				
				string currentRestaurant = "[" + LevelTable.getRestaurant() + "][" + LevelTable.getWeek() + "][" + LevelTable.getDay() + "]";
				// The saved day advances only if this level has stars. Day 5 is the last day of a
				// week, so week 0 day 5 becomes week 1 day 0, and week 2 day 5 stays put. Without
				// stars the same day reloads.
				if (PlayerPrefs.GetInt("Stars" + currentRestaurant) != 0){
					
					if (settings.week == 0 && settings.day == 5){
						settings.week = 1;
						settings.day = 0;
					} else if (settings.week == 1 && settings.day == 5){
						settings.week = 2;
						settings.day = 0;
					} else if (settings.week == 2 && settings.day == 5) {
						
					} else {
						settings.day++;
					}
				}
				Application.LoadLevel(3);
				
			}
			
			// backmenu Pressed
			if (GUI.Button(BackButtonRect, string.Empty, "buttonback")) {
				buttonclickaudio();
				// The back button shows an ad on about 80% of presses, starts the fade and hides
				// the HUD and score labels; it loads no scene itself.
				if(Random.value > 0.2){
					if (HZInterstitialAd.isAvailable("post-level")){
						HZInterstitialAd.show("post-level");
						Debug.Log("Wel Ads");
					}else{
						Debug.Log("Geen Ads");
					}
				}else{
					Debug.Log("Geen Ads");
				}
				GFC.Fading = true;
				gamefadeanim.animation.Play("Fadegame_Intro");
				showHUD = false;
				ShowHighScore = false;
				ShowScore = false;
			}
		}
		
		if (RewardAnim.GetBool ("RewardGive") == true) {
			// The reward is found from the level's unlock index. "Endless" gets its own sprite;
			// any other name uses sprite i-1, so i must then be at least 1.
			int i = LevelTable.getLevelUnlocks();
			string n = LevelTable.getRewardName(i);
			// Applause plays only once for the life of this component, since rewardcheer is never
			// cleared.
			if(rewardcheer == false){
				audio.PlayOneShot (AUD_Applause);
				rewardcheer = true;
			}
			
			// A scene object named "Reward_Space" with a SpriteRenderer must exist while the
			// reward shows.
			GameObject Reward_Space = GameObject.Find("Reward_Space");
			if (n == "Endless") {
				Reward_Space.GetComponent<SpriteRenderer>().sprite = rewardEndlessSprite;
			} else {
				Reward_Space.GetComponent<SpriteRenderer>().sprite = rewardIngredientSprites[i-1];
			}
			
			if (GUI.Button (NextButtonRect, string.Empty, "buttonplay")) {
				buttonclickaudio();
				// Both flags are cleared, since FixedUpdate would set RewardGive again while
				// ShowReward stayed true.
				RewardAnim.SetBool("RewardGive", false);
				ShowReward = false;
			}
			
			if (ShowRewardTitle == true) {
				GUI.Label (RewardRect, n, "reward");
			}
		}
		
		// Pause menu during play: it draws while not ending, paused, with buttons shown and no
		// fade.
		if (gameControl.ending == false && gameControl.paused && showMenuButtons && GFC.Fading == false) {
			
			
			GUI.Label (menu_levelRect, "Week " + CurrentWeek.ToString() + " - Day " + CurrentDay.ToString(), "menu_level");
			
			GUI.Label (menu_goalRect, "Goal:", "menu_goals");
			GUI.Label (menu_bonusgoalRect, "Bonus Goal:", "menu_goals");
			GUI.Label (menu_goalamountRect, gameControl.goalMoney.ToString(), "menu_amount");
			GUI.Label (menu_bonusgoalamountRect, gameControl.bonusMoney.ToString(), "menu_amount");
			
			if (GUI.Button(menuMenuButtonRect, string.Empty, "buttonreplay")) {
				buttonclickaudio();
				if(Random.value > 0.45){
					if (HZInterstitialAd.isAvailable("post-level")){
						HZInterstitialAd.show("post-level");
						Debug.Log("Wel Ads");
					}else{
						Debug.Log("Geen Ads");
					}
				}
				Application.LoadLevel(3);
			} 
			
			// backmenu Pressed
			if (GUI.Button(BackButtonRect, string.Empty, "buttonback")) {
				buttonclickaudio();
				if(Random.value > 0.2){
					if (HZInterstitialAd.isAvailable("post-level")){
						HZInterstitialAd.show("post-level");
						Debug.Log("Wel Ads");
					}else{
						Debug.Log("Geen Ads");
					}
				}else{
					Debug.Log("Geen Ads");
				}
				GFC.Fading = true;
				gamefadeanim.animation.Play("Fadegame_Intro");
				showHUD = false;
				ShowHighScore = false;
				ShowScore = false;
			}
			
			//Next button Pressed
			if (GUI.Button(menuStartButtonRect, string.Empty, "buttonplay")) {
				buttonclickaudio();
				// Resuming closes the menu, restarts the game through gameControl and plays the
				// countdown clip.
				ToggleMenu();
				gameControl.startGame();
				AUDIO_Countdown.audio.Play();
				showMenuButtons = false;
				
			}
			
			//Music
			if (GUI.Button(menu_audioRect, string.Empty, (PlayerPrefs.GetInt("audio", 1) == 1) ? "buttonaudioon" : "buttonaudiooff")) {
				buttonclickaudio();
				if(PlayerPrefs.GetInt("audio", 1) == 1){
					PlayerPrefs.SetInt("audio", 0);
					AudioListener.volume = 0f;
				}else{
					AudioListener.volume = 1f;
					PlayerPrefs.SetInt("audio", 1);
				}
			}
		}
		
		// The pause button exists only while the menu is closed and does nothing once gameControl
		// reports GameEnding.
		if (Menu_On == false) {
			// Pauze Buttom
			if (GUI.Button(curPauseButtonRect, string.Empty, "buttonpauze")) {
				buttonclickaudio();
				if(!gameControl.GameEnding){
					gameControl.paused = true;	
					Countdowns.stopTimer();
					AUDIO_Countdown.audio.Stop();
					audio.PlayOneShot (AUD_Scratch);
					ToggleMenu();
				}
			}
		}
		
		// The week and day use the zero-based LevelTable values plus one. The dark flags only
		// switch the label style.
		if (showHUD == true && showHUDClock == true && RewardAnim.GetBool("RewardGive") == false ) {
			if(HUD_Day_Dark == false){
			GUI.Label (HUD_levelamountRect, "Week " + (LevelTable.getWeek() + 1) + " - Day " + (LevelTable.getDay() + 1), "menu_amount");
			}else{
				if(HUD_Day_Dark == true){
				GUI.Label (HUD_levelamountRect, "Week " + (LevelTable.getWeek() + 1) + " - Day " + (LevelTable.getDay() + 1), "clock_dark");
				}
			}
			if(HUD_Coin_Dark == false){
			GUI.Label (HUD_moneyamountRect, gameControl.money.ToString(), "menu_amount");
			}else{
				if(HUD_Coin_Dark == true){
				GUI.Label (HUD_moneyamountRect, gameControl.money.ToString(), "clock_dark");
				}
			}
		}
		
		for (int i = 0; i < amountIngedients; i++) {
			// Because of the && order, the shelf buttons are not drawn at all while the menu is
			// open.
			if (Menu_On == false  &&  GUI.Button(curIngredientButtonRect[i], ingredientButtonTexture[i], "shelf")){
				ingredientaudio();
				// The click sound plays even when paused, but an ingredient is only added when the
				// game runs and the bake state is 0. The shelf slot is first mapped to its
				// ingredient index.
				if (!gameControl.paused && pizzaScript.getBakState() == 0) {
				pizzaScript.hasIngredient[CustomerControl.shelfToCustomerIngredient(i)] = true;
				}
			}
		}
	}
}
