/*
 * Runs the main menu. Start resets the Settings progress fields, lays out every button as a
 * fraction of the screen and starts the music. Update pulses the logo, fades the info text, and
 * slides each button's drawn rectangle toward its resting rectangle or off screen, depending on
 * the Play and Next flags. OnGUI draws the buttons at those drawn rectangles and sets the flags.
 * After Next is set, Update waits about a second and then loads scene 2, or scene 5 when endless
 * was chosen. While the quit dialog is open, none of the other buttons are drawn.
 */
using UnityEngine;
using Facebook;
using System.Collections.Generic;

public class MainMenuGUI : MonoBehaviour {
	
	private float pW; // 1% of the width of the screen.
	private float pH; // 1% of the height of the screen.
	/// <summary>
	/// Resting positions, where each button stops once it has slid into view.
	/// </summary>
	private Rect playButtonRect;
	private Rect endlessButtonRect;
	private Rect campaignButtonRect;
	private Rect OptionsButtonRect;

	/// <summary>
	/// Drawn positions, moved a step each frame by Update. In Start they are placed off screen:
	/// play, campaign, endless and chief to the right, options to the left.
	/// </summary>
	private Rect curplayButtonRect;
	private Rect curendlessButtonRect;
	private Rect curcampaignButtonRect;
	private Rect curOptionsButtonRect;
	private Rect InfoButtonRect;
	private Rect AudioButtonRect;
	private Rect ChiefButtonRect;
	private Rect curChiefButtonRect;
	private Rect FBButtonRect;
	private Rect BlackScreenRect;
	private Rect MenuRect;
	private Rect InfoRect;
	private Rect OkRect;
	private Rect CrossRect;
	
	/// <summary>
	/// Set by the play button. While set and Next is clear, the play button slides out and the
	/// campaign and endless buttons slide in.
	/// </summary>
	private bool Play;
	private bool Turning;
	/// <summary>
	/// Once true, every button slides off screen and the NextTime countdown to the level load
	/// begins.
	/// </summary>
	public bool Next;

	private bool Options;
	/// <summary>
	/// Escape sets this, and a second Escape quits. While it is true, OnGUI draws only the quit
	/// dialog.
	/// </summary>
	public bool MenuExit;
	
	/// <summary>
	/// Seconds left before the pizza's turn speed is set, which happens once.
	/// </summary>
	private float TurnTime = 1;
	/// <summary>
	/// Seconds between setting Next and loading the next scene.
	/// </summary>
	private float NextTime = 1;
	
	private GameObject PizzaScreen;
	
	public GameObject AudioMain;
	public GameObject MenuFade;
	
	public bool ShowinfoText;
	
	public GUISkin skin;
	
	/// <summary>
	/// Local copy of the animator's InfoCount value. It is set to 1 when the locked endless button
	/// is clicked and then lowered each frame in Update.
	/// </summary>
	private float InfoNumber = 0f;
	public Animator infoanim;
	public Animator Logoanim;
	
	/// <summary>
	/// Pixels moved per frame. Right-hand buttons subtract 30 to slide left. The options button
	/// subtracts -30, so it moves right.
	/// </summary>
	private float shelftSlideSpeed;
	private float leftshelftSlideSpeed;
	
	/// <summary>
	/// Chooses the scene to load when NextTime runs out: 5 if set, otherwise 2.
	/// </summary>
	private bool toLoadEndless = false;
	
	public bool ChiefTime = false;
	protected Rect Chief_Rect;
	public string ChiefText;
	
	public GameObject gamefadeanim;
	public GameFade_Control GFC;
	
	public GameObject Credits;
	public bool Crediting = false;

    private static Dictionary<string, string> profile = null;
    private static List<object> friends = null;
    private string ProfileName = null;
	
	
	public float logopulse = 0;
	
	public AudioClip AUD_ButtonClick;

    public Achievement_Control Achiev;

