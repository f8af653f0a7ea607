/// <summary>
/// The pizza's states, with the numbers that GameControl keeps in pizzaState.
/// </summary>
public class PIZZASTATE {
	public const int NORMAL = 0;            // on the table, takes actions
	public const int OVEN = 1;              // baking
	public const int CARGO_TO_OVEN = 2;
	public const int CARGO_FROM_OVEN = 3;
	public const int CARGO_TO_CUSTOMER = 4;
	public const int CARGO_TO_TRASH = 5;
	public const int TODELETE = 6;          // reset, back to NORMAL
}
