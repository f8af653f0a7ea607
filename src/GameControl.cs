using UnityEngine;

public class GameControl : MonoBehaviour {
	//Achievement variables
	public Achievement_Control AchievementCnt; //The script that contains our functions

	//Cooking variables
	public GameObject pizza; //Pizzaobject, the object needs to be dragged in by hand.
	public GameObject OvenAnim; //The script that controles the oven. When pizza enter oven, oven starts playing its sound
	public Animator ACAnim; //For lighting up button
	public GameObject clock; //Clock that indicates the level time for player
	public GameObject wijzer; //The rotating part of the clock, the only object that "runs out"
	public GameObject BakeMes; //Speech bubble of the pizza
	public GameObject Ancment; //Announcement that indicates what stage the level is on
	public int goalMoney; //Reference to levelTable goal money
	public int bonusMoney; //Reference to Levektable bonusmoney
	public CountDown countDown; //Count down timer
	public PizzaState pizzaScript; //Script that contains all info about the pizza
	public CustomerControl customerControl; //Script that contains all info about the customers
	protected Vector2 StartPos; //Starting position of swipe
	public GameGUI gamegui; //Script that contains all info of GUI
	public Animation perfectanim; //Animation off perfect stamp

	public bool GameEnding; // BOOL - Determines if the game is just about to end.

	//Pizza movement
	protected Vector3 pizzaPosNormal; //The normal pizza position is on table in rest state
	protected Vector3 pizzaPosOven; //Position of pizza in oven
	protected Vector3 pizzaPosCustomer; //Position of pizza in front of customer (abovegameobject)
	protected Vector3 pizzaPosTrash; //Position of pizza in the trash (belowgameobject)
	protected bool PizzaCooked; //If the pizza is baked or still raw
	public GameObject PizzaMove; //Moves the object Pizza. Because of this, the pizza appears on the screen. Otherwise, the pizza (needs to be moved by script)
								//will only be visible in certain camera positions.
	protected int pizzaPosOvenX = -15; //x info for pizza in oven
	protected int pizzaPosCustomerY = 10; //y info for pizza in front of customer (esy)
	protected int pizzaPosTrashY = -10; //y info for pizza in trash (esy)
	public int pizzaState; //States let pizza do what it needs to do, like get in the oven, get deliverd, showm message etc.
	
	//Timers and gameover
	protected float levelMilliSeconds; //Level time in milliseconds. This is invoked from levelTable
	public bool paused = true; //Pause, the countdown of the game time
	public bool perfect; //Earning the third star
	protected float minMovement = 20f; //Minimal movement distance for swipe to register
	public int moneynew; // [INT] - Receives the earned money from CustomerControl to give to 'money' below.
	public int money; //GUI money.
	public bool starting; //Condition check for being at starting state at the beginning; movement allowed even if paused
	public bool ending; //condition chek for being at ending state

	//GUI elements
	public Sprite[] Numbers; //Array with numbers for numberfloaters
	public Sprite[] Message; //Array with Messages for Deliver and bakemessage
	public GameObject numberLeft; //Number at the left of floater
	public GameObject numberRight; //Number at the right of floater
	public GameObject DMessage; //Deliver Message
	public GameObject Delivermessage; //Animation of deliver message
	public GameObject Combomessage; //Combo Message
	public GameObject CnumberLeft; //Combo Number at the left of floater
	public GameObject CnumberRight; //Combo Number at the right of floater
	protected int SwipeID = -1; //ID of swipe, needed for multi swipe screens
	protected int moneyright; //Determines the right floater to be shown
	protected int comboright; //Determines the right Combofloater to be shown
	public int stars; //Keeps track of how many stars are won in the level
	
	public int Combo; //Keeps track of how many pizzas are correctly made
	
	public GameObject Shutter; //Shutter animation on level end
	public bool Closingtime; //Bool wether the level is about to end
	public float currenttime; //Find out what the current time is
	public float OvenTime; //This float does not only display the time the pizza stays in the oven, 
	//but also serves a substantial backup in case the responsible value is ever lost. Crash prevention.
	public GameObject Customers; //Determiens whether or not to show customers
	public GameObject Customertimer; //Determiens whether or not to show customer timers
	
