using UnityEngine;

// CLASS: [Gameobject => _SETTINGS] This class contains the main variables that keeps track of what's being played right now.
public class Settings : MonoBehaviour {

    // Current Restaurant
    public int restaurant;
    // Current Week
    public int week;
    // Current Day
    public int day;

    public void Start()
    {
        // Kept between scene loads so the chosen restaurant, week and day stay in place for
        // LevelTable.
        MonoBehaviour.DontDestroyOnLoad(this.gameObject);
    }
}
