using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Jobs 14 to 24: the fight in BonusStage.</summary>
public class FightTests : Play
{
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
		var cask = (GameObject)Object.Instantiate(Get<Creat_Cask>("Emitter_R").Cask, new Vector3(x, -1.6f), Quaternion.identity);
		host.Wait(0.02f);
		var move = cask.GetComponent<Cask_Move>();
		move.hp = hp > 0 ? hp : move.hp;
		return move;
	}

	void WaitFor(Func<bool> done, float seconds = 1)
	{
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
		Assert.Equal((2.5f, -1f), ((float)Math.Round(player.position.x, 3), player.localScale.x));
		host.Wait(1);
		host.Release();
		Assert.Equal(3.2f, player.position.x);
		host.Press("Control_L");
		host.Wait(0.4f);
		host.Release();
		Assert.Equal((2.15f, 1f), ((float)Math.Round(player.position.x, 3), player.localScale.x));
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
		Assert.Equal(left + 1, Casks().Min(c => c.transform.position.x), 2);
		Assert.Equal("1", Get<TextMesh>("Time").text);
		host.Wait(4.1f);
		Assert.Equal(4, Casks().Length);
		var timer = Get<GameTimer>("Main Camera");
		Assert.Equal((1, 0), (timer.Difficulty, timer.d_num));
		host.Wait(10);
		Assert.Equal((2, 1), (timer.Difficulty, timer.d_num));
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
			var cask = Cask(-0.8f, hp: 3);
			Get<GameTimer>("Main Camera").stopTime = true;
			host.Click("btn_B");
			Assert.Null(Find("btn_B"));
			host.Wait(0.1f);
			Assert.NotNull(Find("att_B"));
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
			Assert.Equal(ch == 1 ? 2 : 1, Shown(shot).Length);
			host.Wait(0.25f);
			Assert.Equal(new[] { 0f, 225 }, Shown(shot).Select(Angle));
			var first = Shown(shot)[0].transform.position.x;
			host.Wait(0.2f);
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
		Assert.Equal(0.15f, image.color.a, 3);
		Assert.Equal("cask_hurt", cask.anim.lastTrigger);
		Assert.Single(Shown("hit(Clone)"));
		Assert.Matches("sound punch_[01]", output.ToString());
		host.Wait(0.4f);
		Assert.Equal(1, image.color.a, 3);
		host.Click("btn_A");
		WaitFor(() => cask.hp == 0);
		Assert.Equal((1, 10f, "cask_over", "Untagged"), (ShowScore.Score_Num, ShowMP.MP_Num, cask.anim.lastTrigger, cask.tag));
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
		Assert.Equal(new[] { falling }, Shown("coin(Clone)"));
	}
}
