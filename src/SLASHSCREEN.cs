/*
 * Runs a timed splash screen: Countdown drops each frame, hiding two paw meshes, playing a bark
 * once when audio is on, then starting the intro and fade animations and loading scene 1 a second
 * later. The intro and music objects persist across that load.
 */
using UnityEngine;
using System.Security.Cryptography;

public class Slashscreen : MonoBehaviour {

	

	public GameObject Paw1;
	public GameObject Paw2;
	public GameObject Waf;
	public GameObject Pizza_Intro;
	public GameObject MenuBack;
	public float Countdown;
	public float Blafcount;
	public float PizzaStart;
	public GameObject Music;
	private bool Skip = true;
	private bool Wafon = true;
	private bool PizzaAnim = true;


	void Start (){
		
		HeyzapAds.start ( HeyzapAds.FLAG_NO_OPTIONS );
		QualitySettings.vSyncCount = 0;
		DontDestroyOnLoad (Pizza_Intro);
		DontDestroyOnLoad (Music);
	}
	
	void Update () {

		// Subtracting frame time makes every threshold a count of seconds.
		Countdown -= 1.0f * Time.deltaTime;
		if (Countdown <= Blafcount && Wafon) {

			Paw1.GetComponent<MeshRenderer>().enabled = false;
			if (PlayerPrefs.GetInt("audio", 1) == 1) { Waf.audio.Play(); };
			Wafon = false;

		}

		if (Countdown <= Blafcount - 0.5f) {

			Paw2.GetComponent<MeshRenderer>().enabled = false;
			Skip = false;
		}
	
		if (Countdown <= PizzaStart && PizzaAnim ) {

			PizzaAnim = false;
			Pizza_Intro.animation.Play("PizzaIntro_Anim");
			MenuBack.animation.Play("SceneFade_Out");
		}

		// This repeats each frame past the threshold until the load replaces the scene.
		if (Countdown <= PizzaStart - 1.0f) {
			Application.LoadLevel(1);
		}

		if (Input.GetKey(KeyCode.Escape)) {
			Application.Quit();
		}
		


}
}
