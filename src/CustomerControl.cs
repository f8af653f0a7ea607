/*
 * Runs one drive-through customer as a state machine inside FixedUpdate. StartState sends the car
 * in from the right. It honks and waits for an order while a millisecond timer counts ticks, then
 * drives off to the left when driveAway is called or when the wait reaches the leave threshold.
 * Each arrival picks a random car and customer look and plays the textbox intro; each departure
 * plays the outro, and Reset builds a new random order before the car comes back. Tick lengths and
 * thresholds come from LevelTable, and nothing advances while gameControl.paused is set.
 */
using UnityEngine;

public class CustomerControl : MonoBehaviour {

    /// <summary>
    /// getPayment adds these up; the negative ones count per mistake or per late tick, so the total
    /// can drop below zero.
    /// </summary>
    private const int payStandardPizza        = 10;
    private const int payPerIngredient        = 2;
    private const int payPerIngredientMistake = -2;
	private const int payPerBakMistake        = -3;
    private const int payPerWait              = -1;

	/// <summary>
	/// World units moved per FixedUpdate while driving, so each 30-unit offset set in Start takes
	/// about 50 steps.
	/// </summary>
	private const float speed = 0.6f;

	public GameControl gameControl;

	private int waitTime; 		// seconds
	private int waitDelay; 		// seconds
	private int waitGo;			// seconds

	/// <summary>
	/// Whole ticks waited in state 0; compared with waitDelay for payment and with waitGo for
	/// leaving.
	/// </summary>
	private int waitingWait;
	/// <summary>
	/// Milliseconds gathered toward the next tick; anything beyond waitTime carries over rather
	/// than being dropped.
	/// </summary>
	private int waitingWaitTimer;

    // Textbox for customer interaction
    public GameObject textBox;

	//Array for cars
	public Sprite[] Car_01;
	public Sprite[] Car_02;
	public Sprite[] Car_03;
	public Sprite[] Car_04;
	public GameObject Carobj;
	public GameObject Windobj;
	/// <summary>
	/// 1 to 4, choosing which Car_0N sprite pair and which car animation is used.
	/// </summary>
	private int ChosenCar;

	//Array for Customers
	public GameObject[] Customergame;
	public Sprite[] Customer_01;
	public Sprite[] Customer_02;
	public Sprite[] Customer_03;
	public Sprite[] Customer_04;
	public Sprite[] Customer_05;
	/// <summary>
	/// 1 to 4 once a car has arrived; each sprite block below acts only on its matching value.
	/// </summary>
	private int ChosenCustomer;
    /// <summary>
    /// Impatience level worked out each unpaused FixedUpdate and clamped to at least 0; while
    /// waiting it stays below 4, because the leave tick ends state 0.
    /// </summary>
    public int CustomerStage;

    // Array of bool which specifies whether the customer wants ingredient[i] or not.
    public bool[] wantIngredient = new bool[6];

    // Reference to the script of the textbox
    private CustomerTextbox textBoxScript;

	//scripts for the different possiblities
	public GameControl_Endless gcEnd;

	// -1 = nothing
	//  0 = waiting for order
	//  1 = driving away
	//  2 = driving to
	public int state = -1;

	/// <summary>
	/// The spot where the customer stops to order; the begin and end positions are 30 units to its
	/// right and left.
	/// </summary>
	private Vector3 normalPosition;
	private Vector3 beginPosition;
	private Vector3 endPosition;

    // Reference to the timer animator
    public Animator TimerAnim;

    // Reference to textbox animator, used to play animations
    public Animation Textboxanim;

    /// <summary>
    /// True from the textbox intro until the outro, so arrival setup runs once per visit and the
    /// outro runs once per departure.
    /// </summary>
    private bool Textboxbool;

	// Sound
	public AudioClip Honk_01;

