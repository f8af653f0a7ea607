/*
 * Plays endless runs in scene 5 through the Day helper. The tests follow endlessmistakes counting
 * down from 2, with a flag animation for each mistake, until a third mistake ends the run. They
 * then check the saved run counts, the high score, the difficulty steps and the achievements.
 */
using UnityEngine;
using Xunit;

public class EndlessTests
{
	// Three raw pizzas handed over at once: the run's three mistakes.
	static Day Lose(Day d)
	{
		for (int i = 0; i < 3; i++)
			d.Arrive().Deliver();
		// Waits for the ending flag, then 1 s more for the end screen the tests read.
		return d.Until(() => d.Game.ending).Do("wait 1");
	}

	[Fact]
	public void Unlocked_endless_runs_until_three_mistakes_and_saves_the_run()
	{
		// One saved star on week 1 day 3 unlocks Endless, reached from the first scene's menu
		// through playmenu and endlessmenu.
		Play p = new Play("Stars[0][0][2]=1", "Highscore[Endless]=7", "TotalP=40", "EndGames=3");
		p.Do("wait 5.1", "click playmenu", "wait 1", "click endlessmenu", "wait 1.1");
		Assert.Equal(5, Play.Scene);
		string screen = p.Screen();
		Assert.Contains("label \"Endless\"", screen);
		Assert.Contains("label \"Highscore\"", screen);
		Assert.Contains("label \"7\"", screen);
		Assert.Contains("label \"Play until you make 3 mistakes!\"", screen);
		Day d = new Day(p).Begin();
		Assert.Single(d.Customer.wantIngredient, true);
		Assert.Equal(2, d.Gui.amountIngedients);

		d.Serve().Serve().Do("wait 0.5");
		// 26 = 12 + 12 + 2: the second right pizza carries a combo bonus of 2, as the third
		// carries 3 in the campaign combo test.
		Assert.Equal(26, d.Game.money);
		Assert.Equal(2, ((GameControl_Endless)d.Game).endlessmistakes);
		d.Deliver();
		Assert.Equal(1, ((GameControl_Endless)d.Game).endlessmistakes);
		Assert.True(Play.Find<Animation>("MistakedFlag_03").IsPlaying("Perfect_Loss"));
		// A customer who leaves also costs a mistake, bringing the count to 0 without ending the
		// run; the next mistake ends it.
		d.Arrive().Until(() => d.Customer.state == 1, 15f);
		Assert.Equal(0, ((GameControl_Endless)d.Game).endlessmistakes);
		Assert.True(Play.Find<Animation>("MistakedFlag_02").IsPlaying("Perfect_Loss"));
		Assert.False(d.Game.ending);
		d.Arrive().Deliver();
		Assert.True(Play.Find<Animation>("MistakedFlag_01").IsPlaying("Perfect_Loss"));
		Assert.True(Play.Find<Animation>("Shutter").IsPlaying("Shutter_Close"));
		d.Until(() => d.Game.ending).Do("wait 1");
		// Four pizzas went out, two right and two raw, so TotalP goes from 40 to 44 and EndGames
		// from 3 to 4. The score, above 7, becomes the high score.
		Assert.Equal(4, PlayerPrefs.GetInt("EndGames"));
		Assert.Equal(44, PlayerPrefs.GetInt("TotalP"));
		int money = d.Game.money;
		Assert.True(money > 24);
		Assert.Equal(money, PlayerPrefs.GetInt("Highscore[Endless]"));
		screen = d.Screen();
		Assert.Contains("label \"Score\"", screen);
		Assert.Contains("label \"Pizzas: 4\"", screen);
		Assert.Contains("Winmessages[0]", screen);
		Assert.Contains("button buttonreplay", screen);
		d.Do("click buttonback", "wait 0.6");
		Assert.Equal(1, Play.Scene);
	}

