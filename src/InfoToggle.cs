/*
 * Sets or clears the info-text display flag on the linked MainMenuGUI.
 */
using UnityEngine;

public class InfoToggle : MonoBehaviour {

	public MainMenuGUI MMGui;

	public void ShowingInfoText()
	{
		this.MMGui.ShowinfoText = true;
	}

	public void HidingInfoText()
	{
		this.MMGui.ShowinfoText = false;
	}
}
