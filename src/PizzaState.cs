using UnityEngine;

public class PizzaState : MonoBehaviour {
	public Animator anim;
	
	public GameObject OvenClockAnim;
	
	/// <summary>
	/// Bake stages run 0 to 6; getBakMistakes counts the distance from 3.
	/// </summary>
	public int bakState = 0; // 0 = frozen, 3 = done, above 3 = burned
	
	private Vector3 beginPosition; // stores the initial position of the pizza
	// Different sprites to make it look like baking
	public Sprite Frozen, Raw, Medium, Welldone, Burned, Black; 
	
	public GameObject[] ingredient = new GameObject[6];
	
	public bool[] hasIngredient = new bool[6];
	
	public AudioClip AUD_tik;
	
	// Use this for initialization
	public void reset(){
		bakState = 0;
		((SpriteRenderer) this.gameObject.GetComponent("SpriteRenderer")).sprite = Frozen;
		
		// A new array clears every flag; it has six slots to match the six ingredient objects.
		hasIngredient = new bool[6];
		
		// set all ingredients to false
		foreach(GameObject i in ingredient) {
	    	((SpriteRenderer)i.GetComponent("SpriteRenderer")).enabled  = false;
   		}
	}
	
	void Start () {
		this.beginPosition = this.gameObject.transform.position;
		
		reset();
	}
	
	// Update is called once per frame
	void Update () {
	    // During 3 its ready
		// beneath 3 = not done, over 3 = burned
		
		// Ingredient handling
		for( int i = 0; i < hasIngredient.Length; i++) {
			// This only turns sprites on; turning them off is left to reset.
			if(hasIngredient[i]) {
		    	((SpriteRenderer)ingredient[i].GetComponent("SpriteRenderer")).enabled  = true;
			}
		}
			
	}
	
	// ADDS +1 to the bakState
	public void increaseBakState () {
		// Capped at 6; calls after that only set the Black sprite again, with no tick sound.
		if (this.bakState < 6) {
			this.bakState++;
		}
		
		if(this.bakState == 6){
		    	((SpriteRenderer) this.gameObject.GetComponent("SpriteRenderer")).sprite = Black;
			}
			// NORMAL PROGRESS
			else if (this.bakState == 1){
			((SpriteRenderer) this.gameObject.GetComponent("SpriteRenderer")).sprite = Raw;
			
			OvenClockAnim.animation.Play("Timer_Red");
			
			this.audio.PlayOneShot(AUD_tik); //tick sound
			}
			else if (this.bakState == 2){
			((SpriteRenderer) this.gameObject.GetComponent("SpriteRenderer")).sprite = Medium;
			
			OvenClockAnim.animation.Play("Timer_Orange");
			
			this.audio.PlayOneShot(AUD_tik); //tick sound
			}
			else if (this.bakState == 3){
			((SpriteRenderer) this.gameObject.GetComponent("SpriteRenderer")).sprite = Welldone;
			
			OvenClockAnim.animation.Play("Timer_Green");
			
			this.audio.PlayOneShot(AUD_tik); //tick sound
			}
			else if (this.bakState == 4){
			((SpriteRenderer) this.gameObject.GetComponent("SpriteRenderer")).sprite = Burned;
			
			OvenClockAnim.animation.Play("Timer_Burned");
			
			this.audio.PlayOneShot(AUD_tik); //tick sound
			}
			else if (this.bakState == 5){
			((SpriteRenderer) this.gameObject.GetComponent("SpriteRenderer")).sprite = Black;
			
			OvenClockAnim.animation.Play("Timer_Burning");
			
			this.audio.PlayOneShot(AUD_tik); //tick sound
			}
			
		

		
	}

	// GETS: the current bakState
	public int getBakState () {
		return this.bakState;
	}
	
	// GETS: the amount of mistakes made on baking
	public int getBakMistakes () {
		// Example: bakState 1 gives 2 mistakes, 5 gives 2, 3 gives 0.
		return Mathf.Abs(3 - this.bakState);
	}
}
