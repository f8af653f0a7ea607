/*
 * Plays campaign days through the Day helper, mostly week 1 day 1 in scene 3, by commands such as
 * click, press, swipe, tap and wait. It then checks game fields, the names of the sprites shown,
 * the last GUI pass read from Play.Screen, and the saved PlayerPrefs. Strings like
 * "Stars[0][0][0]=3" handed to Day.Start are saved prefs the game reads. Each test opens its own
 * Play, and reads Play.Scene, Time.time and LevelTable through statics.
 */
using UnityEngine;
using Xunit;

public class DayTests
{
	/// <summary>
	/// Finds the object's SpriteRenderer by object name; the tests compare the sprite's name to
	/// tell which image is up.
	/// </summary>
	static Sprite Shown(string name)
	{
		return Play.Find<SpriteRenderer>(name).sprite;
	}

	// To the end of the day, the money counted and the score shown.
	static Day Close(Day d)
	{
		// Allows up to 70 s of game time for the ending flag, then 4 s more, which the later
		// assertions need for the money count and the score screen to finish.
		return d.Until(() => d.Game.ending, 70f).Do("wait 4");
	}

	[Fact]
	public void A_day_from_the_day_select_menu_countdown_order_bake_and_deliver()
	{
		// Day select is scene 4, and the waits let its menu appear and the campaign scene load.
		// The screen should then show goal 75 and bonus goal 100.
		Play p = Play.At(4).Do("wait 1.1", "click Day 1", "wait 1.1");
		Assert.Equal(3, Play.Scene);
		string screen = p.Screen();
		Assert.Contains("label \"Week 1 - Day 1\"", screen);
		Assert.Contains("label \"Goal:\"", screen);
		Assert.Contains("label \"75\"", screen);
		Assert.Contains("label \"Bonus Goal:\"", screen);
		Assert.Contains("label \"100\"", screen);
		Day d = new Day(p).Begin();
		// Takes the first topping the order wants and turns it into the shelf name the screen
		// lists after Order_ and Topping_.
		int c = System.Array.IndexOf(d.Customer.wantIngredient, true);
		string topping = Scenes.Ingredients[CustomerControl.customerToShelfIngredient(c)];
		Assert.Contains("Order_" + c + ": " + topping, d.Screen());
		Assert.Contains("Topping_" + c + ": " + topping, d.Toppings().Do("wait 0.1").Screen());
		d.Bake();
		Assert.Equal("Message[0]", Shown("BakeMessage").name);
		// A right pizza baked to state 3 and served promptly should pay 12.
		Assert.Equal(12, d.Payment());
		d.Deliver();
		Assert.Equal(12, d.Game.moneynew);
		Assert.NotEqual(0, d.Customer.state);
		d.Arrive().Do("wait 0.5");
		Assert.Contains("label \"12\"", d.Screen());
		Assert.Equal(1, d.Gui.Pizzas_Total);
		// Pay adds to what is still counting up.
		d.Toppings().Bake().Do("press M");
		// M adds 100 to moneynew, so the expected total is the first 12, plus 100, plus this
		// pizza's pay.
		int pay = d.Payment();
		d.Deliver();
		Assert.Equal(12 + 100 + pay, d.Game.moneynew);
	}