    void Start () {
		Settings SettingsScript = (Settings)GameObject.Find ("_SETTINGS").GetComponent("Settings");
		SettingsScript.restaurant = 0;
		SettingsScript.week = 0;
		SettingsScript.day = 0;
		Crediting = false;
		// Skips the GUILayout pass for this component's OnGUI. OnGUI below uses only fixed
		// rectangles.
		useGUILayout = false;
		
		gamefadeanim = GameObject.Find ("GameFade");
		GFC = (GameFade_Control)(gamefadeanim.GetComponent("GameFade_Control"));
		
		InfoNumber = 0f;
		
		ShowinfoText = false;
		
		MenuFade.animation.Play("SceneFade_In");
	
		// Example: on a 1920x1080 screen, pW is 19.2 and pH is 10.8.
		pW = Screen.width / 100f;
		pH = Screen.height / 100f;
		
		PizzaScreen = GameObject.FindGameObjectWithTag ("Pizza_Screen");
		
		// At 1920 wide, the play button rests at x = 1920 - 768 = 1152. It is 537.6 wide and 151.2
		// tall.
		playButtonRect = new Rect(Screen.width-pW*40, pH*45, pW*28, pH*14);
        campaignButtonRect = new Rect(Screen.width - pW * 38, pH * 35, pW * 28, pH * 14);
        endlessButtonRect = new Rect(Screen.width - pW * 38, pH * 55, pW * 28, pH * 14);
		// Both width and height use pH, so the options button stays square on any aspect ratio.
		OptionsButtonRect = new Rect(pW*1, Screen.height - pH*16, pH*15, pH*15);
		ChiefButtonRect = new Rect(Screen.width - pW*30, Screen.height - pH*16, pW*28, pH*14);
		curChiefButtonRect = new Rect(Screen.width + pW*30, Screen.height - pH*16, pW*28, pH*14);
		
		// Each drawn rectangle starts as far right of the screen edge as its resting rectangle
		// sits left of it. For play at 1920 wide, x = 2688.
		curplayButtonRect = new Rect(Screen.width+pW*40, pH*45, pW*28, pH*14);
		curcampaignButtonRect = new Rect(Screen.width + pW * 38, pH * 35, pW * 28, pH * 14);
		curendlessButtonRect = new Rect(Screen.width + pW * 38, pH * 55, pW * 28, pH * 14);
		// The options button starts 75% of the width to the left of the screen, and Update slides
		// it right.
		curOptionsButtonRect = new Rect(0-pW*75, Screen.height - pH*16, pH*15, pH*15);
		
		Chief_Rect = new Rect(Screen.width / 2 - pH * 10, Screen.height - pH * 3, 0, 0);
		
		InfoRect = new Rect(Screen.width / 2 - pW * 24, pH * 83, 0, 0);
		
		
		FBButtonRect = new Rect(Screen.width-pH*15, pH*1, pH*14, pH*14);
        InfoButtonRect = new Rect(pW * 11, Screen.height - pH * 14, pH * 13, pH * 13);
        AudioButtonRect = new Rect(pW * 20, Screen.height - pH * 14, pH * 13, pH * 13);
	
		BlackScreenRect = new Rect(0, 0, Screen.width, Screen.height);
		MenuRect = new Rect(pW*30, pH*28, pW*40, pH*45);
		OkRect = new Rect(pW*60.5f, pH*58, pH*13, pH*13);
		CrossRect = new Rect(pW*31, pH*58, pH*13, pH*13);
		
		AudioMain = GameObject.FindGameObjectWithTag("Music");
		AudioMain.audio.Play();
		
		shelftSlideSpeed = 30f;
		leftshelftSlideSpeed = -30f;
		
	}
	
	void Update () {
		
		// The logo pulse counts down 0.5 per second. When it reaches about zero it is reset to 4,
		// so one cycle lasts about 8 seconds.
		if (Logoanim.GetFloat("LogoPulsing") > 0.00001f)
		{
			logopulse = Logoanim.GetFloat("LogoPulsing");
			logopulse -= 0.5f * Time.deltaTime;
			Logoanim.SetFloat("LogoPulsing", logopulse);
		}
		else
			Logoanim.SetFloat("LogoPulsing", 4.0f);
		
		//Info text UI Code
		if (infoanim.GetFloat("InfoCount") > 0)
		{
			// This step is per frame, not scaled by deltaTime. Starting from 1, the info text
			// takes 200 frames to reach zero.
			InfoNumber -= 0.005f;
			infoanim.SetFloat ("InfoCount", InfoNumber);
		}
		
		//UI Fadetimer code
		if (Turning == false)
		{
			// After one second, Turning is set so that the pizza's DraaiTemp is written only once.
			TurnTime -= 1 * Time.deltaTime;
			if (TurnTime <= 0)
			{
				Turning = true;
				if (PizzaScreen != null)
				{
					SimpleTurnCircle ButtonSimpleTurnCircle;
	        		ButtonSimpleTurnCircle = (SimpleTurnCircle)(PizzaScreen.GetComponent("SimpleTurnCircle"));
					ButtonSimpleTurnCircle.DraaiTemp = 2.0f;
				}
			}
		}
		
		if (Next == true)
		{
			NextTime -= 1 * Time.deltaTime;
			if (NextTime <= 0)
			{
				if (!toLoadEndless)
				{
                    Application.LoadLevel(2);
            	}
				else
				{
                    Application.LoadLevel(5);
				}
			}
		}
		
		// The first Escape opens the quit dialog. Any Escape while the dialog is open quits the
		// application.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			if (MenuExit == false)
			{
				MenuExit = true;
			}
			else
			{
				Application.Quit();
			}
		}
		
