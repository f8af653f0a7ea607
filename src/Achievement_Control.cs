/*
 * Awards achievements. Each check tests one condition and requires its saved Ach_n flag to be 0.
 * On success it shows Achieve[n] in Chiefbox, plays Achief_In and the achievement sound, sets
 * Ach_n to 1 in PlayerPrefs and writes the title to a GUI's ChiefText. n is the same index
 * AchiefGUI uses for titles and boxes. CheckPizzaAchievement and CheckAchievement need Gmgui and
 * Gmcntl assigned, and GoodboyCheck needs MMGUI. When several checks pass in one call, every flag
 * is saved, but the last one's sprite and text stay on show.
 */
using UnityEngine;

public class Achievement_Control : MonoBehaviour
{
    public GameControl Gmcntl;
    public GameGUI Gmgui;
    public MainMenuGUI MMGUI;
    public Sprite[] Achieve;
    public GameObject Chiefbox;
    public AudioClip AUD_Achievement;

    public void CheckPizzaAchievement()
    {
        // The saved total plus this session's count must equal 100 exactly, so the call must come
        // when the sum lands on it; a call at 99 or 101 awards nothing. The 500 and 1000 checks
        // work the same way.
        if (this.Gmgui.Pizzas_Total + PlayerPrefs.GetInt("TotalP") == 100 && PlayerPrefs.GetInt("Ach_5") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[5];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_5", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "Have A Slice";
        }
        if (this.Gmgui.Pizzas_Total + PlayerPrefs.GetInt("TotalP") == 500 && PlayerPrefs.GetInt("Ach_6") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[6];
            this.gameObject.animation.Play("Achief_In");
            this.audio.PlayOneShot(this.AUD_Achievement);
            PlayerPrefs.SetInt("Ach_6", 1);
            this.Gmgui.ChiefText = "Tower of Pizza";
        }
        if (this.Gmgui.Pizzas_Total + PlayerPrefs.GetInt("TotalP") == 1000 && PlayerPrefs.GetInt("Ach_7") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[7];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_7", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "Pizza Maximus";
        }
        // Fires only when Combo is exactly 29 at the moment of the call.
        if (this.Gmcntl.Combo == 29 && PlayerPrefs.GetInt("Ach_10") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[10];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_10", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "Combo Deluxe";
        }
    }

    public void CheckAchievement()
    {
        // Key of the current level, with zero-based week and day; restaurant 0, week 1, day 2
        // gives "[0][0][1]".
        string levelKey = "[" + LevelTable.getRestaurant() + "][" + LevelTable.getWeek() + "][" + LevelTable.getDay() + "]";
        Debug.Log("Week: " + (LevelTable.getWeek() + 1) + "Day: " + (LevelTable.getDay() + 1) + "Stars: " + PlayerPrefs.GetInt("Stars" + levelKey) + "Save: " + PlayerPrefs.GetInt("Ach_01"));
        int totalStars = 0;
        // Sums stars over weeks 0 to 2 and days 0 to 5 of restaurant 0 only, 18 levels, whichever
        // restaurant is current.
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                totalStars = totalStars + PlayerPrefs.GetInt("Stars[0][" + i + "][" + j + "]");
            }
        }
        // EndGames and Perfects are compared for equality, so these fire only when the stored
        // count is exactly 25 or 6 at the call.
        if (PlayerPrefs.GetInt("EndGames") == 25 && PlayerPrefs.GetInt("Ach_13") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[13];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_13", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "Mamma Mia";
        }
        if (PlayerPrefs.GetInt("Perfects") == 6 && PlayerPrefs.GetInt("Ach_8") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[8];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_8", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "Pizza Perfect";
        }
        // 54 is 18 levels times 3, reached for example when every level of restaurant 0 holds 3
        // stars.
        if (totalStars == 54 && PlayerPrefs.GetInt("Ach_9") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[9];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_9", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "Italian Job";
        }
        // The level checks compare one-based week and day and need more than 0 stars saved for the
        // current level. Week 1 day 1 gives Ach_0, day 2 gives Ach_1 and day 3 gives Ach_3; week 3
        // day 3 gives Ach_2 and day 6 gives Ach_4.
        if (LevelTable.getWeek() + 1 == 1 && LevelTable.getDay() + 1 == 1 && PlayerPrefs.GetInt("Stars" + levelKey) > 0 && PlayerPrefs.GetInt("Ach_0") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[0];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_0", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "First Day at Work";
        }
        if (LevelTable.getWeek() + 1 == 1 && LevelTable.getDay() + 1 == 2 && PlayerPrefs.GetInt("Stars" + levelKey) > 0 && PlayerPrefs.GetInt("Ach_1") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[1];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_1", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "We want More";
        }
        if (LevelTable.getWeek() + 1 == 3 && LevelTable.getDay() + 1 == 3 && PlayerPrefs.GetInt("Stars" + levelKey) > 0 && PlayerPrefs.GetInt("Ach_2") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[2];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_2", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "Olive the Best";
        }
        if (LevelTable.getWeek() + 1 == 1 && LevelTable.getDay() + 1 == 3 && PlayerPrefs.GetInt("Stars" + levelKey) > 0 && PlayerPrefs.GetInt("Ach_3") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[3];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_3", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "Endless Fun";
        }
        if (LevelTable.getWeek() + 1 == 3 && LevelTable.getDay() + 1 == 6 && PlayerPrefs.GetInt("Stars" + levelKey) > 0 && PlayerPrefs.GetInt("Ach_4") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[4];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_4", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "Live the Dream";
        }
        // The money checks use >=, so 5000 or more with both flags unset awards Ach_11 and Ach_12
        // in one call, leaving Achieve[12] and its title on show.
        if (this.Gmcntl.money >= 2500 && PlayerPrefs.GetInt("Ach_11") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[11];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_11", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "A lot of Dough";
        }
        if (this.Gmcntl.money >= 5000 && PlayerPrefs.GetInt("Ach_12") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[12];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_12", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            this.Gmgui.ChiefText = "Big Money, Big Fun";
        }
    }

    public void GoodboyCheck()
    {
        if (PlayerPrefs.GetInt("Ach_14") == 0)
        {
            ((SpriteRenderer)this.Chiefbox.GetComponent("SpriteRenderer")).sprite = this.Achieve[14];
            this.gameObject.animation.Play("Achief_In");
            PlayerPrefs.SetInt("Ach_14", 1);
            this.audio.PlayOneShot(this.AUD_Achievement);
            // Writes to MMGUI, whereas the other checks write to Gmgui.
            this.MMGUI.ChiefText = "Good Boy";
        }
    }

    public void SwitchChieftime()
    {
        // Gmgui wins when assigned; MMGUI's ChiefTime is flipped only when Gmgui is null.
        if (this.Gmgui != null)
        {
            if (this.Gmgui.ChiefTime)
            {
                this.Gmgui.ChiefTime = false;
            }
            else
            {
                this.Gmgui.ChiefTime = true;
            }
        }
        else if (this.MMGUI.ChiefTime)
        {
            this.MMGUI.ChiefTime = false;
        }
        else
        {
            this.MMGUI.ChiefTime = true;
        }
    }
}