	//Sound Music and their respective real sounds
	public AudioClip AUD_Deliver;
	public AudioClip AUD_Deliver_Mistake;
	public AudioClip AUD_Burned;
	public AudioClip AUD_Perfect;
	public AudioClip AUD_Raw;
	public AudioClip AUD_Trash;
	public AudioClip AUD_Closingtime;
	public AudioClip AUD_EndlesStop;
	public AudioClip AUD_Waiting_Endless;
	
	public GameObject GameMusic; //Main Game Background Music
	public bool musicplaying; //Checks if music is off
	
	//Other variables
	protected float inOvenTime = -1f; //Time that the pizza stays in the oven
	protected bool i = true; //Temponary wrong code esy fix for clock indicators just to be sure
	
	//Function to start the timers off
	public virtual void startGame() {
		Debug.Log("Oudertje");
		// Level time and the clock intro are set only on the first call; later calls just restart
		// the countdown.
		if(i){
			levelMilliSeconds = LevelTable.getLevelTime();
			i=false;
			clock.animation.Play("Clock_Intro");
		}
		countDown.startTimer();
	}
	
	//Audio function for correctly delivering pizza
	private void deliverrightaudio() {
		audio.pitch = 1;
		audio.PlayOneShot (AUD_Deliver);
	}
	
	//Audio function for wrongly delivering pizza
	private void deliverwrongaudio() {
		audio.pitch = 1;
		audio.PlayOneShot (AUD_Deliver_Mistake);
	}
	
	// Start is called once at the beginning of the level
	void Start () {
	
		//To explain why the music is off by token of bool musicplaying
		musicplaying = false;

		//Game ent booleans used to tell when the game is about to end.
		GameEnding = false;
		
		//Setting floaters
		Closingtime = false;
		perfect = true;
		stars = 0;
		goalMoney=LevelTable.getMoneyGoal();
		bonusMoney=LevelTable.getMoneyBonus();
		
		//Getting times...
		levelMilliSeconds = LevelTable.getLevelTime();
		
		//Setting pizza positions
		pizzaPosNormal = pizza.transform.position;
		pizzaPosOven = pizza.transform.position;
		pizzaPosCustomer = pizza.transform.position;
		pizzaPosTrash = pizza.transform.position;
		pizzaPosOven.x = pizzaPosOvenX;
		pizzaPosCustomer.y = pizzaPosCustomerY;
		pizzaPosTrash.y = pizzaPosTrashY;
		
		// Moves the clock 100 units left at level start.
		clock.transform.position = new Vector3(clock.transform.position.x - 100.0f, clock.transform.position.y, clock.transform.position.z);
	}
	