	/// <summary>
	/// Starts a new order: clears the textbox and wantIngredient, re-reads the tick length and
	/// zeroes the wait counters; waitDelay and waitGo are read only in Start.
	/// </summary>
	public void Reset() {
        // Reset the textbox
        textBoxScript.Reset();
        
        // Reset and create text of ingredients
        wantIngredient = new bool[6];
        
        waitTime = LevelTable.getKlantTick();

		// The count is the level average times 2 times a random fraction, rounded up, then clamped
		// to 1..max. Example: an average of 1.5 and Random.value 0.6 give ceil(1.8) = 2, which
		// becomes 1 if the max is 1; Random.value 0 gives 0, which is raised to 1.
		int ingredientsToPick = Mathf.CeilToInt(Random.value * LevelTable.getKlantIngrGem() * 2);
		ingredientsToPick = Mathf.Min(ingredientsToPick, LevelTable.getKlantIngrMax());
		ingredientsToPick = Mathf.Max(ingredientsToPick, 1);

		while (ingredientsToPick > 0) {
			// Random.value can return exactly 1, which makes this 6, so the Min keeps the index in
			// 0..5.
			int i = Mathf.FloorToInt(Random.value * 6);
			i = Mathf.Min(i, 5);

			// Only ingredients whose shelf slot is unlocked in this level are taken. If the level
			// offers fewer ingredients than ingredientsToPick, this loop never ends.
			if (!wantIngredient[i] && customerToShelfIngredient(i) <= LevelTable.getLevelIngrAmount() - 1) {
				wantIngredient[i] = true;

				// Add ingredient text to the textbox
				textBoxScript.addIngredient(i);

				ingredientsToPick--;
			}
		}
		// Restarts the wait from zero, so the last visit does not affect the next visit's payment
		// or stage.
		waitingWait = 0;
		waitingWaitTimer = 0;
	}

	/// <summary>
	/// Distance in ticks between the ticks waited and the pay delay, so serving early also gives a
	/// positive number: 1 tick waited with a delay of 3 gives 2.
	/// </summary>
	public int isLate() {
		return Mathf.Abs(waitingWait - waitDelay);
	}

	/// <summary>
	/// The caller supplies the mistake counts; late ticks come from this customer's wait. Example:
	/// 3 wanted ingredients, 1 ingredient mistake, no bake mistake and 5 ticks waited with a delay
	/// of 3 give 10 + 6 - 2 - 0 - 2 = 12.
	/// </summary>
	public int getPayment(int ingredientMistakes, int bakMistakes) {
		int pay = payStandardPizza;

		int nIngr = 0;
		for (int i = 0; i < wantIngredient.Length; i++) {
			if (wantIngredient[i]) {
				nIngr++;
			}
		}
		
		// Only ticks past waitDelay cost money, and serving early earns no bonus.
		int late = waitingWait - waitDelay;
		if (late < 0) {
			late = 0;
		}

		pay     += nIngr * payPerIngredient;
		pay     += ingredientMistakes * payPerIngredientMistake;
		pay     += bakMistakes * payPerBakMistake;
		pay     += late * payPerWait;

		return pay;
	}

	/// <summary>
	/// Called once per arrival, when the car reaches its stop.
	/// </summary>
	private void Honkcar() {
		//Play honk sound
		audio.PlayOneShot(Honk_01);
	}
	
	/// <summary>
	/// Takes effect on the next unpaused FixedUpdate, which stops the timer, plays the outro and
	/// starts the drive off. When the drive off ends, Reset makes a new order and the car returns.
	/// </summary>
	public void driveAway() {
		state = 1;
	}

	// Use this for initialization
	void Start() {
        
		// The pay and leave thresholds are read only here, so they stay fixed for this object's
		// life; every Reset re-reads the tick length.
		waitTime  = LevelTable.getKlantTick();
		waitDelay = LevelTable.getKlantTickPay();
		waitGo    = LevelTable.getKlantTickLeave();
        // Retrieve textbox script so we can adjust text depending on which ingredients he wants
        textBoxScript = ((CustomerTextbox)textBox.GetComponent("CustomerTextbox"));
        (TimerAnim).enabled = false;
		// Runs after textBoxScript is fetched, which Reset needs, and before the object is moved.
		// The first order is therefore built with the customer at its stop, where later Resets
		// also run.
		Reset();

		// The three positions differ only in x; the car is then parked off to the right until
		// StartState is called.
		normalPosition = (gameObject.transform.position);
		beginPosition = (gameObject.transform.position);
		endPosition = (gameObject.transform.position);
		beginPosition.x += 30;
		endPosition.x   -= 30;
		
		gameObject.transform.position = beginPosition;
	}

