/*
 * Runs an endless pizza round. Update turns swipes, taps and the A, D, W and S keys into pizza
 * moves. FixedUpdate slides the pizza to and from the oven and advances baking on a timer, and
 * deliverPizza scores each delivery. The shared pizzaState drives both loops: NORMAL accepts
 * input, the CARGO states move the pizza, OVEN bakes it, and TODELETE resets it. startGame must
 * run first: it pauses play and starts the countdown, and Update unpauses once countDown.done is
 * set. Each delivery with a bake or ingredient error costs a flag in CheckMistakes, and losing the
 * last one ends play.
 */
using UnityEngine;

public class GameControl_Endless : GameControl { 

    public int mistakes;

    /// <summary>
    /// Flags left before the run ends. Start sets it to 2 and each costly delivery lowers it. The
    /// call that finds it at 0 ends the game, so the third costly delivery ends play.
    /// </summary>
    public int endlessmistakes;

    public GameObject MistakedFlag_01;
    public GameObject MistakedFlag_02;
    public GameObject MistakedFlag_03;

    public int amountIngedients;

    /// <summary>
    /// Lets startGame play the clock intro only on its first call; later calls only pause play and
    /// restart the countdown.
    /// </summary>
    public bool firstStart = true;

    public override void startGame()
    {
        Debug.Log("Kindje");
        paused = true;

        countDown.startTimer();

        if (firstStart)
        {
            clock.animation.Play("Clock_Intro");

            firstStart = false;
        }
    }


    void deliverrightaudio()
    {
        // Pitch is reset before each one-shot so that any pitch left on this audio source does not
        // carry into the delivery sound.
        this.audio.pitch = 1;

        this.audio.PlayOneShot(AUD_Deliver);
    }


    void deliverwrongaudio()
    {
        //pitch for balance reasons!

        this.audio.pitch = 1;

        this.audio.PlayOneShot(AUD_Deliver_Mistake);
    }



    // Use this for initialization
    void Start()
    {
        // Used as the playback speed of the oven timer clips once the pizza reaches the oven, so
        // those clips play at double speed.
        OvenTime = 2f;

        GameEnding = false;
        endlessmistakes = 2;

        // Play stays paused until the countdown started by startGame reports done in Update.
        paused = true;

        // Locations for a pizza
        pizzaPosNormal = pizza.transform.position;
        // Vector3 is a struct, so each target is an independent copy of the starting position. One
        // axis of each is then replaced below: the oven spot differs in x, and the customer and
        // trash spots differ in y.
        pizzaPosOven = pizza.transform.position;
        pizzaPosCustomer = pizza.transform.position;
        pizzaPosTrash = pizza.transform.position;

        pizzaPosOven.x = pizzaPosOvenX;
        pizzaPosCustomer.y = pizzaPosCustomerY;
        pizzaPosTrash.y = pizzaPosTrashY;


        //MOVE CLOCK OUT OF SIGHT
        clock.transform.position = new Vector3(clock.transform.position.x - 100, clock.transform.position.y, clock.transform.position.z);
    }

    public override void endGame()
    {
        // Snaps the shown money to its target, so the one-per-frame count-up in Update is skipped
        // at the end.
        money = moneynew;
        // disable stuff
        OvenAnim.SetActive(false);
        pizza.SetActive(false);
        Ancment.SetActive(false);
        BakeMes.SetActive(false);
        Delivermessage.SetActive(false);
        Combomessage.SetActive(false);
        Customers.SetActive(false);
        Customertimer.SetActive(false);

        // Adds this run's pizzas to the lifetime total kept in PlayerPrefs; GetInt returns 0 for a
        // missing key, so the first run starts counting from 0.
        int totalPizzas = gamegui.Pizzas_Total + PlayerPrefs.GetInt("TotalP");
        PlayerPrefs.SetInt("TotalP", totalPizzas);


        // Counts finished endless runs in PlayerPrefs the same way.
        int endlessgames = PlayerPrefs.GetInt("EndGames");
        endlessgames++;
        PlayerPrefs.SetInt("EndGames", endlessgames);

        AchievementCnt.CheckAchievement();


    }

