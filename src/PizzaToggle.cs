using UnityEngine;

public class PizzaToggle : MonoBehaviour {

	public GameControl GC;
	public PizzaState pizzaScript;

    public void PizzaPlay()
	{
		// NORMAL is written directly into GameControl.pizzaState.
		GC.pizzaState = PIZZASTATE.NORMAL;
	}

	public void PizzaReset()
	{
		pizzaScript.reset();
	}
}
