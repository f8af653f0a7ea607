/*
 * Checks the splash scene's timing, sound and quit key, plus the game rules in pizza baking,
 * customer payment and ingredient mapping, level and endless tables, order textbox layout and the
 * start countdown. Most rule tests start at a scene through Play.At, fetch components by object
 * name and call their methods directly, without commands. LevelTable reads week, day and
 * restaurant from the _SETTINGS object, so setting those fields changes what each getter returns.
 */
using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void Splash_hides_the_paws_barks_and_asks_for_the_menu_after_four_seconds()
	{
		Play p = new Play();
		// At 1.9 seconds the paws are still drawn; by 2.5 seconds both are hidden and the bark has
		// sounded.
		p.Do("wait 1.9");
		Assert.True(Play.Find<MeshRenderer>("Paw1").enabled);
		string screen = p.Do("wait 0.6").Screen();
		Assert.DoesNotContain("Paw1", screen);
		Assert.DoesNotContain("Paw2", screen);
		Assert.Contains("sounds: Waf", screen);
		// 3.95 seconds in, the splash is still scene 0; 0.1 seconds later the menu, scene 1, has
		// loaded.
		p.Do("wait 1.45");
		Assert.Equal(0, Play.Scene);
		p.Do("wait 0.1");
		Assert.Equal(1, Play.Scene);
	}

	[Fact]
	public void Splash_is_silent_with_audio_off_and_Escape_quits()
	{
		Play p = new Play("audio=0");
		// With audio = 0 the bark is not played.
		Assert.DoesNotContain("Waf", p.Do("wait 2.5").Screen());
		Assert.False(p.Host.Quit);
		p.Do("press Escape");
		Assert.True(p.Host.Quit);
	}
}

public class RuleTests
{
	[Fact]
	public void Pizza_bakes_through_its_stages_and_counts_bake_mistakes_from_done()
	{
		Play.At(3);
		PizzaState pizza = Play.Find<PizzaState>("Pizza");
		SpriteRenderer look = Play.Find<SpriteRenderer>("Pizza");
		// Bake mistakes equal the distance from the done stage 3: a frozen pizza at stage 0 counts
		// 3.
		Assert.Equal(3, pizza.getBakMistakes());
		string[] sprites = { "Raw", "Medium", "Welldone", "Burned", "Black", "Black", "Black" };
		// Stages 1 to 6 give 2, 1, 0, 1, 2 and 3 mistakes. The seventh call stays at stage 6, so
		// the state tops out there.
		int[] mistakes = { 2, 1, 0, 1, 2, 3, 3 };
		for (int i = 0; i < sprites.Length; i++)
		{
			pizza.increaseBakState();
			Assert.Equal(sprites[i], look.sprite.name);
			Assert.Equal(mistakes[i], pizza.getBakMistakes());
		}
		Assert.Equal(6, pizza.bakState);
		pizza.hasIngredient[2] = true;
		// Reset returns to stage 0 with the frozen sprite and clears the ingredients.
		pizza.reset();
		Assert.Equal(0, pizza.getBakState());
		Assert.Equal("Frozen", look.sprite.name);
		Assert.False(pizza.hasIngredient[2]);
	}

	[Fact]
	public void Payment_and_the_shelf_to_customer_ingredient_mapping()
	{
		Play.At(3);
		CustomerControl customer = Play.Find<CustomerControl>("Customer");
		customer.wantIngredient = new bool[] { true, true, true, false, false, false };
		// With the first three ingredients wanted, these argument pairs pay 16, 8 and -3.
		Assert.Equal(16, customer.getPayment(0, 0));
		Assert.Equal(8, customer.getPayment(1, 2));
		Assert.Equal(-3, customer.getPayment(5, 3));
		// The customer-to-shelf mapping round-trips for each index 0 to 5.
		for (int i = 0; i < 6; i++)
			Assert.Equal(i, CustomerControl.shelfToCustomerIngredient(CustomerControl.customerToShelfIngredient(i)));
		// Examples: customer index 4 maps to shelf 1 and 3 to shelf 5. Indices outside the range
		// map to -1 both ways.
		Assert.Equal(1, CustomerControl.customerToShelfIngredient(4));
		Assert.Equal(5, CustomerControl.customerToShelfIngredient(3));
		Assert.Equal(-1, CustomerControl.customerToShelfIngredient(6));
		Assert.Equal(-1, CustomerControl.shelfToCustomerIngredient(-1));
	}

