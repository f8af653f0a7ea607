// The host's part of the engine: builds the objects that each scene of the game holds, with the
// inspector values and the clips and animator controllers the scene files would give them.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Host hands Build to Engine.SceneBuilder, and Engine.LoadScene calls it with the scene number
/// after removing every object not marked to be kept.
/// </summary>
public static class Scenes
{
	// Shelf order of the ingredients; customer index c is shelf CustomerControl.customerToShelfIngredient(c).
	public static readonly string[] Ingredients = { "Cheese", "Salami", "Mushrooms", "Bell pepper", "Onions", "Olives" };

	/// <summary>
	/// Skin makes one custom GUIStyle per entry, named and ordered as listed here.
	/// </summary>
	static readonly string[] StyleNames = {
		"blackscreen", "buttonachief", "buttonaudiooff", "buttonaudioon", "buttonback", "buttoncross", "buttoninfo",
		"buttonlevel_0", "buttonlevel_1", "buttonlevel_2", "buttonlevel_3", "buttonlevel_lock", "buttonok",
		"buttonoptions", "buttonpauze", "buttonplay", "buttonreplay", "buttontut", "campaignmenu", "chiefextra",
		"clock_dark", "endlessmenu", "endlessmenuLocked", "infotext", "menu", "menu_amount", "menu_goals",
		"menu_level", "Messagetext_y", "playmenu", "reward", "shelf", "starboard", "starlit", "tuttext"
	};

	/// <summary>
	/// Built on first use and then shared by every GUISkin field that Fill sets, in every scene;
	/// Engine.Reset does not clear it.
	/// </summary>
	static GUISkin skin;
	/// <summary>
	/// Every object made by the current Build. Build replaces the list first, so Fill never
	/// revisits objects from an earlier scene.
	/// </summary>
	static List<GameObject> made;

	public static void Build(int n)
	{
		made = new List<GameObject>();
		// A number outside 0 to 8 logs a line and builds nothing.
		switch (n)
		{
			case 0: Splash(); break;
			case 1: MainMenu(); break;
			case 2: RestaurantSelect(); break;
			case 3: Game(false); break;
			case 4: DaySelect(); break;
			case 5: Game(true); break;
			case 6: Tutorial(); break;
			case 7: AchievementsBoard(); break;
			case 8: OldMenu(); break;
			default: Debug.Log("no scene " + n); break;
		}
		// Fill runs only after the builder has assigned its values, and it touches only null
		// fields, so nothing the builder set is replaced.
		foreach (GameObject go in made)
			Fill(go);
	}

	static GameObject Obj(string name, params Type[] types)
	{
		// An object made with new GameObject outside this method is not in made, so Fill skips it.
		GameObject go = new GameObject(name, types);
		made.Add(go);
		return go;
	}

	static T Get<T>(GameObject go) where T : class
	{
		return go.GetComponent<T>();
	}

