/*
 * Draws a full-screen background box and three texture buttons at fixed pixel positions. The
 * options button sets optionShow. A full-screen box with four more buttons is then overlaid until
 * the continue button clears it. The campaign, endless, sound, music and about buttons change no
 * state.
 */
using UnityEngine;

public class MainMenuGUI_Old : MonoBehaviour {
	public GUISkin skin;
	public Texture2D backgroundBoxTexture;
	public Texture2D optionButtonTexture;
	public Texture2D campainButtonTexture;
	public Texture2D endlessButtonTexture;
	public Texture2D optionBoxTexture;
	public Texture2D soundButtonTexture;
	public Texture2D musicButtonTexture;
	public Texture2D aboutButtonTexture;
	public Texture2D continueButtonTexture;
	
	private Rect backgroundBoxRect;
	private Rect optionButtonRect;
	private Rect campainButtonRect;
	private Rect endlessButtonRect;
	private Rect optionBoxRect;
	private Rect soundButtonRect;
	private Rect musicButtonRect;
	private Rect aboutButtonRect;
	private Rect continueButtonRect;
	
	/// <summary>
	/// True while the options overlay is drawn. It is set by the options button and cleared by the
	/// continue button.
	/// </summary>
	private bool optionShow;
	
	void Start () {
		backgroundBoxRect = new Rect(0, 0, Screen.width, Screen.height);
		
		optionButtonRect = new Rect(20, 20, 100, 100);
		campainButtonRect = new Rect(20, 140, 100, 100);
		endlessButtonRect = new Rect(20, 260, 100, 100);
		
		optionBoxRect = new Rect(0, 0, Screen.width, Screen.height);
		
		soundButtonRect = new Rect(20, 20, 100, 100);
		musicButtonRect = new Rect(20, 140, 100, 100);
		aboutButtonRect = new Rect(20, 260, 100, 100);
		continueButtonRect = new Rect(20, 380, 100, 100);
		
		optionShow = false;
	}
	
	void Update () {
	
	}
	
	void OnGUI () {
		
		GUI.skin = skin;
		GUI.Box(backgroundBoxRect, backgroundBoxTexture);
		
		if (GUI.Button(optionButtonRect, optionButtonTexture)) {
			optionShow = true;
		}
		
		if (GUI.Button (campainButtonRect, campainButtonTexture)) {
		}
		
		if (GUI.Button (endlessButtonRect, endlessButtonTexture)) {
		}
		
		// The overlay is drawn after the main buttons. Its sound, music and about buttons use the
		// same rectangles as the options, campaign and endless buttons beneath it.
		if (optionShow) {
			GUI.Box(optionBoxRect, optionBoxTexture);
			
			if (GUI.Button (soundButtonRect, soundButtonTexture)) {
			}
			
			if (GUI.Button (musicButtonRect, musicButtonTexture)) {
			}
			
			if (GUI.Button (aboutButtonRect, aboutButtonTexture)) {
			}
			
			if (GUI.Button (continueButtonRect, continueButtonTexture)) {
				optionShow = false;
			}
		}
	}
}