	[Fact]
	public void Wrong_toppings_raw_and_burned_bakes_and_lateness_lower_the_pay()
	{
		Day d = Day.Start(1, 1);
		d.WrongToppings().Bake();
		int pay = d.Payment();
		d.Deliver();
		// A wrong extra topping takes 2 off the pay and loses the perfect star.
		Assert.Equal(pay - 2, d.Game.moneynew);
		Assert.Equal("Message[7]", Shown("DMessage").name);
		Assert.False(d.Game.perfect);
		Assert.True(d.Game.perfectanim.IsPlaying("Perfect_Loss"));

		d.Arrive().Do("wait 0.5");
		int money = d.Game.moneynew;
		// An underbaked state 2 costs 3, and a burned state 5 below costs 6 and plays the mistake
		// sound.
		d.Toppings().Bake(2);
		pay = d.Payment();
		d.Deliver();
		Assert.Equal(money + pay - 3, d.Game.moneynew);
		Assert.Equal("Message[5]", Shown("DMessage").name);

		d.Arrive().Do("wait 0.5");
		money = d.Game.moneynew;
		d.Toppings().Bake(5);
		pay = d.Payment();
		d.Deliver();
		Assert.Equal(money + pay - 6, d.Game.moneynew);
		Assert.Equal("Message[4]", Shown("DMessage").name);
		Assert.Contains("AUD_Deliver_Mistake", d.Screen());

		// Waits until the customer grows impatient. A late but right pizza gets the lowered pay
		// with nothing taken off, and the combo is still broken.
		d.Arrive().Until(() => d.Payment() < 12 && d.Customer.CustomerStage > 0);
		money = d.Game.moneynew;
		d.Toppings().Bake();
		pay = d.Payment();
		d.Deliver();
		Assert.Equal(money + pay, d.Game.moneynew);
		Assert.True(pay < 12);
		Assert.Equal(0, d.Game.Combo);

		d.Arrive().Until(() => d.Customer.CustomerStage > 0);
		d.WrongToppings().Bake().Deliver();
		Assert.Equal("Message[3]", Shown("DMessage").name);
	}

	[Fact]
	public void Trash_gives_a_fresh_crust_and_taps_and_swipes_work_as_the_keys()
	{
		Day d = Day.Start(1, 1);
		// S sends the topped pizza to the trash; the new crust shows as Frozen, with no toppings
		// on it or listed.
		d.Toppings().Do("wait 0.1", "press S");
		Assert.Equal(PIZZASTATE.CARGO_TO_TRASH, d.Game.pizzaState);
		d.Until(() => d.Game.pizzaState == PIZZASTATE.NORMAL).Do("wait 0.1");
		Assert.Equal("Frozen", Shown("Pizza").name);
		Assert.DoesNotContain(true, d.Pizza.hasIngredient);
		Assert.DoesNotContain("Topping_", d.Screen());

		d.Toppings().Do("swipe down").Until(() => d.Game.pizzaState == PIZZASTATE.NORMAL);
		Assert.DoesNotContain(true, d.Pizza.hasIngredient);
		Assert.Equal(0, d.Game.moneynew);

		// One tap puts the pizza in and another takes it out, as A and D do.
		d.Toppings().Bake(3, "tap", "tap");
		Assert.Equal(3, d.Pizza.bakState);
		d.Do("press A");
		Assert.Equal(PIZZASTATE.NORMAL, d.Game.pizzaState);
		d.Deliver("swipe up");
		Assert.Equal(12, d.Game.moneynew);

		// Swiping left and right bakes, and swiping up delivers, so the second right pizza brings
		// the total to 24.
		d.Arrive().Toppings().Bake(3, "swipe left", "swipe right").Deliver("swipe up");
		Assert.Equal(24, d.Game.moneynew);
	}

	[Fact]
	public void Right_pizzas_in_a_row_build_a_combo_that_adds_to_the_pay()
	{
		// Combo counts right pizzas in a row, and the combo digit sprite follows it. The third
		// pays 12 plus a bonus of 3.
		Day d = Day.Start(1, 1).Serve().Do("wait 0.5");
		Assert.Equal(1, d.Game.Combo);
		d.Serve().Do("wait 0.5");
		Assert.Equal(2, d.Game.Combo);
		Assert.Equal("Numbers[2]", Shown("CnumberLeft").name);
		int money = d.Game.moneynew;
		d.Toppings().Bake().Deliver();
		Assert.Equal(3, d.Game.Combo);
		Assert.Equal(money + 12 + 3, d.Game.moneynew);
		Assert.True(d.Game.perfect);
	}

	[Fact]
	public void A_customer_kept_waiting_leaves_and_the_perfect_star_is_lost()
	{
		Day d = Day.Start(1, 1);
		Assert.True(d.Game.perfect);
		// Left waiting, the customer leaves (state 1) within 15 s, which loses the perfect star
		// and pays nothing. The next customer starts again at CustomerStage 0.
		d.Until(() => d.Customer.state == 1, 15f);
		Assert.False(d.Game.perfect);
		Assert.True(d.Game.perfectanim.IsPlaying("Perfect_Loss"));
		Assert.Equal(0, d.Game.moneynew);
		d.Arrive();
		Assert.Equal(0, d.Customer.CustomerStage);
	}

