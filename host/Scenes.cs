/*
 * Builds every scene of the game from plain GameObjects, and Table pairs each scene name with the
 * method that builds it. Every builder goes through Obj. Obj places an object at a local position
 * under an optional parent, and any object whose name contains "btn" also gets a btn_effect with
 * the shared click clip. Sprite, Text and Box add a renderer, text or collider on top, and Add
 * attaches a component and at once runs the Action that wires it to objects built earlier. Objects
 * meant to be cloned are passed to Engine.Prefab, and the components that spawn copies hold them.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes, built in code, in build-index order. Art is blank: sprites are empty placeholders, and the
/// `admob` objects are plain stand-ins of the ad service.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The position in this array is the scene's index: FrontTests expects Application.loadedLevel
	/// 4 after opening List, the fifth entry.
	/// </summary>
	public static readonly (string, Action)[] Table =
	{
		("Logo", Logo), ("Main", MainScene), ("select_ch", SelectScene), ("BonusStage", BonusStage), ("List", ListScene),
	};

	/// <summary>
	/// One clip is shared by every btn_effect that Obj creates. FrontTests looks for "sound click"
	/// in the output when Start_btn is pressed.
	/// </summary>
	static readonly AudioClip click = new AudioClip("click");

	/// <summary>An object at (x, y) under its parent; "btn" objects get btn_effect too.</summary>
	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null, string tag = null)
	{
		var go = new GameObject(name);
		if (tag != null)
			go.tag = tag;
		if (parent != null)
			go.transform.parent = parent.transform;
		// The position is local. For a child such as an attack area under Player, (x, y) is an
		// offset from the parent, and with no parent it is the world position.
		go.transform.localPosition = new Vector3(x, y);
		// This is a substring test, so "Start_btn", "btn_unlock" and "Info_btn" all get the press
		// effect, while "Fight" and "Escape" do not.
		if (name.Contains("btn"))
			go.AddComponent<btn_effect>().btn_Sound = click;
		return go;
	}

	/// <summary>
	/// Returns the new component so that calls can nest, as in
	/// Add&lt;Animator&gt;(Sprite(n)).gameObject. The setup Action runs on the component before it
	/// is returned.
	/// </summary>
	static T Add<T>(GameObject go, Action<T> set = null) where T : Component, new()
	{
		var c = go.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	static GameObject Sprite(string name, float x = 0, float y = 0, GameObject parent = null, string tag = null)
	{
		var go = Obj(name, x, y, parent, tag);
		go.AddComponent<SpriteRenderer>();
		return go;
	}

	/// <summary>
	/// The TextMesh starts with the given text. The components added later, such as ShowGold or
	/// ShowScore, get this TextMesh as their txt.
	/// </summary>
	static TextMesh Text(string name, string text, float x = 0, float y = 0, GameObject parent = null) =>
		Add<TextMesh>(Obj(name, x, y, parent), t => t.text = text);

	/// <summary>
	/// Trigger boxes are used for the player, the hit areas, shots, coins and barrels. Solid boxes
	/// are used only for the ground and the price label.
	/// </summary>
	static void Box(GameObject go, float w, float h, bool trigger) =>
		Add<Collider2D>(go, c => { c.size = new Vector2(w, h); c.isTrigger = trigger; });

	/// <summary>
	/// Always exactly five names, prefix0 to prefix4. This matches the five characters and the
	/// five-entry arrays in SelectScene.
	/// </summary>
	static string[] Names(string prefix) => Enumerable.Range(0, 5).Select(i => prefix + i).ToArray();

	/// <summary>
	/// Clips("punch_", 2) gives punch_0 and punch_1, which FightTests matches with "sound
	/// punch_[01]".
	/// </summary>
	static AudioClip[] Clips(string prefix, int n = 5) => Enumerable.Range(0, n).Select(i => new AudioClip(prefix + i)).ToArray();

	/// <summary>The five character prefabs ch_0..ch_4.</summary>
	static GameObject[] Characters() =>
		Names("ch_").Select(n => Engine.Prefab(Add<Animator>(Sprite(n)).gameObject)).ToArray();

	/// <summary>
	/// FightTests and FrontTests expect the logo image to stay opaque for the first second, be
	/// about half faded at 1.5 s, and hand over to Main by 2.1 s.
	/// </summary>
	static void Logo()
	{
		var logo = Obj("logo");
		Add<openMovie>(logo, m => m.waitTime = 1);
		Add<gotoScene2>(logo);
		Sprite("logo_image", parent: logo);
	}

	static void MainScene()
	{
		// FrontTests shows that this music object lives on into select_ch and List and is gone in
		// BonusStage. Each return to Main leaves exactly one BG_sound, and it is a new object.
		Add<DDestroy>(Obj("BG_sound"));
		Add<Reset>(Obj("Reset"));
		var admob = Obj("admob");
		Add<Escape>(Obj("Escape"));
		// FrontTests finds this panel hidden until Escape is pressed. out_no hides it again and
		// out_yes quits.
		var outUI = Obj("OutUI");
		Add<out_Game>(Obj("out_yes", -1, 0, outUI));
		Add<hide_UI>(Obj("out_no", 1, 0, outUI), h => h.UI = outUI);
		Add<gotoScene3>(Obj("Start_btn", 0, -1), g => g.admob = admob);
		Add<gotoScene4>(Obj("List_btn", 0, -2));
		Add<OpenURL>(Obj("Link_btn", 2, -3), u => u.Url = "https://example.org/");
		var info = Obj("Info_UI");
		Add<show_UI>(Obj("Info_btn", -2, -3), s => s.UI = info);
		// Only this hide_UI gets startF. Info_UI is found hidden at start, although nothing here
		// deactivates it.
		Add<hide_UI>(Obj("Info_close", 1, 1, info), h => { h.UI = info; h.startF = true; });
		// The two pieces sit 12 units apart and each loop gets the other as its target. FrontTests
		// sees them rise about 1 unit per second and, 12.2 s on, finds A about 12 units below B,
		// so the order has swapped.
		GameObject a = Sprite("BG_A", 0, 0), b = Sprite("BG_B", 0, -12);
		Add<loop>(a, l => l.target = b);
		Add<loop>(b, l => l.target = a);
	}

	static void SelectScene()
	{
		var ch = Obj("ch");
		var loopA = Obj("loop_A", 0, 0, ch);
		var price = Obj("price");
		Add<TextMesh>(price);
		Add<price_Message>(price);
		// The box is solid and 1 by 0.4. The tests click copies named "price(Clone)" to open the
		// unlock prompt for their character.
		Box(price, 1, 0.4f, false);
		Add<show_Character>(ch, s =>
		{
			s.Ch_arr = Characters();
			s.Ch_name = Engine.Prefab(Sprite("name"));
			s.Ch_price = Engine.Prefab(price);
			s.name_arr = Names("name_").Select(n => new Sprite { name = n }).ToArray();
			// Entries are indexed by character. The labels read "UNLOCK:" plus the price, e.g.
			// "UNLOCK:10" for ch_2. Only ch_0 starts unlocked, and a saved PlayerPrefs "ch_N" of 1
			// unlocks others. The two clone arrays have five empty slots that show_Character
			// fills.
			s.price_arr = new[] { 0, 5, 10, 20, 30 };
			s.Ch_lock_arr = new[] { true, false, false, false, false };
			s.Ch_clone_arr = new GameObject[5];
			s.Ch_price_clone_arr = new GameObject[5];
			s.loop_A = loopA;
		});
		// Next and Back share one component. SelectTests sees the selection stop at 0 and at 4.
		Add<select_ch>(Obj("Next_btn", 2, -2));
		Add<select_ch>(Obj("Back_btn", -2, -2));
		var stores = Obj("Stores_UI");
		Add<Hide_Stores>(Obj("Stores_close", 1, 1, stores), h => h.UI = stores);
		var lockUI = Obj("lock_UI");
		// The three messages share one spot and are handed to Figth_btn in this order. The tests
		// expect at most one of them shown at a time.
		var messages = new[]
		{
			Text("msg_locked", "LOCKED", 0, 0.5f, lockUI), Text("msg_buy", "UNLOCK?", 0, 0.5f, lockUI),
			Text("msg_no_coin", "NOT ENOUGH COINS", 0, 0.5f, lockUI),
		};
		// The three buttons also share one spot. The tests see btn_unlock with msg_locked and
		// btn_buy after it is clicked, and they click btn_store after msg_no_coin.
		var unlock = Obj("btn_unlock", 0, -0.5f, lockUI);
		Add<chek_buy>(unlock);
		var buy = Obj("btn_buy", 0, -0.5f, lockUI);
		// Buying writes the key named here for the chosen character. For example, buying ch_2 for
		// 10 with 12 coins saves "ch_2" as 1 and leaves "coin" at 2.
		Add<unLock_ch>(buy, u => u.Ch_arr = Names("ch_"));
		var store = Obj("btn_store", 0, -0.5f, lockUI);
		Add<show_stores>(store, s => s.UI = stores);
		Add<hide_UI>(Obj("lock_close", 1, 1, lockUI), h => h.UI = lockUI);
		Add<Figth_btn>(Obj("Fight", 0, -2), f =>
		{
			f.lock_UI = lockUI;
			f.Message_arr = messages.Select(m => m.gameObject).ToArray();
			f.Btn_arr = new[] { unlock, buy, store };
		});
		var gold = Text("Gold", "0", 2, 2);
		Add<ShowGold>(gold.gameObject, g => g.txt = gold);
		// Gold shows the saved coins when the scene opens, and clicking coin_icon reads them
		// again, e.g. 7 then 9 after the saved value changes.
		Add<Coin_Update>(Obj("coin_icon", 1.5f, 2), c => c.showGold = gold.gameObject);
		Add<Escape>(Obj("Escape"));
		var back = Obj("backUI");
		Add<out_Game>(Obj("back_yes", -1, 0, back));
		Add<hide_UI>(Obj("back_no", 1, 0, back), h => h.UI = back);
		Add<show_stores>(Obj("Store_btn", -2, 2), s => s.UI = stores);
	}

	static void BonusStage()
	{
		var time = Text("Time", "0", 0, 2.5f);
		var camera = Obj("Main Camera");
		// The timer raises the difficulty as time passes. FightTests sees Difficulty 1 at 5.1 s
		// and Difficulty 2 with d_num 1 at 15.1 s, and the barrels sent then move at 1.5, the
		// second speed.
		Add<GameTimer>(camera, t =>
		{
			t.time_txt = time;
			t.diff_arr = new[] { 10, 30, 60 };
			t.speed_arr = new[] { 1, 1.5f, 2 };
		});
		Add<Escape>(camera);
		// Solid floor, 12 wide, whose top edge sits at y -1.85 (centre -2.35, height 1).
		Box(Obj("ground", 0, -2.35f), 12, 1, false);
		// The walk buttons come before the Player, so that its clamp follows each step of walking.
		Add<Control_walk>(Obj("Control_L", -3, -2.8f));
		Add<Control_walk>(Obj("Control_R", -2, -2.8f));
		var player = Obj("Player", 0, -1.6f, tag: "Player");
		Box(player, 0.6f, 1, true);
		// One sprite per character is placed under Player, and only the chosen one and its icon
		// are shown in a fight.
		var characters = Names("ch_").Select(n => Sprite(n, 0, 0, player)).ToArray();
		foreach (var c in characters)
		{
			Add<Animator>(c);
			Add<Hurt_effect>(c, h => h.obj = c);
		}
		// Each area's right edge is at x -0.3 relative to the player. A and B are 0.6 wide,
		// spanning -0.9 to -0.3, and S is 1.4 wide, spanning -1.7 to -0.3. This is why the tests
		// put barrels at -0.8. The tag tells normal hits ("att") from the special ("att_s").
		foreach (var (name, tag, width) in new[] { ("att_A", "att", 0.6f), ("att_B", "att", 0.6f), ("att_S", "att_s", 1.4f) })
		{
			var area = Obj(name, -0.3f - width / 2, 0, player, tag);
			Box(area, width, 1, true);
			Add<att_A>(area, a => a.Player = player);
		}
		var icons = Names("icon_").Select(n => Sprite(n, -3, 2.5f)).ToArray();
		var flash = Add<Animator>(Obj("ScreenFlash"));
		Add<Play_Control>(player, p => { p.ch_arr = characters; p.ch_icon_arr = icons; });
		Add<player_hurt>(player, p => p.ScreenFlash = flash);

		// A prefab sprite that removes itself after the given seconds through Destroy.
		GameObject Effect(string name, float seconds) => Engine.Prefab(Add<Destroy>(Sprite(name), d => d.time = seconds).gameObject);
		GameObject Shot(string name, string tag)
		{
			var shot = Sprite(name, tag: tag);
			// Shots move at 5 units per second and last 1.5 s. FightTests sees one move 1 unit in
			// 0.2 s and vanish after its lifetime.
			Add<bullet_move>(shot, b => { b.moveSpeed = 5; b.time = 1.5f; });
			Box(shot, 0.3f, 0.3f, true);
			return Engine.Prefab(shot);
		}
		Add<Control_Move>(Obj("Control_obj"), c =>
		{
			c.player = player;
			c.ch_arr = Names("ch_");
			c.Qigong_arr = new[] { Effect("wave", 0.5f), null, Effect("quake", 0.5f) };
			// The "att" shots are the attack A shots of characters 1 and 3, and the "att_s" shots
			// are their specials.
			c.attbullet = Shot("attbullet", "att");
			c.attScalpel = Shot("attScalpel", "att");
			c.bullet = Shot("bullet", "att_s");
			c.Scalpel = Shot("Scalpel", "att_s");
			c.att_S_effect = Effect("att_S_effect", 0.5f);
			// One attack cooldown per character, indexed like ch_0 to ch_4.
			c.attSpeed_arr = new[] { 0.4f, 0.5f, 0.4f, 0.5f, 0.6f };
			c.hit_Sound = Clips("hit_");
			c.hit_Sound_S = Clips("special_");
		});
		foreach (var (name, x) in new[] { ("btn_A", 1f), ("btn_B", 2f), ("btn_S", 3f) })
			Add<Control_btn>(Obj(name, x, -2.8f));

		var coin = Sprite("coin");
		Add<coins_hit>(coin, c => { c.power = 30; c.time = 0.1f; c.coin_Sound = new AudioClip("coin"); });
		Add<Rigidbody2D>(coin);
		Box(coin, 0.3f, 0.3f, true);
		var cask = Obj("Cask", tag: "Cask");
		Box(cask, 0.5f, 0.5f, true);
		// Heavy enough that attack A's lift stays under y -1.4, where Cask_Move counts a barrel as arrived.
		Add<Rigidbody2D>(cask, r => r.mass = 3);
		var image = Sprite("cask_img", 0, 0, cask);
		Add<Hurt_effect>(image, h => h.obj = image);
		Add<Cask_Move>(cask, m =>
		{
			m.anim = Add<Animator>(cask);
			m.cask_obj = image;
			m.coins = Engine.Prefab(coin);
			m.hit_Effect = Effect("hit", 0.3f);
			m.punch_Sound_arr = Clips("punch_", 2);
			m.Damage_Sound = new AudioClip("break");
		});
		// The emitters hold this same object as Cask, and the tests clone barrels from Emitter_R's
		// reference.
		Engine.Prefab(cask);
		// The emitters sit at x -4 and 4 at the player's height. The tests see one barrel from
		// each end at the start and a new pair every 5 s.
		foreach (var (name, x) in new[] { ("Emitter_L", -4f), ("Emitter_R", 4f) })
			Add<Creat_Cask>(Obj(name, x, -1.6f), c => c.Cask = cask);

		var scoreUI = Obj("Score_UI");
		var admob = Obj("admob");
		// FightTests shows that when HP falls below zero, the score panel opens and the admob
		// object is gone.
		Add<showHP>(Sprite("Hp", -2, 2.5f), h => { h.Score_UI = scoreUI; h.admob = admob; });
		Add<ShowMP>(Sprite("MP", -2, 2.2f));
		var score = Text("Score", "0", 2, 2.5f);
		Add<ShowScore>(score.gameObject, s => s.txt = score);
		var gold = Text("Gold", "0", 2, 2.2f);
		Add<ShowGold>(gold.gameObject, g => g.txt = gold);
		var dark = Sprite("dark");
		Add<change_color>(Obj("flash_bg"), c => c.bg_obj = dark);
		var ui = Obj("UI");
		Obj("GameOverUI", 0, 0, ui);
		Obj("loading", 0, 0, ui);
		Add<showScore_UI>(ui);
		var stop = Obj("StopUI");
		// The resume object carries both components, so one click restores Time.timeScale to 1 and
		// hides StopUI.
		var resume = Obj("stop_continue", 0, 0.5f, stop);
		Add<play_btn>(resume);
		Add<hide_UI>(resume, h => h.UI = stop);
		Add<replay_btn>(Obj("stop_replay", 0, 0, stop));
		Add<back_select>(Obj("stop_back", 0, -0.5f, stop), b => b.admob = admob);
		var survival = Text("survival", "", 0, 1, scoreUI);
		Add<Survival_time>(survival.gameObject, s => { s.txt = survival; s.Score_UI = scoreUI; });
		var now = Text("now", "", 0, 0.5f, scoreUI);
		Add<now_score>(now.gameObject, s => s.txt = now);
		var best = Text("best", "", 0, 0, scoreUI);
		Add<bs_score>(best.gameObject, s => s.txt = best);
		Add<play_again>(Obj("again", -1, -1, scoreUI));
		Add<back_Main>(Obj("home", 1, -1, scoreUI), b => b.admob = admob);
		// The panel is deactivated only after all its children are built, so it stays hidden until
		// the game ends.
		scoreUI.SetActive(false);
	}

	static void ListScene()
	{
		var list = Obj("list");
		var loopA = Obj("loop_A", 0, 0, list);
		// FrontTests sees seven clones in the row: the five characters plus a ch_0 copy at x 10
		// and a ch_4 copy at x -2.
		Add<show_Character2>(list, s => { s.Ch_arr = Characters(); s.loop_A = loopA; });
		Add<Escape>(Obj("Escape"));
		Add<out_Game>(Obj("back", -2, 2));
	}
}
