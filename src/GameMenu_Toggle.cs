/*
 * Gives animation-side callers parameterless methods that act on a linked GameGUI or on scene
 * objects. Most of them just set or clear one or two display flags, such as the HUD, menu buttons,
 * score or stars, which the GUI's own update and OnGUI code then reads. Showingredient also starts
 * the shutter animation, and Coinlight raises the coin sprite to the GUI sorting layer.
 */
using UnityEngine;

public class GameMenu_Toggle : MonoBehaviour {

	public SpriteRenderer Coin;
	public GameObject Shutter;
	public GameGUI gamegui;

	public void Showingredient()
	{
		this.gamegui.gameControl.starting = true;
		this.Shutter.animation.Play("Shutter_Open");
	}

	public void MenuButton_On()
	{
		this.gamegui.showMenuButtons = true;
	}

	public void MenuButton_Off()
	{
		this.gamegui.showMenuButtons = false;
	}

	public void HudButton_On()
	{
		this.gamegui.showHUD = true;
	}

	public void HudButton_Off()
	{
		this.gamegui.showHUD = false;
	}

	public void ClockHud_On()
	{
		this.gamegui.showHUDClock = true;
	}

	public void Coindark_On()
	{
		this.gamegui.HUD_Coin_Dark = true;
	}

	public void Coindark_Off()
	{
		this.gamegui.HUD_Coin_Dark = false;
	}

	public void Daydark_On()
	{
		this.gamegui.HUD_Day_Dark = true;
	}

	public void Daydark_Off()
	{
		this.gamegui.HUD_Day_Dark = false;
	}

	public void Startingcount()
	{
		this.gamegui.Startcount = true;
		this.gamegui.ShowBartext = true;
	}

	public void Coinlight()
	{
		this.Coin.sortingLayerName = "GUI";
		this.Coin.sortingOrder = 22;
	}

	public void ShowScoring()
	{
		this.gamegui.ShowScore = true;
	}

	public void ShowHighScoring()
	{
		this.gamegui.ShowHighScore = true;
	}

	public void ShowingStar_01()
	{
		this.gamegui.ShowStar_01 = true;
	}

	public void ShowingStar_02()
	{
		this.gamegui.ShowStar_02 = true;
	}

	public void ShowingStar_03()
	{
		this.gamegui.ShowStar_03 = true;
	}

	public void ShowingReward()
	{
		// The reward is shown only when the first star was won and getLevelUnlocks does not return
		// -1. Otherwise ShowReward is left as it was.
		int unlock = LevelTable.getLevelUnlocks();
		if (this.gamegui.Won_Star_01 && unlock != -1) {
			this.gamegui.ShowReward = true;
		}
	}

	public void ShowingRewardTitle()
	{
		this.gamegui.ShowRewardTitle = true;
	}
}
