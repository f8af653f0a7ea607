using UnityEngine;

public class OvenTimer_Reset : MonoBehaviour {
	
	public Animator OvenTAnim;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Disabling the Animator freezes the oven timer on its current frame.
	/// </summary>
	public void Timer_Reset()
	{
		OvenTAnim.enabled = false;
	}
}
