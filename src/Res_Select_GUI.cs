/*
 * Draws a screen with back and play buttons and two star-total boards, sliding each from
 * off-screen to its place and back out on leaving. Start computes a home rect and an off-screen
 * starting rect for each element. Update moves the cur rects toward home, or outward once Back or
 * Next is set, and counts down one second before loading scene 1 or 4. OnGUI draws at the cur
 * rects, sums the saved star counts and sets Back or Next from button presses; Escape also sets
 * Back.
 */
using UnityEngine;

public class Res_Select_GUI : MonoBehaviour {
	
	/// <summary>
	/// One percent of the screen width and height in pixels, set in Start; most sizes use pH so
	/// elements scale with screen height.
	/// </summary>
	private float pW;
	private float pH;
	
	/// <summary>
	/// Home positions where each element rests once its slide-in ends.
	/// </summary>
	private Rect PlayButtonRect;
	private Rect BackButtonRect;
	
	private Rect StarboardDownRect;
	private Rect StarDownRect;
	
	private Rect StarboardUpRect;
	private Rect StarUpRect;
	/// <summary>
	/// Current drawn positions, moved toward or away from the matching home rect on every Update
	/// call.
	/// </summary>
	private Rect curPlayButtonRect;
	private Rect curBackButtonRect;

	private Rect curStarboardDownRect;
	private Rect curStarDownRect;
	
	private Rect curStarboardUpRect;
	private Rect curStarUpRect;
	/// <summary>
	/// Object tagged Pizza_Screen, looked up once in Start; it may be null, so both uses check it.
	/// </summary>
	private GameObject PizzaScreen;
	/// <summary>
	/// Set by the back button or Escape; it starts the outward slide and the countdown to scene 1.
	/// </summary>
	private bool Back = false;
	/// <summary>
	/// Set by the play button; it starts the outward slide and the countdown to scene 4.
	/// </summary>
	private bool Next = false;
	
	public GameObject MenuBack;
	
	/// <summary>
	/// Seconds left before the scene loads once Next or Back is set, reduced by Time.deltaTime each
	/// frame.
	/// </summary>
	private float NextTime = 1.0f;
	private float BackTime = 1.0f;
	
	public GUISkin skin;
	
	/// <summary>
	/// Pixels moved per Update call, not scaled by frame time; the negative copy moves elements
	/// left or up.
	/// </summary>
	private float shelftSlideSpeed  = 10.0f;
	private float leftshelftSlideSpeed = -10.0f;
	
	public AudioClip AUD_ButtonClick;
	
	void Start () {
		base.useGUILayout = false;
		pW = (float)Screen.width/100;
		pH = (float)Screen.height/100;
		
		BackButtonRect =  new Rect(pW*1, Screen.height-pH*16, pH*15, pH*15);
		PlayButtonRect =  new Rect(Screen.width-pH*16, Screen.height-pH*16, pH*15, pH*15);

		StarboardDownRect = new Rect(Screen.width/2-pH*20,Screen.height-pH*20, pH*40, pH*14);
		StarDownRect = new Rect(Screen.width/2-pH*21,Screen.height-pH*20, pH*14, pH*14);

		StarboardUpRect = new Rect(Screen.width-pH*31,pH*2, pH*30, pH*12);
		StarUpRect = new Rect(Screen.width-pH*31,pH*2, pH*13, pH*13);
		
		
		// Start positions lie off-screen, so the first frames slide the elements in: the back
		// button is left of the edge, play is right of it, the bottom board is below and the top
		// board is above.
		curBackButtonRect =  new Rect (-pW*10, Screen.height-pH*16, pH*15, pH*15);
		curPlayButtonRect =  new Rect(Screen.width+pH*10, Screen.height-pH*16, pH*15, pH*15);
		
		curStarboardDownRect = new Rect(Screen.width/2-pH*20,Screen.height+pH*20, pH*40, pH*14);
		curStarDownRect = new Rect(Screen.width/2-pH*21,Screen.height+pH*20, pH*14, pH*14);
		
		curStarboardUpRect = new Rect(Screen.width-pH*31,-pH*75, pH*30, pH*12);
		curStarUpRect = new Rect(Screen.width-pH*31,-pH*75, pH*13, pH*13);
	
	PizzaScreen = GameObject.FindGameObjectWithTag ("Pizza_Screen");
		
		
	}
	
