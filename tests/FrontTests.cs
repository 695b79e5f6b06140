/*
 * Drives the logo scene, Main and List through the Play base class and checks scene changes,
 * panels, music and the scrolling background by the names of shown objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The logo, Main and List.</summary>
public class FrontTests : Play
{
	[Fact]
	public void Logo_fades_out_after_a_second_and_opens_Main()
	{
		var image = Get<SpriteRenderer>("logo_image");
		host.Wait(1);
		Assert.Equal(1, image.material.color.a);
		host.Wait(0.5f);
		Assert.InRange(image.material.color.a, 0.3f, 0.7f);
		Assert.Equal("Logo", Engine.loadedScene);
		host.Wait(0.6f);
		Assert.Equal("Main", Engine.loadedScene);
	}

	[Fact]
	public void Start_shrinks_and_sounds_then_opens_select_ch_after_a_fifth_of_a_second()
	{
		ToMain();
		var start = Find("Start_btn").transform;
		host.Press("Start_btn");
		// Pressing shrinks the button to 0.85 and plays the click, and releasing restores it. The
		// scene changes between 0.1 and 0.2 s later.
		Assert.Equal(0.85f, start.localScale.x);
		Assert.Contains("sound click", output.ToString());
		host.Release();
		Assert.Equal(1, start.localScale.x);
		host.Wait(0.1f);
		Assert.Equal("Main", Engine.loadedScene);
		host.Wait(0.1f);
		Assert.Equal("select_ch", Engine.loadedScene);
	}

	[Fact]
	public void List_opens_the_List_scene_after_a_fifth_of_a_second()
	{
		ToMain();
		host.Click("List_btn");
		host.Wait(0.1f);
		Assert.Equal("Main", Engine.loadedScene);
		host.Wait(0.1f);
		// Index 4 is List in Scenes.Table.
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void The_link_opens_its_address()
	{
		ToMain();
		host.Click("Link_btn");
		Assert.Contains("open https://example.org/", output.ToString());
	}

	[Fact]
	public void Escape_shows_the_quit_panel_whose_no_hides_it_and_yes_quits()
	{
		ToMain();
		Assert.Null(Find("OutUI"));
		host.Key(KeyCode.Escape);
		Assert.NotNull(Find("OutUI"));
		host.Click("out_no");
		Assert.Null(Find("OutUI"));
		host.Key(KeyCode.Escape);
		host.Click("out_yes");
		Assert.True(Engine.hasQuit);
	}

	[Fact]
	public void The_info_panel_is_hidden_at_start_and_opens_and_closes()
	{
		ToMain();
		Assert.Null(Find("Info_UI"));
		host.Click("Info_btn");
		Assert.NotNull(Find("Info_UI"));
		host.Click("Info_close");
		Assert.Null(Find("Info_UI"));
	}

	static int Music() => Engine.shown.Count(o => o.name == "BG_sound");

	[Fact]
	public void The_music_lives_on_into_select_ch_and_List_and_is_gone_in_BonusStage()
	{
		PlayerPrefs.SetInt("sigin_F", 3);
		ToSelect();
		// Entering select_ch leaves the saved "sigin_F" at 0.
		Assert.Equal(0, PlayerPrefs.GetInt("sigin_F"));
		var music = Find("BG_sound");
		Assert.NotNull(music);
		host.Key(KeyCode.Escape);
		host.Click("back_yes");
		Assert.Equal("Main", Engine.loadedScene);
		// Back in Main there is still exactly one music object, and it is a new one.
		Assert.Equal(1, Music());
		Assert.NotSame(music, Find("BG_sound"));
		host.Click("List_btn");
		host.Wait(0.3f);
		Assert.Equal(1, Music());
		host.Click("back");
		Assert.Equal(1, Music());
		host.Click("Start_btn");
		host.Wait(0.3f);
		host.Click("Fight");
		Assert.Equal("BonusStage", Engine.loadedScene);
		Assert.Equal(0, Music());
	}

	[Fact]
	public void The_background_pieces_scroll_up_and_tile()
	{
		ToMain();
		Transform a = Find("BG_A").transform, b = Find("BG_B").transform;
		float y = a.position.y;
		host.Wait(1);
		Assert.InRange(a.position.y - y, 0.99f, 1.01f);
		host.Wait(11.2f);
		Assert.InRange(a.position.y - b.position.y, -12.05f, -11.95f);
	}

	[Fact]
	public void The_List_row_has_a_copy_at_each_end_and_Escape_or_back_opens_Main()
	{
		ToMain();
		host.Click("List_btn");
		host.Wait(0.3f);
		var row = Engine.shown.Where(o => o.name.EndsWith("(Clone)")).ToList();
		// The row is wrapped by a copy at each end: the five characters at 0 to 8, ch_0 again at
		// 10 and ch_4 at -2.
		Assert.Equal(7, row.Count);
		Assert.Equal(("ch_0(Clone)", 10f), (row[5].name, row[5].transform.position.x));
		Assert.Equal(("ch_4(Clone)", -2f), (row[6].name, row[6].transform.position.x));
		// Selecting -1 moves the list to x 2, where the ch_4 copy stands at the centre.
		show_Character2.nowNum = -1;
		host.Wait(1.2f);
		Assert.Equal(2, X("list"));
		var music = Find("BG_sound");
		host.Key(KeyCode.Escape);
		Assert.Equal("Main", Engine.loadedScene);
		Assert.NotSame(music, Find("BG_sound"));
		host.Click("List_btn");
		host.Wait(0.3f);
		host.Click("back");
		Assert.Equal("Main", Engine.loadedScene);
	}
}