    void FixedUpdate()
    {
        // Music follows the pause flag only while play is not ending. musicplaying makes Play run
        // once per resume rather than on every fixed step.
        if (((paused) && (!GameEnding)))
        {
            musicplaying = false;

            GameMusic.audio.Pause();
        }
        else if (((!paused) && (!GameEnding)) && (!musicplaying))
        {
            GameMusic.audio.Play();

            musicplaying = true;
        }

        // A set perfect flag costs one flag through CheckMistakes and is then cleared, so it acts
        // only once.
        if (perfect)
        {
            CheckMistakes();

            perfect = false;
        }



        // Adds Time.deltaTime, which inside FixedUpdate is the fixed step length in seconds.
        levelMilliSeconds += Time.deltaTime;

        // ABTIMER is set to 1 on an oven bump and counts down by 0.02 per fixed step, so it
        // reaches zero after about 50 steps and then stops changing.
        if (ACAnim.GetFloat("ABTIMER") > 0)
        {

            float ACTIMER = ACAnim.GetFloat("ABTIMER");
            ACTIMER -= 0.02f;


            ACAnim.SetFloat("ABTIMER", ACTIMER);
        }


        switch (pizzaState)
        {
            case PIZZASTATE.OVEN:
                // if already entered oven and timer hasnt started, set it up
                if (inOvenTime == -1)
                {

                    inOvenTime = Time.time;

                }

                // if in oven and timer has ticked, increase pizzastate by 1 and timetick
                if ((inOvenTime + LevelTable.getOvenTick() / 1000f) <= Time.time)
                {
                    // Restarting from now gives one bake stage per oven tick. With a tick of 450,
                    // a stage passes every 0.45 s, so bakState reaches 3 (done) after about 1.35 s
                    // and keeps rising if the pizza is left in, up to the cap of 6 in
                    // increaseBakState.
                    inOvenTime = Time.time;

                    pizzaScript.increaseBakState();

                }

                break;
            case PIZZASTATE.CARGO_TO_OVEN:

                // Moves the pizza 4 units left per fixed step while more than 4 units remain, then
                // snaps it to the oven spot. For example, from x 0 with the oven at -10 it goes 0,
                // -4, -8; then -12 would overshoot, so it snaps to -10 and becomes OVEN.
                if (pizza.transform.position.x - 4f >= pizzaPosOven.x) //pizzaPosOven
                {
                    // The clip speeds are set and Timer_Start is played on every step of the
                    // slide, not just once.
                    OvenAnim.animation["Timer_Start"].speed = OvenTime;

                    OvenAnim.animation["Timer_Red"].speed = OvenTime;

                    OvenAnim.animation["Timer_Orange"].speed = OvenTime;

                    OvenAnim.animation["Timer_Green"].speed = OvenTime;

                    OvenAnim.animation["Timer_Burned"].speed = OvenTime;

                    OvenAnim.animation["Timer_Burning"].speed = OvenTime;

                    OvenAnim.animation.Play("Timer_Start");


                    pizza.transform.position = new Vector3(pizza.transform.position.x - 4f, pizza.transform.position.y, pizza.transform.position.z);

                }
                else
                {

                    // switch to oven state
                    pizzaState = PIZZASTATE.OVEN;



                    // set pizza to exact position
                    pizza.transform.position = pizzaPosOven;

                }

                break;
            case PIZZASTATE.CARGO_FROM_OVEN:

                // Uses the same 4-unit slide to the right back to pizzaPosNormal, replaying
                // Timer_Stop on each step.
                if (pizza.transform.position.x + 4f <= pizzaPosNormal.x)
                {
                    OvenAnim.animation.Play("Timer_Stop");


                    pizza.transform.position = new Vector3(pizza.transform.position.x + 4f, pizza.transform.position.y, pizza.transform.position.z);

                }
                else
                {
                    // switch back to normal state
                    pizzaState = PIZZASTATE.NORMAL;

                    // Clears the oven timer so the next oven visit starts counting afresh;
                    // bakState itself is kept until the pizza is reset.
                    inOvenTime = -1;

                    // set pizza to exact position
                    pizza.transform.position = pizzaPosNormal;
                }
                break;
        }
    }


