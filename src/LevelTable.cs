/*
 * Holds per-day level settings in a static jagged table indexed by restaurant, week, day and
 * setting. The getters read the current restaurant, week and day from the Settings component on
 * the _SETTINGS object at each call. Slot [2][0][0] is a mutable copy for endless play:
 * resetEndless refills it from [1][0][0], and the increase methods change it step by step.
 * unlockedIngredient finds the day whose unlock column holds a code and checks the stars saved for
 * that day.
 */
using UnityEngine;

public class LevelTable : MonoBehaviour {
	
	/// <summary>
	/// Each day row has 11 values, read by the getters below: 0 level time, 1 unlock code, 2
	/// ingredients per pizza, 3 money goal, 4 money bonus, 5 klantTick, 6 klantTickLeave, 7
	/// klantTickPay, 8 klantIngrGem, 9 klantIngrMax, and 10 the oven tick in milliseconds per bake
	/// stage. Because the table is static, changes to [2][0][0] last until resetEndless.
	/// </summary>
	private static int[][][][] levelSpec = new int[][][][] {
		
// [RESTAURANT] [WEEK] [DAY] [SPEC]
	
	// REST 1
	new int[][][] {
		
	// WEEK 1
		new int[][]{
			new int[] {60000, -1, 2, 75,100,1500,8,2, 1, 1, 450},				// 1:00 -> duration 1 min
			new int[] {60000,  3, 2, 85,110,1500,8,2, 1, 2, 450},				// 1:10
			new int[] {60000, 20, 3, 90,120,1500,8,2, 2, 2, 450},			// 1:20
			new int[] {60000, -1, 3, 100,130,1500,8,2, 2, 3, 450},				// 1:30
			new int[] {60000, -1, 3, 125,140,1400,8,2, 2, 3, 450},				// 1:40
			new int[] {60000,  4, 3, 140,150,1400,8,2, 2, 3, 450},				// 1:50
		},
		
	// WEEK 2
		new int[][]{
			new int[] {60000, -1, 4, 90,120,1400,8,2, 2, 3, 450},				// 2:00
			new int[] {60000, -1, 4, 100,130,1400,8,2, 2, 3, 450},				// 2:10
			new int[] {60000, -1, 4, 125,140,1400,8,2, 3, 4, 450},				// 2:20
			new int[] {60000,  5, 4, 140,160,1300,8,2, 3, 4, 450},				// 2:30
			new int[] {60000, -1, 5, 90,120,1300,8,2, 4, 4, 450},				// 2:40
			new int[] {60000, -1, 5, 100,130,1300,8,2, 4, 4, 450},				// 2:50
		},
		
	// WEEK 3
		new int[][]{
			new int[] {60000, -1, 5, 125,140,1200,8,2, 4, 5, 450},				// 3:00
			new int[] {60000, -1, 5, 140,150,1200,8,2, 4, 5, 450},				// 3:10
			new int[] {60000,  6, 6, 150,160,1200,8,2, 4, 5, 450},				// 3:20
			new int[] {60000, -1, 6, 100,130,1200,8,2, 5, 6, 450},				// 3:30
			new int[] {60000, -1, 6, 125,140,1100,8,2, 5, 6, 450},				// 3:40
			new int[] {60000, -1, 6, 140,160,1100,8,2, 5, 6, 450},				// 3:50
		},
		

	},
	
	
	// MORE RESTAURANTS


	new int[][][] {
		
	// WEEK 1
		new int[][]{
			new int[] {0, -1, 2, 0,0,1500,8,2, 1, 1, 450},
		},
	},
		new int[][][] {
		
	// WEEK 1
		new int[][]{
			new int[11],
		},
	}
	};
	
	public static void resetEndless() {
		// Copies value by value so that later increases change only [2][0][0]. Assigning the array
		// itself would make both slots share one array and alter [1][0][0] too.
		for(int i = 0; i < 11; i++) {
			levelSpec[2][0][0][i] = levelSpec[1][0][0][i];
		}
	}
	
	public static void increaseEndlessIngrAmount() {
		// Adds one ingredient per pizza, so 2 becomes 3 after one call following a reset.
		levelSpec[2][0][0][2]++;
	}
	
	public static void increaseEndlessKlantIngrGem() {
		levelSpec[2][0][0][8]++;
	}
	
	public static void increaseEndlessKlantIngrMax() {
		levelSpec[2][0][0][9]++;
	}
	
