using UnityEngine;

public class GameFade_Control : MonoBehaviour
{
	public bool Fading;
	
	public bool Tutorial;
	public bool FirsttimeTut;
	public bool Achief;
	public GameObject AudioMain;
	void Start()
	{
		// Load in the background music game object
		AudioMain = GameObject.FindGameObjectWithTag("Music");
		// Keeps the controller alive across scene loads, so Start and its flag resets run only
		// once.
		DontDestroyOnLoad(this);
		Tutorial = false;
		Achief = false;
		FirsttimeTut = false;  
	}

	public void Goto_Game_Scene_Italian()
	{
		// Every branch keys on build-settings scene indices, so reordering scenes changes every
		// route.
		if (Application.loadedLevel == 4) // Tutorial
		{
			// This is for tutorial clear
			if (Tutorial == true)
			{
				Application.LoadLevel(6);
				
				// Play/Stop background music
				if (AudioMain != null) AudioMain.audio.Stop();
			}
			// This is for 1st time coming tutorial scene, or just skip button clicked
			else if (Tutorial == false)
			{
				// Play/Stop background music
				if (AudioMain != null) AudioMain.audio.Stop();
				
				Application.LoadLevel(3);
			}
		}
		else if (Application.loadedLevel == 3)
		{
			
			// Play/Stop background music
			if (AudioMain != null) AudioMain.audio.Play();
			
			Application.LoadLevel(4);
		}
		else if (Application.loadedLevel == 1) // NextOption
		{
			// Achief is tested first, so it overrides FirsttimeTut.
			if (Achief == true)
			{
				Application.LoadLevel(7);
			}
			else if (Achief == false
			         && FirsttimeTut == false)
			{
				// Play/Stop background music
				if (AudioMain != null) AudioMain.audio.Stop();
				
				Application.LoadLevel(5);
			}
			else if (Achief == false 
			         && FirsttimeTut == true)
			{
				// Play/Stop background music
				if (AudioMain != null) AudioMain.audio.Stop();
				
				Application.LoadLevel(6);
				// Cleared so the next visit from scene 1 goes to scene 5 again.
				FirsttimeTut = false; // then reset..
			}
		}
		else if (Application.loadedLevel == 5) // Nice2 page
		{
			Application.LoadLevel(1);
		}
		else if (Application.loadedLevel == 6) // Lead
		{
			// GetInt returns 0 when the key is missing, so only a stored 1 routes to scene 2;
			// writing 2 makes that route happen once.
			if (PlayerPrefs.GetInt("Firstime") == 1)
			{
				// Play/Stop background music
				if (AudioMain != null) AudioMain.audio.Play();
				
				Application.LoadLevel(2);
				PlayerPrefs.SetInt("Firstime",2);
			}
			else
			{
				// Play/Stop background music
				if (AudioMain != null) AudioMain.audio.Play();
				
				Application.LoadLevel(4);
			}
		}
		else if (Application.loadedLevel == 7) // Achievement page
		{
			Application.LoadLevel(1);
		}
	}
	
	public void Unfade()
	{
		Fading = false;
	}
}