	void buttonclickaudio()
	{
		audio.PlayOneShot(AUD_ButtonClick);
	}
	
	void Update(){
		
		if(Back == true)
		{
			BackTime -= 1 * Time.deltaTime; 
			if(BackTime <= 0)
			{
				Application.LoadLevel(1);
			}	
		}
		if(Next == true)
		{
			NextTime -= 1 * Time.deltaTime; 
			if(NextTime <= 0)
			{
				Application.LoadLevel(4);	
			}
		}
		// Escape only acts while Back is false, so pressing it again does not restart the fade.
		if(Input.GetKeyUp(KeyCode.Escape) && Back == false)
		{
			
			MenuBack.animation.Play("SceneFade_Out");
			Back = true;
			
			if(PizzaScreen != null)
			{
				// Rewinding to time zero at normal speed makes the intro animation play forward
				// from its start on each trigger.
				PizzaScreen.animation["PizzaIntro_Anim"].normalizedTime = 0.0f;
				PizzaScreen.animation["PizzaIntro_Anim"].speed = 1.0f;
				PizzaScreen.animation.Play("PizzaIntro_Anim");
			}
			
		}
		
		// Leaving: each element moves outward by 10 pixels per call until it passes a limit well
		// beyond the screen edge, then stays put.
		if(Next || Back)
		{
			if(curBackButtonRect.x >= -500.0f)
				{
					curBackButtonRect = new Rect(curBackButtonRect.x+leftshelftSlideSpeed, curBackButtonRect.y, curBackButtonRect.width,curBackButtonRect.height);
				}
			if(curPlayButtonRect.x <= Screen.width+100)
				{
					curPlayButtonRect = new Rect(curPlayButtonRect.x+shelftSlideSpeed, curPlayButtonRect.y, curPlayButtonRect.width, curPlayButtonRect.height);
				}
			if(curStarboardDownRect.y <= Screen.height+100)
				{
					curStarboardDownRect = new Rect(curStarboardDownRect.x,curStarboardDownRect.y+shelftSlideSpeed , curStarboardDownRect.width, curStarboardDownRect.height);
				}
			if(curStarDownRect.y <= Screen.height+100)
				{
					curStarDownRect = new Rect(curStarDownRect.x,curStarDownRect.y+shelftSlideSpeed , curStarDownRect.width, curStarDownRect.height);
				}
			if(curStarboardUpRect.y >= -500.0f)
				{
					curStarboardUpRect = new Rect(curStarboardUpRect.x,curStarboardUpRect.y+leftshelftSlideSpeed , curStarboardUpRect.width, curStarboardUpRect.height);
				}
			if(curStarUpRect.y >= -500.0f)
				{
					curStarUpRect = new Rect(curStarUpRect.x,curStarUpRect.y+leftshelftSlideSpeed , curStarUpRect.width, curStarUpRect.height);
				}
		}
		else{
			// Arriving: a step is taken only if it would not pass the home value; otherwise the
			// rect snaps to home. Example on a 1000-pixel-wide screen: the back button starts at x
			// -100 with home 10 and steps by 10 until it reaches exactly 10. At 10 the next step
			// would give 20, and x already equals home, so nothing changes.
			if(curBackButtonRect.x-leftshelftSlideSpeed <= BackButtonRect.x)
			{
				curBackButtonRect = new Rect(curBackButtonRect.x-leftshelftSlideSpeed, curBackButtonRect.y, curBackButtonRect.width,curBackButtonRect.height);
			}
			else if(curBackButtonRect.x != BackButtonRect.x)
			{
				curBackButtonRect = new Rect(BackButtonRect.x, BackButtonRect.y, BackButtonRect.width, BackButtonRect.height);
			}
			// The play button and bottom board arrive by subtracting 10 from x or y, so the test
			// is mirrored: step while the result stays at or past home, else snap.
			if(curPlayButtonRect.x-shelftSlideSpeed >= PlayButtonRect.x)
			{
				curPlayButtonRect = new Rect(curPlayButtonRect.x-shelftSlideSpeed, curPlayButtonRect.y, curPlayButtonRect.width, curPlayButtonRect.height);
			}
			else if(curPlayButtonRect.x != PlayButtonRect.x)
			{
				curPlayButtonRect = new Rect(PlayButtonRect.x, PlayButtonRect.y, PlayButtonRect.width, PlayButtonRect.height);
			}
			if(curStarboardDownRect.y-shelftSlideSpeed >= StarboardDownRect.y)
			{
				curStarboardDownRect = new Rect(curStarboardDownRect.x,curStarboardDownRect.y-shelftSlideSpeed , curStarboardDownRect.width, curStarboardDownRect.height);
			}
			else if(curStarboardDownRect.y != StarboardDownRect.y)
			{
				curStarboardDownRect = new Rect(StarboardDownRect.x, StarboardDownRect.y, StarboardDownRect.width, StarboardDownRect.height);
			}
			if(curStarDownRect.y-shelftSlideSpeed >= StarDownRect.y)
			{
				curStarDownRect = new Rect(curStarDownRect.x,curStarDownRect.y-shelftSlideSpeed , curStarDownRect.width, curStarDownRect.height);
			}
			else if(curStarDownRect.y != StarDownRect.y)
			{
				curStarDownRect = new Rect(StarDownRect.x, StarDownRect.y, StarDownRect.width, StarDownRect.height);
			}
			// The top board arrives moving down and uses the same rule as the back button.
			if(curStarboardUpRect.y-leftshelftSlideSpeed <= StarboardUpRect.y)
			{
				curStarboardUpRect = new Rect(curStarboardUpRect.x,curStarboardUpRect.y-leftshelftSlideSpeed , curStarboardUpRect.width, curStarboardUpRect.height);
			}
			else if(curStarboardUpRect.y != StarboardUpRect.y)
			{
				curStarboardUpRect = new Rect(StarboardUpRect.x, StarboardUpRect.y, StarboardUpRect.width, StarboardUpRect.height);
			}
			if(curStarUpRect.y-leftshelftSlideSpeed <= StarUpRect.y)
			{
				curStarUpRect = new Rect(curStarUpRect.x,curStarUpRect.y-leftshelftSlideSpeed , curStarUpRect.width, curStarUpRect.height);
			}
			else if(curStarUpRect.y != StarUpRect.y)
			{
				curStarUpRect = new Rect(StarUpRect.x, StarUpRect.y, StarUpRect.width, StarUpRect.height);
			}
		}
	}
	
