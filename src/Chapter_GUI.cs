using UnityEngine;

/// <summary>
/// Day-selection screen: 3 weeks by 6 days, unlocked in order by stars, plus tutorial and back
/// buttons.
/// </summary>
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
    private float BackTime = 1f;
    private float shelftSlideSpeed;
    private float leftshelftSlideSpeed;
    public AudioClip AUD_ButtonClick;
    /// <summary>
    /// Only the back button is drawn until ChapterMenu_Toggle.SwitchonGUI clears this.
    /// </summary>
    public bool Intro = true;

    public Chapter_GUI()
    {
    }

    private void Start()
    {
        this.shelftSlideSpeed = 10f;
        this.leftshelftSlideSpeed = -10f;
        base.useGUILayout = false;
        this.gamefadeanim = GameObject.Find("GameFade");
        this.GFC = (GameFade_Control)this.gamefadeanim.GetComponent("GameFade_Control");
        float single = (float)Screen.width / 100f;
        float single1 = (float)Screen.height / 100f;
        float single2 = single1 * 10.5f;
        float single3 = single1 * 21f;
        this.BackButtonRect = new Rect(single * 1f, (float)Screen.height - single1 * 16f, single1 * 15f, single1 * 15f);
        this.TutButtonRect = new Rect((float)(Screen.width / 2) - single * 33f, single1 * 9f, single1 * 26f, single1 * 8f);
        this.curBackButtonRect = new Rect(-single * 10f, (float)Screen.height - single1 * 16f, single1 * 15f, single1 * 15f);
        this.DayRect = new Rect[3][];
        for (int i = 0; i < (int)this.DayRect.Length; i++)
        {
            this.DayRect[i] = new Rect[6];
            for (int j = 0; j < (int)this.DayRect[i].Length; j++)
            {
                // num runs from -5 to 5 in odd steps, centring the six days around (width - 12% of
                // height) / 2. At 1920x1080 that centre is 895.2, so day 1 sits at 328.2 and day 6
                // at 1462.2.
                int num = 2 * j - 5;
                // Rows i are weeks, 21% of height apart starting at 26.5%.
                this.DayRect[i][j] = new Rect(((float)Screen.width - single1 * 12f) / 2f + (float)num * single2, single1 * 26.5f + single3 * (float)i, single1 * 12f, single1 * 12f);
            }
        }
    }

    private void buttonclickaudio()
    {
        base.audio.PlayOneShot(this.AUD_ButtonClick);
    }

    private void Update()
    {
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
            // Waits one second of scaled time for the fade and reversed intro, then loads scene 2.
            // With Time.timeScale at 0 the load never happens. Back is never cleared, so this runs
            // once.
            this.BackTime = this.BackTime - 1f * Time.deltaTime;
            if (this.BackTime <= 0f)
            {
                Application.LoadLevel(2);
            }
        }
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
                // num carries the previous day's stars, so day 1 of week 1 is always open. Once
                // any day has 0 stars, every later day, across weeks too, is drawn locked and does
                // nothing.
                int num = 1;
                for (int i = 0; i < (int)this.DayRect.Length; i++)
                {
                    for (int j = 0; j < (int)this.DayRect[i].Length; j++)
                    {
                        if (num <= 0)
                        {
                            num = 0;
                            GUI.Button(this.DayRect[i][j], string.Concat("Day ", j + 1), "buttonlevel_lock");
                        }
                        else
                        {
                            string str = string.Concat(new object[] { "[", LevelTable.getRestaurant(), "][", i, "][", j, "]" });
                            num = PlayerPrefs.GetInt(string.Concat("Stars", str));
                            // The style name is "buttonlevel_" plus the stored star count, so the
                            // skin needs a style for each count that can be stored.
                            if (GUI.Button(this.DayRect[i][j], string.Concat("Day ", j + 1), string.Concat("buttonlevel_", num)))
                            {
                                this.buttonclickaudio();
                                this.GFC.Fading = true;
                                this.gamefadeanim.animation.Play("Fadegame_Intro");
                                // Needs an object named "_SETTINGS" with a Settings component; the
                                // chosen level is written there while the fade plays.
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
