/*
 * Checks the splash, main menu, credits, options, quit dialog, restaurant select, day select,
 * tutorial, achievements and old menu scenes by driving a Play host with timed "wait", "click" and
 * "press" commands. After each step the test reads the printed screen, the loaded scene index,
 * PlayerPrefs or scene objects. Each test builds a fresh Play, so PlayerPrefs set through its
 * arguments are in place before the first frame. Waits are chosen to fall just after each
 * transition, so any change to an animation or delay time in the scenes shifts these numbers.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	// The splash scene runs its course into the main menu.
	static Play Menu(params string[] prefs)
	{
		// 4.1 seconds passes the splash scene's switch, which SplashTests place between 3.95 and
		// 4.05 seconds.
		return new Play(prefs).Do("wait 4.1");
	}

	[Fact]
	public void Main_menu_slides_in_opens_play_and_options_and_moves_behind()
	{
		Play p = Menu();
		// Scene 1 is the main menu; the menu buttons are not printed yet because they still have
		// to slide in.
		Assert.Equal(1, Play.Scene);
		Assert.True(Play.Find<Facebook_Menu>("Facebook").enabled);
		Assert.DoesNotContain("playmenu", p.Screen());
		Vector3 cloud = Play.Find<Transform>("Clouds").position;
		Vector3 tomato = Play.Find<Transform>("Tomato").position;
		// The 1.2 second wait lets the slide-in finish. The later asserts check movement against
		// the positions read before the wait: the clouds drift left, the tomato drops and the
		// intro pizza has turned.
		string screen = p.Do("wait 1.2").Screen();
		Assert.Contains("button playmenu", screen);
		Assert.Contains("button buttonoptions", screen);
		Assert.Contains("button buttonachief", screen);
		Assert.DoesNotContain("campaignmenu", screen);
		Assert.True(Play.Find<Transform>("Clouds").position.x < cloud.x);
		Assert.True(Play.Find<Transform>("Tomato").position.y < tomato.y);
		Assert.NotEqual(0f, Play.Find<Transform>("Pizza_Intro").rotation.eulerAngles.z);
		// Compared to two decimal places, since the scale is a float.
		Assert.Equal(17.78f, Play.Find<Transform>("Background").localScale.x, 2);

		// Opening the play menu swaps the main buttons for the campaign and locked endless
		// choices.
		screen = p.Do("click playmenu", "wait 1").Screen();
		Assert.Contains("button campaignmenu", screen);
		Assert.Contains("button endlessmenuLocked", screen);
		Assert.DoesNotContain("playmenu", screen);

		screen = p.Do("click buttonoptions", "wait 0.1").Screen();
		Assert.Contains("button buttoninfo", screen);
		Assert.Contains("button buttonaudioon", screen);
	}

	[Fact]
	public void Credits_give_Good_Boy_once_and_its_text_shows_for_a_while()
	{
		// Credits are reached through options and then info; opening them grants achievement 14,
		// stored as Ach_14 = 1.
		Play p = Menu().Do("wait 1", "click buttonoptions", "wait 0.1", "click buttoninfo", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_14"));
		// The credits intro plays at speed 100 when opening, and at -100 when closed again by the
		// second info click.
		Assert.Equal(100f, Play.Find<Animation>("Credits")["Credits_Intro"].speed);
		string screen = p.Screen();
		Assert.Contains("label \"Good Boy\"", screen);
		Assert.Contains("Chiefbox: Achieve[14]", screen);
		Assert.Contains("AUD_Achievement", screen);
		Assert.DoesNotContain("buttonachief", screen);
		// The "Good Boy" popup lasts less than three seconds.
		Assert.DoesNotContain("Good Boy", p.Do("wait 3").Screen());
		p.Do("click buttoninfo", "wait 0.1");
		Assert.Equal(-100f, Play.Find<Animation>("Credits")["Credits_Intro"].speed);
		// Opening credits a second time plays no achievement sound, so the achievement is granted
		// once.
		Assert.DoesNotContain("AUD_Achievement", p.Do("click buttoninfo", "wait 0.1").Screen());
	}

	[Fact]
	public void Audio_toggle_saves_the_setting_and_mutes_the_listener()
	{
		Play p = Menu().Do("wait 1", "click buttonoptions", "wait 0.1", "click buttonaudioon", "wait 0.1");
		// Muting stores audio = 0 and sets the listener volume to 0; unmuting stores 1 and
		// restores volume 1.
		Assert.Equal(0, PlayerPrefs.GetInt("audio"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains("button buttonaudiooff", p.Screen());
		p.Do("click buttonaudiooff", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("audio"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void Escape_opens_the_quit_dialog_its_cross_closes_it_and_ok_quits()
	{
		Play p = Menu().Do("wait 1", "press Escape", "wait 0.1");
		string screen = p.Screen();
		Assert.Contains("Are you sure you want to quit?", screen);
		Assert.DoesNotContain("playmenu", screen);
		p.Do("click buttoncross", "wait 0.1");
		Assert.DoesNotContain("quit?", p.Screen());
		// The cross only closes the dialog; the host's Quit flag is set by the ok button alone.
		Assert.False(p.Host.Quit);
		p.Do("press Escape", "wait 0.1", "click buttonok");
		Assert.True(p.Host.Quit);
	}

	[Fact]
	public void Campaign_goes_through_the_tutorial_the_first_time_only()
	{
		Play p = Menu().Do("wait 1", "click playmenu", "wait 1", "click campaignmenu", "wait 0.6");
		// With no Firstime pref, campaign leads to scene 6, the tutorial, and sets Firstime to 1.
		Assert.Equal(6, Play.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Firstime"));
		p.Do("wait 0.5", "click buttonback", "wait 0.6");
		Assert.Equal(2, Play.Scene);
		// Leaving the tutorial by back goes to restaurant select, scene 2, and moves Firstime to
		// 2. The later campaign click then skips the tutorial.
		Assert.Equal(2, PlayerPrefs.GetInt("Firstime"));
		p.Do("wait 1", "click buttonback", "wait 1.1");
		Assert.Equal(1, Play.Scene);
		p.Do("wait 1", "click playmenu", "wait 1", "click campaignmenu", "wait 1.1");
		Assert.Equal(2, Play.Scene);
	}

	[Fact]
	public void Locked_endless_shows_the_campaign_hint_for_a_few_seconds()
	{
		Play p = Menu().Do("wait 1", "click playmenu", "wait 1", "click endlessmenuLocked", "wait 0.1");
		// The scene stays the main menu; the hint is still there 3.1 seconds after the click and
		// gone by 3.6.
		Assert.Contains("You must play through the campaign", p.Screen());
		Assert.Equal(1, Play.Scene);
		p.Do("wait 3");
		Assert.Contains("You must play through the campaign", p.Screen());
		p.Do("wait 0.5");
		Assert.DoesNotContain("You must play", p.Screen());
	}

	[Fact]
	public void Restaurant_select_sums_the_stars_and_goes_on_or_back()
	{
		// At(2, 1, 1, ...) starts restaurant select on week 1 day 1 with stars 3, 2 and 1 on three
		// different days.
		Play p = Play.At(2, 1, 1, "Stars[0][0][0]=3", "Stars[0][1][2]=2", "Stars[0][2][5]=1");
		p.Do("wait 1");
		// 3 + 2 + 1 = 6 is the numerator of the label.
		Assert.Contains("label \"6/54\"", p.Screen());
		p.Do("click buttonplay", "wait 1.1");
		Assert.Equal(4, Play.Scene);

		// Back and Escape both return to the main menu, each from a fresh Play.
		p = Play.At(2).Do("wait 1", "click buttonback", "wait 1.1");
		Assert.Equal(1, Play.Scene);
		p = Play.At(2).Do("press Escape", "wait 1.1");
		Assert.Equal(1, Play.Scene);
	}

	[Fact]
	public void Day_select_opens_days_one_after_another_by_stars()
	{
		Play p = Play.At(4, 1, 1, "Stars[0][0][0]=2", "Stars[0][0][1]=1");
		Assert.DoesNotContain("Day 1", p.Screen());
		string screen = p.Do("wait 1.1").Screen();
		// A day's button name carries its stars: Day 1 has 2 and Day 2 has 1. Day 3, with no stars
		// yet, is open with 0. Day 4, after an unstarred day, is locked.
		Assert.Contains("button buttonlevel_2 \"Day 1\"", screen);
		Assert.Contains("button buttonlevel_1 \"Day 2\"", screen);
		Assert.Contains("button buttonlevel_0 \"Day 3\"", screen);
		Assert.Contains("button buttonlevel_lock \"Day 4\"", screen);
		// Clicking a locked day stays on day select.
		p.Do("click buttonlevel_lock", "wait 0.6");
		Assert.Equal(4, Play.Scene);
		p.Do("click Day 3", "wait 0.6");
		Assert.Equal(3, Play.Scene);
		// Picking Day 3 stores week 0 and day 2, both zero-based.
		Assert.Equal(0, LevelTable.getWeek());
		Assert.Equal(2, LevelTable.getDay());

		Play.At(4).Do("wait 1.1", "click buttontut", "wait 0.6");
		Assert.Equal(6, Play.Scene);
		Play.At(4).Do("wait 1.1", "click buttonback", "wait 1.1");
		Assert.Equal(2, Play.Scene);
		Play.At(4).Do("press Escape", "wait 1.1");
		Assert.Equal(2, Play.Scene);
	}

	[Fact]
	public void Tutorial_types_its_eighteen_texts_and_leaves_after_the_last()
	{
		Play p = Play.At(6);
		p.Do("click buttonplay", "wait 0.8");
		string screen = p.Screen();
		// 0.8 seconds into the first text only its start has been typed.
		Assert.Contains("label \"Hello!", screen);
		Assert.DoesNotContain("Restaurant!", screen);
		// A click while the text is still typing shows it whole.
		p.Do("click buttonplay", "wait 0.1");
		Assert.Contains("your very own Pizza Restaurant!\"", p.Screen());
		// Seventeen more clicks, each followed by 7 seconds so a text can finish typing, bring up
		// the eighteenth and last text.
		for (int slide = 2; slide <= 18; slide++)
			p.Do("click buttonplay", "wait 7");
		Assert.Contains("label \"Thats about it! Have fun and remember only the best is good enough!\"", p.Screen());
		// The last text stays in the tutorial until one more click moves to day select, scene 4.
		Assert.Equal(6, Play.Scene);
		p.Do("click buttonplay", "wait 0.6");
		Assert.Equal(4, Play.Scene);

		Play.At(6).Do("click buttonback", "wait 0.6");
		Assert.Equal(4, Play.Scene);
	}

	[Fact]
	public void Achievements_board_shows_the_earned_ones_and_goes_back()
	{
		// Achievements 0 and 5 are preset as earned before the menu loads.
		Play p = Menu("Ach_0=1", "Ach_5=1").Do("wait 1", "click buttonachief", "wait 0.6");
		Assert.Equal(7, Play.Scene);
		string screen = p.Screen();
		Assert.Contains("Boxes[0]: Achieve[0]", screen);
		Assert.Contains("Boxes[5]: Achieve[5]", screen);
		Assert.Contains("Boxes[1]: Empty", screen);
		// Counts the occurrences of "Empty" in the print, which must be 13 with the two earned
		// boxes filled.
		Assert.Equal(13, screen.Split("Empty").Length - 1);
		Assert.Contains("label \"Have a Slice\"", p.Do("wait 1.5").Screen());
		p.Do("click buttonback", "wait 0.6");
		Assert.Equal(1, Play.Scene);

		// From a direct start at scene 7, Escape also returns to the main menu.
		Play.At(7).Do("wait 0.6", "press Escape", "wait 0.6");
		Assert.Equal(1, Play.Scene);
	}

	[Fact]
	public void Old_menu_options_box_opens_and_Continue_closes_it()
	{
		// Scene 8 starts with only the options button; Continue appears once the box is open.
		Play p = Play.At(8);
		Assert.DoesNotContain("continueButtonTexture", p.Screen());
		p.Do("click optionButtonTexture", "wait 0.1");
		string screen = p.Screen();
		Assert.Contains("label \"optionBoxTexture\"", screen);
		Assert.Contains("continueButtonTexture", screen);
		p.Do("click continueButtonTexture", "wait 0.1");
		Assert.DoesNotContain("optionBoxTexture", p.Screen());
	}
}
