using UnityEngine;

public class SimpleTurnCircle : MonoBehaviour {
	
	
	public float DraaiTemp;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			//rotating speed of the tomatoo
		gameObject.transform.Rotate(Vector3.back * (Time.deltaTime * DraaiTemp));
	}
}