	//Function that does when game ends, depending on what their money, goals etc. Gives out things like stars etc.
	public virtual void endGame() {
		// Snaps the displayed money to the earned amount, since Update only counts it up one per
		// frame.
		money = moneynew; //To make sure everything works out fine

		//To disable some of the game objects
		OvenAnim.SetActive(false);
		pizza.SetActive(false);
		Ancment.SetActive(false);
		BakeMes.SetActive(false);
		Delivermessage.SetActive(false);
		Combomessage.SetActive(false);
		Customers.SetActive(false);
		Customertimer.SetActive(false);
		// Adds this level's delivered pizzas to the running total kept across levels.
		int orderrecordedtotal = gamegui.Pizzas_Total + PlayerPrefs.GetInt("TotalP");
		PlayerPrefs.SetInt("TotalP", orderrecordedtotal); //Gets total pizzas saved in playersettings.

		
		//Check for stars, granted max of 3 stars
		if(money >= goalMoney)
			stars++;
		if(money >= bonusMoney)
			stars++;
		// The third star needs both money stars and no delivery that cleared the perfect flag
		// during the level.
		if(stars == 2 && perfect) {
			stars++;
		}
		
		string levelname="["+LevelTable.getRestaurant()+"]"+"["+LevelTable.getWeek()+"]"+"["+LevelTable.getDay()+"]"; //Used for following if statement
		int hadStars = PlayerPrefs.GetInt("Stars"+levelname);
		int diffstars = stars;
		
		
		// Music flag is set only when the level was already saved at 3 stars and is won at 3
		// again.
		if(PlayerPrefs.GetInt("Stars"+levelname) == 3 && stars == 3){
			gamegui.VictoryMusic = true;
		}
		
		//If you HAD more stars saved already, you do not lose stars
		if(PlayerPrefs.GetInt("Stars"+levelname) < stars)
			PlayerPrefs.SetInt("Stars"+levelname, stars);

		
		//Keeps track of what stars you won so we can animate it, otherwise it will animate all stars each time we play level.
		if((diffstars >= 1)&&(hadStars < 1))
			gamegui.Won_Star_01 = true;
		if((diffstars >= 2)&&(hadStars < 2))
			gamegui.Won_Star_02 = true;
		// Perfects is counted only the first time a level reaches 3 stars.
		if((diffstars == 3)&&(hadStars < 3)) {
			gamegui.Won_Star_03 = true;
			int getperfects = PlayerPrefs.GetInt("Perfects");
			getperfects++;
			PlayerPrefs.SetInt("Perfects", getperfects);
		}
		
		AchievementCnt.CheckAchievement();
	}

	void FixedUpdate() {
		// musicplaying is cleared while paused so the next unpaused step restarts the music.
		if (paused && GameEnding == false) {	//If pausing at non endgame
			musicplaying = false; //"Tricking" the next if statement
			GameMusic.audio.Pause(); //Stop playing the music
		} else if (paused == false && GameEnding == false && musicplaying == false){ //If not pausing while endgame state is false and music is actually off
			GameMusic.audio.Play(); //Starting the music back on
			musicplaying = true;
		} 
		
		//Determining what the time has left
		LevelTable.getLevelTime();
		// Percent of level time used: with a 60000 ms level and 15000 ms left, |60000 - 15000| *
		// (100/60000) = 75, the closing-time threshold.
		currenttime = Mathf.Abs(LevelTable.getLevelTime() - levelMilliSeconds)*(100f/LevelTable.getLevelTime());
		
		//Starting the closing time sequence
		if(currenttime >= 75 && currenttime !=0 && Closingtime == false) {
			
			Closingtime = true;
			Ancment.animation.Play();
			audio.PlayOneShot (AUD_Closingtime);
			((SpriteRenderer)Ancment.GetComponent("SpriteRenderer")).sprite = Message[9]; //Closingtime Sprite
			clock.animation.Play("Clock_Closingtime");
		}
		
		//Drawing LIGHT up the YES button
		if (ACAnim.GetFloat("ABTIMER") > 0){
			float tr = ACAnim.GetFloat("ABTIMER");
			tr -= 0.02f;
			ACAnim.SetFloat("ABTIMER", tr);}
		
		if(paused == false && levelMilliSeconds > 0) {
			levelMilliSeconds -= Time.deltaTime * 1000;
			// Hand angle grows with elapsed time: 360 degrees over the whole level, so at 75
			// percent elapsed the hand sits at -270 degrees.
			wijzer.transform.rotation = Quaternion.Euler(0,0,-Mathf.Abs(LevelTable.getLevelTime() - levelMilliSeconds)*(360f/LevelTable.getLevelTime())); //Calculate the current time of clock
		}
		else if(ending==false && levelMilliSeconds <= 0) { //If Level finishes
			paused = true;
			GameEnding=true; //Game is ending
			Shutter.animation.Play("Shutter_Close");
			Ancment.animation.Play();
			clock.animation.Play("Clock_Normal");
			((SpriteRenderer)Ancment.GetComponent("SpriteRenderer")).sprite = Message[8];
		}
		
		//switch(pizzaState) save the pizzaState states of pizza
		//1: if the instate of Time is -1, set the time to start counting: effectively start.
		switch(pizzaState) {
		case PIZZASTATE.OVEN: 
			// -1 marks "not yet timing"; the first fixed step in the oven stamps the entry time,
			// and leaving the oven resets it to -1.
			if(inOvenTime == -1)
				inOvenTime = Time.time;
			// getOvenTick is in milliseconds, so it is divided by 1000 to compare against
			// Time.time seconds; each full tick raises the bake state by one and restarts the
			// tick.
			if(inOvenTime + LevelTable.getOvenTick()/1000f <= Time.time) {
				inOvenTime=Time.time;
				pizzaScript.increaseBakState();
			}
			break;
		case PIZZASTATE.CARGO_TO_OVEN: 
			// Slides the pizza 4 units left per fixed step until one more step would pass the oven
			// position, then snaps it there and switches to OVEN so baking begins.
			if(pizza.transform.position.x - 4 >= pizzaPosOven.x) {
				OvenAnim.animation["Timer_Start"].speed = 2;
				OvenAnim.animation["Timer_Red"].speed = 2;
				OvenAnim.animation["Timer_Orange"].speed = 2;
				OvenAnim.animation["Timer_Green"].speed = 2;
				OvenAnim.animation["Timer_Burned"].speed = 2;
				OvenAnim.animation["Timer_Burning"].speed = 2;
				OvenAnim.animation.Play("Timer_Start");
				pizza.transform.position = new Vector3(pizza.transform.position.x - 4, pizza.transform.position.y, pizza.transform.position.z);
			}
			else {
				pizzaState = PIZZASTATE.OVEN; //Pizza is in oven
				pizza.transform.position = pizzaPosOven;
			}
			break;
		case PIZZASTATE.CARGO_FROM_OVEN: 
			// Mirror of the slide into the oven: 4 units right per step, then snap to the table
			// and return to NORMAL, the only state that accepts new actions.
			if(pizza.transform.position.x + 4 <= pizzaPosNormal.x) {
				OvenAnim.animation.Play("Timer_Stop");
				pizza.transform.position = new Vector3(pizza.transform.position.x + 4, pizza.transform.position.y, pizza.transform.position.z);
			}
			else {
				pizzaState = PIZZASTATE.NORMAL;
				inOvenTime = -1;
				pizza.transform.position = pizzaPosNormal;		
			}
			break;
		}
	}
	