		//Shelfs GUI
		if (Play == true && Next == false)
		{
			// Play state. The play button moves right until it passes the screen edge. Campaign
			// and endless move 30 px left per frame, and snap to rest when the next step would
			// overshoot. Example at 1920 wide: campaign starts at 2649.6 and rests at 1190.4.
			// After 48 steps it is at 1209.6, one more step would overshoot, so it snaps to
			// 1190.4.
			if (curplayButtonRect.x <= Screen.width+20)
			{
				curplayButtonRect = new Rect(curplayButtonRect.x+shelftSlideSpeed, curplayButtonRect.y, curplayButtonRect.width, curplayButtonRect.height);
			}
			
			if (curcampaignButtonRect.x-shelftSlideSpeed >= campaignButtonRect.x)
			{
				curcampaignButtonRect = new Rect(curcampaignButtonRect.x-shelftSlideSpeed, curcampaignButtonRect.y, curcampaignButtonRect.width, curcampaignButtonRect.height);
			}
			else if (curcampaignButtonRect.x != campaignButtonRect.x)
			{
				curcampaignButtonRect = campaignButtonRect;
			}
			
			
			if (curendlessButtonRect.x-shelftSlideSpeed >= endlessButtonRect.x)
			{
				curendlessButtonRect = new Rect(curendlessButtonRect.x-shelftSlideSpeed, curendlessButtonRect.y, curendlessButtonRect.width, curendlessButtonRect.height);
			}
			else if (curendlessButtonRect.x != endlessButtonRect.x)
			{
				curendlessButtonRect = endlessButtonRect;
			}
		}
		else if (Play == false && Next == false)
		{	
			// Idle state. Play and chief slide in from the right, options slides in from the left,
			// and each snaps to its resting rectangle on the last step.
			if (curplayButtonRect.x-shelftSlideSpeed >= playButtonRect.x)
			{
				curplayButtonRect = new Rect(curplayButtonRect.x-shelftSlideSpeed, curplayButtonRect.y, curplayButtonRect.width, curplayButtonRect.height);
			}
			else if(curplayButtonRect.x != playButtonRect.x)
			{
				curplayButtonRect = playButtonRect;
			}
			
			
			if (curChiefButtonRect.x-shelftSlideSpeed >= ChiefButtonRect.x)
			{
				curChiefButtonRect = new Rect(curChiefButtonRect.x-shelftSlideSpeed, curChiefButtonRect.y, curChiefButtonRect.width, curChiefButtonRect.height);
			}
			else if (curChiefButtonRect.x != ChiefButtonRect.x)
			{
				curChiefButtonRect = ChiefButtonRect;
			}
			
			
			// Subtracting -30 adds 30, so the test checks that the next rightward step stays at or
			// left of the resting x.
			if (curOptionsButtonRect.x-leftshelftSlideSpeed <= OptionsButtonRect.x)
			{
				curOptionsButtonRect = new Rect(curOptionsButtonRect.x-leftshelftSlideSpeed, curOptionsButtonRect.y, curOptionsButtonRect.width, curOptionsButtonRect.height);
			}
			else if (curOptionsButtonRect.x != OptionsButtonRect.x)
			{
				curOptionsButtonRect = OptionsButtonRect;
			}
		}
		else if (Next == true)
		{
			// Leaving the menu. The right-hand buttons keep moving right past the screen edge, and
			// options moves left until x falls below -500.
			if (curcampaignButtonRect.x <= Screen.width + 10)
			{
				curcampaignButtonRect = new Rect(curcampaignButtonRect.x + shelftSlideSpeed, curcampaignButtonRect.y, curcampaignButtonRect.width, curcampaignButtonRect.height);
			}
			
			if (curendlessButtonRect.x <= Screen.width + 10)
			{
				curendlessButtonRect = new Rect(curendlessButtonRect.x + shelftSlideSpeed, curendlessButtonRect.y, curendlessButtonRect.width, curendlessButtonRect.height);
			}
			
			if (curOptionsButtonRect.x >= -500)
			{
				curOptionsButtonRect = new Rect(curOptionsButtonRect.x + leftshelftSlideSpeed, curOptionsButtonRect.y, curOptionsButtonRect.width, curOptionsButtonRect.height);
			}
			
			if (curplayButtonRect.x <= Screen.width+20)
			{
				curplayButtonRect = new Rect(curplayButtonRect.x+shelftSlideSpeed, curplayButtonRect.y, curplayButtonRect.width, curplayButtonRect.height);
			}
			
			if (curChiefButtonRect.x <= Screen.width+20)
			{
				curChiefButtonRect = new Rect(curChiefButtonRect.x+shelftSlideSpeed, curChiefButtonRect.y, curChiefButtonRect.width, curChiefButtonRect.height);
			}
		}
	}
	
	/// <summary>
	/// Plays the click once through this object's AudioSource.
	/// </summary>
	private void buttonclickaudio()
	{
		audio.PlayOneShot(AUD_ButtonClick);
	}
	
	void OnGUI () {
		
		// The skin's font sizes are rescaled to the screen height on every OnGUI call.
		GUI.skin = RelativeGUI.relativeFontSize(skin);
        string nameString = "Welcome ";
        nameString += !string.IsNullOrEmpty(ProfileName) ?
            string.Format("{0}!", ProfileName) :
            string.Empty;
        // Drawn at fixed pixel coordinates, so its placement does not scale with the screen.
        GUI.Label(new Rect(179, 11, 287, 160), ProfileName, "menu_level");
		
		
		if (ShowinfoText == true)
		{
			GUI.Label(InfoRect, "You must play through the campaign\nto unlock and play endless mode!", "infotext");
		}
		
		if (ChiefTime == true)
		{
			GUI.Label(Chief_Rect, ChiefText, "menu_goals");
		}
		
		// The quit dialog covers the screen with a black label. The else branch keeps every other
		// button from being drawn while it is shown.
		if (MenuExit == true)
		{
			GUI.Label(BlackScreenRect, "", "blackscreen");
			GUI.Label(MenuRect, "Are you sure you want to quit?", "menu");
			
			if (GUI.Button(OkRect, "", "buttonok"))
			{
					Application.Quit();
			}
			
			if (GUI.Button(CrossRect, "", "buttoncross"))
			{
					MenuExit = false;
			}
		}
		else
		{
			//OptionButton
			if(Options == true)
			{
                if (GUI.Button(InfoButtonRect, "", "buttoninfo"))
                {
					// The info button toggles the credits. Closing plays Credits_Intro backward
					// from its end at speed -100. Opening plays it forward from the start at speed
					// 100 and calls Achiev.GoodboyCheck.
					if(Crediting == true)
					{
						buttonclickaudio();
						Crediting = false;
						Credits.animation["Credits_Intro"].normalizedTime = 1;
						Credits.animation["Credits_Intro"].speed = -100;
                        Credits.animation.Play ("Credits_Intro");
					}
					else
					{
						buttonclickaudio();
						Crediting = true;
                        Achiev.GoodboyCheck();
						Credits.animation["Credits_Intro"].normalizedTime = 0;
						Credits.animation["Credits_Intro"].speed = 100;
                        Credits.animation.Play("Credits_Intro");
					}
                }
			
                // The audio setting defaults to 1 (on) when it has never been saved. Turning it
                // off mutes the listener. Turning it on restarts the music and sets volume back to
                // 1.
                if (GUI.Button(AudioButtonRect, "", PlayerPrefs.GetInt("audio", 1) == 1 ? "buttonaudioon" : "buttonaudiooff"))
                {
                    buttonclickaudio();
                    if (PlayerPrefs.GetInt("audio", 1) == 1)
                    {
                        AudioListener.volume = 0f;
                        PlayerPrefs.SetInt("audio", 0);
                    }
                    else
                    {
                        AudioMain.audio.Play();
                        AudioListener.volume = 1f;
                        PlayerPrefs.SetInt("audio", 1);
                    }
                }
			}
			
			// Toggles the options shelf. Closing it also rewinds the credits if they are showing,
			// so the credits never stay up without the shelf.
			if(GUI.Button (curOptionsButtonRect, "", "buttonoptions"))
			{
				buttonclickaudio();
				if (Options == true)
				{
					Options = false;
					if (Crediting == true)
					{
						Crediting = false;
						Credits.animation["Credits_Intro"].normalizedTime = 1;
						Credits.animation["Credits_Intro"].speed = -100;
                        Credits.animation.Play ("Credits_Intro");
					}
				}
				else
				{
					Options = true;
				}
			}
			
			//CHIEF BUTTON
			if (Crediting == false)
			{
				// Starts the shared fade with GFC.Achief set. toLoadEndless is still false, so
				// scene 2 loads once NextTime runs out.
				if (GUI.Button (curChiefButtonRect, "", "buttonachief"))
				{
					buttonclickaudio();
					Next = true;
					Options = false;
					infoanim.SetFloat ("InfoCount", 0);
					GFC.Fading = true;
					GFC.Achief = true;
					
					if (PizzaScreen != null)
                        PizzaScreen.animation.Play("Pizzaoutro_Anim");
					
					gamefadeanim.animation.Play("Fadegame_Intro");
				}
			
				//PLAY BUTTON
				if (GUI.Button (curplayButtonRect, "", "playmenu") && Play == false)
				{
					buttonclickaudio();
					Play = true;
				}
			
		
				//CAMPAIGN BUTTON
				if (GUI.Button (curcampaignButtonRect, "", "campaignmenu"))
				{
					// "Firstime" reads 0 when it has never been saved. The first campaign start
					// stores 1 and runs the fade with the tutorial flag set. Later starts instead
					// stop the pizza turning, fade the scene out, and play PizzaIntro_Anim
					// backward from its end. Both paths set Next, so scene 2 loads after NextTime.
					if (PlayerPrefs.GetInt("Firstime") == 0)
					{
						buttonclickaudio();
						Next = true;
						Options = false;
						PlayerPrefs.SetInt("Firstime", 1);
						infoanim.SetFloat ("InfoCount", 0);
						GFC.Fading = true;
						GFC.FirsttimeTut = true;
						
						if (PizzaScreen != null)
                        	PizzaScreen.animation.Play("Pizzaoutro_Anim");
						
						gamefadeanim.animation.Play("Fadegame_Intro");
					}
					else
					{
						buttonclickaudio();
						Next = true;
						Options = false;
						infoanim.SetFloat ("InfoCount", 0);
						if (PizzaScreen != null)
						{
							SimpleTurnCircle PizzaSimpleTurnCircle;
	        				PizzaSimpleTurnCircle = (SimpleTurnCircle)(PizzaScreen.GetComponent("SimpleTurnCircle"));
							PizzaSimpleTurnCircle.DraaiTemp = 0f;
							
							MenuFade.animation.Play("SceneFade_Out");
							PizzaScreen.animation["PizzaIntro_Anim"].normalizedTime = 1.0f;
							PizzaScreen.animation["PizzaIntro_Anim"].speed = -1.0f;
							PizzaScreen.animation.Play ("PizzaIntro_Anim");
						}
					}
				}
			
				//ENDLESS BUTTON
				if (LevelTable.unlockedEndless()) 
				{
					if (GUI.Button(curendlessButtonRect, "", "endlessmenu")) 
					{
						buttonclickaudio();
						Next = true;
						// Makes Update load scene 5 instead of scene 2.
						toLoadEndless = true;
						Options = false;
						infoanim.SetFloat ("InfoCount", 0);
						GFC.Fading = true;
						
						if (PizzaScreen != null)
                        	PizzaScreen.animation.Play("Pizzaoutro_Anim");
						
						gamefadeanim.animation.Play("Fadegame_Intro");
					}
				}
				else 
				{
					if (GUI.Button (curendlessButtonRect, "", "endlessmenuLocked")) {
						buttonclickaudio();
						infoanim.SetFloat("InfoCount", 1f);
						InfoNumber = infoanim.GetFloat ("InfoCount");
					}
				}
            }
			
        }
	}

}
