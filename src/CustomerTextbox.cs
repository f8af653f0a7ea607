using UnityEngine;

/// <summary>
/// Lays out the wanted ingredient icons in rows of three inside the customer's textbox.
/// </summary>
public class CustomerTextbox : MonoBehaviour {

    // Array of GameObjects containing the ingredient plane (which will contain a texture of the ingredient)
	public GameObject[] ingredientPlanes = new GameObject[6];

    // Original position of the ingredient planes
	private Vector3 normalPosition;
	
	private int location = 1;    // Location of next ingredient
	private float margin = 0.1f; // Margin between ingredients

	private bool first = true;

	public void Reset() {
		// The first call only records the origin; each later call returns every plane to that
		// single position before a new layout.
		if (!first) {
			foreach(GameObject go in ingredientPlanes){
				go.transform.position = normalPosition;
				go.GetComponent<SpriteRenderer>().enabled = false;
			}
			
			location = 1;
		}
		else {
            // Takes reference of texture to the position to be later used as relative position. The first time (for pepper) takes this because there has to be a reference go object to base positions on for the other ingredients.
			first = false;
			// Every plane shares plane 0's position as its origin, so they are assumed to start
			// stacked on the same spot.
			normalPosition = ingredientPlanes[0].transform.position;
		}
	}

	
	public void addIngredient(int index) {
		// The division is integer, so this already floors: locations 1 to 3 give row 0, and 4 to 6
		// give row 1.
		float row = Mathf.CeilToInt((float)((location - 1) / 3));
		float col = (location - 1) % 3;
		
		// make the number negative if it needs to move a row downwards
		row *= -2.5f;
		// No need to make it negative for columns because we want to go right no matter if there is already something there.
		col *= 3f;

		float x = ingredientPlanes[index].transform.position.x;
		float y = ingredientPlanes[index].transform.position.y;
		float z = ingredientPlanes[index].transform.position.z;

		float offX = ingredientPlanes[index].transform.localScale.x + margin;
		float offY = ingredientPlanes[index].transform.localScale.y + margin;
		
		ingredientPlanes[index].transform.position = new Vector3(x + col * offX, y + row * offY, z);
		
		// The position counts up in the order ingredients are added, not by index, so icons pack
		// without gaps.
		location++;

		// Enable spriteRenderer to see the ingredient on the textbox
		ingredientPlanes[index].GetComponent<SpriteRenderer>().enabled = true;
	}

    public void HideIng() {
        if (!first) {
            foreach (GameObject go in ingredientPlanes) {
                go.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }
}
