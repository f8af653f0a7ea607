/*
 * Runs a step-by-step tutorial in which each call to NextSlide either advances to the next of
 * twenty steps or, while text is still typing, finishes it at once. A step sets the message, swaps
 * background and arrow sprites, plays arrow animations and moves the text box and chef. It then
 * starts TypeText, which reveals the message one letter at a time into currentWord, and Update
 * ends typing once the whole message is shown. OnGUI draws the play and skip buttons and the typed
 * text while GFC is not fading. Both the last step and the skip button hand over by starting the
 * game fade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutControl : MonoBehaviour {
		/// <summary>
		/// Label positions for the Continue and Skip Tutorial hints shown only before the first
		/// step.
		/// </summary>
		private Rect PlayButtonTextRect;
		
		private Rect pauseButtonTextRect;
	
		private Rect PlayButtonRect;
		private Rect pauseButtonRect;
	
		/// <summary>
		/// Rect the typed text is drawn in, switched between the low and high variants as the text
		/// box moves.
		/// </summary>
		private Rect InfoRect;
		
		private Rect InfoRectUp;
		private Rect InfoRectDown;
	
		private float pW;
		private float pH;
	
		public GUISkin skin;
	
		/// <summary>
		/// Seconds waited after each typed letter, on top of one frame.
		/// </summary>
		public float letterPause;
		/// <summary>
		/// Text revealed so far; OnGUI draws this, not message.
		/// </summary>
		private string currentWord = string.Empty;	
		
		private string Text_01;	
		private string Text_02;	
		private string Text_03;	
		private string Text_04;	
		private string Text_05;	
		private string Text_06;	
		private string Text_07;	
		private string Text_08;	
		private string Text_09;	
		private string Text_10;	
		private string Text_11;	
		private string Text_12;	
		private string Text_13;	
		private string Text_14;	
		private string Text_15;	
		private string Text_16;	
		private string Text_17;	
		private string Text_18;	
		
		/// <summary>
		/// Step index, -1 before the first press; NextSlide raises it by one per advance, and steps
		/// 0 to 19 each have a branch.
		/// </summary>
		public int Currentslide;
		/// <summary>
		/// True when no text is typing, so NextSlide advances; false while TypeText runs, so
		/// NextSlide completes the text instead. TypeText stops appending once it is true.
		/// </summary>
		private bool Skip = false;
		
		/// <summary>
		/// Background sprites; indices 1 to 10 are read, so the array needs at least 11 entries.
		/// </summary>
		public Sprite[] Slides;
		
		public GameObject Slideback;
		public GameObject Textbox;
		public GameObject Cheffie;
		public GameObject Arrow;
		public Sprite Arrow_Icon;
		public Sprite Tap_Icon;
		public Sprite Swipe_Icon;
		
		public string message;
		
		public GameFade_Control GFC;
		public GameObject gamefadeanim;
		public GameObject Texboxanim;
		
		public AudioClip AUD_ButtonClick;
		public GameObject ArrowUp;
		public GameObject ArrowDown;
	
	void Start () 
	{
		
		base.useGUILayout = false;
		pW = (float)Screen.width/100;
		pH = (float)Screen.height/100;
		
		
		PlayButtonRect =  new Rect(Screen.width-pH*16, Screen.height-pH*16, pH*15, pH*15);
		pauseButtonRect = new Rect(Screen.width-pH*15, pH*1, pH*14, pH*14);
		
		PlayButtonTextRect =  new Rect(Screen.width-pH*39, Screen.height-pH*22, pH*15, pH*15);
		pauseButtonTextRect =  new Rect(Screen.width-pH*46, -pH*2, pH*14, pH*14);
		
		ArrowUp.SetActive(false);
		ArrowDown.SetActive(false);
		
		// Both info rects have zero size and differ only in y, at 92 or 30 percent of screen
		// height.
		InfoRectDown = new Rect(Screen.width/2-pH*36,pH*92,0,0);
		InfoRectUp = new Rect(Screen.width/2-pH*36,pH*30,0,0);
	 	
		InfoRect = InfoRectDown;	
		
		// Looks up the object named GameFade and its GameFade_Control; OnGUI reads GFC on every
		// call, so that object must exist.
		gamefadeanim = GameObject.Find("GameFade");
		GFC = (GameFade_Control)gamefadeanim.GetComponent("GameFade_Control");
		
		Currentslide = -1;
		
		// Starting with Skip true makes the first NextSlide advance to step 0 instead of taking
		// the finishing branch.
		Skip = true;
		Text_01 = "Hello! My name is Chef and I welcome you\nto your very own Pizza Restaurant!";
		Text_02 = "You will be serving the best pizzas to our\ncustomers at this drive through.";
		Text_03 = "Today I will teach you how to make Pizzas!\nReally good pizzas! So let’s start with the\nbasics.";
		Text_04 = "This is your delicious pizza crust.";
		Text_05 = "And these are your fresh ingredients.";
		Text_06 = "Your customers will drive up to your\nwindow and will place their order.";
		Text_07 = "This customer wants a pizza with cheese\nand salami.Add these ingredients to your\npizza by tapping on them.";
		Text_08 = "Now you have to bake it, simply tap on\nyour pizza to get it in the oven!";
		Text_09 = "Tap again to take it out, make sure it is\nbaked perfectly! Wait until the timer is\nin the green area to get it just right!";
		Text_10 = "But remember, a good pizza baker\nonly bakes his pizza once!";
		Text_11 = "When you happen to make a mistake. Just\nswipe the pizza down in the trash, A new\npizza crust will be brought to you.";
		Text_12 = "Now, that’s some tasty looking pizza. \nSwipe it towards the customer to deliver!";
		Text_13 = "Make sure you deliver their pizza before\nthey get impatient and drive off.";
		Text_14 = "Here you can view the amount of money\nyou’ve made today and when the day\ncomes to an end.";
		Text_15 = "In campaign you can achieve stars for\neach completed day. For the first star\nyou have to reach your goal.";
		Text_16 = "For the second star you also have to\nreach your bonus goal.";
		Text_17 = "You can get the last star by achieving\nboth goals and by baking all pizzas\nperfectly";
		Text_18 = "Thats about it! Have fun and remember\nonly the best is good enough!";
		
		message = Text_01;
	}
	
	void buttonclickaudio()
	{
		audio.PlayOneShot(AUD_ButtonClick);
	}
	void Update()
	{
		
		// Once typing has produced the whole message, this marks it finished and stops the
		// coroutine, so the next press advances.
		if(currentWord == message && Skip == false)
		{
			Skip = true;
			
			StopAllCoroutines();	
		}
	}
	
	public void NextSlide () 
	{
		
			if(Skip == true){
				Currentslide = Currentslide+1;					
						
				// Step 0 only brings in the text box; the first text is typed at step 1.
				if(Currentslide == 0)
				{
					Texboxanim.animation.Play("Textbox_In");
				}
				
				// Each text step resets currentWord and sets Skip false before starting TypeText,
				// because TypeText appends nothing while Skip is true.
				if(Currentslide == 1)
				{
					currentWord = string.Empty;		
					message = Text_01;
					Skip = false;
					StartCoroutine (TypeText ());
				}
				if(Currentslide == 2)
				{
					currentWord = string.Empty;	
					message = Text_02;
					Skip = false;
					StartCoroutine (TypeText ());
				}
				if(Currentslide == 3)
				{
					currentWord = string.Empty;	
					message = Text_03;
					Skip = false;
					StartCoroutine (TypeText ());
				}
				if(Currentslide == 4)
				{
					currentWord = string.Empty;	
					message = Text_04;
					Skip = false;
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[1];
					StartCoroutine (TypeText ());
				
					// InfoRect and the text box move together at each switch: up pairs with world
					// y 6.06 (7.06 at step 11), and down pairs with -5.52.
					InfoRect = InfoRectUp;
					
					float Textboxhight = 6.06f;
					
					Textbox.transform.position = new Vector3(Textbox.transform.position.x, Textboxhight, Textbox.transform.position.z);
					
					Arrow.animation.Play("Arrow_Pizza");
				}
				
				if(Currentslide == 5)
				{
					currentWord = string.Empty;	
					message = Text_05;
					Skip = false;
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[2];
					StartCoroutine (TypeText ());
					
					float Textboxhight = -5.52f;
					InfoRect = InfoRectDown;
					Textbox.transform.position = new Vector3(Textbox.transform.position.x, Textboxhight, Textbox.transform.position.z);
					
					Arrow.animation.Play("Arrow_Ingredients");
				}
				
				if(Currentslide == 6)
				{
					currentWord = string.Empty;	
					message = Text_06;
					Skip = false;
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[3];
					StartCoroutine (TypeText ());
					
					Arrow.animation.Play("Arrow_Customers");
				}
				if(Currentslide == 7)
				{
					currentWord = string.Empty;	
					message = Text_07;
					Skip = false;
					StartCoroutine (TypeText ());
					
					(Arrow.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Tap_Icon;
					Arrow.animation.Play("Tap_Ingredients");
				}
				if(Currentslide == 8)
				{
					currentWord = string.Empty;	
					message = Text_08;
					Skip = false;
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[4];
					StartCoroutine (TypeText ());
					
					InfoRect = InfoRectUp;
				
					float Textboxhight = 6.06f;
					
					Textbox.transform.position = new Vector3(Textbox.transform.position.x, Textboxhight, Textbox.transform.position.z);
					
					Arrow.animation.Play("Tap_Pizza");
				}
				
				if(Currentslide == 9)
				{
					currentWord = string.Empty;	
					message = Text_09;
					Skip = false;
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[5];
					StartCoroutine (TypeText ());
				
					InfoRect = InfoRectDown;
					
					
					float Textboxhight = -5.52f;
					Textbox.transform.position = new Vector3(Textbox.transform.position.x, Textboxhight, Textbox.transform.position.z);
				
					// Moves the chef to the right side, where the negative x scale mirrors the
					// sprite; step 11 moves it back to the left with a positive scale, and step 15
					// repeats this change.
					float CheffieX = 11.67f;
					float CheffieScale = -2.79f;
					
					Cheffie.transform.position = new Vector3(CheffieX, Cheffie.transform.position.y, Cheffie.transform.position.z);
					 
					 Cheffie.transform.localScale = new Vector3(CheffieScale, Cheffie.transform.localScale.y, Cheffie.transform.localScale.z);
					
					Arrow.animation.Play("Tap_oven");
				}
				if(Currentslide == 10)
				{
					currentWord = string.Empty;	
					message = Text_10;
					Skip = false;
					StartCoroutine (TypeText ());
					
					Arrow.animation.Play("Arrow_Off");
				}
				if(Currentslide == 11)
				{
					currentWord = string.Empty;	
					message = Text_11;
					Skip = false;
					
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[4];
					StartCoroutine (TypeText ());
				
					float CheffieX = -11.67f;
					float CheffieScale = 2.79f;
					
					Cheffie.transform.position = new Vector3(CheffieX, Cheffie.transform.position.y, Cheffie.transform.position.z);
					 
					 Cheffie.transform.localScale = new Vector3(CheffieScale, Cheffie.transform.localScale.y, Cheffie.transform.localScale.z);		
					
					// ArrowDown is shown here and hidden at step 12, when ArrowUp is shown;
					// ArrowUp is hidden again at step 14.
					ArrowDown.SetActive(true);
					InfoRect = InfoRectUp;
					
					float Textboxhight = 7.06f;
					Textbox.transform.position = new Vector3(Textbox.transform.position.x, Textboxhight, Textbox.transform.position.z);
					
					(Arrow.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Swipe_Icon;
					Arrow.animation.Play("Swipe_Mistake");
				}
				if(Currentslide == 12)
				{
					currentWord = string.Empty;	
					message = Text_12;
					Skip = false;
					ArrowUp.SetActive(true);
					ArrowDown.SetActive(false);
					
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[6];
						StartCoroutine (TypeText ());
					
					float Textboxhight = -5.52f;
					
					InfoRect = InfoRectDown;
					
					Textbox.transform.position = new Vector3(Textbox.transform.position.x, Textboxhight, Textbox.transform.position.z);
					 
					
					Arrow.animation.Play("Swipe_Customer");
				}
				if(Currentslide == 13)
				{
					currentWord = string.Empty;	
					message = Text_13;
					Skip = false;
					StartCoroutine (TypeText ());
				}
				
				if(Currentslide == 14)
				{
					currentWord = string.Empty;	
					ArrowUp.SetActive(false);
					message = Text_14;
					Skip = false;
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[7];
					StartCoroutine (TypeText ());
					
					(Arrow.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Arrow_Icon;
					// Restores the plain arrow sprite after the tap icon from step 7 and the swipe
					// icon from step 11.
					Arrow.animation.Play("Arrow_Clock");
				}
				if(Currentslide == 15)
				{
					currentWord = string.Empty;	
					message = Text_15;
					Skip = false;
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[8];
					StartCoroutine (TypeText ());
					
					float CheffieX = 11.67f;
					float CheffieScale = -2.79f;
					
					Cheffie.transform.position = new Vector3(CheffieX, Cheffie.transform.position.y, Cheffie.transform.position.z);
					 
					 Cheffie.transform.localScale = new Vector3(CheffieScale, Cheffie.transform.localScale.y, Cheffie.transform.localScale.z);		
					
					Arrow.animation.Play("Arrow_Off");
				}
				if(Currentslide == 16)
				{
					currentWord = string.Empty;	
					message = Text_16;
					Skip = false;
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[9];
					StartCoroutine (TypeText ());
				
				}
				if(Currentslide == 17)
				{
					currentWord = string.Empty;	
					message = Text_17;
					Skip = false;
					(Slideback.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = Slides[10];
					StartCoroutine (TypeText ());
				
				}
				if(Currentslide == 18)
				{
					currentWord = string.Empty;	
					message = Text_18;
					Skip = false;
					StartCoroutine (TypeText ());
				
				}
				// Final step, with the same handover as the skip button. Skip stays false, so a
				// later NextSlide takes the finishing branch and shows the last message instead of
				// advancing.
				if(Currentslide == 19)
				{
					GFC.Fading = true;
					GFC.Tutorial = false;
					
					gamefadeanim.animation.Play("Fadegame_Intro");
					Skip = false;
				}
			}
			else if(Skip == false)
			{
				// Finishing branch: it stops TypeText and shows the whole message at once, and
				// setting Skip true lets the next press advance.
				Skip = true;
				StopAllCoroutines();
				currentWord = string.Empty;	
				currentWord = message;
			}
	}	
	void OnGUI()
	{

		GUI.skin = RelativeGUI.relativeFontSize(skin);
		// Buttons and text are drawn only while GFC is not fading, so they disappear once either
		// handover starts.
		if(GFC.Fading == false)
		{
			if(GUI.Button(PlayButtonRect,string.Empty, "buttonplay"))
			{
				buttonclickaudio();
				NextSlide();
			}
			// This button skips the rest of the tutorial by starting the same fade as step 19 and
			// setting Skip false.
			if(GUI.Button(pauseButtonRect,string.Empty, "buttonback"))
			{
				buttonclickaudio();
				GFC.Fading = true;
				GFC.Tutorial = false;
				
				gamefadeanim.animation.Play("Fadegame_Intro");
				Skip = false;
			}
			
			GUI.Label(InfoRect,currentWord, "tuttext");
		
			// Hints shown only before the first press, while Currentslide is still -1.
			if(Currentslide == -1)
			{
				GUI.Label(PlayButtonTextRect, "Continue", "menu_amount");
				GUI.Label(pauseButtonTextRect, "Skip Tutorial", "menu_amount");
			}
		}
		
	}
		 
	/// <summary>
	/// Appends one character per pass, waiting one frame and then letterPause seconds. Example: for
	/// the message Hi with letterPause 0.1, H appears first, then Hi about 0.1 seconds later, after
	/// which Update sees the full text and stops the coroutine. If Skip turns true midway, the
	/// remaining passes append nothing and do not yield, so the loop ends at once.
	/// </summary>
	IEnumerator TypeText () {
     	foreach (char letter in message.ToCharArray()) {
			if(Skip == false)
			{
        	 	currentWord += letter;
         		yield return 0;
         		yield return new WaitForSeconds (letterPause); 
         	}
     	}
 	}
}
