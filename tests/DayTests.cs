using UnityEngine;
using Xunit;

public class DayTests
{
	static Sprite Shown(string name)
	{
		return Play.Find<SpriteRenderer>(name).sprite;
	}

	// To the end of the day, the money counted and the score shown.
	static Day Close(Day d)
	{
		return d.Until(() => d.Game.ending, 70f).Do("wait 4");
	}

	[Fact]
	public void A_day_from_the_day_select_menu_countdown_order_bake_and_deliver()
	{
		Play p = Play.At(4).Do("wait 1.1", "click Day 1", "wait 1.1");
		Assert.Equal(3, Play.Scene);
		string screen = p.Screen();
		Assert.Contains("label \"Week 1 - Day 1\"", screen);
		Assert.Contains("label \"Goal:\"", screen);
		Assert.Contains("label \"75\"", screen);
		Assert.Contains("label \"Bonus Goal:\"", screen);
		Assert.Contains("label \"100\"", screen);
		Day d = new Day(p).Begin();
		int c = System.Array.IndexOf(d.Customer.wantIngredient, true);
		string topping = Scenes.Ingredients[CustomerControl.customerToShelfIngredient(c)];
		Assert.Contains("Order_" + c + ": " + topping, d.Screen());
		Assert.Contains("Topping_" + c + ": " + topping, d.Toppings().Do("wait 0.1").Screen());
		d.Bake();
		Assert.Equal("Message[0]", Shown("BakeMessage").name);
		Assert.Equal(12, d.Payment());
		d.Deliver();
		Assert.Equal(12, d.Game.moneynew);
		Assert.NotEqual(0, d.Customer.state);
		d.Arrive().Do("wait 0.5");
		Assert.Contains("label \"12\"", d.Screen());
		Assert.Equal(1, d.Gui.Pizzas_Total);
	}
}