    // Update is called once per frame
    void Update()
    {
        // Counts the shown money up by 1 per frame toward moneynew, so a payment of 15 takes 15
        // frames to show.
        if ((!gamegui.gameEnd) && (money < moneynew))
        {
            money = money + 1;
        }
        // Runs once per countdown, because clearing done stops customers from being restarted
        // every frame.
        if (countDown.done)
        {
            customerControl.StartState();
            paused = false;
            starting = false;
            countDown.done = false;
        }

        if (!paused)
        {
            // The M key adds 100 to the money target.
            if (Input.GetKeyDown(KeyCode.M))
            {
                moneynew = moneynew + 100;
            }

            // SwipeID is -1 while no finger is tracked. Only the first finger to begin is
            // followed, and other fingers are ignored until that swipe resolves or the finger
            // lifts.
            foreach (Touch touch in Input.touches)
            {

                Vector2 touchPos = touch.position;

                if (touch.phase == TouchPhase.Began && SwipeID == -1)
                {
                    SwipeID = touch.fingerId;
                    StartPos = touchPos;
                }
                else if (touch.fingerId == SwipeID) // check if the touch is the swipe touch
                {
                    Vector2 movement = touchPos - StartPos;

                    // A move longer than minMovement resolves the gesture and frees SwipeID. Later
                    // events of that finger then no longer match, so one touch cannot act twice.
                    if (touch.phase == TouchPhase.Moved && movement.magnitude > minMovement)
                    {
                        SwipeID = -1;


                        // A mostly vertical swipe needs the pizza in NORMAL. Up delivers when
                        // customerControl.state is 0 and bumps otherwise; down trashes the pizza.
                        if (Mathf.Abs(movement.x) < Mathf.Abs(movement.y))
                        {
                            if (movement.y > 0f)
                            {
                                if (customerControl.state == 0 && pizzaState == PIZZASTATE.NORMAL)
                                {
                                    SwipeCostomer();



                                    PizzaMove.animation.Play("Pizza_Deliver");

                                    Delivermessage.animation.Play("Deliver_Message");

                                    PizzaCooked = false;
                                }
                                else if (customerControl.state != 0 && pizzaState == PIZZASTATE.NORMAL)
                                {
                                    PizzaMove.animation.Play("Pizza_Deliver_Bump");
                                }
                            }
                            else if (pizzaState == PIZZASTATE.NORMAL)
                            {
                                SwipeTrash();

                                PizzaMove.animation.Play("Pizza_New");

                                PizzaCooked = false;
                            }
                        }
                        // A horizontal swipe counts only if its current point lies left of the
                        // rightmost fifth of the screen, which for a width of 1000 means x below
                        // 800. An exactly diagonal move matches neither branch and does nothing.
                        if (Mathf.Abs(movement.x) > Mathf.Abs(movement.y) && touchPos.x < Screen.width - (Screen.width / 5))
                        {
                            if (movement.x < 0f)
                            {
                                // PizzaCooked allows one oven trip per pizza, and a second left
                                // swipe only bumps and sets ABTIMER. PizzaCooked is cleared again
                                // on delivery or trash.
                                if (!PizzaCooked && pizzaState == PIZZASTATE.NORMAL)
                                {
                                    PizzaCooked = true;

                                    SwipeOven();
                                }
                                else if (PizzaCooked && pizzaState == PIZZASTATE.NORMAL)
                                {
                                    ACAnim.SetFloat("ABTIMER", 1f);

                                    PizzaMove.animation.Play("Pizza_Oven_Bump");
                                }
                            }
                            else
                            {

                                if (pizzaState == PIZZASTATE.OVEN)
                                {
                                    SwipeOvenTerug();
                                }
                            }
                        }
                    }
                    else if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
                    {
                        // A finger lifted before moving past minMovement counts as a tap. Left of
                        // the rightmost fifth, a tap sends a fresh pizza to the oven, bumps a
                        // cooked one, or takes a baking one out.
                        SwipeID = -1;

                        if (touchPos.x < Screen.width - (Screen.width / 5))
                        {
                            if (!PizzaCooked && pizzaState == PIZZASTATE.NORMAL)
                            {
                                PizzaCooked = true;

                                SwipeOven();

                            }
                            else if (PizzaCooked && pizzaState == PIZZASTATE.NORMAL)
                            {
                                ACAnim.SetFloat("ABTIMER", 1f);

                                PizzaMove.animation.Play("Pizza_Oven_Bump");
                            }
                            else
                            {
                                if (pizzaState == PIZZASTATE.OVEN)
                                {
                                    SwipeOvenTerug();
                                }
                            }
                        }
                    }

                }


            }

            // A second if instead of else does no harm here: SwipeOven has already moved the state
            // to CARGO_TO_OVEN, so a fresh pizza does not also bump.
            if (Input.GetKeyDown(KeyCode.A))
            {
                if (!PizzaCooked && pizzaState == PIZZASTATE.NORMAL)
                {
                    PizzaCooked = true;

                    SwipeOven();

                }
                if (PizzaCooked && pizzaState == PIZZASTATE.NORMAL)
                {
                    ACAnim.SetFloat("ABTIMER", 1f);

                    PizzaMove.animation.Play("Pizza_Oven_Bump");
                }
            }

            // The D, W and S keys mirror the right, up and down swipes with the same state checks.
            if (Input.GetKeyDown(KeyCode.D))
            {

                if (pizzaState == PIZZASTATE.OVEN)
                {
                    SwipeOvenTerug();
                }
            }


            if (Input.GetKeyDown(KeyCode.W))
            {

                if (customerControl.state == 0 && pizzaState == PIZZASTATE.NORMAL)
                {
                    SwipeCostomer();


                    PizzaMove.animation.Play("Pizza_Deliver");

                    Delivermessage.animation.Play("Deliver_Message");

                    PizzaCooked = false;
                }
                else if (customerControl.state != 0 && pizzaState == PIZZASTATE.NORMAL)
                {
                    PizzaMove.animation.Play("Pizza_Deliver_Bump");
                }
            }
            if (Input.GetKeyDown(KeyCode.S))
            {
                if (pizzaState == PIZZASTATE.NORMAL)
                {
                    SwipeTrash();

                    PizzaMove.animation.Play("Pizza_New");

                    PizzaCooked = false;
                }
            }
        }
        // These state steps run whether or not play is paused.
        switch (pizzaState)
        {
            case PIZZASTATE.TODELETE:

                // A TODELETE pizza is reset to frozen with no ingredients and returns to NORMAL in
                // the same frame.
                pizzaScript.reset();

                pizzaState = PIZZASTATE.NORMAL;
                break;
            // On the way to the trash, the pizza copies PizzaMove's position every frame, so the
            // Pizza_New animation played on PizzaMove carries it.
            case PIZZASTATE.CARGO_TO_TRASH:

                // set pizza to exact position
                pizza.transform.position = new Vector3(PizzaMove.transform.position.x, PizzaMove.transform.position.y, PizzaMove.transform.position.z);

                break;
        }
    }