	[Fact]
	public void A_lower_run_keeps_the_high_score_and_Replay_starts_from_the_first_difficulty()
	{
		Day d = Lose(Day.Menu(5, 1, 1, "Highscore[Endless]=500").Begin());
		Assert.Equal(500, PlayerPrefs.GetInt("Highscore[Endless]"));
		Assert.DoesNotContain("Winmessages[0]", d.Screen());
		// Raised before Replay to show that Replay starts again at 2 ingredients and one topping
		// per order.
		LevelTable.increaseEndlessIngrAmount();
		d.Do("click buttonreplay", "wait 0.1");
		Assert.Equal(5, Play.Scene);
		Assert.Equal(2, LevelTable.getLevelIngrAmount());
		Assert.Equal(1, LevelTable.getKlantIngrMax());
	}

	[Fact]
	public void Difficulty_steps_at_five_and_ten_pizzas()
	{
		Day d = Day.Menu(5, 1, 1).Begin();
		// The fifth right pizza raises toppings per order to 2. The tenth adds a third ingredient,
		// and Mushrooms is on the shelf 1.5 s later.
		for (int i = 0; i < 4; i++)
			d.Serve();
		Assert.Equal(1, LevelTable.getKlantIngrMax());
		d.Serve();
		Assert.Equal(2, LevelTable.getKlantIngrMax());
		Assert.Equal("Message[7]", Play.Find<SpriteRenderer>("Announcement").sprite.name);
		Assert.DoesNotContain("Mushrooms", d.Screen());
		for (int i = 0; i < 5; i++)
			d.Serve();
		Assert.Equal(3, d.Gui.amountIngedients);
		Assert.Equal(3, LevelTable.getLevelIngrAmount());
		Assert.Contains("button shelf \"Mushrooms\"", d.Do("wait 1.5").Screen());
		Assert.Equal(2, ((GameControl_Endless)d.Game).endlessmistakes);
	}

	[Fact]
	public void Endless_achievements_Mamma_Mia_and_A_lot_of_Dough()
	{
		// 25 presses of M make 2500. With 24 earlier runs seeded, the finished run should earn
		// Ach_13 and Ach_11 but not Ach_12.
		Day d = Day.Menu(5, 1, 1, "EndGames=24").Begin();
		for (int i = 0; i < 25; i++)
			d.Do("press M");
		d.Until(() => d.Game.ending, 60f).Do("wait 1");
		Assert.Equal(2500, d.Game.money);
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_13"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_11"));
		Assert.Equal(0, PlayerPrefs.GetInt("Ach_12"));
		Assert.Equal("A lot of Dough", d.Gui.ChiefText);
	}

	[Fact]
	public void Pay_adds_to_the_count_and_a_late_pizza_with_a_wrong_topping_breaks_the_combo()
	{
		Day d = Day.Menu(5, 1, 1).Begin();
		// In endless, M also adds 100 before the pay. A late pizza with a wrong topping resets the
		// combo and costs one mistake.
		d.Toppings().Bake().Do("press M");
		int pay = d.Payment();
		d.Deliver();
		Assert.Equal(100 + pay, d.Game.moneynew);
		Assert.Equal(1, d.Game.Combo);
		d.Arrive().Until(() => d.Customer.CustomerStage > 0);
		d.WrongToppings().Bake().Deliver();
		Assert.Equal(0, d.Game.Combo);
		Assert.Equal(1, ((GameControl_Endless)d.Game).endlessmistakes);
	}

	[Fact]
	public void Endless_pause_and_its_audio_button()
	{
		Day d = Day.Menu(5, 1, 1).Do("click buttonaudioon", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("audio"));
		Assert.Equal(0f, AudioListener.volume);
		d.Begin().Do("click buttonpauze", "wait 0.1");
		Assert.True(d.Game.paused);
		Assert.Contains("label \"Play until you make 3 mistakes!\"", d.Screen());
		d.Do("click buttonaudiooff", "wait 0.1");
		Assert.Equal(1f, AudioListener.volume);
		d.Do("click buttonplay", "wait 4.2");
		Assert.False(d.Game.paused);
	}
}
