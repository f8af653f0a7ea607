/*
 * Rescales named custom styles in a GUISkin to the current screen height and returns the same skin
 * it was given. Each matching style gets a font size, padding or fixed height equal to a
 * percentage of Screen.height, truncated to an int. Styles whose names match no case are left as
 * they are.
 */
using UnityEngine;
using System.Collections.Generic;

public class RelativeGUI : MonoBehaviour {

    private static Dictionary<string, int> h = null;
    

    /// <summary>
    /// Called from OnGUI, so the values are recomputed every GUI pass and follow changes in screen
    /// height. Example at 1080 high: menu_level gets 1080/100*8 = 86.4, stored as 86.
    /// </summary>
    public static GUISkin relativeFontSize(GUISkin skin) {

       

        for (int i = 0; i < skin.customStyles.Length; i++)
		{
            switch (skin.customStyles[i].name) 
			{
            	// The shelf height is fixed at 13% of the screen height, which is 140 px at 1080.
            	case "shelf":
              	  skin.customStyles[i].fixedHeight = (int)(Screen.height/100.0f*13);
               	 	break;

           	 	case "menu_goals":
               	 	skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*4);
               	 	break;

            	case "menu_level":
                	skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*8);
                	break;
				
				case "menu_amount":
                	skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*5);
                	break;
					
				// Starboard text is right-padded by 3% of the height, so the large text keeps
				// clear of the right edge.
				case "starboard":
                	skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*10);
					skin.customStyles[i].padding.right = (int)(Screen.height/100.0f*3);
                	break;
				
				// All five level-button styles use the same values: a 4% font and 2.5% top
				// padding, which is 43 and 27 at 1080.
				case "buttonlevel_0":
					skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*4);
					skin.customStyles[i].padding.top = (int)(Screen.height/100.0f*2.5f);
					break;
					
				case "buttonlevel_1":
					skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*4);
					skin.customStyles[i].padding.top = (int)(Screen.height/100.0f*2.5f);
					break;
					
				case "buttonlevel_2":
					skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*4);
					skin.customStyles[i].padding.top = (int)(Screen.height/100.0f*2.5f);
					break;
					
				case "buttonlevel_3":
					skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*4);
					skin.customStyles[i].padding.top = (int)(Screen.height/100.0f*2.5f);
					break;
					
				case "buttonlevel_lock":
					skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*4);
					skin.customStyles[i].padding.top = (int)(Screen.height/100.0f*2.5f);
					break;
					
				case "clock_dark":
					skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*5);
					break;
					
					
				case "reward":
					skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*8);
					break;
				case "infotext":	  			 skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*3.5f); break;
				case "tuttext":		  			 skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*4.5f); break;
				case "Messagetext_y":		  			 skin.customStyles[i].fontSize = (int)(Screen.height/100.0f*3.5f); break;
                // Example at 1080 high: 2.6% gives 28.08, stored as 28.
                case "chiefextra":      skin.customStyles[i].fontSize = (int)(Screen.height / 100.0f * 2.6f); break;
                    case "menu":    skin.customStyles[i].fontSize = (int)(Screen.height/100.0f * 4); break;

            }
        }

        

        return skin;
    }
  
}