    void SwipeOven()
    {
        // Only a NORMAL pizza starts toward the oven; FixedUpdate then slides it there.
        if (pizzaState == PIZZASTATE.NORMAL)
        {
            pizzaState = PIZZASTATE.CARGO_TO_OVEN;
        }

    }

    void SwipeOvenTerug()
    {


        // The message sprite is index 0 for a done pizza, 4 when burned (bakState above 3) and 5
        // when raw (below 3). The sound and message play before the state switches.
        if ((pizzaState == PIZZASTATE.OVEN) && (pizzaScript.bakState == 3))
        {   //audio message perfect
            audio.PlayOneShot(AUD_Perfect);

            BakeMes.animation.Play("BakeMessage");

            ((SpriteRenderer)BakeMes.GetComponent("SpriteRenderer")).sprite = Message[0];
        }

        if (pizzaScript.bakState > 3)
        {
            BakeMes.animation.Play("BakeMessage");

            audio.PlayOneShot(AUD_Burned);

            ((SpriteRenderer)BakeMes.GetComponent("SpriteRenderer")).sprite = Message[4];
        }

        if (pizzaScript.bakState < 3)
        {
            BakeMes.animation.Play("BakeMessage");

            this.audio.PlayOneShot(AUD_Raw);

            ((SpriteRenderer)BakeMes.GetComponent("SpriteRenderer")).sprite = Message[5];
        }


        // The pizza leaves the oven at whatever bake stage it has reached, and FixedUpdate handles
        // the slide back.
        pizzaState = PIZZASTATE.CARGO_FROM_OVEN;

    }