	/// <summary>
	/// Until this is called, state stays -1 and the car does not move.
	/// </summary>
	public void StartState() {
        (TimerAnim).enabled = true;
        state = 2;
	}

	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime gives the fixed step, so the wait timer and the driving
	/// advance by the same amount on every call.
	/// </summary>
	void FixedUpdate() {
		if (!gameControl.paused) {
            if (state == 0) {
                // The timer start flag is held true only while waiting for an order.
                TimerAnim.SetBool("Cus_Timer_Start", true);
            }
            else {
                TimerAnim.SetBool("Cus_Timer_Start", false);
            }

		    if (state == 1) {
                // Textbox taking time
                if (Textboxbool == true) {
                    // Outro for textbox and timer.
                    TimerAnim.SetBool("Cus_Timer_Stop", true);
                    Textboxanim.Play("Textbox_Outro");
                    Textboxbool = false;
                    textBoxScript.HideIng();

					// Customergame[5] and [6] share one sprite and [7] takes another. The index
					// pattern is the same for all four customers: 5/9 on arrival, 4/8 at stage 2,
					// 6/10 at stage 3 and 7/11 here.
					if (ChosenCustomer == 1) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_01[7];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_01[7];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_01[11];
					}
					if (ChosenCustomer == 2) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_02[7];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_02[7];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_02[11];
					}
					if (ChosenCustomer == 3) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_03[7];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_03[7];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_03[11];
					}
					if (ChosenCustomer == 4) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_04[7];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_04[7];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_04[11];
					}
                }
            }
            else {
                // Clearing the stop flag outside state 1 lets the next departure trigger it again.
                TimerAnim.SetBool("Cus_Timer_Stop", false);
            }




			// Textboxbool false means this visit has not been set up yet; setting it true at the
			// end stops the random pick from repeating on later steps.
			if (state == 2 && Textboxbool == false) {
				// Customer selection
				ChosenCar = Mathf.CeilToInt(Random.Range(1, 5));
				if (ChosenCar == 1) {
					Carobj.animation.Play("Car_Minivan");
					Carobj.GetComponent<SpriteRenderer>().sprite = Car_01[0];
					Windobj.GetComponent<SpriteRenderer>().sprite = Car_01[1];
				}
				if (ChosenCar == 2) {
					Carobj.animation.Play("Car_Minivan");
					Carobj.GetComponent<SpriteRenderer>().sprite = Car_02[0];
					Windobj.GetComponent<SpriteRenderer>().sprite = Car_02[1];
				}
				if (ChosenCar == 3) {
					Carobj.animation.Play("Car_Truck");
					Carobj.GetComponent<SpriteRenderer>().sprite = Car_03[0];
					Windobj.GetComponent<SpriteRenderer>().sprite = Car_03[1];
				}
				if (ChosenCar == 4) {
					Carobj.animation.Play("Car_Truck");
					Carobj.GetComponent<SpriteRenderer>().sprite = Car_04[0];
					Windobj.GetComponent<SpriteRenderer>().sprite = Car_04[1];
				}

				// The same 1-to-4 pick. Customergame[3] is shown only for customer 3, and
				// Customergame[9] is hidden until stage 3.
				ChosenCustomer = Mathf.CeilToInt(Random.Range(1, 5));
				Debug.Log (ChosenCustomer);
				if (ChosenCustomer == 1) {
					Customergame[0].GetComponent<SpriteRenderer>().sprite = Customer_01[0];
					Customergame[1].GetComponent<SpriteRenderer>().sprite = Customer_01[1];
					Customergame[2].GetComponent<SpriteRenderer>().sprite = Customer_01[2];
					Customergame[3].GetComponent<SpriteRenderer>().enabled = false;
					Customergame[4].GetComponent<SpriteRenderer>().sprite = Customer_01[3];
					Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_01[5];
					Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_01[5];
					Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_01[9];
					Customergame[8].GetComponent<SpriteRenderer>().sprite = Customer_01[12];
					Customergame[9].GetComponent<SpriteRenderer>().enabled = false;
				}
				if (ChosenCustomer == 2) {
					Customergame[0].GetComponent<SpriteRenderer>().sprite = Customer_02[0];
					Customergame[1].GetComponent<SpriteRenderer>().sprite = Customer_02[1];
					Customergame[2].GetComponent<SpriteRenderer>().sprite = Customer_02[2];
					Customergame[3].GetComponent<SpriteRenderer>().enabled = false;
					Customergame[4].GetComponent<SpriteRenderer>().sprite = Customer_02[3];
					Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_02[5];
					Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_02[5];
					Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_02[9];
					Customergame[8].GetComponent<SpriteRenderer>().sprite = Customer_02[12];
					Customergame[9].GetComponent<SpriteRenderer>().enabled = false;
				}
				if (ChosenCustomer == 3) {
					Customergame[0].GetComponent<SpriteRenderer>().sprite = Customer_03[0];
					Customergame[1].GetComponent<SpriteRenderer>().sprite = Customer_03[1];
					Customergame[2].GetComponent<SpriteRenderer>().sprite = Customer_03[2];
					Customergame[3].GetComponent<SpriteRenderer>().enabled = true;
					Customergame[3].GetComponent<SpriteRenderer>().sprite = Customer_03[13];
					Customergame[4].GetComponent<SpriteRenderer>().sprite = Customer_03[3];
					Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_03[5];
					Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_03[5];
					Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_03[9];
					Customergame[8].GetComponent<SpriteRenderer>().sprite = Customer_03[12];
					Customergame[9].GetComponent<SpriteRenderer>().enabled = false;
				}
				if (ChosenCustomer == 4) {
					Customergame[0].GetComponent<SpriteRenderer>().sprite = Customer_04[0];
					Customergame[1].GetComponent<SpriteRenderer>().sprite = Customer_04[1];
					Customergame[2].GetComponent<SpriteRenderer>().sprite = Customer_04[2];
					Customergame[3].GetComponent<SpriteRenderer>().enabled = false;
					Customergame[4].GetComponent<SpriteRenderer>().sprite = Customer_04[3];
					Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_04[5];
					Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_04[5];
					Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_04[9];
					Customergame[8].GetComponent<SpriteRenderer>().sprite = Customer_04[12];
					Customergame[9].GetComponent<SpriteRenderer>().enabled = false;
				}

                // Play intro for textbox and timer
                Textboxanim.Play("Textbox_Intro");
                Textboxbool = true;
			}

			// Takes the share of the span from the pay delay to the leave threshold that has
			// passed, in milliseconds, multiplies it by 4 and floors it. Example: waitTime 1000,
			// waitDelay 2, waitGo 6, waitingWait 4 and a timer of 500 give (2000 + 500) / 4000 * 4
			// = 2.5, so stage 2; before the pay delay the value is negative and is clamped to 0.
			int stage = Mathf.FloorToInt(((float)((waitingWait - waitDelay) * waitTime + waitingWaitTimer)) / ((float)((waitGo - waitDelay) * waitTime)) * 4);
            CustomerStage = Mathf.Max(0, stage);

            (TimerAnim).SetInteger("Customer_Timer", Mathf.Max(0, stage));

			// Milliseconds are truncated on each step, so a 0.02 s step adds 20.
			if (state == 0) {
                // Customer is waiting for an order. Below is the timer, which only runs when he is in state 0 (waiting for an order).
				waitingWaitTimer += (int)(Time.deltaTime*1000);


				// While a stage holds, its sprites are set again on every step, not just once.
				if (CustomerStage == 2) {
					if (ChosenCustomer == 1) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_01[4];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_01[4];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_01[8];
					}
					if (ChosenCustomer == 2) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_02[4];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_02[4];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_02[8];
					}
					if (ChosenCustomer == 3) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_03[4];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_03[4];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_03[8];
					}
					if (ChosenCustomer == 4) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_04[4];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_04[4];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_04[8];
					}
				}

				// Stage 3 also shows Customergame[9], which stays visible until the next arrival
				// hides it.
				if (CustomerStage == 3) {
					Customergame[9].GetComponent<SpriteRenderer>().enabled = true;
					if (ChosenCustomer == 1) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_01[6];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_01[6];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_01[10];
					}
					if (ChosenCustomer == 2) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_02[6];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_02[6];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_02[10];
					}
					if (ChosenCustomer == 3) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_03[6];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_03[6];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_03[10];
					}
					if (ChosenCustomer == 4) {
						Customergame[5].GetComponent<SpriteRenderer>().sprite = Customer_04[6];
						Customergame[6].GetComponent<SpriteRenderer>().sprite = Customer_04[6];
						Customergame[7].GetComponent<SpriteRenderer>().sprite = Customer_04[10];
					}
				}
				// At most one tick is counted per step, and the % keeps the extra milliseconds.
				// Example: waitTime 1000 and a timer of 1020 add one tick and leave 20.
				if (waitingWaitTimer >= waitTime) {
					
					waitingWait += 1;
					
					// Timing out sends the car away as driveAway does and also reports it. If the
					// endless controller is set, it checks mistakes; otherwise a perfect run is
					// lost and its animation plays.
					if (waitingWait >= waitGo) {
						// Switch to a state where he drives away.
						state = 1;

						// We check if the current level has mistakes.
						if (gcEnd != null) {
							gcEnd.CheckMistakes();
						}
                        
                        else if (gameControl.perfect == true) {
                            gameControl.perfect = false;
                            gameControl.perfectanim.Play("Perfect_Loss");
                        }
					}
					
					waitingWaitTimer = waitingWaitTimer % waitTime;
				}
			}

            // If the customer is losing interest in the order and leaving, then driving into the screen again
			switch (state) {
			case 1:
				// Keeps moving left while the next step stays at or to the right of endPosition;
				// otherwise the exit finishes.
				if (gameObject.transform.position.x - speed >= endPosition.x) {
					gameObject.transform.position = new Vector3(gameObject.transform.position.x - speed, gameObject.transform.position.y, gameObject.transform.position.z);
				}
				else {
					// Reset runs at the stop position, as in Start. The car then jumps to the
					// right edge and drives in again as state 2, where the next step picks a new
					// car and customer.
					gameObject.transform.position = normalPosition;
					Reset();
					gameObject.transform.position = beginPosition;
					state = 2;
				}
				
				break;
			case 2:
				// When he drive into the screen again.
				if (gameObject.transform.position.x - speed >= normalPosition.x) {
					gameObject.transform.position = new Vector3(gameObject.transform.position.x - speed, gameObject.transform.position.y, gameObject.transform.position.z);
				}
				else {
					//Play sound only once
					Honkcar ();

					// Waiting begins with the counters zeroed by Reset, so the stage starts at 0.
					state = 0;
					gameObject.transform.position = normalPosition;
				}
				break;
			}
		}
	}

    // Convert INT ingredient of customer to INT ingredient of shelf
    public static int customerToShelfIngredient(int ingr) {
        // Reset uses this so that only ingredients whose shelf slot is below the level's
        // ingredient amount get ordered. The table is one-to-one over 0..5, and any other value
        // gives -1; for example, customer 3 maps to shelf 5.
        switch (ingr) {
            case  0: return 0;
            case  1: return 2;
            case  2: return 3;
            case  3: return 5;
            case  4: return 1;
            case  5: return 4;
            default: return -1;
        }
    }

    // Convert INT ingredient of shelf to INT ingredient of customer
    public static int shelfToCustomerIngredient(int ingr) {
        // Exact inverse of customerToShelfIngredient: shelf 1 gives customer 4, and customer 4
        // gives shelf 1.
        switch (ingr) {
            case  0: return 0;
            case  1: return 4;
            case  2: return 1;
            case  3: return 2;
            case  4: return 5;
            case  5: return 3;
            default: return -1;
        }
    }
}
