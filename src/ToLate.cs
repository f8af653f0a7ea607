using UnityEngine;

public class ToLate : MonoBehaviour {
	
	public GameObject To_Late;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Plays the clip on To_Late, not on this object.
	/// </summary>
	public  void StartToLate()
	{
		To_Late.animation.Play("Customer_ToLate");
	}
}
