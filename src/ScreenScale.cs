/*
 * Scales this object at start to fill the orthographic camera view, with height twice
 * orthographicSize and width following the screen aspect.
 */
using UnityEngine;

public class ScreenScale : MonoBehaviour {
	
	private float height;
	private float width;
	
	public Camera Maincam;
 	
	void Start () 
	{
		
		height = Maincam.orthographicSize * 2.0f;
		width = height * Screen.width / Screen.height;
		
		transform.localScale = new Vector3 (width,height,0.1f);
	}
	void Update () {
	
	}
}