    void SwipeCostomer()
    {

        if (pizzaState == PIZZASTATE.NORMAL)
        {
            pizzaState = PIZZASTATE.CARGO_TO_CUSTOMER;
        }

        // deliverPizza scores the pizza at the moment of the swipe, using its current ingredients
        // and bakState.
        deliverPizza();


    }

    void SwipeTrash()
    {

        if (pizzaState == PIZZASTATE.NORMAL)
        {
            audio.PlayOneShot(AUD_Trash);
        }


        // The trash state is set even when the pizza was not NORMAL, while the sound plays only
        // for a NORMAL pizza; both callers here check for NORMAL first.
        pizzaState = PIZZASTATE.CARGO_TO_TRASH;
    }

    void deliverPizza()
    {
        // Counts every delivery, good or bad, toward the total that endGame stores.
        gamegui.Pizzas_Total++;
        AchievementCnt.CheckPizzaAchievement();

        ((GameGUI_Endless)gamegui).AddIngredient();

        int mistakes = 0;

        // check if there are wrong ingredients (extra ingredients)
        for (int i = 0; i < pizzaScript.hasIngredient.Length; i++)
        {
            // Counts each slot where wanted and present differ, so a missing and an extra
            // ingredient both count. For example, wanting slots 0 and 2 but having 0 and 3 gives
            // 2. hasIngredient has 6 slots, so wantIngredient needs at least 6.
            if (customerControl.wantIngredient[i] != pizzaScript.hasIngredient[i])
            {
                mistakes++;
            }
        }

        // check if the pizza is cooked good enough
        int bakMistakes = pizzaScript.getBakMistakes();

        // bakMistakes is |3 - bakState|: 1 for bakState 2 or 4, and 2 for 1 or 5. The checks run
        // in order: bake errors first, then ingredient errors, then lateness by CustomerStage. Any
        // of these resets Combo.
        if (bakMistakes != 0)
        {
            Combo = 0;
            //pizza deliver - baking worng message audio
            if (pizzaScript.bakState > 3)
            {
                deliverwrongaudio();
                ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[4];
            }
            else if (pizzaScript.bakState < 3)
            {
                deliverwrongaudio();
                ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[5];
            }
        }
        else if ((mistakes != 0) && (bakMistakes == 0))
        {
            Combo = 0;
            //pizza deliver - wrong message and audio
            if (mistakes == 1)
            {
                // A single wrong ingredient still plays the normal delivery sound and shows
                // Message[3], the same sprite as CustomerStage 3.
                deliverrightaudio();
                ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[3];
            }
            else if (mistakes == 2)
            {
                deliverwrongaudio();
                ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[6];
            }
            else if (mistakes > 2)
            {
                deliverwrongaudio();
                ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[7];
            }

        }
        else if (((mistakes == 0) && (bakMistakes == 0)) && (customerControl.CustomerStage != 0))
        {
            Combo = 0;
            //Just wrong message, audio and timing (good and done)
            if (customerControl.CustomerStage == 1)
            {
                deliverrightaudio();
                ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[1];
            }
            else if (customerControl.CustomerStage == 2)
            {
                deliverrightaudio();
                ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[2];
            }
            else if (customerControl.CustomerStage == 3)
            {
                deliverrightaudio();
                ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[3];

            }
        }
        else if ((mistakes == 0) && (bakMistakes == 0) && (customerControl.CustomerStage == 0))
        {
            //Perfecto

            ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[0];

            // Combo stops at 30, which the two-digit combo display can show. At 30, a perfect
            // delivery keeps the combo but plays no delivery sound.
            if (Combo < 30)
            {
                Combo = Combo + 1;

                deliverrightaudio();
            }
        }
        else
        {
            ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[0];
        }

        // A bakState other than 3 already means bakMistakes is not 0, so in effect any bake or
        // ingredient error costs a flag, while lateness alone does not.
        if ((bakMistakes > 1) || (mistakes != 0) || (pizzaScript.bakState != 3))
        {
            CheckMistakes();
        }

        Debug.Log("bakMistakes: " + bakMistakes + " mistakes: " + mistakes + " Is late: " + customerControl.isLate());

        //money system
        if (Combo >= 2)//added a combo bonus
        {
            // The combo adds its value as a bonus from 2 up, e.g. payment 12 with combo 5 gives
            // moneynew = moneynew + 17.
            moneynew = moneynew + customerControl.getPayment(mistakes, bakMistakes) + Combo;
        }
        else
        {
            moneynew = moneynew + customerControl.getPayment(mistakes, bakMistakes);
        }

        // Payment is shown as two digit sprites. A payment of 1 to 9 uses only the left digit, and
        // 10 to 29 shows 1 or 2 on the left with the remainder on the right, so 23 gives
        // Numbers[2] and Numbers[3]. A payment of 0 or less shows a single 0.
        if ((customerControl.getPayment(mistakes, bakMistakes) < 10) && (customerControl.getPayment(mistakes, bakMistakes) > 0))
        {

            ((SpriteRenderer)numberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[customerControl.getPayment(mistakes, bakMistakes)];
            ((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).enabled = false;
        }
        else if ((customerControl.getPayment(mistakes, bakMistakes) >= 10) && (customerControl.getPayment(mistakes, bakMistakes) < 20))
        {

            moneyright = customerControl.getPayment(mistakes, bakMistakes) - 10;

            ((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).sprite = Numbers[moneyright];

            ((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).enabled = true;

            ((SpriteRenderer)numberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[1];
        }

        else if ((customerControl.getPayment(mistakes, bakMistakes) >= 20) && (customerControl.getPayment(mistakes, bakMistakes) < 30))
        {

            moneyright = customerControl.getPayment(mistakes, bakMistakes) - 20;

            ((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).sprite = Numbers[moneyright];
            ((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).enabled = true;

            ((SpriteRenderer)numberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[2];
        }
        else if (customerControl.getPayment(mistakes, bakMistakes) <= 0)
        {
            ((SpriteRenderer)numberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[0];
            ((SpriteRenderer)numberRight.GetComponent("SpriteRenderer")).enabled = false;
        }

        //Combo Bonus numbers
        if (Combo >= 2)
        {
            // Combo digits follow the same scheme from 2 up, and Combo 30 shows 3 and 0;
            // deliverPizza never raises Combo past 30.
            Combomessage.animation.Play();
            if (Combo < 10)
            {

                ((SpriteRenderer)CnumberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[Combo];

                ((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).enabled = false;
            }
            else if ((Combo >= 10) && (Combo < 20))
            {
                comboright = Combo - 10;

                ((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).sprite = Numbers[comboright];

                ((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).enabled = true;

                ((SpriteRenderer)CnumberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[1];
            }

            else if ((Combo >= 20) && (Combo < 30))
            {
                comboright = Combo - 20;

                ((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).sprite = Numbers[comboright];
                ((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).enabled = true;

                ((SpriteRenderer)CnumberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[2];
            }
            else if ((Combo == 30))
            {
                ((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).sprite = Numbers[0];
                ((SpriteRenderer)CnumberRight.GetComponent("SpriteRenderer")).enabled = true;

                ((SpriteRenderer)CnumberLeft.GetComponent("SpriteRenderer")).sprite = Numbers[3];
            }
        }
        //done with the Combo Bonus
        customerControl.driveAway();
    }

    // Not actual mistakes - Usage: count down for uncooked or wrong ingredients in pizza
    public void CheckMistakes()
    {
        // The first call plays Perfect_Loss on flag 03 and the second on flag 02, each showing
        // Message[10]. The third, finding 0, plays it on flag 01, shows Message[11], pauses play
        // and sets GameEnding, which also stops FixedUpdate from restarting the music.
        if (endlessmistakes == 2)
        { //the flags - plus message

            endlessmistakes--;

            MistakedFlag_03.animation.Play("Perfect_Loss");

            ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[10];
            deliverwrongaudio();
        }
        else if (endlessmistakes == 1)
        {

            endlessmistakes--;

            MistakedFlag_02.animation.Play("Perfect_Loss");

            ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[10];
            deliverwrongaudio();
        }
        else if (endlessmistakes == 0) //lost plus Message + pause the game.
        {

            MistakedFlag_01.animation.Play("Perfect_Loss");

            ((SpriteRenderer)DMessage.GetComponent("SpriteRenderer")).sprite = Message[11];


            audio.PlayOneShot(AUD_EndlesStop);
            audio.PlayOneShot(AUD_Waiting_Endless);

            GameMusic.audio.Stop();
            paused = true;

            Shutter.animation.Play("Shutter_Close");


            GameEnding = true;
        }
    }
}
