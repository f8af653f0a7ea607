/*
 * Clears Chapter_GUI.Intro so its tutorial and day buttons get drawn.
 */
using UnityEngine;

public class ChapterMenu_Toggle : MonoBehaviour
{
    public Chapter_GUI chgui;

    public void SwitchonGUI()
    {
        this.chgui.Intro = false;
    }
}
