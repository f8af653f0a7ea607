using System;
using UnityEngine;
using Xunit;

// A campaign day (scene 3) or an endless run (scene 5), played by the example's commands.
public class Day
{
	public readonly Play Play;
	public readonly GameControl Game;
	public readonly GameGUI Gui;
	public readonly CustomerControl Customer;
	public readonly PizzaState Pizza;

	public Day(Play play)
	{
		Play = play;
		Game = Play.Find<GameControl>("GameControl");
		Gui = Play.Find<GameGUI>("GameGUI");
		Customer = Play.Find<CustomerControl>("Customer");
		Pizza = Play.Find<PizzaState>("Pizza");
	}

	// The scene with its start menu up, not yet played.
	public static Day Menu(int scene, int week, int day, params string[] prefs)
	{
		return new Day(Play.At(scene, week, day, prefs).Do("wait 0.6"));
	}

	// Played through the countdown until the first customer waits at the window.
	public static Day Start(int week, int day, params string[] prefs)
	{
		return Menu(3, week, day, prefs).Begin();
	}

	public Day Begin()
	{
		Play.Do("click buttonplay", "wait 4.1");
		return Arrive();
	}

	public Day Do(params string[] commands)
	{
		Play.Do(commands);
		return this;
	}

	public Day Until(Func<bool> done, float seconds = 20f)
	{
		for (float t = 0; !done(); t += Engine.FrameTime)
		{
			Assert.True(t < seconds, "waited too long");
			Engine.Frame();
		}
		return this;
	}

	public Day Arrive()
	{
		return Until(() => Customer.state == 0);
	}

	// Puts the order's toppings on, plus the extra ones (customer indices).
	public Day Toppings(params int[] extra)
	{
		for (int c = 0; c < 6; c++)
			if (Customer.wantIngredient[c] || Array.IndexOf(extra, c) >= 0)
				Play.Do("click " + Scenes.Ingredients[CustomerControl.customerToShelfIngredient(c)]);
		return this;
	}

	// The order's one topping plus another it did not ask for.
	public Day WrongToppings()
	{
		return Toppings(Customer.wantIngredient[0] ? 4 : 0);
	}

	// In the oven, out at that bake state, back on the table.
	public Day Bake(int state = 3, string into = "press A", string outOf = "press D")
	{
		Play.Do(into);
		Until(() => Pizza.bakState == state);
		Play.Do(outOf);
		return Until(() => Game.pizzaState == PIZZASTATE.NORMAL);
	}

	// Delivers and waits for the fresh crust.
	public Day Deliver(string how = "press W")
	{
		Play.Do(how);
		return Until(() => Game.pizzaState == PIZZASTATE.NORMAL);
	}

	// A right pizza for the waiting customer; the next one is awaited.
	public Day Serve()
	{
		return Toppings().Bake().Deliver().Arrive();
	}

	public int Payment()
	{
		return Customer.getPayment(0, 0);
	}

	public string Screen()
	{
		return Play.Screen();
	}
}