	[Fact]
	public void Closing_time_then_the_end_gives_and_saves_stars_and_the_high_score()
	{
		// M makes 100, worth two stars, yet the seeded 3 is still saved afterwards. The high score
		// becomes 100.
		Day d = Day.Start(1, 1, "Stars[0][0][0]=3").Do("press M");
		d.Until(() => d.Game.Closingtime, 50f);
		Assert.InRange(Time.time, 48f, 52f);
		Assert.Equal("Message[9]", Shown("Announcement").name);
		Assert.Contains("AUD_Closingtime", d.Screen());
		Assert.False(d.Game.ending);
		Close(d);
		Assert.Equal(2, d.Game.stars);
		Assert.Equal(3, PlayerPrefs.GetInt("Stars[0][0][0]"));
		Assert.Equal(100, PlayerPrefs.GetInt("Highscore[0][0][0]"));
		Assert.Equal(100, d.Gui.Countmoney);
		Assert.Equal(0, d.Game.money);
		string screen = d.Screen();
		Assert.Contains("label \"Score:         100\"", screen);
		Assert.Contains("label \"Highscore\"", screen);
		Assert.Contains("Winmessages[0]", screen);
		Assert.DoesNotContain("Winmessages[1]", screen);
		Assert.Contains("button buttonreplay", screen);
		// The first thermometer star is on the GUI sorting layer once the goal is met; the 74-coin
		// test below finds it still on Default.
		Assert.Equal("GUI", d.Gui.ThermoStar_01.sortingLayerName);
		d.Do("click buttonplay", "wait 0.1");
		Assert.Equal(3, Play.Scene);
		Assert.Equal(1, LevelTable.getDay());
	}

	[Fact]
	public void The_end_of_week_one_day_three_rewards_Endless_and_Replay_and_Back_work()
	{
		// Ending week 1 day 3 saves one star and unlocks Endless. The reward screen hides Replay
		// until a Play click clears the reward.
		Day d = Close(Day.Start(1, 3).Do("press M"));
		Assert.Equal(1, PlayerPrefs.GetInt("Stars[0][0][2]"));
		Assert.True(LevelTable.unlockedEndless());
		Assert.True(d.Gui.RewardAnim.GetBool("RewardGive"));
		string screen = d.Screen();
		Assert.Contains("label \"Endless\"", screen);
		Assert.Contains("Reward_Space: rewardEndlessSprite", screen);
		Assert.Contains("Winmessages[2]", screen);
		Assert.DoesNotContain("buttonreplay", screen);
		d.Do("click buttonplay", "wait 0.1");
		Assert.False(d.Gui.RewardAnim.GetBool("RewardGive"));
		d.Do("click buttonreplay", "wait 0.1");
		Assert.Equal(3, Play.Scene);
		Assert.Equal(2, LevelTable.getDay());

		// Week 1 day 2 rewards Mushrooms, and Back from the end leads to day select, scene 4.
		d = Close(Day.Start(1, 2).Do("press M"));
		d.Do("click buttonplay", "wait 0.1");
		Assert.Contains("Reward_Space: Mushrooms", d.Screen());
		d.Do("click buttonplay", "wait 0.1", "click buttonback", "wait 0.6");
		Assert.Equal(4, Play.Scene);
	}

	[Fact]
	public void Win_messages_show_on_every_day_but_the_last()
	{
		// Two M presses give 200 and two stars. Win message 1 shows after week 1 day 6 but stays
		// hidden after week 3 day 6.
		Day d = Close(Day.Start(1, 6).Do("press M", "wait 0.1", "press M"));
		Assert.Equal(2, d.Game.stars);
		Assert.True(Play.Find<SpriteRenderer>("Winmessages[1]").enabled);
		Assert.True(Play.Find<SpriteRenderer>("Winmessages[2]").enabled);
		d = Close(Day.Start(3, 6).Do("press M", "wait 0.1", "press M"));
		Assert.Equal(2, d.Game.stars);
		Assert.False(Play.Find<SpriteRenderer>("Winmessages[1]").enabled);
	}

