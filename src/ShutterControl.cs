/*
 * Public hook that calls endGame on the assigned GameControl, then sets its ending flag.
 */
using UnityEngine;

public class ShutterControl : MonoBehaviour {
	
	public GameControl gmc;
	
	public void endinggame()
	{
		gmc.endGame();
		gmc.ending = true;
	}
}
