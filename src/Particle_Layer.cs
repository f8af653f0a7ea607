using UnityEngine;

public class Particle_Layer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Puts this object's renderer in the "Particle" sorting layer, which must exist in the
		// project's layer settings.
		renderer.sortingLayerName = "Particle";
	}
}
