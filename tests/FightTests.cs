/*
 * Plays BonusStage through the Play base class. ToFight(n) enters the stage with character n, the
 * host presses, clicks, sends keys and waits simulated seconds, and the assertions read named
 * scene objects, the stage scripts' static counters and the output text. Most tests first clear
 * the emitted barrels and clone their own from Emitter_R's prefab, so the place and toughness of
 * each barrel are known. Checks are timed just before or after an expected moment, so they depend
 * on the engine's frame step.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The fight in BonusStage.</summary>
public class FightTests : Play
{
	/// <summary>
	/// Matches only barrels currently shown, by their clone name.
	/// </summary>
	static GameObject[] Casks() => Engine.shown.Where(o => o.name == "Cask(Clone)").ToArray();

	/// <summary>Removes the barrels in play; the emitters send the next ones 5 s after the last.</summary>
	static void ClearCasks()
	{
		foreach (var c in Casks())
			Object.Destroy(c);
	}

	/// <summary>A barrel from the stage's own prefab, rolling left from x; it has started after one frame.</summary>
	Cask_Move Cask(float x, int hp = 0)
	{
		// The barrel is cloned at the emitters' height, -1.6. After one short wait it has picked
		// its own hp, which is then replaced if hp is above zero. With hp 0 it keeps its own.
		var cask = (GameObject)Object.Instantiate(Get<Creat_Cask>("Emitter_R").Cask, new Vector3(x, -1.6f), Quaternion.identity);
		host.Wait(0.02f);
		var move = cask.GetComponent<Cask_Move>();
		move.hp = hp > 0 ? hp : move.hp;
		return move;
	}

	void WaitFor(Func<bool> done, float seconds = 1)
	{
		// Waits at most seconds / Engine.Step frames and stops early once done is true. The final
		// assert fails the test if it never became true.
		for (int f = 0; f < seconds / Engine.Step && !done(); f++)
			host.Wait(Engine.Step);
		Assert.True(done());
	}

	static Animator Fighter() => Get<Animator>("ch_" + Figth_btn.ch_Num);

	[Fact]
	public void The_chosen_character_and_its_icon_show_and_the_hit_areas_hide_after_a_tenth()
	{
		ToFight(2);
		Assert.Equal(new[] { "ch_2", "icon_2" }, Engine.shown.Select(o => o.name).Where(n => n.StartsWith("ch_") || n.StartsWith("icon_")));
		Assert.NotNull(Find("att_A"));
		Assert.Null(Find("GameOverUI"));
		Assert.Null(Find("loading"));
		host.Wait(0.1f);
		Assert.Null(Find("att_A"));
		Assert.Null(Find("att_B"));
		Assert.Null(Find("att_S"));
	}

	[Fact]
	public void The_walk_buttons_walk_and_turn_the_fighter_within_the_band_but_not_when_hurt()
	{
		ToFight(0);
		ClearCasks();
		var player = Find("Player").transform;
		host.Press("Control_R");
		host.Wait(1);
		// Walking right for 1 s reaches x 2.5 and faces right (scale x -1). Another second stops
		// at 3.2, the right end of the band.
		Assert.Equal((2.5f, -1f), ((float)Math.Round(player.position.x, 3), player.localScale.x));
		host.Wait(1);
		host.Release();
		Assert.Equal(3.2f, player.position.x);
		host.Press("Control_L");
		host.Wait(0.4f);
		host.Release();
		Assert.Equal((2.15f, 1f), ((float)Math.Round(player.position.x, 3), player.localScale.x));
		// A barrel at 2.7 rolls into the fighter. While hurt, walking has no effect for the first
		// 0.1 s but has resumed by 0.3 s.
		Cask(2.7f);
		WaitFor(() => showHP.HP_Num < 100);
		host.Press("Control_L");
		host.Wait(0.1f);
		Assert.Equal(2.15f, (float)Math.Round(player.position.x, 3));
		host.Wait(0.2f);
		host.Release();
		Assert.True(player.position.x < 2.1f);
	}

	[Fact]
	public void Barrels_come_from_both_ends_every_5_s_at_the_difficulty_speed_and_the_timer_raises_it()
	{
		ToFight(0);
		Assert.Equal(new[] { -4f, 4f }, Casks().Select(c => (float)Math.Round(c.transform.position.x, 1)).OrderBy(x => x));
		float left = Casks().Min(c => c.transform.position.x);
		host.Wait(1);
		// At difficulty 1 the left barrel moves 1 unit in 1 s.
		Assert.Equal(left + 1, Casks().Min(c => c.transform.position.x), 2);
		Assert.Equal("1", Get<TextMesh>("Time").text);
		host.Wait(4.1f);
		Assert.Equal(4, Casks().Length);
		var timer = Get<GameTimer>("Main Camera");
		Assert.Equal((1, 0), (timer.Difficulty, timer.d_num));
		host.Wait(10);
		Assert.Equal((2, 1), (timer.Difficulty, timer.d_num));
		// Pairs come at 0, 5, 10 and 15 s, so Skip(6) leaves the pair sent after the rise to
		// difficulty 2. Their speeds are ±1.5, with the sign following the direction of travel.
		Assert.Equal(new[] { -1.5f, 1.5f }, Casks().Skip(6).Select(c => c.GetComponent<Cask_Move>().speed).OrderBy(s => s));
	}

	[Fact]
	public void A_barrel_takes_one_to_three_hits_by_colour()
	{
		ToFight(0);
		ClearCasks();
		var timer = Get<GameTimer>("Main Camera");
		Assert.Equal((1, 1), (timer.Difficulty, Cask(3).hp));
		timer.Difficulty = 5;
		// At Difficulty 5, sixty barrels show all three hp values: 1 white, 2 green and 3 red. At
		// Difficulty 1 a barrel has hp 1.
		var casks = Enumerable.Range(0, 60).Select(_ => Object.Instantiate(Get<Creat_Cask>("Emitter_R").Cask, new Vector3(3, -1.6f), Quaternion.identity)).ToList();
		host.Wait(0.02f);
		var colours = casks.Select(c => ((GameObject)c).GetComponent<Cask_Move>())
			.Select(m => (m.hp, m.cask_obj.GetComponent<SpriteRenderer>().color)).Distinct().OrderBy(p => p.hp);
		Assert.Equal(new[] { (1, Color.white), (2, Color.green), (3, Color.red) }, colours);
	}

	static GameObject[] Shown(string name) => Engine.shown.Where(o => o.name == name).ToArray();

	static float Angle(GameObject shot) => (shot.transform.rotation.eulerAngles.z + 360) % 360;

	[Fact]
	public void Melee_attacks_knock_the_barrel_and_the_button_hides_for_the_cooldown()
	{
		foreach (int ch in new[] { 0, 2, 4 })
		{
			ToFight(ch);
			ClearCasks();
			host.Wait(0.1f);
			// At -0.8 the barrel lies inside the A and B areas, which span -0.9 to -0.3 from the
			// fighter at x 0.
			var cask = Cask(-0.8f, hp: 3);
			Get<GameTimer>("Main Camera").stopTime = true;
			host.Click("btn_B");
			Assert.Null(Find("btn_B"));
			host.Wait(0.1f);
			Assert.NotNull(Find("att_B"));
			// B takes one hp and lifts the barrel. A later hit with A leaves it below -1.4.
			Assert.Equal(2, cask.hp);
			Assert.True(cask.rigidbody2D.velocity.y > 0);
			host.Wait(0.3f);
			Assert.Null(Find("att_B"));
			host.Wait(Get<Control_Move>("Control_obj").attSpeed - 0.42f);
			Assert.NotNull(Find("btn_B"));
			host.Click("btn_A");
			host.Wait(0.12f);
			Assert.Equal(1, cask.hp);
			Assert.True(cask.transform.position.y < -1.4f);
		}
	}

	[Fact]
	public void Characters_1_and_3_shoot_along_their_facing()
	{
		foreach (var (ch, shot) in new[] { (1, "attbullet(Clone)"), (3, "attScalpel(Clone)") })
		{
			ToFight(ch);
			host.Click("btn_B");
			host.Click("Control_R");
			host.Wait(0.6f);
			host.Click("btn_A");
			// Character 1 fires two attbullets and character 3 one attScalpel.
			Assert.Equal(ch == 1 ? 2 : 1, Shown(shot).Length);
			host.Wait(0.25f);
			Assert.Equal(new[] { 0f, 225 }, Shown(shot).Select(Angle));
			var first = Shown(shot)[0].transform.position.x;
			host.Wait(0.2f);
			// The first shot moves 1 unit left in 0.2 s, matching moveSpeed 5.
			Assert.Equal(first - 1, Shown(shot)[0].transform.position.x, 2);
			Assert.Null(Find("att_A"));
			host.Wait(1.5f);
			Assert.Empty(Shown(shot));
		}
	}

	[Fact]
	public void A_hit_barrel_flashes_and_a_broken_one_scores_and_drops_a_coin_and_goes_after_half_a_second()
	{
		ToFight(0);
		ClearCasks();
		host.Wait(0.1f);
		var cask = Cask(-0.8f, hp: 2);
		Get<GameTimer>("Main Camera").stopTime = true;
		var image = cask.cask_obj.GetComponent<SpriteRenderer>();
		host.Click("btn_A");
		WaitFor(() => cask.hp == 1);
		// A hit dims the barrel's image to alpha 0.15 and restores it to 1 within 0.4 s.
		Assert.Equal(0.15f, image.color.a, 3);
		Assert.Equal("cask_hurt", cask.anim.lastTrigger);
		Assert.Single(Shown("hit(Clone)"));
		Assert.Matches("sound punch_[01]", output.ToString());
		host.Wait(0.4f);
		Assert.Equal(1, image.color.a, 3);
		host.Click("btn_A");
		WaitFor(() => cask.hp == 0);
		// Breaking the barrel adds 1 score and 10 MP and untags it. The barrel is still shown 0.46
		// s later and gone by 0.5 s.
		Assert.Equal((1, 10f, "cask_over", "Untagged"), (ShowScore.Score_Num, ShowMP.MP_Num, cask.anim.lastTrigger, cask.gameObject.tag));
		Assert.Single(Shown("coin(Clone)"));
		Assert.Contains("sound break", output.ToString());
		host.Wait(0.02f);
		Assert.Equal("1", Get<TextMesh>("Score").text);
		host.Wait(0.44f);
		Assert.NotNull(Find("Cask(Clone)"));
		host.Wait(0.04f);
		Assert.Null(Find("Cask(Clone)"));
	}

	[Fact]
	public void A_landed_coin_touched_by_the_fighter_adds_to_the_gold_and_one_in_the_air_does_not()
	{
		ToFight(0);
		ClearCasks();
		var coin = Get<Creat_Cask>("Emitter_R").Cask.GetComponent<Cask_Move>().coins;
		// The falling coin starts over the fighter at x 0 and the landed one at x -1. A coin turns
		// kinematic once it is down.
		var falling = (GameObject)Object.Instantiate(coin, new Vector3(0, -0.8f), Quaternion.identity);
		var landed = (GameObject)Object.Instantiate(coin, new Vector3(-1, -1.6f), Quaternion.identity);
		host.Wait(0.1f);
		Assert.False(falling.GetComponent<Rigidbody2D>().isKinematic);
		Assert.True(landed.GetComponent<Rigidbody2D>().isKinematic);
		WaitFor(() => falling.GetComponent<Rigidbody2D>().isKinematic);
		Assert.Equal(0, ShowGold.Gold_Num);
		host.Press("Control_L");
		host.Wait(0.3f);
		host.Release();
		Assert.Equal(1, ShowGold.Gold_Num);
		Assert.Contains("sound coin", output.ToString());
		host.Wait(0.1f);
		Assert.Equal("1", Get<TextMesh>("Gold").text);
		// Only the landed coin at x -1 is collected by walking left. The other coin, which was in
		// the air over the fighter, is still shown.
		Assert.Equal(new[] { falling }, Shown("coin(Clone)"));
	}

	void Break(int casks)
	{
		// Stacks the barrels at one spot so that a single A attack breaks them all. Each broken
		// barrel adds 10 MP, so Break(9) gives 90.
		for (int i = 0; i < casks; i++)
			Object.Instantiate(Get<Creat_Cask>("Emitter_R").Cask, new Vector3(-0.8f, -1.6f), Quaternion.identity);
		host.Click("btn_A");
		host.Wait(0.6f);
	}

	[Fact]
	public void The_MP_bar_fills_and_when_full_the_special_spends_it_darkens_and_holds_the_barrels()
	{
		ToFight(0);
		ClearCasks();
		Break(9);
		Assert.Equal((90f, 0.9f), (ShowMP.MP_Num, Find("MP").transform.localScale.x));
		Assert.Null(Find("btn_S"));
		Break(1);
		Assert.Equal((100f, 1f), (ShowMP.MP_Num, Find("MP").transform.localScale.x));
		Assert.NotNull(Find("btn_S"));
		var cask = Cask(3);
		// The special appears only at 100 MP and spends all of it. The screen darkens past 0.3
		// alpha by 0.24 s and past 0.85 by 0.5 s, and clears by 1.1 s. The barrel is held in place
		// at first and is moving again by 0.5 s.
		host.Click("btn_S");
		Assert.Equal(0, ShowMP.MP_Num);
		Assert.Null(Find("btn_S"));
		Assert.Single(Shown("att_S_effect(Clone)"));
		var dark = Get<SpriteRenderer>("dark");
		float x = cask.transform.position.x;
		host.Wait(0.24f);
		Assert.Equal(1, Shown("wave(Clone)").Single().transform.localScale.x);
		Assert.NotNull(Find("att_S"));
		Assert.InRange(dark.color.a, 0.3f, 0.85f);
		Assert.Equal(x, cask.transform.position.x);
		host.Wait(0.26f);
		Assert.True(dark.color.a > 0.85f);
		Assert.True(cask.transform.position.x < x);
		host.Wait(0.6f);
		Assert.Equal(0, dark.color.a);
	}

	[Fact]
	public void Each_character_has_its_own_special()
	{
		for (int ch = 1; ch < 5; ch++)
		{
			ToFight(ch);
			ClearCasks();
			// 110 MP, which is above the full bar, still allows the special, and the special
			// leaves 0.
			ShowMP.MP_Num = 110;
			host.Wait(0.02f);
			host.Click("btn_S");
			host.Wait(0.3f);
			if (ch == 1 || ch == 3)
			{
				var shot = ch == 1 ? "bullet(Clone)" : "Scalpel(Clone)";
				Assert.Equal(new[] { 315f, 225 }, Shown(shot).Select(Angle));
				host.Wait(0.3f);
				Assert.Equal(new[] { 315f, 225, 0, 180 }, Shown(shot).Select(Angle));
			}
			if (ch == 2)
				Assert.Equal((-3f, -1f), (X("Player"), Shown("quake(Clone)").Single().transform.position.y));
			if (ch == 4)
				Assert.Single(Shown("wave(Clone)"));
			host.Wait(0.2f);
			Assert.Equal(ch != 1, Find("att_S") != null);
			Assert.Equal(0, ShowMP.MP_Num);
		}
	}

	[Fact]
	public void A_barrel_reaching_the_fighter_hurts_it_flashes_the_screen_and_fades_it()
	{
		ToFight(0);
		ClearCasks();
		Cask(0.7f);
		WaitFor(() => showHP.HP_Num < 100);
		var fighter = Fighter().GetComponent<SpriteRenderer>();
		var flash = Get<Animator>("ScreenFlash");
		// One hit takes 13 HP, 100 to 87, and the HP bar scales to 0.87 a frame later.
		Assert.Equal((87f, "hurt", true), (showHP.HP_Num, Fighter().lastTrigger, flash.bools["flash"]));
		Assert.InRange(fighter.color.a, 0.2f, 0.3f);
		host.Wait(0.02f);
		Assert.Equal(0.87f, Find("Hp").transform.localScale.x);
		host.Wait(0.2f);
		Assert.False(flash.bools["flash"]);
		Assert.InRange(fighter.color.a, 0.6f, 0.9f);
		host.Wait(0.2f);
		Assert.Equal(1, fighter.color.a, 3);
		Assert.Null(Find("Score_UI"));
	}

	[Fact]
	public void The_eighth_hit_ends_the_game_with_the_score_panel_and_saves_coins_and_best_score()
	{
		PlayerPrefs.SetInt("Best_Score", 3);
		ToFight(0);
		ShowScore.Score_Num = 4;
		ShowGold.Gold_Num = 6;
		// Six hits give 100 - 78 = 22, below 30, and the panel is still hidden. Seven hits give 9,
		// and the eighth gives -4, which ends the game.
		WaitFor(() => showHP.HP_Num < 30, 15);
		host.Wait(0.1f);
		Assert.Null(Find("Score_UI"));
		WaitFor(() => Find("Score_UI") != null, 10);
		host.Wait(0.1f);
		Assert.Equal(-4, showHP.HP_Num);
		Assert.Equal(Get<GameTimer>("Main Camera").TimeNum.ToString(), Get<TextMesh>("survival").text);
		Assert.Equal(("4", "4"), (Get<TextMesh>("now").text, Get<TextMesh>("best").text));
		// The score of 4 beats the saved best of 3 and is saved. The 6 coins are saved too.
		Assert.Equal((6, 4), (PlayerPrefs.GetInt("coin"), PlayerPrefs.GetInt("Best_Score")));
		Assert.Null(Find("admob"));
		var time = Get<TextMesh>("Time").text;
		int casks = Casks().Length;
		host.Wait(6);
		// After the game ends, the timer and the emitters stop, and walking no longer moves the
		// fighter.
		Assert.Equal((time, casks), (Get<TextMesh>("Time").text, Casks().Length));
		host.Press("Control_L");
		host.Wait(0.2f);
		Assert.Equal(0, X("Player"));
	}

	[Fact]
	public void Escape_pauses_and_continue_replay_and_back_leave_the_stop_panel()
	{
		ToFight(0);
		Assert.Null(Find("StopUI"));
		host.Key(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
		float x = Casks()[0].transform.position.x;
		host.Wait(1);
		Assert.Equal(x, Casks()[0].transform.position.x);
		host.Click("stop_continue");
		Assert.Null(Find("StopUI"));
		Assert.Equal(1, Time.timeScale);
		host.Wait(0.1f);
		Assert.True(Casks()[0].transform.position.x > x);
		var player = Find("Player");
		ShowScore.Score_Num = 2;
		host.Key(KeyCode.Escape);
		host.Click("stop_replay");
		// Replay reloads BonusStage with a new Player, time running and the score reset to 0.
		Assert.Equal((1f, 0), (Time.timeScale, ShowScore.Score_Num));
		Assert.NotSame(player, Find("Player"));
		Assert.Equal("BonusStage", Engine.loadedScene);
		host.Wait(0.1f);
		host.Key(KeyCode.Escape);
		host.Click("stop_back");
		Assert.Equal(("select_ch", 1f), (Engine.loadedScene, Time.timeScale));
	}

	[Fact]
	public void After_the_game_again_restarts_the_stage_and_home_opens_Main_with_all_reset()
	{
		foreach (var (button, scene) in new[] { ("again", "BonusStage"), ("home", "Main") })
		{
			ToFight(0);
			ShowScore.Score_Num = 2;
			ShowMP.MP_Num = 30;
			showHP.HP_Num = -1;
			host.Wait(0.1f);
			host.Click(button);
			// Both buttons reset score, MP and HP to 0, 0 and 100 and enable walking again.
			Assert.Equal((scene, 0, 0f, 100f), (Engine.loadedScene, ShowScore.Score_Num, ShowMP.MP_Num, showHP.HP_Num));
			host.Wait(0.1f);
			Assert.Null(Find("Score_UI"));
			Assert.True(Control_walk.walkF);
		}
	}
}