	void Update () {
		//Moving values closer to eachother, from one value to the next in updates instead of instantly changing it
		if(!gamegui.gameEnd && money < moneynew) {
			money+=1;
		}
		
		//Pre level state letting the UI state as countdown and not really starting the game.
		if(countDown.done) {
			customerControl.StartState();
			paused = false;
			starting = false;
			countDown.done = false;
		}
		
		//If the game is still NOT paused, the game will start to "run" again after the intro.
		if(paused == false) {
			
			//Cheat console
			if(Input.GetKeyDown(KeyCode.M)) {
				moneynew+=100;
			}
			
			//Touch informtion to check of a touch and/or a swipe on screen
			foreach (Touch touch in Input.touches) { //Read Touch of mobile
				var inputPosition = touch.position; //Vector2 on the given input position (x,y)
				
				//If one starting touch, until it is ended
				if (touch.phase == TouchPhase.Began && SwipeID==-1) {
					SwipeID = touch.fingerId; //ID for new swipe
					StartPos = inputPosition; //Startingpos will be this inputposition
				} else if (touch.fingerId == SwipeID) {
					var swipe = inputPosition-StartPos; //calculate the swipe movement
					
					// A swipe fires once its movement exceeds minMovement; SwipeID is cleared
					// first so the same drag cannot fire twice.
					if (touch.phase == TouchPhase.Moved && swipe.magnitude>minMovement) { //Ends the swipe...
						SwipeID = -1;
						if(Mathf.Abs(swipe.x)<Mathf.Abs(swipe.y)) {
							if(swipe.y>0) { //Swipe up
								if(customerControl.state == 0 && pizzaState == PIZZASTATE.NORMAL) {
									SwipeCostomer();
									PizzaMove.animation.Play("Pizza_Deliver");
									Delivermessage.animation.Play("Deliver_Message");
									PizzaCooked = false;
								}
								else if(customerControl.state != 0 && pizzaState == PIZZASTATE.NORMAL) {
									//Animation pizza cant be delivered
									PizzaMove.animation.Play("Pizza_Deliver_Bump");
								}
							}
							else {
								
								if(pizzaState == PIZZASTATE.NORMAL) {
									
									SwipeTrash();
									PizzaMove.animation.Play("Pizza_New");
									PizzaCooked = false;
								}
							}
						}
						//If swipe is horizontal
						if(Mathf.Abs(swipe.x)>Mathf.Abs(swipe.y) && inputPosition.x < Screen.width-Screen.width/5) {
							// Left swipe puts an unbaked pizza in the oven; a right swipe while
							// baking takes it out.
							if(swipe.x<0) {
								if(PizzaCooked == false && pizzaState == PIZZASTATE.NORMAL) {
									PizzaCooked = true;
									SwipeOven();
								}
								else if(PizzaCooked == true && pizzaState == PIZZASTATE.NORMAL) {
									//Animation pizza cant be baked
									ACAnim.SetFloat("ABTIMER", 1); //Lightning up button
									PizzaMove.animation.Play("Pizza_Oven_Bump");
								}
							}
							else if(pizzaState == PIZZASTATE.OVEN) {
								SwipeOvenTerug();
							}
						}
						//If swipe stopped
					} else if(touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended) {	
						SwipeID = -1;
						
						if(inputPosition.x < Screen.width-Screen.width/5) {
							if(PizzaCooked == false && pizzaState == PIZZASTATE.NORMAL) {
								PizzaCooked = true;
								SwipeOven();
							}
							else if(PizzaCooked == true && pizzaState == PIZZASTATE.NORMAL) {
								//Animation pizza cant be baked
								ACAnim.SetFloat("ABTIMER", 1);
								PizzaMove.animation.Play("Pizza_Oven_Bump");
							}
							else if(pizzaState == PIZZASTATE.OVEN) {
								SwipeOvenTerug();
							}
						}
					}
				}
			}
			
			//If A is pressed on PC i.e: Oven
			if(Input.GetKeyDown(KeyCode.A)) {
				// PizzaCooked is set to true here, so the following check also passes on the same
				// key press and the bump animation plays straight after the oven move.
				if(PizzaCooked == false && pizzaState == PIZZASTATE.NORMAL) {
					PizzaCooked = true;
					SwipeOven();
				}
				if(PizzaCooked == true && pizzaState == PIZZASTATE.NORMAL) {
					//Animation pizza cant be baked
					ACAnim.SetFloat("ABTIMER", 1); //Lightning up button
					PizzaMove.animation.Play("Pizza_Oven_Bump");
				}
			}
			
			//If D is pressed on PC i.e: Put pizza back from oven. (part of the A&D mechanic of pizzas placing in oven)
			if(Input.GetKeyDown(KeyCode.D)) {
				if(pizzaState == PIZZASTATE.OVEN) {
					SwipeOvenTerug();
				}
			}
			
			//If W is pressed on PC i.e: Deliver the Pizza
			if(Input.GetKeyDown(KeyCode.W)) {
				if(customerControl.state == 0 && pizzaState == PIZZASTATE.NORMAL) {
					SwipeCostomer();
					PizzaMove.animation.Play("Pizza_Deliver");
					Delivermessage.animation.Play("Deliver_Message");
					PizzaCooked = false;
				}
				else if(customerControl.state != 0 && pizzaState == PIZZASTATE.NORMAL) {
					//Animation pizza cant be delivered
					PizzaMove.animation.Play("Pizza_Deliver_Bump");
				}
			}
			
			//If S is pressed on PC i.e: Place pizza back on table
			if(Input.GetKeyDown(KeyCode.S)) {
				if(pizzaState == PIZZASTATE.NORMAL) {
					SwipeTrash();
					PizzaMove.animation.Play("Pizza_New");
					PizzaCooked = false;
				}
			}
		}
		
		// TODELETE resets the pizza and returns to NORMAL; CARGO_TO_TRASH keeps the pizza glued to
		// the animated PizzaMove object so the trash animation carries it.
		switch(pizzaState) {
		case PIZZASTATE.TODELETE: 
			pizzaScript.reset();
			pizzaState = PIZZASTATE.NORMAL;
			break;
		case PIZZASTATE.CARGO_TO_TRASH: 
			pizza.transform.position = new Vector3(PizzaMove.transform.position.x, PizzaMove.transform.position.y, PizzaMove.transform.position.z);
			break;
		}
	}
	