	[Fact]
	public void LevelTable_gives_the_chosen_days_specs_and_unlocks_by_stars()
	{
		new Play();
		Settings s = Play.Find<Settings>("_SETTINGS");
		s.week = 0;
		s.day = 2;
		// Week 0, day 2 (zero-based) is the third day of the first week; these are its row values.
		Assert.Equal(60000, LevelTable.getLevelTime());
		Assert.Equal(20, LevelTable.getLevelUnlocks());
		Assert.Equal(3, LevelTable.getLevelIngrAmount());
		Assert.Equal(90, LevelTable.getMoneyGoal());
		Assert.Equal(120, LevelTable.getMoneyBonus());
		Assert.Equal(1500, LevelTable.getKlantTick());
		Assert.Equal(8, LevelTable.getKlantTickLeave());
		Assert.Equal(2, LevelTable.getKlantTickPay());
		Assert.Equal(2, LevelTable.getKlantIngrGem());
		Assert.Equal(2, LevelTable.getKlantIngrMax());
		Assert.Equal(450, LevelTable.getOvenTick());
		s.week = 2;
		s.day = 5;
		// The money bonus follows week and day: week 2, day 5 gives 160.
		Assert.Equal(160, LevelTable.getMoneyBonus());

		Assert.False(LevelTable.unlockedIngredient(3));
		Assert.False(LevelTable.unlockedEndless());
		// Stars of 1 and 2 on the second and third days of week one make ingredient 3 and endless
		// report unlocked. Ingredients 6 and 99 stay locked.
		PlayerPrefs.SetInt("Stars[0][0][1]", 1);
		PlayerPrefs.SetInt("Stars[0][0][2]", 2);
		Assert.True(LevelTable.unlockedIngredient(3));
		Assert.True(LevelTable.unlockedEndless());
		Assert.False(LevelTable.unlockedIngredient(6));
		Assert.False(LevelTable.unlockedIngredient(99));
		// Reward names are looked up by unlock index, and -1 gives an empty name. 20, the third
		// day's unlock value, names Endless.
		Assert.Equal("Olives", LevelTable.getRewardName(6));
		Assert.Equal("Endless", LevelTable.getRewardName(20));
		Assert.Equal("", LevelTable.getRewardName(-1));
	}

	[Fact]
	public void Endless_row_resets_from_its_template_and_grows()
	{
		new Play();
		Settings s = Play.Find<Settings>("_SETTINGS");
		s.restaurant = 2;
		// Restaurant 2 is the endless row, rebuilt from its template by resetEndless.
		LevelTable.resetEndless();
		LevelTable.increaseEndlessIngrAmount();
		LevelTable.increaseEndlessKlantIngrGem();
		LevelTable.increaseEndlessKlantIngrMax();
		LevelTable.increaseCustomerWaitingTime();
		LevelTable.increaseCustomerOventick();
		Assert.Equal(3, LevelTable.getLevelIngrAmount());
		Assert.Equal(2, LevelTable.getKlantIngrGem());
		Assert.Equal(2, LevelTable.getKlantIngrMax());
		// From the reset values, one increase each moves the ingredient amount 2 to 3, the maximum
		// 1 to 2, the customer tick 1500 to 1450 and the oven tick 450 to 440.
		Assert.Equal(1450, LevelTable.getKlantTick());
		Assert.Equal(440, LevelTable.getOvenTick());
		LevelTable.resetEndless();
		// A second reset undoes every increase; the endless row unlocks nothing, shown as -1.
		Assert.Equal(2, LevelTable.getLevelIngrAmount());
		Assert.Equal(1, LevelTable.getKlantIngrMax());
		Assert.Equal(1500, LevelTable.getKlantTick());
		Assert.Equal(450, LevelTable.getOvenTick());
		Assert.Equal(-1, LevelTable.getLevelUnlocks());
	}

	[Fact]
	public void Textbox_lays_an_order_out_in_rows_of_three()
	{
		Play.At(3);
		CustomerTextbox box = Play.Find<CustomerTextbox>("Textbox");
		box.Reset();
		Vector3 home = box.ingredientPlanes[0].transform.position;
		foreach (GameObject plane in box.ingredientPlanes)
			Assert.False(plane.GetComponent<SpriteRenderer>().enabled);
		// Planes are picked by ingredient index but placed in the order they are added.
		int[] order = { 5, 0, 3, 1 };
		foreach (int i in order)
			box.addIngredient(i);
		// Slots step 3.3 to the right; the fourth wraps to a new row 2.75 lower at the first
		// column.
		float[][] spots = { new[] { 0f, 0f }, new[] { 3.3f, 0f }, new[] { 6.6f, 0f }, new[] { 0f, -2.75f } };
		for (int k = 0; k < order.Length; k++)
		{
			Vector3 at = box.ingredientPlanes[order[k]].transform.position;
			Assert.Equal(home.x + spots[k][0], at.x, 3);
			Assert.Equal(home.y + spots[k][1], at.y, 3);
			Assert.True(box.ingredientPlanes[order[k]].GetComponent<SpriteRenderer>().enabled);
		}
		box.HideIng();
		Assert.False(box.ingredientPlanes[5].GetComponent<SpriteRenderer>().enabled);
		box.Reset();
		// Reset moves the planes back to the first slot's position.
		Assert.Equal(home.x, box.ingredientPlanes[1].transform.position.x, 3);
	}

	[Fact]
	public void CountDown_shows_four_three_two_one_then_is_done_and_the_day_runs()
	{
		Play p = Play.At(3);
		CountDown count = Play.Find<CountDown>("CountDown");
		SpriteRenderer look = Play.Find<SpriteRenderer>("CountDown");
		GameControl game = Play.Find<GameControl>("GameControl");
		// The countdown starts when play is clicked 1.5 seconds in; 0.5 seconds later it shows
		// times[3].
		p.Do("wait 1.5", "click buttonplay", "wait 0.5");
		Assert.True(look.enabled);
		Assert.Equal("times[3]", look.sprite.name);
		// After three more seconds it reaches times[0] and the game is still paused.
		p.Do("wait 3");
		Assert.Equal("times[0]", look.sprite.name);
		Assert.True(game.paused);
		// 0.6 seconds later the sprite is hidden and the game unpaused, while the done flag still
		// reads false.
		p.Do("wait 0.6");
		Assert.False(look.enabled);
		Assert.False(game.paused);
		Assert.False(count.done);
	}
}
