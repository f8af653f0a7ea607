/*
 * Draws the chapter screen: a back button that slides in from the left, a tutorial button and a
 * grid of three weeks by six days of level buttons for the current restaurant. Back is set once,
 * by Escape or the back button, and after that Update counts BackTime down and loads scene 2. The
 * tutorial or a day button sets GFC.Fading and plays the fade. A day button also stores
 * restaurant, week and day in the Settings component on _SETTINGS. Tutorial and day buttons stay
 * hidden while Intro is true.
 */
using UnityEngine;

public class Chapter_GUI : MonoBehaviour
{
    private Rect BackButtonRect;
    private Rect curBackButtonRect;
    private Rect TutButtonRect;
    private Rect[][] DayRect;
    public GUISkin skin;
    public GameObject MenuBack;
    private bool Back;
    public GameObject MenuScreen;
    public GameObject gamefadeanim;
    public GameFade_Control GFC;
    /// <summary>
    /// Seconds from the back choice until scene 2 loads; counted down by Time.deltaTime only once
    /// Back is set.
    /// </summary>
    private float BackTime = 1f;
    private float shelftSlideSpeed;
    private float leftshelftSlideSpeed;
    public AudioClip AUD_ButtonClick;
    /// <summary>
    /// Stays true until ChapterMenu_Toggle.SwitchonGUI clears it; until then OnGUI draws only the
    /// back button.
    /// </summary>
    public bool Intro = true;

    private void Start()
    {
        this.shelftSlideSpeed = 10f;
        this.leftshelftSlideSpeed = -10f;
        base.useGUILayout = false;
        this.gamefadeanim = GameObject.Find("GameFade");
        this.GFC = (GameFade_Control)this.gamefadeanim.GetComponent("GameFade_Control");
        float pW = Screen.width / 100f;
        float pH = Screen.height / 100f;
        float halfDaySpacing = pH * 10.5f;
        float weekSpacing = pH * 21f;
        this.BackButtonRect = new Rect(pW * 1f, Screen.height - pH * 16f, pH * 15f, pH * 15f);
        // At 1920x1080 this is x 326.4, y 97.2, 280.8 wide and 86.4 high.
        this.TutButtonRect = new Rect(Screen.width / 2 - pW * 33f, pH * 9f, pH * 26f, pH * 8f);
        this.curBackButtonRect = new Rect(-pW * 10f, Screen.height - pH * 16f, pH * 15f, pH * 15f);
        this.DayRect = new Rect[3][];
        for (int i = 0; i < this.DayRect.Length; i++)
        {
            this.DayRect[i] = new Rect[6];
            for (int j = 0; j < this.DayRect[i].Length; j++)
            {
                // dayOffset runs from -5 to 5 in odd steps, centring the six days around (width -
                // 12% of height) / 2. At 1920x1080 that centre is 895.2, so day 1 sits at 328.2 and
                // day 6 at 1462.2.
                int dayOffset = 2 * j - 5;
                // Weeks are rows 21% of screen height apart, starting at 26.5%; at 1080 high they
                // start at y 286.2, 513 and 739.8.
                this.DayRect[i][j] = new Rect((Screen.width - pH * 12f) / 2f + dayOffset * halfDaySpacing, pH * 26.5f + weekSpacing * i, pH * 12f, pH * 12f);
            }
        }
    }

    private void buttonclickaudio()
    {
        base.audio.PlayOneShot(this.AUD_ButtonClick);
    }