	[Fact]
	public void The_first_star_sounds_at_the_goal_and_not_one_coin_before()
	{
		Day d = Day.Start(1, 1);
		// The goal is 75. At 74 there is no star, only the Aww sound; at 75 comes the first star
		// and its sound.
		d.Game.moneynew = 74;
		Close(d);
		Assert.Equal(0, d.Game.stars);
		Assert.Equal("Default", d.Gui.ThermoStar_01.sortingLayerName);
		string screen = d.Screen();
		Assert.DoesNotContain("AUD_Star_01", screen);
		Assert.Contains("AUD_Aww", screen);

		d = Day.Start(1, 1);
		d.Game.moneynew = 75;
		Close(d);
		Assert.Equal(1, d.Game.stars);
		Assert.Contains("AUD_Star_01", d.Screen());
	}

	[Fact]
	public void Pause_by_its_button_or_Escape_and_resume_with_Play()
	{
		// While paused, the screen shows the day title and the audio button but no shelf. Play
		// resumes after the 4.2 s wait, and Escape pauses again.
		Day d = Day.Start(1, 1).Do("click buttonpauze", "wait 0.1");
		Assert.True(d.Game.paused);
		string screen = d.Screen();
		Assert.Contains("label \"Week 1 - Day 1\"", screen);
		Assert.Contains("button buttonaudioon", screen);
		Assert.DoesNotContain("shelf", screen);
		d.Do("click buttonplay", "wait 4.2");
		Assert.False(d.Game.paused);
		Assert.Contains("buttonpauze", d.Screen());
		d.Do("press Escape", "wait 0.1");
		Assert.True(d.Game.paused);
		Assert.Contains("button buttonplay", d.Screen());
	}

	[Fact]
	public void The_menus_audio_button_turns_sound_off_first_on_a_fresh_install()
	{
		// With no audio pref saved, the menu offers buttonaudioon, and clicking it sets pref and
		// volume to 0.
		Day d = Day.Menu(3, 1, 1).Do("click buttonaudioon", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("audio"));
		Assert.Equal(0f, AudioListener.volume);
		d.Do("click buttonaudiooff", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("audio"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void Achievements_in_play_and_their_text_that_goes_again()
	{
		// Ach_0 comes at the end of the first day; its text is on screen 0.5 s later and gone
		// after 3 s more.
		Day d = Day.Start(1, 1).Do("press M");
		d.Until(() => d.Game.ending, 70f).Do("wait 0.5");
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_0"));
		Assert.Equal("Achieve[0]", Shown("Chiefbox").name);
		Assert.Contains("label \"First Day at Work\"", d.Screen());
		Assert.DoesNotContain("First Day at Work", d.Do("wait 3").Screen());
		Close(Day.Start(1, 2).Do("press M"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_1"));
		Close(Day.Start(1, 3).Do("press M"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_3"));
		Assert.Equal("Endless Fun", Play.Find<GameGUI>("GameGUI").ChiefText);

		// With 98 seeded, the first pizza served gives no Ach_5, and the second earns it.
		d = Day.Start(1, 1, "TotalP=98").Serve();
		Assert.Equal(0, PlayerPrefs.GetInt("Ach_5"));
		d.Serve().Do("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_5"));
		Assert.Contains("label \"Have A Slice\"", d.Screen());
	}

	[Fact]
	public void Menu_buttons_show_a_fetched_ad_once()
	{
		Day d = Day.Menu(3, 1, 1);
		Assert.True(HZInterstitialAd.isAvailable("post-level"));
		// Seeding the stub Random makes the Back click's outcome repeat from run to run. The ad
		// shown is logged in Play.Out and is not available afterwards.
		Random.seed = 2;
		d.Do("click buttonback", "wait 0.1");
		Assert.Contains("ad shown: post-level", d.Play.Out.ToString());
		Assert.False(HZInterstitialAd.isAvailable("post-level"));
	}
}