	public static void increaseCustomerWaitingTime() {
		// Lowers klantTick by 50 per call, so 1500 becomes 1450; no lower limit is kept.
		levelSpec[2][0][0][5]-=50;
	}
	public static void increaseCustomerOventick() {
		// Lowers the oven tick by 10 ms, from 450 to 440, so each bake stage in
		// GameControl_Endless comes 0.01 s sooner.
		levelSpec[2][0][0][10]-=10;
	}
	
	
	public static bool unlockedEndless() {
		// Endless is tied to code 20, so it unlocks with the stars of the day that lists 20, which
		// is [0][0][2].
		return unlockedIngredient(20);
	}
	
	public static bool unlockedIngredient(int ingredient) {
		// Loop through whole array | Slow, but works.
		for(int i = 0; i < levelSpec.Length; i++)
			for(int j = 0; j < levelSpec[i].Length; j++)
				for(int k = 0; k < levelSpec[i][j].Length; k++) 
					if(levelSpec[i][j][k][1] == ingredient)
						return PlayerPrefs.GetInt("Stars["+i+"]["+j+"]["+k+"]") > 0;
		// Reached when no day lists the code.
		return false;
	}
	
	public static string getRewardName(int reward) {
		// Names the codes that appear in column 1; any other code, -1 included, gives an empty
		// string.
		switch(reward) {
			case 3:
				return "Mushrooms";
			case 4:
				return "Bell pepper";
			case 5: 
				return "Onions";
			case 6:
				return "Olives";
			case 20:
				return "Endless";
			default: 
				return string.Empty;
		}
	
	}

	// GETS: Current Restaurant Value
	public static int getRestaurant() {
		// Looks up _SETTINGS on every call; Settings keeps that object alive across scene loads
		// with DontDestroyOnLoad.
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return settings.restaurant;
	}
	// GETS: Current Week Value
	public static int getWeek() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return settings.week;
	}
	
	// GETS: Current Day Value
	public static int getDay() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return settings.day;
	}
	
	// GETS: Current Levelcode for (elapsed) TIME
	public static int getLevelTime() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		// There is no range check here. Restaurants 1 and 2 hold one week with one day, so week
		// and day must be 0 there or the indexing throws IndexOutOfRangeException.
		return levelSpec[settings.restaurant][settings.week][settings.day][0];
	}
	
	// GETS: Current Levelcode for (newly) unlocked INGREDIENTS
	public static int getLevelUnlocks() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return levelSpec[settings.restaurant][settings.week][settings.day][1];
	}
	
	// GETS: Current Levelcode for the amount of ingredients per pizza
	public static int getLevelIngrAmount() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return levelSpec[settings.restaurant][settings.week][settings.day][2];
	}
	
	// GETS: Current Levelcode for money goal for this level
	public static int getMoneyGoal() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return levelSpec[settings.restaurant][settings.week][settings.day][3];
	}
	
	// GETS: Current Levelcode for bonus money, if additional money earned (given by time)
	public static int getMoneyBonus() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return levelSpec[settings.restaurant][settings.week][settings.day][4];
	}
	
	// GETS: Current Levelcode for klantTick
	public static int getKlantTick() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return levelSpec[settings.restaurant][settings.week][settings.day][5];
	}
	
	// GETS: Current Levelcode for klantTickLeave
	public static int getKlantTickLeave() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return levelSpec[settings.restaurant][settings.week][settings.day][6];
	}
	
	// GETS: Current Levelcode for klantTickPay
	public static int getKlantTickPay() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return levelSpec[settings.restaurant][settings.week][settings.day][7];
	}
	
	// GETS: Current Levelcode for klantIngrGem
	public static int getKlantIngrGem() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return levelSpec[settings.restaurant][settings.week][settings.day][8];
	}
	
	// GETS: Current Levelcode for klantIngrMax
	public static int getKlantIngrMax() {
		Settings settings = (Settings) GameObject.Find("_SETTINGS").GetComponent("Settings");
		return levelSpec[settings.restaurant][settings.week][settings.day][9];
	}

    // GETS: Current Levelcode for getOvenTick
    public static int getOvenTick()
    {
        Settings settings = (Settings)GameObject.Find("_SETTINGS").GetComponent("Settings");
        return levelSpec[settings.restaurant][settings.week][settings.day][10];
    }
}
