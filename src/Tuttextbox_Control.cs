/*
 * Forwards PlayTut to TutControl.NextSlide, which advances the tutorial or finishes typing, as the
 * play button does.
 */
using UnityEngine;

public class Tuttextbox_Control : MonoBehaviour {

	public TutControl Tctrl;
	
	public void PlayTut()
	{
		Tctrl.NextSlide();
	}
}
