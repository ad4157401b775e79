/*
 * Drives the menu scene, which each fresh run from Play opens, through named Menu_Manager calls,
 * key presses, touches and waits, and checks which panels are active, what PlayerPrefs hold and
 * what was printed. Panel changes are checked after waits of about a second, which the tests
 * expect them to take. Tests that need saved progress set PlayerPrefs and then call Host.Start
 * again, so that the menu reads the values from its start. Purchases and rewards are driven
 * through static flags that the menu is expected to consume on its next frames.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void Opening_saves_first_run_prefs_shows_sound_icons_and_banner ()
	{
		// A first run is expected to save these keys and to show the on icons for both sound and
		// music.
		Assert.Equal ("true", PlayerPrefs.GetString ("AdStatus"));
		Assert.Equal (1, PlayerPrefs.GetInt ("level_Unlocked"));
		Assert.True (PlayerPrefs.HasKey ("level_played"));
		Menu_Manager m = Get<Menu_Manager> ("Menu_Manager");
		Assert.True (Active ("menu") && m.soundOn.activeSelf && !m.soundOff.activeSelf && m.musicOn.activeSelf && !m.musicOff.activeSelf);
		Assert.Contains ("ad shown: banner", output.ToString ());
	}

	[Fact]
	public void Panels_open_and_close_in_turn ()
	{
		// Moves between the menu, store and settings are expected to take about a second each,
		// hence the 1.1 s waits. The levels dialogue and More open at once.
		Do ("Menu_Manager.play", "wait 1.1");
		Assert.True (Active ("store_obj") && !Active ("menu"));
		Do ("Menu_Manager.select_level_dialogue");
		Assert.True (Active ("levelsDialogue") && !Active ("store_obj"));
		Do ("Menu_Manager.levelToMenu", "wait 1.1");
		Assert.True (Active ("store_obj") && !Active ("levelsDialogue"));
		Do ("Menu_Manager.storeToMenu", "wait 1.1", "Menu_Manager.setting");
		Assert.True (Active ("settingDialogue") && !Active ("menu"));
		Do ("Menu_Manager.backToMenu", "wait 1.1", "Menu_Manager.OnClick_More");
		Assert.True (Active ("menu") && Active ("More_obj") && !Active ("settingDialogue"));
		Do ("Menu_Manager.Cancel_more");
		Assert.False (Active ("More_obj"));
	}

	[Fact]
	public void Escape_opens_the_quit_dialogue_and_yes_quits ()
	{
		Do ("key Escape", "wait 1.1");
		Assert.True (Active ("quitDialogue") && !Active ("menu"));
		// An Escape right after the first is expected to be ignored, so each later press comes a
		// second after the last.
		Do ("key Escape");
		Assert.True (Active ("quitDialogue"));
		Do ("wait 1", "key Escape", "wait 1.1");
		Assert.True (Active ("menu") && !Active ("quitDialogue"));
		Do ("wait 1", "key Escape", "wait 1.1", "Menu_Manager.noButton", "wait 1.1");
		Assert.True (Active ("menu"));
		Do ("wait 1", "key Escape", "wait 1.1", "Menu_Manager.yesButton");
		// Quit prints quit, and it is expected to be the last line printed.
		Assert.EndsWith ("quit\n", output.ToString ());
	}

	[Fact]
	public void Escape_goes_back_from_levels_settings_and_more ()
	{
		// Escape is expected to go back one step: from levels to the store, from settings to the
		// menu, closing More at once, and from the store view to the menu background.
		Do ("Menu_Manager.play", "wait 2.1", "Menu_Manager.select_level_dialogue", "key Escape", "wait 2.1");
		Assert.True (Active ("store_obj") && !Active ("levelsDialogue"));
		Do ("Menu_Manager.storeToMenu", "wait 1.1", "Menu_Manager.setting", "key Escape", "wait 2.1");
		Assert.True (Active ("menu") && !Active ("settingDialogue"));
		Do ("Menu_Manager.OnClick_More", "key Escape");
		Assert.True (Active ("menu") && !Active ("More_obj"));
		Do ("Menu_Manager.store_View", "wait 2.1", "key Escape", "wait 1.1");
		Assert.True (Active ("menu") && Active ("bg_Menu_Sprite") && !Active ("bg_Store_Sprite"));
	}

	[Fact]
	public void Level_picker_shows_number_price_objective_and_start_by_unlock ()
	{
		PlayerPrefs.SetInt ("level_played", 2);
		PlayerPrefs.SetInt ("level_Unlocked", 3);
		// Start runs again so that the menu sees 2 played and 3 unlocked. Level 3, the next one,
		// shows its price and an open start button.
		Host.Start ();
		Do ("Menu_Manager.select_level_dialogue", "Menu_Manager.level3_Button");
		Assert.Equal ("3", Text ("level_Number_Text"));
		Assert.Equal ("Level Price : 20000", Text ("missions_Text"));
		Assert.True (Active ("start") && !Active ("start_disable"));
		// The objective is expected to type itself out: its first letter shows at once and the
		// whole sentence within 8 s.
		Assert.Equal ("B", Text ("mission[2]"));
		Do ("wait 8");
		Assert.Equal ("Bring the plane down on the runway.", Text ("mission[2]"));
		Do ("Menu_Manager.level4_Button");
		// Levels 4 and 8 are beyond the unlock, so they show no price and a disabled start button.
		Assert.Equal (string.Empty, Text ("missions_Text"));
		Assert.True (Active ("start_disable") && !Active ("start"));
		Do ("Menu_Manager.level8_Button");
		Assert.True (Active ("start_disable") && !Active ("start"));
	}

	[Fact]
	public void Load_level_shows_loading_and_opens_the_level_six_seconds_later ()
	{
		PlayerPrefs.SetInt ("p_Cash", 10000);
		Do ("Menu_Manager.select_level_dialogue", "Menu_Manager.level1_Button", "Menu_Manager.load_level");
		Assert.True (Active ("loading") && !Active ("ad_life_dialogue"));
		// The scene is expected to change about 6 s after load_level, between 5.9 s and 6.1 s.
		Do ("wait 5.9");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Do ("wait 0.2");
		Assert.Equal ("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void Price_gate_asks_for_cash_only_for_the_next_level ()
	{
		PlayerPrefs.SetInt ("level_played", 2);
		PlayerPrefs.SetInt ("p_Cash", 19999);
		Host.Start ();
		Do ("Menu_Manager.select_level_dialogue", "Menu_Manager.level3_Button", "Menu_Manager.load_level");
		// Only level 3, the one after level 2 played, costs 20000. With 19999 the ad dialogue and
		// a video ad come up, while level 1 loads at once.
		Assert.True (Active ("ad_life_dialogue") && !Active ("loading"));
		Assert.Contains ("ad shown: video", output.ToString ());
		Do ("Menu_Manager.level1_Button", "Menu_Manager.load_level");
		Assert.True (Active ("loading"));
		// Onclick_1 raises the cash above the price, so level 3 then loads.
		Do ("Menu_Manager.Onclick_1", "Menu_Manager.level3_Button", "Menu_Manager.load_level", "wait 6.1");
		Assert.Equal ("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void Sound_and_music_settings_are_saved_and_mute_what_they_name ()
	{
		Do ("Menu_Manager.setting", "Menu_Manager.MenuSound_click false");
		// Sound off saves 0 and mutes the plane and flight sounds but not the music. The next
		// button press then prints no sound line.
		Assert.Equal (0, PlayerPrefs.GetInt ("soundEffects", 1));
		Assert.True (PlaySound.instance.planeSound.mute && PlaySound.instance.flySound.mute && !PlaySound.instance.bgMusic.mute);
		Assert.True (Active ("soundOff") && !Active ("soundOn"));
		int printed = output.ToString ().Length;
		Do ("Menu_Manager.backToMenu");
		Assert.DoesNotContain ("sound played", output.ToString ().Substring (printed));
		Do ("Menu_Manager.MenuMusic_click false");
		Assert.True (PlaySound.instance.bgMusic.mute && PlayerPrefs.GetInt ("background", 1) == 0);
		Do ("Menu_Manager.MenuSound_click true", "Menu_Manager.MenuMusic_click true", "Menu_Manager.play");
		Assert.True (MyAudioSettings.soundEffects == 1 && MyAudioSettings.background == 1 && !PlaySound.instance.bgMusic.mute);
		// With both turned back on, play is expected to print the button sound followed by an
		// interstitial ad.
		Assert.EndsWith ("sound played: buttonSound\nad shown: interstitial\n", output.ToString ());
	}

	[Fact]
	public void Coins_come_from_bundles_once_the_video_reward_and_Onclick_1 ()
	{
		InappPurchases.inapp_bundle1 = true;
		Do ("wait 0.1");
		// Each flag is expected to be consumed on the next frame. Bundle 1 adds 30000 and clears
		// itself; bundle 2 adds 80000 (30000 to 110000) and sets AdStatus to false.
		Assert.Equal (30000, PlayerPrefs.GetInt ("p_Cash"));
		Assert.False (InappPurchases.inapp_bundle1);
		InappPurchases.inapp_bundle2 = true;
		Do ("wait 0.1");
		Assert.Equal (110000, PlayerPrefs.GetInt ("p_Cash"));
		Assert.Equal ("false", PlayerPrefs.GetString ("AdStatus"));
		AdsManager.coin_on_videoad = true;
		Do ("Menu_Manager.play", "wait 1.1");
		// The video reward adds 10000 when the store opens; Onclick_1 then takes the cash from
		// 120000 to 500000.
		Assert.Equal (120000, PlayerPrefs.GetInt ("p_Cash"));
		Assert.Equal ("120000", Text ("cash_text"));
		Do ("Menu_Manager.Onclick_1");
		Assert.Equal (500000, PlayerPrefs.GetInt ("p_Cash"));
	}

	[Fact]
	public void Links_and_share_reach_the_phone ()
	{
		Do ("Menu_Manager.more_Link", "Menu_Manager.fbShare", "Menu_Manager.share", "Menu_Manager.Onclick_Airplane_icon");
		string printed = output.ToString ();
		Assert.Contains ("URL opened: https://play.google.com/store/apps/developer?id=Example+Studio", printed);
		Assert.Contains ("URL opened: https://www.facebook.com/examplestudio/?fref=ts", printed);
		Assert.Contains ("share: ", printed);
		// The last two lines printed are expected to end with the package name and then 1.
		Assert.EndsWith ("airplane.simulator\n1\n", printed);
	}

	[Fact]
	public void Start_level_shows_the_second_slider ()
	{
		Do ("Menu_Manager.startLevel");
		// Only the middle of the three sliders is expected to show.
		Assert.True (Active ("sliders[1]") && !Active ("sliders[0]") && !Active ("sliders[2]"));
	}

	[Fact]
	public void Camera_swipes_play_their_views ()
	{
		// A 200 pixel left swipe plays camera_rot_left, and a tap without movement plays nothing.
		Do ("touch began 600 300", "touch moved 400 300", "touch ended 400 300");
		Animation views = Get<Animation> ("menuCamera");
		Assert.True (views.IsPlaying ("camera_rot_left"));
		Do ("wait 2.6", "touch began 400 300", "touch ended 400 300", "wait 2.6");
		Assert.False (views.IsPlaying ("camera_rot_left") || views.IsPlaying ("camera_rot_up"));
		// From the left view, an upward swipe is expected to first play camera_rot_left backwards
		// and then, about 2.5 s later, camera_rot_up. A downward swipe then plays camera_rot_down.
		Do ("touch began 400 300", "touch moved 400 500", "touch ended 400 500", "wait 0.1");
		Assert.True (views.IsPlaying ("camera_rot_left") && views ["camera_rot_left"].speed == -1);
		Do ("wait 2.5");
		Assert.True (views.IsPlaying ("camera_rot_up"));
		Do ("wait 2.6", "touch began 400 500", "touch moved 400 300", "touch ended 400 300", "wait 2.6");
		Assert.True (views.IsPlaying ("camera_rot_down"));
	}

	[Fact]
	public void Decorations_turn_blink_and_swap_shadows ()
	{
		Quaternion turntable = GameObject.Find ("player").transform.rotation;
		Quaternion propeller = GameObject.Find ("propeller").transform.rotation;
		// Within 0.5 s the shadows are expected to swap, and the turntable and the propeller to
		// turn.
		Assert.True (Active ("shadow31") && !Active ("shadow"));
		Do ("wait 0.5");
		Assert.True (Active ("shadow") && !Active ("shadow31"));
		Assert.NotEqual (turntable, GameObject.Find ("player").transform.rotation);
		Assert.NotEqual (propeller, GameObject.Find ("propeller").transform.rotation);
		// The loading title image is expected to appear between 0.1 s and 0.4 s after load_level.
		Do ("Menu_Manager.Onclick_1", "Menu_Manager.select_level_dialogue", "Menu_Manager.load_level", "wait 0.1");
		Assert.False (Active ("loadingtitle_img"));
		Do ("wait 0.3");
		Assert.True (Active ("loadingtitle_img"));
	}
}
