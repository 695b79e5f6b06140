/*
 * Drives the character select through the Play base class, reading show_Character's clones to
 * check their positions, tint and price labels. PlayerPrefs set before ToSelect decide which
 * characters are already unlocked and how many coins there are. Buying, the lock prompt, the coin
 * display and Escape are checked through which named objects are shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The character select.</summary>
public class SelectTests : Play
{
	static GameObject[] Row() => Find("ch").GetComponent<show_Character>().Ch_clone_arr;

	static string Label(int ch) => Row()[ch].GetComponentInChildren(typeof(TextMesh)) is TextMesh t ? t.text : null;

	/// <summary>
	/// A character counts as unlocked when its clone is at full red and has no price label, since
	/// locked ones are tinted with red 0.
	/// </summary>
	static bool Unlocked(int ch) => Row()[ch].GetComponent<SpriteRenderer>().color.r == 1 && Label(ch) == null;

	static string Message() => new[] { "msg_locked", "msg_buy", "msg_no_coin" }.SingleOrDefault(m => Find(m) != null);

	[Fact]
	public void The_row_shows_five_characters_with_names_and_prices_and_restores_saved_unlocks()
	{
		PlayerPrefs.SetInt("ch_3", 1);
		ToSelect();
		Assert.Equal(new[] { 0f, 2, 4, 6, 8 }, Row().Select(c => c.transform.position.x));
		Assert.Equal(5, Engine.shown.Count(o => o.name == "name(Clone)"));
		// Only ch_0 is unlocked by default, and ch_3 here by its saved key.
		Assert.Equal(new[] { true, false, false, true, false }, Enumerable.Range(0, 5).Select(Unlocked));
		Assert.Equal(new[] { null, "UNLOCK:5", "UNLOCK:10", null, "UNLOCK:30" }, Enumerable.Range(0, 5).Select(Label));
		Assert.Equal(0, Row()[1].GetComponent<SpriteRenderer>().color.r);
	}

	[Fact]
	public void Next_and_Back_move_the_selection_within_the_row_and_the_row_eases_to_it()
	{
		ToSelect();
		host.Click("Back_btn");
		Assert.Equal(0, show_Character.nowNum);
		for (int i = 0; i < 6; i++)
			host.Click("Next_btn");
		Assert.Equal(4, show_Character.nowNum);
		host.Click("Back_btn");
		Assert.Equal(3, show_Character.nowNum);
		float x = X("ch");
		host.Wait(0.02f);
		// With ch 3 at x 6, the row eases toward -6. After one frame it is partway there, and
		// after a second it has arrived.
		Assert.InRange(X("ch"), -6f, x - 0.01f);
		host.Wait(1);
		Assert.Equal(-6, X("ch"));
		var row = Find("ch").GetComponent<show_Character>();
		row.changCh();
		// changCh leaves only the selected clone at full colour and does not touch the prefab.
		Assert.Equal(new[] { 0f, 0, 0, 1, 0 }, Row().Select(c => c.GetComponent<SpriteRenderer>().color.r));
		Assert.Equal(1, row.Ch_arr[0].GetComponent<SpriteRenderer>().color.r);
	}

	[Fact]
	public void Fight_on_an_unlocked_character_opens_BonusStage_and_on_a_locked_one_the_prompt()
	{
		PlayerPrefs.SetInt("ch_2", 1);
		ToSelect();
		host.Click("Next_btn");
		host.Click("Fight");
		Assert.Equal("select_ch", Engine.loadedScene);
		Assert.Equal("msg_locked", Message());
		Assert.NotNull(Find("btn_unlock"));
		host.Click("lock_close");
		Assert.Null(Find("lock_UI"));
		host.Click("price(Clone)", 3);
		// Clicking a locked character's price opens the locked prompt and sets unLock_ch.ch_Num to
		// that character, here 4.
		Assert.Equal(("msg_locked", 4), (Message(), unLock_ch.ch_Num));
		host.Click("lock_close");
		host.Click("Next_btn");
		host.Click("Fight");
		Assert.Equal("BonusStage", Engine.loadedScene);
		Assert.Equal(2, Figth_btn.ch_Num);
		Assert.Null(Find("BG_sound"));
	}

	[Fact]
	public void Buying_with_enough_coins_takes_the_price_and_unlocks_and_saves_the_character()
	{
		PlayerPrefs.SetInt("coin", 12);
		ToSelect();
		host.Click("price(Clone)", 2);
		host.Click("btn_unlock");
		Assert.Equal("msg_buy", Message());
		host.Click("btn_buy");
		// Paying 10 from 12 coins leaves 2. The next purchase, ch_1 at 5, then fails with the
		// no-coin message, and the coins are unchanged.
		Assert.Equal(2, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("ch_2"));
		Assert.True(Unlocked(2));
		Assert.Null(Find("lock_UI"));
		host.Click("price(Clone)");
		host.Click("btn_unlock");
		host.Click("btn_buy");
		Assert.Equal("msg_no_coin", Message());
		Assert.False(Unlocked(1));
		Assert.Equal(2, PlayerPrefs.GetInt("coin"));
		host.Click("btn_store");
		Assert.NotNull(Find("Stores_UI"));
	}

	[Fact]
	public void The_coin_count_shows_the_saved_coins_and_the_icon_reloads_it()
	{
		PlayerPrefs.SetInt("coin", 7);
		ToSelect();
		Assert.Equal("7", Get<TextMesh>("Gold").text);
		PlayerPrefs.SetInt("coin", 9);
		host.Wait(0.1f);
		// The display does not follow PlayerPrefs by itself. It changes only when coin_icon is
		// clicked.
		Assert.Equal("7", Get<TextMesh>("Gold").text);
		host.Click("coin_icon");
		Assert.Equal("9", Get<TextMesh>("Gold").text);
	}

	[Fact]
	public void Escape_closes_an_open_store_else_shows_the_back_panel_whose_yes_opens_Main()
	{
		ToSelect();
		host.Click("Store_btn");
		Assert.NotNull(Find("Stores_UI"));
		host.Click("Stores_close");
		Assert.Null(Find("Stores_UI"));
		host.Click("Store_btn");
		host.Key(KeyCode.Escape);
		// With the store open, Escape closes only the store. A second Escape opens the back panel.
		Assert.Null(Find("Stores_UI"));
		Assert.Null(Find("backUI"));
		host.Key(KeyCode.Escape);
		Assert.NotNull(Find("backUI"));
		host.Click("back_no");
		Assert.Null(Find("backUI"));
		var music = Find("BG_sound");
		host.Key(KeyCode.Escape);
		host.Click("back_yes");
		Assert.Equal("Main", Engine.loadedScene);
		Assert.NotSame(music, Find("BG_sound"));
	}
}
