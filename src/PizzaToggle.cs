using UnityEngine;

public class PizzaToggle : MonoBehaviour {

	public GameControl GC;
	public PizzaState pizzaScript;

    public void PizzaPlay()
	{
		// State 0 is written directly into GameControl; its meaning lies in that class.
		GC.pizzaState = PIZZASTATE.NORMAL;
	}

	public void PizzaReset()
	{
		pizzaScript.reset();
	}
}
