/*
 * Shows the achievement screen: fifteen titles, each with a description under it, in a grid of
 * five rows by three columns, and a back button that slides in from the left edge. Start works out
 * every rectangle from the screen size and blanks the box sprite of each achievement whose saved
 * Ach_ flag is 0. Update and OnGUI share GFC.Fading. While it is false the labels are drawn and
 * the back button slides in. Escape or the back button sets it, plays the chief animation in
 * reverse, the fade and, when present, the pizza screen intro, and the button slides back out.
 */
using UnityEngine;

public class AchiefGUI : MonoBehaviour
{
    /// <summary>
    /// Resting place of the back button: 1% of screen width from the left and 16% of screen height
    /// above the bottom, a square 15% of the height on each side.
    /// </summary>
    private Rect BackButtonRect;
    /// <summary>
    /// Where the back button is actually drawn; Update moves only its x, toward BackButtonRect or
    /// off to the left, keeping y and size.
    /// </summary>
    private Rect curBackButtonRect;
    /// <summary>
    /// One percent of the screen width and height in pixels; every layout value in Start is a
    /// multiple of these.
    /// </summary>
    private float pW;
    private float pH;
    private GameObject PizzaScreen;
    protected GameObject gamefadeanim;
    public GameFade_Control GFC;
    private float shelftSlideSpeed;
    /// <summary>
    /// Pixels per frame the back button moves; because it is negative, subtracting it moves the
    /// button right and adding it moves it left.
    /// </summary>
    private float leftshelftSlideSpeed;
    public GUISkin skin;
    /// <summary>
    /// Label rectangles indexed [row][column], five rows by three columns, filled once in Start.
    /// </summary>
    private Rect[][] TitelRect;
    private Rect[][] ExtraRect;
    public GameObject Chiefanim;
    /// <summary>
    /// Titles and descriptions indexed 0 to 14; index n pairs with the saved flag Ach_n and with
    /// Boxes[n].
    /// </summary>
    private string[] Titel;
    private string[] Extra;
    /// <summary>
    /// Must hold at least 15 objects, each with a SpriteRenderer, in achievement order, because
    /// Start reads Boxes[0] to Boxes[14].
    /// </summary>
    public GameObject[] Boxes;
    public Sprite Empty;
    public AudioClip AUD_ButtonClick;