	// A clip of that length whose events are "method@time".
	static Animation Clip(GameObject go, string name, float length, params string[] events)
	{
		// Each event splits at '@', so "Unfade@1" sends Unfade when the clip reaches 1 s. An event
		// at 0 is sent on the first advance after the clip is started, because a fresh state also
		// sends events lying exactly at its start time. The object must already have an Animation
		// component.
		AnimationClip clip = new AnimationClip { length = length };
		foreach (string e in events)
		{
			string[] parts = e.Split('@');
			clip.AddEvent(new AnimationEvent { functionName = parts[0], time = float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture) });
		}
		Animation a = go.GetComponent<Animation>();
		a.AddClip(clip, name);
		return a;
	}

	/// <summary>
	/// Sprites("Numbers", 10) passes "Numbers[0]" through "Numbers[9]" to the Sprite constructor.
	/// </summary>
	static Sprite[] Sprites(string field, int n)
	{
		Sprite[] s = new Sprite[n];
		for (int i = 0; i < n; i++)
			s[i] = new Sprite(field + "[" + i + "]");
		return s;
	}

	/// <summary>
	/// Each object goes through Obj, so Fill reaches it too; the names run from name[0] to
	/// name[n-1].
	/// </summary>
	static GameObject[] Objs(string name, int n, params Type[] types)
	{
		GameObject[] o = new GameObject[n];
		for (int i = 0; i < n; i++)
			o[i] = Obj(name + "[" + i + "]", types);
		return o;
	}

	static GUISkin Skin()
	{
		if (skin == null)
		{
			skin = new GUISkin { name = "Skin", customStyles = new GUIStyle[StyleNames.Length] };
			for (int i = 0; i < StyleNames.Length; i++)
				skin.customStyles[i] = new GUIStyle { name = StyleNames[i] };
		}
		return skin;
	}

	// Placeholder art and sound for every field the scene leaves empty, named after the field.
	static void Fill(GameObject go)
	{
		// Only public instance fields of MonoBehaviours whose value is null are set. The field
		// type must match exactly, so an array field such as Sprite[], or a field of a subtype, is
		// left as it is. Each new clip, sprite or texture takes the field's name, and every
		// GUISkin field gets the one shared skin.
		foreach (Component c in go.GetComponents(typeof(MonoBehaviour)))
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null)
					continue;
				if (f.FieldType == typeof(AudioClip))
					f.SetValue(c, new AudioClip(f.Name));
				else if (f.FieldType == typeof(Sprite))
					f.SetValue(c, new Sprite(f.Name));
				else if (f.FieldType == typeof(Texture2D))
					f.SetValue(c, new Texture2D(f.Name));
				else if (f.FieldType == typeof(GUISkin))
					f.SetValue(c, Skin());
			}
		}
	}

	static void Splash()
	{
		Obj("_SETTINGS", typeof(Settings));
		GameObject fade = Obj("GameFade", typeof(GameFade_Control), typeof(Animation));
		// One second long: Goto_Game_Scene_Italian is sent when the clip passes 0.5 s, and Unfade
		// when it reaches 1 s, where Advance also stops and rewinds it.
		Clip(fade, "Fadegame_Intro", 1f, "Goto_Game_Scene_Italian@0.5", "Unfade@1");
		GameObject music = Obj("Music", typeof(AudioSource));
		music.tag = "Music";
		GameObject pizza = Obj("Pizza_Intro", typeof(SimpleTurnCircle), typeof(Animation), typeof(SpriteRenderer));
		pizza.tag = "Pizza_Screen";
		Slashscreen s = Obj("Splash", typeof(Slashscreen)).GetComponent<Slashscreen>();
		s.Countdown = 5f;
		s.Blafcount = 3f;
		s.PizzaStart = 2f;
		s.Paw1 = Obj("Paw1", typeof(MeshRenderer));
		s.Paw2 = Obj("Paw2", typeof(MeshRenderer));
		s.Waf = Obj("Waf", typeof(AudioSource));
		s.Pizza_Intro = pizza;
		s.MenuBack = Obj("MenuBack", typeof(Animation));
		s.Music = music;
	}

	// The achievement pop-up of the menu and game scenes.
	static Achievement_Control Achievements()
	{
		GameObject a = Obj("Achievements", typeof(Achievement_Control), typeof(Animation), typeof(AudioSource));
		// Three seconds long, with SwitchChieftime sent on the first advance after the clip is
		// started and again at its end.
		Clip(a, "Achief_In", 3f, "SwitchChieftime@0", "SwitchChieftime@3");
		Achievement_Control ac = Get<Achievement_Control>(a);
		// Fifteen sprites, Achieve[0] to Achieve[14], which are the same names AchievementsBoard
		// gives its boxes.
		ac.Achieve = Sprites("Achieve", 15);
		ac.Chiefbox = Obj("Chiefbox", typeof(SpriteRenderer));
		return ac;
	}

	static void MainMenu()
	{
		GameObject menu = Obj("MainMenu", typeof(MainMenuGUI), typeof(AudioSource));
		MainMenuGUI gui = Get<MainMenuGUI>(menu);
		gui.MenuFade = Obj("MenuFade", typeof(Animation));
		GameObject info = Obj("Info", typeof(Animator), typeof(InfoToggle));
		gui.infoanim = Get<Animator>(info);
		// The first State is the entry, and the first tick only enters Hidden, so a positive
		// InfoCount is acted on from the next tick. InfoCount above zero enters Shown and sends
		// ShowingInfoText. At zero or below, Shown goes to Hiding and sends HidingInfoText, and
		// Hiding returns to Shown if the count rises again.
		gui.infoanim.runtimeAnimatorController = new RuntimeAnimatorController()
			.State("Hidden")
			.State("Shown", "ShowingInfoText")
			.State("Hiding", "HidingInfoText")
			.Transition("Hidden", "Shown", a => a.GetFloat("InfoCount") > 0f)
			.Transition("Hiding", "Shown", a => a.GetFloat("InfoCount") > 0f)
			.Transition("Shown", "Hiding", a => a.GetFloat("InfoCount") <= 0f);
		Get<InfoToggle>(info).MMGui = gui;
		gui.Logoanim = Get<Animator>(Obj("Logo", typeof(Animator)));
		gui.Credits = Obj("Credits", typeof(Animation));
		gui.Achiev = Achievements();
		gui.Achiev.MMGUI = gui;
		Obj("Facebook", typeof(Facebook_Menu));
		Camera cam = Get<Camera>(Obj("Main Camera", typeof(Camera)));
		cam.orthographicSize = 5f;
		// The background's ScreenScale gets the same camera whose orthographic size was just set
		// to 5.
		Get<ScreenScale>(Obj("Background", typeof(ScreenScale))).Maincam = cam;
		Get<Clouds_Movement>(Obj("Clouds", typeof(Clouds_Movement))).Movespeed = 1f;
		Obj("Tomato", typeof(Simple_Movement));
		Obj("Particles", typeof(Particle_Layer), typeof(MeshRenderer));
	}

	static void RestaurantSelect()
	{
		Res_Select_GUI gui = Get<Res_Select_GUI>(Obj("ResSelect", typeof(Res_Select_GUI), typeof(AudioSource)));
		gui.MenuBack = Obj("MenuBack", typeof(Animation));
	}

	static void DaySelect()
	{
		Chapter_GUI gui = Get<Chapter_GUI>(Obj("Chapter", typeof(Chapter_GUI), typeof(AudioSource)));
		gui.MenuBack = Obj("MenuBack", typeof(Animation));
		gui.MenuScreen = Obj("MenuScreen", typeof(Animation), typeof(ChapterMenu_Toggle));
		Animation intro = Clip(gui.MenuScreen, "Chapter_Menu_Intro", 1f, "SwitchonGUI@1");
		// Making this the default clip lets Engine.Frame play it by itself on the first frame the
		// object is active, since playAutomatically starts true; SwitchonGUI is then sent when the
		// clip reaches 1 s.
		intro.clip = intro["Chapter_Menu_Intro"].clip;
		Get<ChapterMenu_Toggle>(gui.MenuScreen).chgui = gui;
	}

	static void Tutorial()
	{
		TutControl tut = Get<TutControl>(Obj("Tutorial", typeof(TutControl), typeof(AudioSource)));
		tut.letterPause = 0.02f;
		tut.Slides = Sprites("Slides", 11);
		tut.Slideback = Obj("Slideback", typeof(SpriteRenderer));
		tut.Arrow = Obj("Arrow", typeof(SpriteRenderer), typeof(Animation));
		// Textbox, Cheffie and the two arrows carry no components, so Fill has nothing to set on
		// them.
		tut.Textbox = Obj("Textbox");
		tut.Cheffie = Obj("Cheffie");
		tut.ArrowUp = Obj("ArrowUp");
		tut.ArrowDown = Obj("ArrowDown");
		tut.Texboxanim = Obj("TextboxAnim", typeof(Animation), typeof(Tuttextbox_Control));
		// Textbox_In sends PlayTut when it reaches its end at 0.5 s.
		Clip(tut.Texboxanim, "Textbox_In", 0.5f, "PlayTut@0.5");
		Get<Tuttextbox_Control>(tut.Texboxanim).Tctrl = tut;
	}

	static void AchievementsBoard()
	{
		AchiefGUI gui = Get<AchiefGUI>(Obj("AchiefBoard", typeof(AchiefGUI), typeof(AudioSource)));
		// Fifteen boxes, each given a sprite made from the same names as the pop-up's Achieve
		// sprites.
		gui.Boxes = Objs("Boxes", 15, typeof(SpriteRenderer));
		for (int i = 0; i < 15; i++)
			Get<SpriteRenderer>(gui.Boxes[i]).sprite = new Sprite("Achieve[" + i + "]");
		gui.Chiefanim = Obj("Chief", typeof(Animation));
	}

	static void OldMenu()
	{
		Obj("OldMenu", typeof(MainMenuGUI_Old));
	}

	static GameObject Sprite(string name)
	{
		// Makes an object with only a SpriteRenderer; Game uses it for toppings, order planes,
		// digits and stars.
		return Obj(name, typeof(SpriteRenderer));
	}

	// Scene 3, the campaign day, and scene 5, the endless run.
	static void Game(bool endless)
	{
		// In the endless run the component is GameControl_Endless. Get<GameControl> still finds
		// it, and the casts below rely on that subclass being present whenever endless is true.
		GameObject gcObj = Obj("GameControl", endless ? typeof(GameControl_Endless) : typeof(GameControl), typeof(AudioSource));
		GameControl gc = Get<GameControl>(gcObj);
		GameObject guiObj = Obj("GameGUI", endless ? typeof(GameGUI_Endless) : typeof(GameGUI), typeof(AudioSource));
		GameGUI gui = Get<GameGUI>(guiObj);
		gc.gamegui = gui;
		gui.gameControl = gc;
		gc.Numbers = Sprites("Numbers", 10);
		gc.Message = Sprites("Message", 12);

		GameObject oven = Obj("Oven", typeof(Animation), typeof(Animator), typeof(OvenTimer_Reset));
		// Timer_Stop sends Timer_Reset at its end, 0.5 s. The oven's Animator gets no controller,
		// so Engine.Frame never ticks it.
		Clip(oven, "Timer_Stop", 0.5f, "Timer_Reset@0.5");
		Get<OvenTimer_Reset>(oven).OvenTAnim = Get<Animator>(oven);
		gc.OvenAnim = oven;

		GameObject pizza = Obj("Pizza", typeof(PizzaState), typeof(SpriteRenderer), typeof(AudioSource));
		PizzaState ps = Get<PizzaState>(pizza);
		ps.OvenClockAnim = oven;
		for (int c = 0; c < 6; c++)
		{
			// Topping object c gets the sprite of the shelf ingredient at
			// customerToShelfIngredient(c). ps.ingredient must already hold six slots, because it
			// is filled here, not made.
			ps.ingredient[c] = Sprite("Topping_" + c);
			Get<SpriteRenderer>(ps.ingredient[c]).sprite = new Sprite(Ingredients[CustomerControl.customerToShelfIngredient(c)]);
		}
		gc.pizza = pizza;
		gc.pizzaScript = ps;
		gui.pizzaScript = ps;

		GameObject move = Obj("PizzaMove", typeof(PizzaToggle), typeof(Animation));
		// Both clips last 0.5 s and send PizzaReset and then PizzaPlay at their end, in the order
		// the events were added. No default clip is set, so neither clip plays until a script
		// plays it.
		Clip(move, "Pizza_Deliver", 0.5f, "PizzaReset@0.5", "PizzaPlay@0.5");
		Clip(move, "Pizza_New", 0.5f, "PizzaReset@0.5", "PizzaPlay@0.5");
		Get<PizzaToggle>(move).GC = gc;
		Get<PizzaToggle>(move).pizzaScript = ps;
		gc.PizzaMove = move;

		gc.ACAnim = Get<Animator>(Obj("ACButton", typeof(Animator)));
		gc.clock = Obj("Clock", typeof(Animation));
		gc.wijzer = Obj("Wijzer");
		gc.BakeMes = Obj("BakeMessage", typeof(SpriteRenderer), typeof(Animation));
		gc.Ancment = Obj("Announcement", typeof(SpriteRenderer), typeof(Animation));
		GameObject countDown = Obj("CountDown", typeof(CountDown), typeof(SpriteRenderer));
		gc.countDown = Get<CountDown>(countDown);
		// Four countdown sprites, times[0] to times[3]; the GUI shares the same CountDown.
		gc.countDown.times = Sprites("times", 4);
		gui.Countdowns = gc.countDown;

		GameObject textbox = Obj("Textbox", typeof(CustomerTextbox), typeof(Animation));
		CustomerTextbox tb = Get<CustomerTextbox>(textbox);
		for (int c = 0; c < 6; c++)
		{
			// Order planes start hidden at (2, 4, 0) and, like the toppings, go through
			// customerToShelfIngredient. ingredientPlanes must also already hold six slots.
			tb.ingredientPlanes[c] = Sprite("Order_" + c);
			tb.ingredientPlanes[c].transform.position = new Vector3(2f, 4f, 0f);
			Get<SpriteRenderer>(tb.ingredientPlanes[c]).sprite = new Sprite(Ingredients[CustomerControl.customerToShelfIngredient(c)]);
			Get<SpriteRenderer>(tb.ingredientPlanes[c]).enabled = false;
		}
		gui.Textboxanim = textbox;

		GameObject timer = Obj("CustomerTimer", typeof(Animator), typeof(ToLate));
		// The first tick only enters Waiting. After that, a Customer_Timer of 3 or more moves the
		// controller to Late on that frame's tick and sends StartToLate, and a value below 3
		// returns it to Waiting with no event.
		Get<Animator>(timer).runtimeAnimatorController = new RuntimeAnimatorController()
			.State("Waiting")
			.State("Late", "StartToLate")
			.Transition("Waiting", "Late", a => a.GetInteger("Customer_Timer") >= 3)
			.Transition("Late", "Waiting", a => a.GetInteger("Customer_Timer") < 3);
		Get<ToLate>(timer).To_Late = Obj("ToLate", typeof(Animation));
		gc.Customertimer = timer;

		GameObject customer = Obj("Customer", typeof(CustomerControl), typeof(AudioSource));
		customer.transform.position = new Vector3(5f, 3f, 0f);
		CustomerControl cc = Get<CustomerControl>(customer);
		cc.gameControl = gc;
		cc.textBox = textbox;
		// Two sprites for each car set and fourteen for each customer set.
		cc.Car_01 = Sprites("Car_01", 2);
		cc.Car_02 = Sprites("Car_02", 2);
		cc.Car_03 = Sprites("Car_03", 2);
		cc.Car_04 = Sprites("Car_04", 2);
		cc.Customer_01 = Sprites("Customer_01", 14);
		cc.Customer_02 = Sprites("Customer_02", 14);
		cc.Customer_03 = Sprites("Customer_03", 14);
		cc.Customer_04 = Sprites("Customer_04", 14);
		cc.Carobj = Obj("Car", typeof(SpriteRenderer), typeof(Animation));
		cc.Windobj = Sprite("Window");
		cc.Customergame = Objs("Customergame", 10, typeof(SpriteRenderer));
		cc.TimerAnim = Get<Animator>(timer);
		cc.Textboxanim = Get<Animation>(textbox);
		if (endless)
			cc.gcEnd = (GameControl_Endless)gc;
		gc.customerControl = cc;
		gc.Customers = customer;

		gc.Delivermessage = Obj("Deliver", typeof(Animation));
		gc.Combomessage = Obj("Combo", typeof(Animation));
		gc.DMessage = Sprite("DMessage");
		gc.numberLeft = Sprite("NumberLeft");
		gc.numberRight = Sprite("NumberRight");
		gc.CnumberLeft = Sprite("CnumberLeft");
		gc.CnumberRight = Sprite("CnumberRight");
		gc.perfectanim = Get<Animation>(Obj("Perfect", typeof(Animation)));
		gc.Shutter = Obj("Shutter", typeof(Animation), typeof(ShutterControl));
		// Shutter_Close sends endinggame when it reaches its end at 1 s.
		Clip(gc.Shutter, "Shutter_Close", 1f, "endinggame@1");
		Get<ShutterControl>(gc.Shutter).gmc = gc;
		gc.GameMusic = Obj("GameMusic", typeof(AudioSource));
		if (endless)
		{
			GameControl_Endless end = (GameControl_Endless)gc;
			end.MistakedFlag_01 = Obj("MistakedFlag_01", typeof(Animation));
			end.MistakedFlag_02 = Obj("MistakedFlag_02", typeof(Animation));
			end.MistakedFlag_03 = Obj("MistakedFlag_03", typeof(Animation));
		}

		// The game scene has its own achievement pop-up, wired to its game control and GUI instead
		// of to a menu.
		Achievement_Control ach = Achievements();
		ach.Gmcntl = gc;
		ach.Gmgui = gui;
		gc.AchievementCnt = ach;

		gui.ingredientButtonTexture = new Texture2D[6];
		gui.rewardIngredientSprites = new Sprite[6];
		// Button textures and reward sprites follow the Ingredients array in shelf order directly,
		// unlike the toppings and order planes, which go through customerToShelfIngredient.
		for (int i = 0; i < 6; i++)
		{
			gui.ingredientButtonTexture[i] = new Texture2D(Ingredients[i]);
			gui.rewardIngredientSprites[i] = new Sprite(Ingredients[i]);
		}
		GameObject menu = Obj("Menu", typeof(Animator), typeof(GameMenu_Toggle));
		gui.Menu_Anim = Get<Animator>(menu);
		// Menu_Pause is already true before the first tick, so after entering Start the menu stays
		// there until a script clears Menu_Pause or sets Menu_End.
		gui.Menu_Anim.SetBool("Menu_Pause", true);
		// Tick takes the first matching link in the order listed, so when Menu_End is true and
		// Menu_Pause is false at once, End wins over Playing. An "Event?Bool" entry is sent only
		// if that bool is true on entry. For example, with GetStar_01 and GetStar_02 true and
		// GetStar_03 false, entering Score sends ShowScoring, ShowHighScoring, ShowingStar_01,
		// ShowingStar_02, ShowingReward, ShowingRewardTitle and MenuButton_On.
		gui.Menu_Anim.runtimeAnimatorController = new RuntimeAnimatorController()
			.State("Start", "HudButton_Off", "Coindark_Off", "Daydark_Off", "MenuButton_On")
			.State("Playing", "MenuButton_Off", "HudButton_On", "ClockHud_On", "Showingredient")
			.State("Paused", "MenuButton_On")
			.State("End", "Daydark_On", "Coinlight", "Startingcount")
			.State("Score", "ShowScoring", "ShowHighScoring", "ShowingStar_01?GetStar_01", "ShowingStar_02?GetStar_02",
				"ShowingStar_03?GetStar_03", "ShowingReward", "ShowingRewardTitle", "MenuButton_On")
			.Transition("Start", "End", a => a.GetBool("Menu_End"))
			.Transition("Playing", "End", a => a.GetBool("Menu_End"))
			.Transition("Paused", "End", a => a.GetBool("Menu_End"))
			.Transition("Start", "Playing", a => !a.GetBool("Menu_Pause"))
			.Transition("Paused", "Playing", a => !a.GetBool("Menu_Pause"))
			.Transition("Playing", "Paused", a => a.GetBool("Menu_Pause"))
			.Transition("End", "Score", a => a.GetBool("Score"));
		gui.RewardAnim = Get<Animator>(Obj("Reward", typeof(Animator)));
		// Kept in no field, but the screen print still lists it whenever its renderer is enabled.
		Sprite("Reward_Space");
		gui.Coinhud = Get<SpriteRenderer>(Sprite("Coinhud"));
		gui.ThermoStar_01 = Get<SpriteRenderer>(Sprite("ThermoStar_01"));
		gui.ThermoStar_02 = Get<SpriteRenderer>(Sprite("ThermoStar_02"));
		gui.ThermoStar_03 = Get<SpriteRenderer>(Sprite("ThermoStar_03"));
		gui.GameStar_01 = Get<SpriteRenderer>(Sprite("GameStar_01"));
		gui.GameStar_02 = Get<SpriteRenderer>(Sprite("GameStar_02"));
		gui.GameStar_03 = Get<SpriteRenderer>(Sprite("GameStar_03"));
		gui.Winmessages = Objs("Winmessages", 3, typeof(SpriteRenderer));
		// The endless run shows no day's stars and no win messages but the high score's.
		if (endless)
			foreach (SpriteRenderer r in new[] { gui.GameStar_01, gui.GameStar_02, gui.GameStar_03, Get<SpriteRenderer>(gui.Winmessages[1]), Get<SpriteRenderer>(gui.Winmessages[2]) })
				r.enabled = false;
		gui.Thermoanim = Get<Animator>(Obj("Thermo", typeof(Animator)));
		gui.MoneyBar_01 = Obj("MoneyBar_01");
		gui.MoneyBar_02 = Obj("MoneyBar_02");
		gui.MoneyBar_03 = Obj("MoneyBar_03");
		gui.Coinscounting = Get<ParticleSystem>(Obj("Coins", typeof(ParticleSystem)));
		gui.AUD_Lose = Obj("AUD_Lose", typeof(AudioSource));
		gui.AUDIO_Victory = Obj("AUDIO_Victory", typeof(AudioSource));
		gui.AUDIO_BUTTON = Obj("AUDIO_BUTTON", typeof(AudioSource));
		gui.AUDIO_Countdown = Obj("AUDIO_Countdown", typeof(AudioSource));
		gui.AUDIO_Drumroll = Obj("AUDIO_Drumroll", typeof(AudioSource));
		// Set last, because Coinhud and Shutter are only assigned above.
		GameMenu_Toggle toggle = Get<GameMenu_Toggle>(menu);
		toggle.Coin = gui.Coinhud;
		toggle.Shutter = gc.Shutter;
		toggle.gamegui = gui;
	}
}