	void OnGUI () {
		GUI.skin = RelativeGUI.relativeFontSize(skin);
		
		// Sums 18 saved values, keys Stars[0][i][j] for i 0 to 2 and j 0 to 5, with a missing key
		// counting as 0. The sum is recomputed on every OnGUI call.
		int Totalstarsamount = 0;
		
		for (int i = 0; i<3 ; i++)
		{
			for (int j = 0; j<6; j++)
			{
				Totalstarsamount += PlayerPrefs.GetInt("Stars[0]["+i+"]["+j+"]");	
			}
		}
		// The bottom board shows the total against 54 and the top board shows the bare total; the
		// starlit labels draw only the skin style, with no text.
		GUI.Label(curStarboardDownRect, Totalstarsamount+"/54", "starboard");
		GUI.Label(curStarDownRect, string.Empty, "starlit");
		GUI.Label(curStarboardUpRect, Totalstarsamount+"", "starboard");
		GUI.Label(curStarUpRect, string.Empty, "starlit");
		
		if(GUI.Button(curBackButtonRect,string.Empty, "buttonback"))
		{
			// The click sound plays on every press, but the fade and Back are only set on the
			// first one.
			buttonclickaudio();
			if(Back == false)
			{
			MenuBack.animation.Play("SceneFade_Out");
			Back = true;
			
				if(PizzaScreen != null)
				{
					PizzaScreen.animation["PizzaIntro_Anim"].normalizedTime = 0.0f;
					PizzaScreen.animation["PizzaIntro_Anim"].speed = 1.0f;
					PizzaScreen.animation.Play("PizzaIntro_Anim");
				}
			}
		}
	
		// Unlike back, play is not guarded, so each press replays the fade; NextTime keeps
		// counting from its current value.
		if(GUI.Button(curPlayButtonRect,string.Empty, "buttonplay"))
		{
			buttonclickaudio();
			MenuBack.animation.Play("SceneFade_Out");
			Next = true;
		}
	}	
}
