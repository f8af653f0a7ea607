/*
 * Scrolls the object left at Movespeed units per second each frame and wraps it from x = -32 back
 * to x = 32, keeping y and z, so clouds loop without end.
 */
using UnityEngine;

public class Clouds_Movement : MonoBehaviour {
	
	public float Movespeed;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.position = new Vector3(gameObject.transform.position.x - Time.deltaTime*Movespeed,gameObject.transform.position.y, gameObject.transform.position.z);
		if(gameObject.transform.position.x <= -32) {
			gameObject.transform.position = new Vector3(32,gameObject.transform.position.y, gameObject.transform.position.z);
		}
	}
	
	
}