    private void Update()
    {
        // Both Back and Fading block this path, so the exit starts at most once and never during a
        // level or tutorial fade.
        if (Input.GetKeyUp(KeyCode.Escape) && !this.Back && !this.GFC.Fading)
        {
            this.MenuBack.animation.Play("SceneFade_Out");
            this.MenuScreen.animation["Chapter_Menu_Intro"].normalizedTime = 1f;
            this.MenuScreen.animation["Chapter_Menu_Intro"].speed = -1f;
            this.MenuScreen.animation.Play("Chapter_Menu_Intro");
            this.Back = true;
        }
        if (this.Back)
        {
            this.BackTime = this.BackTime - 1f * Time.deltaTime;
            if (this.BackTime <= 0f)
            {
                Application.LoadLevel(2);
            }
        }
        // The back button slides out while either flag is set and slides in otherwise, 10 pixels
        // per frame, snapping to BackButtonRect on the last step.
        if (this.GFC.Fading || this.Back)
        {
            if (this.curBackButtonRect.x >= -500f)
            {
                this.curBackButtonRect = new Rect(this.curBackButtonRect.x + this.leftshelftSlideSpeed, this.curBackButtonRect.y, this.curBackButtonRect.width, this.curBackButtonRect.height);
            }
        }
        else if (this.curBackButtonRect.x - this.leftshelftSlideSpeed <= this.BackButtonRect.x)
        {
            this.curBackButtonRect = new Rect(this.curBackButtonRect.x - this.leftshelftSlideSpeed, this.curBackButtonRect.y, this.curBackButtonRect.width, this.curBackButtonRect.height);
        }
        else if (this.curBackButtonRect.x != this.BackButtonRect.x)
        {
            this.curBackButtonRect = this.BackButtonRect;
        }
    }

    private void OnGUI()
    {
        GUI.skin = RelativeGUI.relativeFontSize(this.skin);
        // Once Back or Fading is set nothing is clickable, so each visit leads to only one fade or
        // scene load.
        if (!this.Back && !this.GFC.Fading)
        {
            if (GUI.Button(this.curBackButtonRect, string.Empty, "buttonback"))
            {
                this.buttonclickaudio();
                if (!this.Back)
                {
                    this.MenuBack.animation.Play("SceneFade_Out");
                    this.MenuScreen.animation["Chapter_Menu_Intro"].normalizedTime = 1f;
                    this.MenuScreen.animation["Chapter_Menu_Intro"].speed = -1f;
                    this.MenuScreen.animation.Play("Chapter_Menu_Intro");
                    this.Back = true;
                }
            }
            if (!this.Intro)
            {
                if (GUI.Button(this.TutButtonRect, string.Empty, "buttontut"))
                {
                    this.buttonclickaudio();
                    this.GFC.Fading = true;
                    this.GFC.Tutorial = true;
                    this.gamefadeanim.animation.Play("Fadegame_Intro");
                }
                // stars carries the previous day's stars, so day 1 of week 1 is always open. Once
                // any day has 0 stars, every later day, across weeks too, is drawn locked and does
                // nothing.
                int stars = 1;
                for (int i = 0; i < this.DayRect.Length; i++)
                {
                    for (int j = 0; j < this.DayRect[i].Length; j++)
                    {
                        if (stars <= 0)
                        {
                            stars = 0;
                            GUI.Button(this.DayRect[i][j], "Day " + (j + 1), "buttonlevel_lock");
                        }
                        else
                        {
                            string levelKey = "[" + LevelTable.getRestaurant() + "][" + i + "][" + j + "]";
                            stars = PlayerPrefs.GetInt("Stars" + levelKey);
                            // The style name comes from the saved star count, for example
                            // buttonlevel_2, so the skin needs a style for each count that can be
                            // saved. A day with 0 stars still opens, drawn as buttonlevel_0,
                            // because the lock test used the previous day's stars; only the days
                            // after it are locked.
                            if (GUI.Button(this.DayRect[i][j], "Day " + (j + 1), "buttonlevel_" + stars))
                            {
                                this.buttonclickaudio();
                                this.GFC.Fading = true;
                                this.gamefadeanim.animation.Play("Fadegame_Intro");
                                // Week and day go to Settings zero-based, the same as in the Stars
                                // keys.
                                Settings settings = (Settings)GameObject.Find("_SETTINGS").GetComponent("Settings");
                                settings.restaurant = LevelTable.getRestaurant();
                                settings.week = i;
                                settings.day = j;
                                this.GFC.Tutorial = false;
                            }
                        }
                    }
                }
            }
        }
    }
}