    private void Start()
    {
        base.useGUILayout = false;
        this.shelftSlideSpeed = 10f;
        this.leftshelftSlideSpeed = -10f;
        base.useGUILayout = false;
        this.pW = Screen.width / 100f;
        this.pH = Screen.height / 100f;
        this.BackButtonRect = new Rect(this.pW * 1f, Screen.height - this.pH * 16f, this.pH * 15f, this.pH * 15f);
        // Starts one tenth of the screen width left of the screen so the button can slide in; at
        // 1920 wide it begins at x = -192.
        this.curBackButtonRect = new Rect(-this.pW * 10f, Screen.height - this.pH * 16f, this.pH * 15f, this.pH * 15f);
        this.PizzaScreen = GameObject.FindGameObjectWithTag("Pizza_Screen");
        this.gamefadeanim = GameObject.Find("GameFade");
        this.GFC = (GameFade_Control)this.gamefadeanim.GetComponent("GameFade_Control");
        float halfColumnSpacing = this.pH * 25f;
        // Rows sit 14.5% of screen height apart; at 1080 high the titles start at y 10.8, 167.4,
        // 324, 480.6 and 637.2.
        float rowSpacing = this.pH * 14.5f;
        this.TitelRect = new Rect[5][];
        for (int i = 0; i < this.TitelRect.Length; i++)
        {
            this.TitelRect[i] = new Rect[3];
            for (int j = 0; j < this.TitelRect[i].Length; j++)
            {
                // columnOffset is -5, -3 and -1 for columns 0 to 2, so columns sit 50% of screen
                // height apart. On 1920x1080 the base x is (1920 + 1404) / 2 = 1662, giving columns
                // at 312, 852 and 1392.
                int columnOffset = 2 * j - 5;
                this.TitelRect[i][j] = new Rect((Screen.width - this.pH * -130f) / 2f + columnOffset * halfColumnSpacing, this.pH * 1f + rowSpacing * i, this.pH * 12f, this.pH * 12f);
            }
        }
        this.ExtraRect = new Rect[5][];
        for (int k = 0; k < this.ExtraRect.Length; k++)
        {
            this.ExtraRect[k] = new Rect[3];
            for (int l = 0; l < this.ExtraRect[k].Length; l++)
            {
                int columnOffset = 2 * l - 5;
                // Same x and size as the title grid but 4.5% of screen height lower, so each
                // description sits under its title; at 1080 high that is 48.6 pixels lower.
                this.ExtraRect[k][l] = new Rect((Screen.width - this.pH * -130f) / 2f + columnOffset * halfColumnSpacing, this.pH * 5.5f + rowSpacing * k, this.pH * 12f, this.pH * 12f);
            }
        }
        // OnGUI draws index column * 5 + row, so column 0 shows indexes 0 to 4, column 1 shows 5
        // to 9 and column 2 shows 10 to 14.
        this.Titel = new string[15];
        this.Titel[0] = "First day At work";
        this.Titel[1] = "We want more";
        this.Titel[2] = "Olive the best";
        this.Titel[3] = "Endless Fun";
        this.Titel[4] = "Live the Dream";
        this.Titel[5] = "Have a Slice";
        this.Titel[6] = "Tower of Pizza";
        this.Titel[7] = "Pizza Maximus";
        this.Titel[8] = "Pizza Perfect";
        this.Titel[9] = "Italian Job";
        this.Titel[10] = "Combo Deluxe";
        this.Titel[11] = "A lot of Dough";
        this.Titel[12] = "Big Money, Big Fun";
        this.Titel[13] = "Mamma Mia";
        this.Titel[14] = "Good Boy";
        this.Extra = new string[15];
        this.Extra[0] = "Earn a star on day one";
        this.Extra[1] = "Earn a new Ingredient";
        this.Extra[2] = "Unlock the olives";
        this.Extra[3] = "Unlock Endless Mode";
        this.Extra[4] = "Complete Italian Dreams";
        this.Extra[5] = "Deliver 100 pizzas";
        this.Extra[6] = "Deliver 500 pizzas";
        this.Extra[7] = "Deliver 1000 pizzas";
        this.Extra[8] = "Complete six levels perfect";
        this.Extra[9] = "Perfect Italian Dreams";
        this.Extra[10] = "Reach 30 combo";
        this.Extra[11] = "Earn over 2500 in endless";
        this.Extra[12] = "Earn over 5000 in endless";
        this.Extra[13] = "Play 25 Endless Rounds";
        this.Extra[14] = "Check out the credits";
        // PlayerPrefs.GetInt returns 0 for a key never written, so a never-earned achievement also
        // gets the Empty sprite; earned ones keep whatever sprite their box already has.
        if (PlayerPrefs.GetInt("Ach_0") == 0)
        {
            ((SpriteRenderer)this.Boxes[0].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_1") == 0)
        {
            ((SpriteRenderer)this.Boxes[1].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_2") == 0)
        {
            ((SpriteRenderer)this.Boxes[2].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_3") == 0)
        {
            ((SpriteRenderer)this.Boxes[3].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_4") == 0)
        {
            ((SpriteRenderer)this.Boxes[4].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_5") == 0)
        {
            ((SpriteRenderer)this.Boxes[5].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_6") == 0)
        {
            ((SpriteRenderer)this.Boxes[6].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_7") == 0)
        {
            ((SpriteRenderer)this.Boxes[7].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_8") == 0)
        {
            ((SpriteRenderer)this.Boxes[8].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_9") == 0)
        {
            ((SpriteRenderer)this.Boxes[9].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_10") == 0)
        {
            ((SpriteRenderer)this.Boxes[10].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_11") == 0)
        {
            ((SpriteRenderer)this.Boxes[11].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_12") == 0)
        {
            ((SpriteRenderer)this.Boxes[12].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_13") == 0)
        {
            ((SpriteRenderer)this.Boxes[13].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
        if (PlayerPrefs.GetInt("Ach_14") == 0)
        {
            ((SpriteRenderer)this.Boxes[14].GetComponent("SpriteRenderer")).sprite = this.Empty;
        }
    }

    private void buttonclickaudio()
    {
        base.audio.PlayOneShot(this.AUD_ButtonClick);
    }

    private void Update()
    {
        // Fading is set before the animations start, so a second Escape during the same fade is
        // ignored.
        if (Input.GetKeyUp(KeyCode.Escape) && !this.GFC.Fading)
        {
            this.GFC.Fading = true;
            // normalizedTime 1 with speed -1 plays Chief_Intro from its end back to its start.
            this.Chiefanim.animation["Chief_Intro"].normalizedTime = 1f;
            this.Chiefanim.animation["Chief_Intro"].speed = -1f;
            this.Chiefanim.animation.Play("Chief_Intro");
            this.gamefadeanim.animation.Play("Fadegame_Intro");
            this.GFC.Achief = false;
            // PizzaScreen comes from a tag search in Start and is null when no object has that
            // tag, so the pizza intro is replayed only when it exists.
            if (this.PizzaScreen != null)
            {
                this.PizzaScreen.animation["PizzaIntro_Anim"].normalizedTime = 0f;
                this.PizzaScreen.animation["PizzaIntro_Anim"].speed = 1f;
                this.PizzaScreen.animation.Play("PizzaIntro_Anim");
            }
        }
        if (!this.GFC.Fading)
        {
            // Moves right 10 pixels per frame, not scaled by Time.deltaTime, while the next step
            // stays at or before the target, then snaps to it. At 1920x1080 x runs -192, -182, ...
            // 18; the next step would be 28, past 19.2, so x is set to 19.2.
            if (this.curBackButtonRect.x - this.leftshelftSlideSpeed <= this.BackButtonRect.x)
            {
                this.curBackButtonRect = new Rect(this.curBackButtonRect.x - this.leftshelftSlideSpeed, this.curBackButtonRect.y, this.curBackButtonRect.width, this.curBackButtonRect.height);
            }
            else if (this.curBackButtonRect.x != this.BackButtonRect.x)
            {
                this.curBackButtonRect = this.BackButtonRect;
            }
        }
        else if (this.curBackButtonRect.x >= -500f)
        {
            // During a fade the button moves left 10 pixels per frame until x drops below -500,
            // then stays off screen.
            this.curBackButtonRect = new Rect(this.curBackButtonRect.x + this.leftshelftSlideSpeed, this.curBackButtonRect.y, this.curBackButtonRect.width, this.curBackButtonRect.height);
        }
    }

    private void OnGUI()
    {
        GUI.skin = RelativeGUI.relativeFontSize(this.skin);
        // Labels vanish as soon as a fade starts, but the back button below is still drawn while
        // it slides away.
        if (!this.GFC.Fading)
        {
            GUI.Label(this.TitelRect[0][0], this.Titel[0], "menu_goals");
            GUI.Label(this.TitelRect[1][0], this.Titel[1], "menu_goals");
            GUI.Label(this.TitelRect[2][0], this.Titel[2], "menu_goals");
            GUI.Label(this.TitelRect[3][0], this.Titel[3], "menu_goals");
            GUI.Label(this.TitelRect[4][0], this.Titel[4], "menu_goals");
            GUI.Label(this.TitelRect[0][1], this.Titel[5], "menu_goals");
            GUI.Label(this.TitelRect[1][1], this.Titel[6], "menu_goals");
            GUI.Label(this.TitelRect[2][1], this.Titel[7], "menu_goals");
            GUI.Label(this.TitelRect[3][1], this.Titel[8], "menu_goals");
            GUI.Label(this.TitelRect[4][1], this.Titel[9], "menu_goals");
            GUI.Label(this.TitelRect[0][2], this.Titel[10], "menu_goals");
            GUI.Label(this.TitelRect[1][2], this.Titel[11], "menu_goals");
            GUI.Label(this.TitelRect[2][2], this.Titel[12], "menu_goals");
            GUI.Label(this.TitelRect[3][2], this.Titel[13], "menu_goals");
            GUI.Label(this.TitelRect[4][2], this.Titel[14], "menu_goals");
            GUI.Label(this.ExtraRect[0][0], this.Extra[0], "chiefextra");
            GUI.Label(this.ExtraRect[1][0], this.Extra[1], "chiefextra");
            GUI.Label(this.ExtraRect[2][0], this.Extra[2], "chiefextra");
            GUI.Label(this.ExtraRect[3][0], this.Extra[3], "chiefextra");
            GUI.Label(this.ExtraRect[4][0], this.Extra[4], "chiefextra");
            GUI.Label(this.ExtraRect[0][1], this.Extra[5], "chiefextra");
            GUI.Label(this.ExtraRect[1][1], this.Extra[6], "chiefextra");
            GUI.Label(this.ExtraRect[2][1], this.Extra[7], "chiefextra");
            GUI.Label(this.ExtraRect[3][1], this.Extra[8], "chiefextra");
            GUI.Label(this.ExtraRect[4][1], this.Extra[9], "chiefextra");
            GUI.Label(this.ExtraRect[0][2], this.Extra[10], "chiefextra");
            GUI.Label(this.ExtraRect[1][2], this.Extra[11], "chiefextra");
            GUI.Label(this.ExtraRect[2][2], this.Extra[12], "chiefextra");
            GUI.Label(this.ExtraRect[3][2], this.Extra[13], "chiefextra");
            GUI.Label(this.ExtraRect[4][2], this.Extra[14], "chiefextra");
        }
        // The button is drawn at the moving rectangle. Its click sound plays even during a fade,
        // but the exit steps run only when no fade is in progress.
        if (GUI.Button(this.curBackButtonRect, string.Empty, "buttonback"))
        {
            this.buttonclickaudio();
            if (!this.GFC.Fading)
            {
                // Same exit steps as the Escape branch in Update; setting Fading first keeps the
                // two paths from both running.
                this.GFC.Fading = true;
                this.Chiefanim.animation["Chief_Intro"].normalizedTime = 1f;
                this.Chiefanim.animation["Chief_Intro"].speed = -1f;
                this.Chiefanim.animation.Play("Chief_Intro");
                this.GFC.Achief = false;
                this.gamefadeanim.animation.Play("Fadegame_Intro");
                if (this.PizzaScreen != null)
                {
                    this.PizzaScreen.animation["PizzaIntro_Anim"].normalizedTime = 0f;
                    this.PizzaScreen.animation["PizzaIntro_Anim"].speed = 1f;
                    this.PizzaScreen.animation.Play("PizzaIntro_Anim");
                }
            }
        }
    }
}