	private void SwipeOven() {
		if(pizzaState == PIZZASTATE.NORMAL) {
			pizzaState = PIZZASTATE.CARGO_TO_OVEN; //Place pizza in oven
		}
	}
	
	private void SwipeOvenTerug() {
		// Bake state 3 is the right bake; above 3 is burned and below is raw, each with its own
		// bubble sprite and sound.
		if(pizzaState == PIZZASTATE.OVEN && pizzaScript.bakState == 3) { //If pizza time is right
			
			//Show bakebubble and animate it
			BakeMes.animation.Play("BakeMessage");
			((SpriteRenderer)BakeMes.GetComponent("SpriteRenderer")).sprite = Message[0];
			
			//Play audio
			audio.PlayOneShot (AUD_Perfect);
		}
		if(pizzaScript.bakState > 3) {
			
			//Show bakebubble and animate it
			BakeMes.animation.Play("BakeMessage");
			((SpriteRenderer)BakeMes.GetComponent("SpriteRenderer")).sprite = Message[4];
			
			//Play audio
			audio.PlayOneShot (AUD_Burned);
		}
		if(pizzaScript.bakState < 3) {
			
			//Show bakebubble and animate it
			BakeMes.animation.Play("BakeMessage");
			((SpriteRenderer)BakeMes.GetComponent("SpriteRenderer")).sprite = Message[5];
			
			//Play audio
			audio.PlayOneShot (AUD_Raw);
		}
		// Always starts the slide back to the table, whatever the bake result.
		pizzaState = PIZZASTATE.CARGO_FROM_OVEN; //Place pizza back from oven
	}
	
