/*
 * Runs the endless mode's screen interface. Start resets the endless settings and lays out the
 * button and label rects in units of one percent of the screen. FixedUpdate slides the shelf and
 * pause buttons in from the right edge and plays the end-of-run sounds once. Update handles Escape
 * and latches the end of a run, and OnGUI draws the menus, HUD and shelf buttons each frame.
 * AddIngredient raises difficulty at fixed pizza counts. The base GameGUI flags such as
 * showMenuButtons, ShowScore and ShowHighScore are also set from outside, for example by
 * GameMenu_Toggle.
 */
using UnityEngine;

public class GameGUI_Endless : GameGUI {
	/// <summary>
	/// Found by tag in Start and may be null, so each animation call on it checks first.
	/// </summary>
	private GameObject PizzaScreen;
	/// <summary>
	/// Position of the pre-game line about three mistakes; width and height are zero, so only the
	/// position is given.
	/// </summary>
	private Rect endless_Rect;
	/// <summary>
	/// Latch so the win or lose sounds in FixedUpdate play only once, although ShowHighScore stays
	/// true for many fixed steps.
	/// </summary>
	private bool checkhighscore;

	private void Start()
	{
		this.Newhighscore = false;
		// Requests an interstitial for the "post-level" tag up front, so the availability checks
		// on the result menus can find one loaded.
		HZInterstitialAd.fetch("post-level");
		((SpriteRenderer) this.Winmessages[0].GetComponent("SpriteRenderer")).enabled = false;
		// Endless mode pins these Settings fields to fixed values. resetEndless follows, so the
		// ingredient count read below comes from the reset table.
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		settings.restaurant = 2;
		settings.week = 0;
		settings.day = 0;
		LevelTable.resetEndless();
		this.checkhighscore = false;
		base.useGUILayout = false;
		this.ShowScore = false;
		this.ShowHighScore = false;
		this.PizzaScreen = GameObject.FindGameObjectWithTag("Pizza_Screen");
		this.Menu_On = true;
		// pW and pH are one percent of screen width and height. On a 1000×600 screen, pW is 10 and
		// pH is 6.
		this.pW = Screen.width / 100f;
		this.pH = Screen.height / 100f;
		// In the 1000×600 example, each shelf button is 130×78 with its left edge at x 870. Slot 0
		// starts at y = 6 × (7 + 13) = 120, and each next slot sits 78 lower.
		float buttonSize = 13f;
		this.ingredientButtonRect = new Rect[6];
		this.ingredientButtonRect[0] = new Rect(Screen.width - this.pW * buttonSize, this.pH * (7f + 1f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.ingredientButtonRect[1] = new Rect(Screen.width - this.pW * buttonSize, this.pH * (7f + 2f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.ingredientButtonRect[2] = new Rect(Screen.width - this.pW * buttonSize, this.pH * (7f + 3f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.ingredientButtonRect[3] = new Rect(Screen.width - this.pW * buttonSize, this.pH * (7f + 4f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.ingredientButtonRect[4] = new Rect(Screen.width - this.pW * buttonSize, this.pH * (7f + 5f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.ingredientButtonRect[5] = new Rect(Screen.width - this.pW * buttonSize, this.pH * (7f + 6f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		// Sized in pH on both axes, so it is square, and placed 15 pH in from the right edge.
		this.pauseButtonRect = new Rect(Screen.width - this.pH * 15f, this.pH * 1f, this.pH * 14f, this.pH * 14f);
		// Same slots as above but starting one button width past the right edge (x 1130 in the
		// example), so they begin off screen. FixedUpdate slides them toward the resting rects.
		this.curIngredientButtonRect = new Rect[6];
		this.curIngredientButtonRect[0] = new Rect(Screen.width + this.pW * buttonSize, this.pH * (7f + 1f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.curIngredientButtonRect[1] = new Rect(Screen.width + this.pW * buttonSize, this.pH * (7f + 2f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.curIngredientButtonRect[2] = new Rect(Screen.width + this.pW * buttonSize, this.pH * (7f + 3f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.curIngredientButtonRect[3] = new Rect(Screen.width + this.pW * buttonSize, this.pH * (7f + 4f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.curIngredientButtonRect[4] = new Rect(Screen.width + this.pW * buttonSize, this.pH * (7f + 5f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.curIngredientButtonRect[5] = new Rect(Screen.width + this.pW * buttonSize, this.pH * (7f + 6f * buttonSize), this.pW * buttonSize, this.pH * buttonSize);
		this.curPauseButtonRect = new Rect(Screen.width + this.pH * 15f, this.pH * 1f, this.pH * 14f, this.pH * 14f);
		// Read after resetEndless so it reflects the reset count. FixedUpdate and OnGUI loop over
		// this many entries of the six-slot rect arrays, so the count must stay at most six.
		this.amountIngedients = LevelTable.getLevelIngrAmount();
		this.BackButtonRect = new Rect(this.pW * 1f, Screen.height - this.pH * 16f, this.pH * 15f, this.pH * 15f);
		this.menuMenuButtonRect = new Rect(Screen.width / 2 - this.pH * 44f, this.pH * 70f, this.pH * 14f, this.pH * 14f);
		this.menuStartButtonRect = new Rect(Screen.width / 2 + this.pH * 30f, this.pH * 70f, this.pH * 14f, this.pH * 14f);
		// Label anchors from here on have zero width and height, so only their position is set.
		this.menu_levelRect = new Rect(Screen.width / 2, this.pH * 49f, 0f, 0f);
		this.menu_audioRect = new Rect(this.pW * 1f, this.pH * 1f, this.pH * 10f, this.pH * 10f);
		this.End_ScoreRect = new Rect(Screen.width / 2 - this.pH * 19f, this.pH * 92f, 0f, 0f);
		this.End_HighScoreRect = new Rect(Screen.width / 2 + this.pH * 48f, this.pH * 47f, 0f, 0f);
		this.End_HighScoreAmountRect = new Rect(Screen.width / 2 + this.pH * 55f, this.pH * 56f, 0f, 0f);
		this.HUD_levelamountRect = new Rect(Screen.width / 2 - this.pH * 50f, this.pH * 9.8f, 0f, 0f);
		this.HUD_moneyamountRect = new Rect(Screen.width / 2 - this.pH * 42f, this.pH * 17.5f, 0f, 0f);
		this.menu_goalRect = new Rect(Screen.width / 2 - this.pH * 7f, this.pH * 54f, 0f, 0f);
		this.endless_Rect = new Rect(Screen.width / 2 - this.pH * 28f, this.pH * 68f, 0f, 0f);
		this.menu_goalamountRect = new Rect(Screen.width / 2 - this.pH * 10f, this.pH * 61f, 0f, 0f);
		this.Chief_Rect = new Rect(Screen.width / 2 - this.pH * 10f, Screen.height - this.pH * 3f, 0f, 0f);
		// The HUD stays hidden until outside toggles such as HudButton_On and ClockHud_On turn it
		// on.
		this.showHUD = false;
		this.showHUDClock = false;
		this.HUD_Coin_Dark = false;
		this.HUD_Day_Dark = false;
		this.Startcount = false;
		// GFC.Fading gates most of the OnGUI drawing, so menus vanish while the fade plays.
		this.gamefadeanim = GameObject.Find("GameFade");
		this.GFC = (GameFade_Control) this.gamefadeanim.GetComponent("GameFade_Control");
	}

	private void buttonclickaudio()
	{
		// Sets pitch back to 1 before the click plays, since a fixed click pitch is wanted here.
		this.audio.pitch = 1f;
		this.audio.PlayOneShot(this.AUD_ButtonClick);
	}

	private void ingredientaudio()
	{
		// Random.value lies in 0..1, so each press plays at a pitch between 0.9 and 1.1.
		this.AUDIO_BUTTON.audio.pitch = 0.9f + 0.2f * Random.value;
		this.AUDIO_BUTTON.audio.PlayOneShot(this.AUD_ButtonIngredient);
	}

	private void FixedUpdate()
	{
		// Update has already written the new record before ShowHighScore is set. A new best
		// therefore leaves the stored value equal to money, which is not greater, so applause
		// plays. Example: stored 40 and money 55 gives stored 55 and applause; stored 60 and money
		// 55 gives the aww sound.
		if (this.ShowHighScore && !this.checkhighscore) {
			this.checkhighscore = true;
			if (PlayerPrefs.GetInt("Highscore[Endless]") > this.gameControl.money) {
				this.audio.PlayOneShot(this.AUD_Aww);
				this.AUD_Lose.audio.Play();
			}
			else {
				this.audio.PlayOneShot(this.AUD_Applause);
				this.AUDIO_Victory.audio.Play();
			}
			if (this.Newhighscore) {
				((SpriteRenderer) this.Winmessages[0].GetComponent("SpriteRenderer")).enabled = true;
			}
		}
		// One-shot flag set by GameMenu_Toggle.Startingcount. It is cleared first so the Animator
		// bool is set only once per request.
		if (this.Startcount) {
			this.Startcount = false;
			this.Menu_Anim.SetBool("Score", true);
		}
		// Each step moves a rect left by shelftSlideSpeed until the next move would pass the
		// target, then snaps to it. Example: start 1130, target 870, speed 50 gives 1080, 1030,
		// 980, 930, 880, then a snap to 870. An index added later by AddIngredient starts from its
		// off-screen x and slides in.
		for (int i = 0; i < this.amountIngedients; i++) {
			if (this.curIngredientButtonRect[i].x - this.shelftSlideSpeed >= this.ingredientButtonRect[i].x) {
				this.curIngredientButtonRect[i] = new Rect(this.curIngredientButtonRect[i].x - this.shelftSlideSpeed, this.curIngredientButtonRect[i].y, this.curIngredientButtonRect[i].width, this.curIngredientButtonRect[i].height);
				continue;
			}
			if (this.curIngredientButtonRect[i].x != this.ingredientButtonRect[i].x) {
				this.curIngredientButtonRect[i] = this.ingredientButtonRect[i];
			}
		}
		// The pause button slides the same way. The return only skips the snap check, which is the
		// last step.
		if (this.curPauseButtonRect.x - this.shelftSlideSpeed >= this.pauseButtonRect.x) {
			this.curPauseButtonRect = new Rect(this.curPauseButtonRect.x - this.shelftSlideSpeed, this.curPauseButtonRect.y, this.curPauseButtonRect.width, this.curPauseButtonRect.height);
			return;
		}
		if (this.curPauseButtonRect.x != this.pauseButtonRect.x) {
			this.curPauseButtonRect = this.pauseButtonRect;
		}
	}

	private void Update()
	{
		// GetKey is true on every frame the key is held. After the first frame, ToggleMenu has set
		// Menu_On, so a held key falls through to the second branch's checks.
		if (Input.GetKey(KeyCode.Escape)) {
			if (!this.Menu_On) {
				this.gameControl.paused = true;
				Countdowns.stopTimer();
				this.ToggleMenu();
			}
			else if (this.gameControl.ending && this.gameControl.paused && this.showMenuButtons && !this.RewardAnim.GetBool("RewardGive") && !this.GFC.Fading && !this.gameEnd) {
				this.ToggleMenu();
				this.gameControl.startGame();
				this.showMenuButtons = false;
			}
		}
		// gameEnd latches this block to run once per run. The stored highscore is replaced only
		// when money is strictly greater, so a tie does not set Newhighscore.
		if (this.gameControl.ending && this.gameControl.paused && !this.gameEnd) {
			this.ToggleMenu();
			this.Menu_Anim.SetBool("Menu_End", true);
			if (PlayerPrefs.GetInt("Highscore[Endless]") < this.gameControl.money) {
				this.Newhighscore = true;
				PlayerPrefs.SetInt("Highscore[Endless]", this.gameControl.money);
			}
			this.gameEnd = true;
		}
	}

	private void ToggleMenu()
	{
		// Flips Menu_On and mirrors the new value into the Animator's "Menu_Pause" bool. The
		// return keeps the second branch from flipping it straight back.
		if (this.Menu_On) {
			this.Menu_Anim.SetBool("Menu_Pause", false);
			this.Menu_On = false;
			return;
		}
		if (!this.Menu_On) {
			this.Menu_Anim.SetBool("Menu_Pause", true);
			this.Menu_On = true;
		}
	}

	/// <summary>
	/// Milestones are exact matches on Pizzas_Total. Up to 50 they cycle every 5 pizzas through
	/// three upgrades: the customer-maximum step with Message[7], an extra ingredient with
	/// Message[8], and waiting time plus oven tick with Message[9]. From 60 they come every 10
	/// pizzas, and totals above 120 add nothing.
	/// </summary>
	public void AddIngredient()
	{
		if (this.Pizzas_Total == 5) {
			LevelTable.increaseEndlessKlantIngrMax();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[7];
			this.audio.PlayOneShot(this.AUD_Upgrade);
		}
		if (this.Pizzas_Total == 10) {
			// Raising the local count adds one more shelf button to the loops in FixedUpdate and
			// OnGUI. The LevelTable call keeps the table's own count in step.
			this.amountIngedients = this.amountIngedients + 1;
			LevelTable.increaseEndlessIngrAmount();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[8];
			this.audio.PlayOneShot(this.AUD_Upgrade);
		}
		if (this.Pizzas_Total == 15) {
			LevelTable.increaseCustomerWaitingTime();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[9];
			this.audio.PlayOneShot(this.AUD_Upgrade);
			LevelTable.increaseCustomerOventick();
		}
		if (this.Pizzas_Total == 20) {
			LevelTable.increaseEndlessKlantIngrMax();
			LevelTable.increaseEndlessKlantIngrGem();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[7];
			this.audio.PlayOneShot(this.AUD_Upgrade);
		}
		if (this.Pizzas_Total == 25) {
			this.amountIngedients = this.amountIngedients + 1;
			LevelTable.increaseEndlessIngrAmount();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[8];
			this.audio.PlayOneShot(this.AUD_Upgrade);
		}
		if (this.Pizzas_Total == 30) {
			LevelTable.increaseCustomerWaitingTime();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[9];
			this.audio.PlayOneShot(this.AUD_Upgrade);
			// From 30 pizzas on, each waiting-time milestone also adds 0.044 to OvenTime. There
			// are seven such steps up to 120, giving 0.308 in all.
			this.gameControl.OvenTime = this.gameControl.OvenTime + 0.044f;
			LevelTable.increaseCustomerOventick();
		}
		if (this.Pizzas_Total == 35) {
			LevelTable.increaseEndlessKlantIngrMax();
			LevelTable.increaseEndlessKlantIngrGem();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[7];
			this.audio.PlayOneShot(this.AUD_Upgrade);
		}
		if (this.Pizzas_Total == 40) {
			this.amountIngedients = this.amountIngedients + 1;
			LevelTable.increaseEndlessIngrAmount();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[8];
			this.audio.PlayOneShot(this.AUD_Upgrade);
		}
		if (this.Pizzas_Total == 45) {
			LevelTable.increaseCustomerWaitingTime();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[9];
			this.audio.PlayOneShot(this.AUD_Upgrade);
			this.gameControl.OvenTime = this.gameControl.OvenTime + 0.044f;
			LevelTable.increaseCustomerOventick();
		}
		if (this.Pizzas_Total == 50) {
			LevelTable.increaseEndlessKlantIngrMax();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[7];
			this.audio.PlayOneShot(this.AUD_Upgrade);
		}
		if (this.Pizzas_Total == 60) {
			this.amountIngedients = this.amountIngedients + 1;
			LevelTable.increaseEndlessIngrAmount();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[8];
			this.audio.PlayOneShot(this.AUD_Upgrade);
		}
		if (this.Pizzas_Total == 70) {
			LevelTable.increaseCustomerWaitingTime();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[9];
			this.audio.PlayOneShot(this.AUD_Upgrade);
			this.gameControl.OvenTime = this.gameControl.OvenTime + 0.044f;
			LevelTable.increaseCustomerOventick();
		}
		if (this.Pizzas_Total == 80) {
			LevelTable.increaseCustomerWaitingTime();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[9];
			this.audio.PlayOneShot(this.AUD_Upgrade);
			this.gameControl.OvenTime = this.gameControl.OvenTime + 0.044f;
			LevelTable.increaseCustomerOventick();
		}
		if (this.Pizzas_Total == 90) {
			LevelTable.increaseCustomerWaitingTime();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[9];
			this.audio.PlayOneShot(this.AUD_Upgrade);
			this.gameControl.OvenTime = this.gameControl.OvenTime + 0.044f;
			LevelTable.increaseCustomerOventick();
		}
		if (this.Pizzas_Total == 100) {
			LevelTable.increaseCustomerWaitingTime();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[9];
			this.audio.PlayOneShot(this.AUD_Upgrade);
			this.gameControl.OvenTime = this.gameControl.OvenTime + 0.044f;
			LevelTable.increaseCustomerOventick();
		}
		if (this.Pizzas_Total == 110) {
			LevelTable.increaseCustomerWaitingTime();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[9];
			this.audio.PlayOneShot(this.AUD_Upgrade);
			this.gameControl.OvenTime = this.gameControl.OvenTime + 0.044f;
			LevelTable.increaseCustomerOventick();
		}
		if (this.Pizzas_Total == 120) {
			LevelTable.increaseCustomerWaitingTime();
			this.gameControl.Ancment.animation.Play();
			((SpriteRenderer) this.gameControl.Ancment.GetComponent("SpriteRenderer")).sprite = this.gameControl.Message[9];
			this.audio.PlayOneShot(this.AUD_Upgrade);
			this.gameControl.OvenTime = this.gameControl.OvenTime + 0.044f;
			LevelTable.increaseCustomerOventick();
		}
	}

	private void OnGUI()
	{
		// The skin is rebuilt every frame through RelativeGUI, so font size follows the current
		// screen.
		GUI.skin = RelativeGUI.relativeFontSize(this.skin);
		if (this.ChiefTime) {
			GUI.Label(this.Chief_Rect, this.ChiefText, "menu_goals");
		}
		// The score labels are hidden while the fade runs, so they do not draw over the
		// transition.
		if (this.ShowHighScore && !this.GFC.Fading) {
			GUI.Label(this.End_HighScoreRect, "Highscore: ", "menu_amount");
			GUI.Label(this.End_HighScoreAmountRect, PlayerPrefs.GetInt("Highscore[Endless]").ToString(), "menu_amount");
		}
		if (this.ShowScore && !this.ChiefTime && !this.GFC.Fading) {
			GUI.Label(this.End_ScoreRect, "Pizzas: " + this.Pizzas_Total, "menu_amount");
		}
		// This is the end-of-run menu: the game is ending, it is paused, and the outside toggle
		// has enabled the buttons.
		if (this.gameControl.ending && this.gameControl.paused && this.showMenuButtons && !this.GFC.Fading) {
			GUI.Label(this.menu_levelRect, "Endless", "menu_level");
			GUI.Label(this.menu_goalRect, "Score", "menu_goals");
			GUI.Label(this.menu_goalamountRect, this.gameControl.money.ToString(), "menu_amount");
			// Replay resets the endless table and re-reads the ingredient count. With Random.value
			// > 0.45, about 55% of the time, it shows an interstitial if one is loaded, then loads
			// scene index 5.
			if (GUI.Button(this.menuMenuButtonRect, string.Empty, "buttonreplay")) {
				LevelTable.resetEndless();
				this.buttonclickaudio();
				this.amountIngedients = LevelTable.getLevelIngrAmount();
				if (Random.value > 0.45) {
					if (HZInterstitialAd.isAvailable("post-level")) {
						HZInterstitialAd.show("post-level");
						Debug.Log("Wel Ads");
					}
					else {
						Debug.Log("Geen Ads");
					}
				}
				Application.LoadLevel(5);
			}
			// Back hides the score labels and tries an ad about 80% of the time. It then sets
			// Fading, which hides this menu from the next frame on, and plays the fade animations.
			if (GUI.Button(this.menuStartButtonRect, string.Empty, "buttonback")) {
				this.showHUD = false;
				this.ShowHighScore = false;
				this.ShowScore = false;
				this.buttonclickaudio();
				if (Random.value > 0.2) {
					if (HZInterstitialAd.isAvailable("post-level")) {
						HZInterstitialAd.show("post-level");
						Debug.Log("Wel Ads");
					}
					else {
						Debug.Log("Geen Ads");
					}
				}
				else {
					Debug.Log("Geen Ads");
				}
				this.GFC.Fading = true;
				this.gamefadeanim.animation.Play("Fadegame_Intro");
				if (this.PizzaScreen != null) {
					this.PizzaScreen.animation.Play("Pizzaintro_End_Anim");
				}
			}
		}
		// This is the pre-game menu, before the run has ended. It shows the stored highscore
		// instead of the current money.
		if (!this.gameControl.ending && this.gameControl.paused && this.showMenuButtons && !this.GFC.Fading) {
			GUI.Label(this.menu_levelRect, "Endless", "menu_level");
			GUI.Label(this.menu_goalRect, "Highscore", "menu_goals");
			GUI.Label(this.endless_Rect, "Play until you make 3 mistakes!", "menu_goals");
			GUI.Label(this.menu_goalamountRect, PlayerPrefs.GetInt("Highscore[Endless]").ToString(), "menu_amount");
			if (GUI.Button(this.menuMenuButtonRect, string.Empty, "buttonreplay")) {
				this.buttonclickaudio();
				if (Random.value > 0.45) {
					if (HZInterstitialAd.isAvailable("post-level")) {
						HZInterstitialAd.show("post-level");
						Debug.Log("Wel Ads");
					}
					else {
						Debug.Log("Geen Ads");
					}
				}
				Application.LoadLevel(5);
			}
			if (GUI.Button(this.BackButtonRect, string.Empty, "buttonback")) {
				this.buttonclickaudio();
				this.showHUD = false;
				this.ShowHighScore = false;
				this.ShowScore = false;
				if (Random.value > 0.2) {
					if (HZInterstitialAd.isAvailable("post-level")) {
						HZInterstitialAd.show("post-level");
						Debug.Log("Wel Ads");
					}
					else {
						Debug.Log("Geen Ads");
					}
				}
				this.GFC.Fading = true;
				this.gamefadeanim.animation.Play("Fadegame_Intro");
				if (this.PizzaScreen != null) {
					this.PizzaScreen.animation.Play("Pizzaintro_End_Anim");
				}
			}
			// Play closes the menu, starts the countdown sound and the game, and clears
			// showMenuButtons so this menu is not drawn again.
			if (GUI.Button(this.menuStartButtonRect, string.Empty, "buttonplay")) {
				this.buttonclickaudio();
				this.ToggleMenu();
				this.AUDIO_Countdown.audio.Play();
				this.gameControl.startGame();
				this.showMenuButtons = false;
			}
			// The "audio" pref defaults to 1, meaning on. Each click flips it and sets the global
			// listener volume to 0 or 1 to match.
			if (GUI.Button(this.menu_audioRect, string.Empty, PlayerPrefs.GetInt("audio", 1) == 1 ? "buttonaudioon" : "buttonaudiooff")) {
				this.buttonclickaudio();
				if (PlayerPrefs.GetInt("audio", 1) == 1) {
					PlayerPrefs.SetInt("audio", 0);
					AudioListener.volume = 0f;
				}
				else {
					AudioListener.volume = 1f;
					PlayerPrefs.SetInt("audio", 1);
				}
			}
		}
		// The click sounds play even while GameEnding is set, but pausing, stopping the countdown
		// and opening the menu happen only before the game is ending.
		if (!this.Menu_On && GUI.Button(this.curPauseButtonRect, string.Empty, "buttonpauze")) {
			this.buttonclickaudio();
			this.audio.PlayOneShot(this.AUD_Scratch);
			if (!this.gameControl.GameEnding) {
				this.gameControl.paused = true;
				this.AUDIO_Countdown.audio.Stop();
				Countdowns.stopTimer();
				this.ToggleMenu();
			}
		}
		if (this.showHUD && this.showHUDClock) {
			// Each HUD label switches to the "clock_dark" style while its dark flag is set by
			// outside toggles.
			if (!this.HUD_Day_Dark) {
				GUI.Label(this.HUD_levelamountRect, "Endless", "menu_amount");
			}
			else if (this.HUD_Day_Dark) {
				GUI.Label(this.HUD_levelamountRect, "Endless", "clock_dark");
			}
			if (!this.HUD_Coin_Dark) {
				GUI.Label(this.HUD_moneyamountRect, this.gameControl.money.ToString(), "menu_amount");
			}
			else if (this.HUD_Coin_Dark) {
				GUI.Label(this.HUD_moneyamountRect, this.gameControl.money.ToString(), "clock_dark");
			}
		}
		// Shelf index i is mapped to a customer ingredient index. The ingredient is added only
		// while unpaused and while getBakState is 0.
		for (int i = 0; i < this.amountIngedients; i++) {
			if (!this.Menu_On && GUI.Button(this.curIngredientButtonRect[i], this.ingredientButtonTexture[i], "shelf")) {
				this.ingredientaudio();
				if (!this.gameControl.paused && this.pizzaScript.getBakState() == 0) {
					this.pizzaScript.hasIngredient[CustomerControl.shelfToCustomerIngredient(i)] = true;
				}
			}
		}
	}
}
