using UnityEngine;

/// <summary>
/// Shows a countdown by swapping sprites; done turns true once it reaches zero and stays true until
/// something outside resets it.
/// </summary>
public class CountDown : MonoBehaviour {
	
	public Sprite[] times;

	private float leftTime;
	
	private bool running;
	
	public bool done;
	
	//create a timer
	public void startTimer () {
		gameObject.renderer.enabled = true;
		
		running = true;
	}
	
	//make a timer dissapear when the state changes
	public void stopTimer () {
		gameObject.renderer.enabled = false;
		
		running = false;
		
		// The countdown starts at times.Length seconds, so with four sprites it runs 4 seconds and
		// times[3] shows first.
		leftTime = times.Length;
	}
	
	// Use this for initialization
	void Start () {
		//because a new timer is created wen the state changes
		//the timer gameobject gets rendered on the cameraview after the started time is over
		//to get this where it belongs i set the start time the first time the game is load
		gameObject.renderer.enabled = false;
		
		leftTime = times.Length;
	}
	
	// Update is called once per frame
	void Update () {
		//substract the time it took to render the scene in seoncds from the left time
		if (running) {
			// Only the countdown depends on running; the sprite checks below run every frame, so a
			// stopped timer at full time keeps showing times[3].
			leftTime -= Time.deltaTime;
		}
		
		//display the numbers depending on the leftime
		if (leftTime > 3) {
			((SpriteRenderer)gameObject.GetComponent("SpriteRenderer")).sprite = times[3];
		} else if (leftTime > 2) {
			((SpriteRenderer)gameObject.GetComponent("SpriteRenderer")).sprite = times[2];
		} else if (leftTime > 1) {
			((SpriteRenderer)gameObject.GetComponent("SpriteRenderer")).sprite = times[1];
		} else if (leftTime > 0) {
			((SpriteRenderer)gameObject.GetComponent("SpriteRenderer")).sprite = times[0];
		} else {
			//if the time is done get rid the numbers in the view
			gameObject.renderer.enabled = false;
			
			//set the done boolean to true to tell the gamecontroll the 
			//next state wile start
			done = true;
			
			//et the running boolean to false to the countdown needs to
			//startt again
			running = false;
			
			//set the starttime to the maximum
			leftTime = times.Length;
		}
	}
}
