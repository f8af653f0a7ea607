using UnityEngine;

public class Simple_Movement : MonoBehaviour {
	
	public float Movespeed;
	
	
	public float RandomX;
	
	private float MoveRandom_Low = 2f;
	
	private float MoveRandom_High = 4f;
	
	public float Draaispeed;
	
	// Use this for initialization
	void Start () {
		// Speed and spin are picked at random per object so falling pieces do not move in step.
		Movespeed = Random.Range(MoveRandom_Low,MoveRandom_High);
		Draaispeed = Random.Range(20f,40f);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		//moving down speed (falling tomatoo)
		gameObject.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y - Time.deltaTime*Movespeed, gameObject.transform.position.z);
		
		//rotating speed of the tomatoo
		gameObject.transform.Rotate(Vector3.forward * (Time.deltaTime * Draaispeed));
		
		
		
		//when tomatoo is out of screen it will start back at the top
		if(gameObject.transform.position.y <= -12) {
			
			//a new random x is taken
			RandomX = Random.Range(-14f,10f);
			// and a new random Movespeed is taken
			Movespeed = Random.Range(MoveRandom_Low,MoveRandom_High);
			
			//this is why we need the random X same for position the Y and the Z also, because we do not want that value.
			gameObject.transform.position = new Vector3(RandomX,14f,20f);
		}
	}
	
	
}