	private void SwipeCostomer() {
		if(pizzaState == PIZZASTATE.NORMAL) {
			pizzaState = PIZZASTATE.CARGO_TO_CUSTOMER; //Take pizza to table and give to customer!
		}
		deliverPizza();
	}
	
	private void SwipeTrash() {
		if(pizzaState == PIZZASTATE.NORMAL) {
			
			//Audio for Trash
			audio.PlayOneShot (AUD_Trash);
		}
		
		// Sets CARGO_TO_TRASH even when the pizza was not on the table; the trash sound plays only
		// from NORMAL.
		pizzaState = PIZZASTATE.CARGO_TO_TRASH; //Trash!
	}
	
	//If pizza is delivered correctly, get bonus, otherwise animate mistakes
	private void deliverPizza() {
		gamegui.Pizzas_Total++;
		AchievementCnt.CheckPizzaAchievement();
		//Mistakes
		
		int mistakes = 0; //mistakes made
		
		//Check for mistake on how pizza is made
		for(int i = 0; i < pizzaScript.hasIngredient.Length; i++) {
			if(customerControl.wantIngredient[i] != pizzaScript.hasIngredient[i]) {
				mistakes++;
			}
		}
		
		// Bake result is read once and reused for the messages, the perfect check and the payment.
		int bakMistakes = pizzaScript.getBakMistakes(); //yummycheck needs to be here to avoid double computation
		
		//Animate pizza on mistake
		if(bakMistakes != 0) {
			Combo = 0; //If you make a mistake, combo goes back to 0
			
			if(pizzaScript.bakState > 3) {
				deliverwrongaudio();
				
				//Show message for a burned pizza
				((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[4];
				
			}
			else if(pizzaScript.bakState < 3) {
				deliverwrongaudio();
				
				//Show message for a raw pizza
				((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[5];
			}
		}
		else if(mistakes != 0 && bakMistakes == 0){
			Combo = 0; //If you make a mistake, combo goes back to 0
			
			//Show messages for decreasing mistakes
			if(mistakes == 1) {
				((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[3];
				deliverrightaudio();
			}
			else if(mistakes == 2) {
				deliverwrongaudio();
				((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[6];
			}
			else if(mistakes > 2) {
				deliverwrongaudio();
				((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[6];
			}
		}
		//Animate pizza for being late
		else if(mistakes == 0 && bakMistakes == 0 && customerControl.CustomerStage != 0){
			Combo = 0; //If you make a mistake, combo goes back to 0
			
			if(customerControl.CustomerStage == 1) {
				((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[1];
				deliverrightaudio();
			}
			else if(customerControl.CustomerStage == 2) {
				((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[2];
				deliverrightaudio();
			}
			else if(customerControl.CustomerStage == 3) {
				((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[3];
				deliverrightaudio();
			}
		}
		else if(mistakes == 0 && bakMistakes == 0 && customerControl.CustomerStage == 0){
			
			((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[0];
			
			//Gaining combo value
			if(Combo<30) {
				Combo++;
				deliverrightaudio();
			}
		}
		else {
			((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[0];
		}
		
		//Check if perfect is earned (take away star for sure)
		if(bakMistakes > 1 || mistakes != 0 || pizzaScript.bakState != 3) {
			if(perfect == true) {
				perfect = false;
				
				//Red pizza animation
				perfectanim.Play("Perfect_Loss");
				((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[7];
			}
		}
		
		Debug.Log("bakMistakes: "+bakMistakes+" mistakes: "+mistakes+" Is late: "+customerControl.isLate());
		
		//Calculating money new money: If you get payment, also keep in mind the Combo you have
		moneynew = moneynew+customerControl.getPayment(mistakes, bakMistakes)+(Combo > 2 ? Combo : 0);
		
		//Plus numbers animation
		if(customerControl.getPayment(mistakes, bakMistakes) < 10 && customerControl.getPayment(mistakes, bakMistakes) > 0) {
			
			((SpriteRenderer)numberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[customerControl.getPayment(mistakes, bakMistakes)];
			((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).enabled = false;
			
		}
		else if(customerControl.getPayment(mistakes, bakMistakes) >= 10 && customerControl.getPayment(mistakes, bakMistakes) < 20) {
			
			moneyright = customerControl.getPayment(mistakes, bakMistakes) - 10;
			((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).sprite = Numbers[moneyright];
			((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).enabled = true;
			((SpriteRenderer)numberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[1];
			
		}
		else if(customerControl.getPayment(mistakes, bakMistakes) >= 20 && customerControl.getPayment(mistakes, bakMistakes) < 30) {
			
			moneyright = customerControl.getPayment(mistakes, bakMistakes) - 20;
			((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).sprite = Numbers[moneyright];
			((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).enabled = true;
			((SpriteRenderer)numberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[2];
			
		}
		else if(customerControl.getPayment(mistakes, bakMistakes) <= 0) {
			
			((SpriteRenderer)numberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[0];
			((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).enabled = false;
		}
		
		//COMBO
		if(Combo >= 2) {
			//Enables the animation of combo
			Combomessage.animation.Play();
			
			//Change numbers for combo
			if(Combo < 10) {
				
				((SpriteRenderer)CnumberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[Combo];
				((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).enabled = false;
				
			}
			else if(Combo >= 10 && Combo < 20) {
				
				comboright = Combo - 10;
				((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).sprite = Numbers[comboright];
				((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).enabled = true;
				((SpriteRenderer)CnumberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[1];
				
			}
			else if(Combo >= 20 && Combo < 30) {
				
				comboright = Combo - 20;
				((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).sprite = Numbers[comboright];
				((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).enabled = true;
				((SpriteRenderer)CnumberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[2];
				
			}
			
			//Show 30 when combo reaches its maximum
			else if(Combo == 30) {
				
				((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).sprite = Numbers[0];
				((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).enabled = true;
				((SpriteRenderer)CnumberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[3];
				
			}
		}
		
		//Customer is done
		customerControl.driveAway();
	}
	
}
