/*
 * Runs the main menu scene of a level-based game. It seeds saved progress in PlayerPrefs, switches
 * between the menu, store, level-select, settings, quit and extra panels, and loads the chosen
 * level's scene. Most panel changes play that panel's Animation backwards from its end; a method
 * scheduled with Invoke about one second later then swaps which objects are active and restores
 * forward speed. Update routes the Escape key to whichever panel is open and turns flags raised by
 * AdsManager and InappPurchases into cash, once per flag. Picking a level sets level_number, which
 * the selection panel, the typed objective text and load_level all read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Menu_Manager : MonoBehaviour
{

	/// <summary>
	/// Escape state. The first press sets it true and closes the open panel. Branches that only
	/// step back one panel flip it back to false, so the next press again counts as a first press.
	/// A second press while it is true reverses the quit dialogue instead.
	/// </summary>
	bool isEscape = false;
	public GameObject store_manager_;
	public GameObject player;
	public GameObject menu;
	public GameObject quitDialogue;
	public GameObject levelsDialogue;
	public GameObject[] levels_buttons;
	public GameObject[] levels_disable_buttons;
	public Text missions_Text;
	public GameObject[] plane_images;
	public GameObject settingDialogue;
	public GameObject soundOn;
	public GameObject soundOff;
	public GameObject musicOn;
	public GameObject musicOff;
	public GameObject store_obj;
	public GameObject More_obj;
	public GameObject bg_Menu_Sprite;
	public GameObject bg_Store_Sprite;

	public bool deletePrefs;
	public bool unlock_All_levels = false;
	private int levelUnlocked;
	/// <summary>
	/// Static, so other scripts can read it. Awake does not reset it, but Start does, and play,
	/// store_View and the back methods set it each time they run.
	/// </summary>
	public static bool isPlay = false;
	public GameObject start;
	public GameObject start_disable;
	public GameObject locked_level1;
	public GameObject locked_level2;
	public GameObject loading;
	public static bool show_Admob_Once = true;

	public Text level_Number_Text;


	Animation menu_ani;
	Animation store_ani;
	Animation quit_ani;
	Animation level_ani;
	Animation setting_ani;


	public GameObject container_Slider;
	public GameObject health_dialogue;
	public GameObject inapp_cash_dialogue;
	public GameObject ad_life_dialogue;
	private bool isSound = true;
	private bool isMusic = true;
	public string[] all_objective_text;
	string[] obj_text;
	string[] empty_array;
	public Text[] mission;
	/// <summary>
	/// Count of levels already played, read from the "level_played" key. Level n applies a cash
	/// check only while this equals n - 1, so only the next unplayed level shows a price.
	/// </summary>
	private int level_played = 0;
	private int level_number = 1;
	/// <summary>
	/// Highest unlocked level, from "level_Unlocked". Level n's start button is enabled only when
	/// this is at least n.
	/// </summary>
	int level_unlocked = 1;
	/// <summary>
	/// Input lock for Escape. It is set false on each handled press or play click and set true
	/// again by anim_played_set two seconds later, so panel animations cannot overlap.
	/// </summary>
	bool anim_played = true;
	/// <summary>
	/// Seconds to wait between typed letters in print_text. Each letter also waits one extra frame.
	/// </summary>
	public float letterPause = 0.2f;

	public Image play_selector;

	void Awake ()
	{

		// Keys are seeded only when missing, so existing saves keep their values. Every ad helper
		// below compares AdStatus with the string "true".
		if (!PlayerPrefs.HasKey("AdStatus"))
		{
			PlayerPrefs.SetString ("AdStatus", "true");
		}


		if (!PlayerPrefs.HasKey ("level_Unlocked")) 
		{
			PlayerPrefs.SetInt ("level_Unlocked", 1);

		}

		// This runs after the seeding above and forces nine unlocked levels on every Awake while
		// the flag is set. That overwrites real progress.
		if (unlock_All_levels) 
		{
			PlayerPrefs.SetInt ("level_Unlocked", 9);

		}

		if (!PlayerPrefs.HasKey ("level_played")) 
		{
			PlayerPrefs.SetInt ("level_played", level_played);

		}
	
		level_played = PlayerPrefs.GetInt ("level_played");



		// The key was just ensured above, so this branch is always taken. Any saved value above 1
		// hides both lock overlays at once.
		if (PlayerPrefs.HasKey ("level_Unlocked")) 
		{
			level_unlocked = PlayerPrefs.GetInt ("level_Unlocked");
			level_Number_Text.text = "1";

			if (level_unlocked > 1) 
			{
				locked_level1.SetActive (false);
				locked_level2.SetActive (false);
			}
		} 






		// Animation components are cached here because the Escape handling and every transition
		// method index them by clip name. Each of these objects must carry an Animation with the
		// clips named later.
		store_ani = store_obj.GetComponent<Animation> ();
		quit_ani = quitDialogue.GetComponent<Animation> ();
		level_ani = levelsDialogue.GetComponent<Animation> ();
		setting_ani = settingDialogue.GetComponent<Animation> ();
		menu_ani = menu.GetComponent<Animation> ();
		// obj_text holds the same array reference as the Inspector list, not a copy.
		this.obj_text	=	all_objective_text;



	}

	void Start ()
	{

		// Restores normal time, since a level may have paused the game with timeScale before
		// returning here.
		Time.timeScale = 1;
		level_number = 1;
		isEscape = false;
		isPlay = false;


		// Syncs the on/off icons with MyAudioSettings. Only the values 0 and 1 are handled; any
		// other value leaves both icons as they were.
		if (MyAudioSettings.background == 1) 
		{
			musicOff.SetActive (false);
			musicOn.SetActive (true);
		}
		else if(MyAudioSettings.background == 0)
		{
			musicOff.SetActive (true);
			musicOn.SetActive (false);
		}


		if (MyAudioSettings.soundEffects == 1) 
		{
			soundOff.SetActive (false);
			soundOn.SetActive (true);
		}
		else if(MyAudioSettings.soundEffects == 0)
		{
			soundOff.SetActive (true);
			soundOn.SetActive (false);
		}


		// Game_Manager.isLevel_Continue selects the entry path. When false, the main menu opens.
		// When true, the scene jumps straight to level selection and the flag is cleared, so the
		// next visit opens the menu again.
		if (Game_Manager.isLevel_Continue == false)
		{
			menu.SetActive (true);
			store_obj.SetActive (false);
			isPlay = true;
			Store_Manager.instance.plane_price_refresh ();
			Invoke ("activate_container_Slider", 1.01f);
		}
		else 
		{
			menu.SetActive (false);

			select_level_dialogue ();
			Game_Manager.isLevel_Continue = false;

		}

		More_obj.SetActive (false);


		showAdmobBanner ();

	}



	/// <summary>
	/// Each ad helper shows its ad only while AdStatus is "true". Bundles 2 and 3 in Update write
	/// "false", which turns all three helpers off.
	/// </summary>
	void showAdmobBanner()
	{

		if (PlayerPrefs.GetString ("AdStatus") == "true")
		{
			AdsManager.SharedObject().ShowBanner();
		}
	}

	void showAdmobInterstitial()
	{

		if (PlayerPrefs.GetString ("AdStatus") == "true") 
		{
			AdsManager.SharedObject().ShowAdmobInterstitial();
		}
	}


	void hideAdmobBanner()
	{
	}


	void show_Mediation()
	{

		if (PlayerPrefs.GetString ("AdStatus") == "true") 
		{
			AdsManager.SharedObject().ShowUnityADS();
		}
	}

	// Update is called once per frame
	void Update ()
	{

		// Runs every frame. With deletePrefs set, DeleteAll wipes every key each frame, including
		// those Awake seeded.
		if (PlayerPrefs.GetString ("AdStatus") == "false")
		{
			hideAdmobBanner ();
		}

		if (deletePrefs == true)
		{
			PlayerPrefs.DeleteAll ();
		}




		// anim_played blocks further presses until anim_played_set runs two seconds later.
		if (Input.GetKeyDown (KeyCode.Escape) && anim_played ) 
		{
			isEscape = !isEscape;
			anim_played = false;

			if (isEscape == true) 
			{
				// Branch order sets which panel Escape closes. The main menu is checked first and
				// its reverse animation leads to the quit dialogue. The other branches, which
				// handle the extra panel, levels, store, settings and cash dialogue, flip isEscape
				// back because they close a panel without opening quit.
				if (menu.activeInHierarchy == true && inapp_cash_dialogue.activeInHierarchy == false && More_obj.activeInHierarchy == false) 
				{
					ad_life_dialogue.SetActive (false);
					inapp_cash_dialogue.SetActive (false);
					// A speed of -1 with time set to the clip length plays the intro backwards
					// from its last frame. play_click_anim_active restores speed 1 one second
					// later.
					menu_ani ["menu_anim"].speed = -1;
					menu_ani ["menu_anim"].time = menu_ani ["menu_anim"].length;
					menu_ani.Play ("menu_anim");
					Invoke ("play_click_anim_active", 1f);

					showAdmobBanner ();
				}
				else if (menu.activeInHierarchy == true && inapp_cash_dialogue.activeInHierarchy == false && More_obj.activeInHierarchy == true)
				{
					isEscape = !isEscape;
					More_obj.SetActive (false);

				}
				else if (levelsDialogue.activeInHierarchy == true && inapp_cash_dialogue.activeInHierarchy == false) 
				{
					isEscape = !isEscape;
					level_2_menu ();
					ad_life_dialogue.SetActive (false);
					inapp_cash_dialogue.SetActive (false);
					
				} 

				else if (store_obj.activeInHierarchy == true && inapp_cash_dialogue.activeInHierarchy == false) 
				{
					isEscape = !isEscape;

					storeToMenu_anim_play();
					bg_Store_Sprite.SetActive ( false );
					bg_Menu_Sprite.SetActive ( true );
					Store_Manager.instance.enable_plane_OnBack ();
					inapp_cash_dialogue.SetActive (false);
					ad_life_dialogue.SetActive (false);
				}

				else if (settingDialogue.activeInHierarchy == true) {
					isEscape = !isEscape;
					back_2_menu ();
				} 
				else if (inapp_cash_dialogue.activeInHierarchy == true) 
				{
					isEscape = !isEscape;
					inapp_cash_dialogue.SetActive (false);
				}

			} 
			else 
			{
				play_quit ();

			}
			// Scheduled after every handled press, whichever branch ran, so the lock always
			// clears.
			Invoke ("anim_played_set", 2f);

		}


		// Grants 10000 through Store_Manager's Update_Cash on the frame after AdsManager raises
		// the flag. The flag is then cleared so the grant happens once.
		if (AdsManager.coin_on_videoad == true) 
		{


			store_manager_.GetComponent<Store_Manager> ().Update_Cash (10000);


			AdsManager.coin_on_videoad = false;


		}

		// Bundles add to p_Cash directly: 30000, 80000 or 200000. Bundles 2 and 3 also turn ads
		// off. Each flag is cleared after Save, so a purchase is credited exactly once.
		if(InappPurchases.inapp_bundle1 == true)
		{
			int temp = PlayerPrefs.GetInt ("p_Cash");
			temp += 30000;
			PlayerPrefs.SetInt ("p_Cash", temp);
			PlayerPrefs.Save ();

			InappPurchases.inapp_bundle1 = false;

		}
		if(InappPurchases.inapp_bundle2 == true)
		{
			int temp = PlayerPrefs.GetInt ("p_Cash");
			temp += 80000;
			PlayerPrefs.SetInt ("p_Cash", temp);

			PlayerPrefs.SetString ("AdStatus", "false");
			PlayerPrefs.Save ();

			InappPurchases.inapp_bundle2 = false;

		}
		if(InappPurchases.inapp_bundle3 == true)
		{

			int temp = PlayerPrefs.GetInt ("p_Cash");
			temp += 200000;
			PlayerPrefs.SetInt ("p_Cash", temp);


			PlayerPrefs.SetString ("AdStatus", "false");


			PlayerPrefs.Save ();

			InappPurchases.inapp_bundle3 = false;

		}


	}


	/// <summary>
	/// Called by Invoke from the Escape handler once the reversed menu animation ends. It swaps the
	/// menu for the quit dialogue and resets the clip to forward speed for the next time it plays.
	/// </summary>
	void play_click_anim_active()
	{
		quitDialogue.SetActive (true);
		menu.SetActive (false);
		menu_ani ["menu_anim"].speed = 1;

	}

	void anim_played_set()
	{
		anim_played = true;
	}


	/// <summary>
	/// Reverses the quit dialogue's clip, then quit_reverse_anim brings the menu back one second
	/// later. It is reached by a second Escape press or by noButton.
	/// </summary>
	void play_quit()
	{
		quit_ani ["quit_anim"].speed = -1;
		quit_ani ["quit_anim"].time = quit_ani ["quit_anim"].length;
		quit_ani.Play ("quit_anim");

		Invoke ("quit_reverse_anim", 1f);

	}

	void quit_reverse_anim()
	{
		quitDialogue.SetActive (false);
		menu.SetActive (true);
		quit_ani ["quit_anim"].speed = 1;
	}

	/// <summary>
	/// Refreshes plane prices, then animates from the menu to the store panel. The interstitial is
	/// requested at once, while the transition is still running. isPlay set here tells this path
	/// apart from store_View, which sets it false.
	/// </summary>
	public void play()
	{
		click_sound();
		isPlay = true;
		anim_played = false;
		Invoke ("anim_played_set", 2f);
		Store_Manager.instance.plane_price_refresh ();
		play_click_anim ();
		Invoke ("activate_container_Slider", 2.01f);
		showAdmobInterstitial ();




	}

	void activate_container_Slider()
	{
	}

	/// <summary>
	/// Schedules delay_play first, then starts the reversed menu clip. Both run in the same frame,
	/// so the order only matters for reading.
	/// </summary>
	void play_click_anim()
	{
		Invoke ("delay_play", 1f);
		menu_ani ["menu_anim"].speed = -1;
		menu_ani ["menu_anim"].time = menu_ani ["menu_anim"].length;
		menu_ani.Play ("menu_anim");
	}

	void delay_play()
	{

		menu.SetActive (false);
		store_obj.SetActive (true);
		menu_ani ["menu_anim"].speed = 1;
	}




	/// <summary>
	/// Also called from Start when a level is being continued, so the click sound and mediation ad
	/// run on that path too.
	/// </summary>
	public void select_level_dialogue()
	{
		click_sound();
		
		store_obj.SetActive (false);
		levelsDialogue.SetActive (true);
		Store_Manager.instance.active_plane_acessaries();

		show_Mediation ();
	}

	public void OnClick_More()
	{
		More_obj.SetActive (true);
	}

	public void Cancel_more()
	{
		More_obj.SetActive (false);
	}

	/// <summary>
	/// The links in this block open through Application.OpenURL or SocialNetworks.ShareURL. The app
	/// does not wait for them to return.
	/// </summary>
	public void more_Link()
	{
		click_sound();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void share()
	{
		click_sound();
		SocialNetworks.ShareURL("Futuristic Flying Car Simulator","https://play.google.com/store/apps/details?id=com.futuristic.flying.car.simulator");
	}

	public void fbShare()
	{
		click_sound();
		Application.OpenURL("https://www.facebook.com/examplestudio/?fref=ts");
	}

	public void setting()
	{
		click_sound();
		menu.SetActive (false);
		settingDialogue.SetActive (true);
		showAdmobBanner ();

	}


	/// <summary>
	/// Uses the same menu-to-store animation as play, but sets isPlay false and switches the
	/// background sprites to the store version.
	/// </summary>
	public void store_View()
	{
		click_sound();

		isPlay = false;

		play_click_anim ();

		bg_Store_Sprite.SetActive ( true );
		bg_Menu_Sprite.SetActive ( false );

		Store_Manager.instance.plane_price_refresh ();
		Invoke ("activate_container_Slider", 2.01f);

	}



	/// <summary>
	/// Clears isEscape here because the settings panel can be closed by button as well as by
	/// Escape.
	/// </summary>
	public void backToMenu()
	{
		click_sound();
		isEscape = false;
		back_2_menu ();
		isPlay = false;
	
	}

	/// <summary>
	/// back_2_menu_anim later deactivates the levels dialogue as well as settings, so this path
	/// closes either panel.
	/// </summary>
	void back_2_menu()
	{
		
		setting_ani ["setting_anim 1"].speed = -1;
		setting_ani ["setting_anim 1"].time = setting_ani ["setting_anim 1"].length;
		setting_ani.Play ("setting_anim 1");

		Invoke ("back_2_menu_anim", 1f);

	}

	void back_2_menu_anim()
	{
		menu.SetActive (true);
		levelsDialogue.SetActive (false);
		settingDialogue.SetActive (false);
		setting_ani ["setting_anim 1"].speed = 1;



	}

	public void levelToMenu()
	{
		click_sound();
		isEscape = false;
		level_2_menu ();
		isPlay = false;
	}

	/// <summary>
	/// Unlike the settings path, leaving level selection returns to the store panel, not the main
	/// menu, once level_2_menu_activation runs.
	/// </summary>
	void level_2_menu()
	{

		level_ani ["levels_anim"].speed = -1;
		level_ani ["levels_anim"].time = level_ani ["levels_anim"].length;
		level_ani.Play ("levels_anim");

		Invoke ("level_2_menu_activation", 1f);
	}
	void level_2_menu_activation()
	{


			levelsDialogue.SetActive (false);
			store_obj.SetActive (true);

			level_ani ["levels_anim"].speed = 1;

	}

	/// <summary>
	/// Schedules store_2_menu, switches the background sprites back and calls Store_Manager's
	/// enable_plane_OnBack.
	/// </summary>
	public void storeToMenu()
	{
		click_sound();

		storeToMenu_anim_play ();

		bg_Store_Sprite.SetActive ( false );
		bg_Menu_Sprite.SetActive ( true );
		Store_Manager.instance.enable_plane_OnBack ();

		isPlay = false;

	}

	void storeToMenu_anim_play()
	{
		
		// Invoke is set before the clip starts. store_2_menu runs after one second whether or not
		// the clip has finished.
		Invoke ("store_2_menu", 1f);

		store_ani ["store_anim"].speed = -1;
		store_ani ["store_anim"].time = store_ani ["store_anim"].length;
		store_ani.Play ("store_anim");

	}

	void store_2_menu()
	{
	
		store_obj.SetActive (false);
		menu.SetActive (true);

		store_ani ["store_anim"].speed = 1;

	}

	public void noButton()
	{
		click_sound();
		isEscape = false;
		play_quit ();
	}

	/// <summary>
	/// Application.Quit has no effect in the editor.
	/// </summary>
	public void yesButton()
	{
		click_sound();
		Application.Quit ();


	}

	/// <summary>
	/// Looks up the object named "SliderMgr" on every call. If that object or its sliderMgr
	/// component is missing, the call throws.
	/// </summary>
	public void startLevel()
	{
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(1);
	}



	/// <summary>
	/// isSound and isMusic start true whatever is saved, and these toggles only swap icons.
	/// MenuSound_click and MenuMusic_click are the ones that write the settings.
	/// </summary>
	public void sound()
	{
		isSound = !isSound;
		if(isSound == true)
		{
			soundOff.SetActive (false);
			soundOn.SetActive (true);
		}
		else
		{
			soundOff.SetActive (true);
			soundOn.SetActive (false);
		}
	}

	public void music()
	{
		isMusic = !isMusic;
		if(isMusic == true)
		{	
			musicOff.SetActive (false);
			musicOn.SetActive (true);
		}
		else
		{
			musicOff.SetActive (true);
			musicOn.SetActive (false);
		}
	}

	/// <summary>
	/// The value is set to the opposite of the wanted state before ToggleSaveSoundEffectsSettings
	/// runs, and the call's return value is stored. For status true, 0 is written first and the
	/// toggle moves on from there. PlaySound then rechecks the plane and flying sounds.
	/// </summary>
	public void MenuSound_click(bool status)
	{

		soundOff.SetActive (!status);
		soundOn.SetActive (status);

		if (status) 
		{
			MyAudioSettings.soundEffects = 0;
			MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings ();

		} 
		else 
		{
			MyAudioSettings.soundEffects = 1;
			MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings ();
		}

		PlaySound.instance.PlaneSoundCheck ();
		PlaySound.instance.flySoundCheck ();

	}

	/// <summary>
	/// Same pattern as MenuSound_click, for background music, followed by PlaySound's BgMusicCheck.
	/// </summary>
	public void MenuMusic_click(bool status)
	{

		musicOff.SetActive (!status);
		musicOn.SetActive (status);
		if (status) 
		{
			MyAudioSettings.background = 0;
			MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings ();
		} 
		else 
		{
			MyAudioSettings.background = 1;
			MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings ();
		}

		PlaySound.instance.BgMusicCheck ();
	}


	/// <summary>
	/// Every level button follows one sequence: set level_number, update the selection panel,
	/// restart the typed objective, then enable or disable start against level_unlocked. Level 1
	/// has no else branch, so it never disables start.
	/// </summary>
	public void level1_Button()
	{
		level_number = 1;

		level_Number_Text.text = level_number + string.Empty;

		level_selection_pannel ();

		obj_text = empty_array;
		obj_text = all_objective_text;

		// StopAllCoroutines cancels a half-typed objective from an earlier click before a new one
		// starts. It stops every coroutine on this component.
		StopAllCoroutines ();
		StartCoroutine (print_text ());

		if(level_unlocked >= 1)
		{
			start.SetActive (true);
			start_disable.SetActive (false);
		}
		click_sound ();
	}

	public void level2_Button()
	{
		level_number = 2;

		level_Number_Text.text = level_number + string.Empty;

		level_selection_pannel ();

		obj_text = empty_array;
		obj_text = all_objective_text;

		StopAllCoroutines ();
		StartCoroutine (print_text ());

		if(level_unlocked >= 2)
		{
			start.SetActive (true);
			start_disable.SetActive (false);
		}
		else
		{
			start.SetActive (false);
			start_disable.SetActive (true);
		}
		click_sound ();
	}

	public void level3_Button()
	{
		level_number = 3;

		level_Number_Text.text = level_number + string.Empty;

		level_selection_pannel ();

		obj_text = empty_array;
		obj_text = all_objective_text;

		StopAllCoroutines ();
		StartCoroutine (print_text ());

		// Level 3 and level 6 also hide locked_level1 and locked_level2 when unlocked, in addition
		// to the check in Awake.
		if(level_unlocked >= 3)
		{
			start.SetActive (true);
			start_disable.SetActive (false);
			locked_level1.SetActive (false);
		}
		else
		{
			start.SetActive (false);
			start_disable.SetActive (true);
		}
		click_sound ();
	}

	public void level4_Button()
	{
		level_number = 4;

		level_Number_Text.text = level_number + string.Empty;

		level_selection_pannel ();

		obj_text = empty_array;
		obj_text = all_objective_text;

		StopAllCoroutines ();
		StartCoroutine (print_text ());

		if (level_unlocked >= 4) 
		{
			start.SetActive (true);
			start_disable.SetActive (false);
		}
		else
		{
			start.SetActive (false);
			start_disable.SetActive (true);
		}
		click_sound ();
	}

	public void level5_Button()
	{
		level_number = 5;

		level_Number_Text.text = level_number + string.Empty;

		level_selection_pannel ();

		obj_text = empty_array;
		obj_text = all_objective_text;

		StopAllCoroutines ();
		StartCoroutine (print_text ());

		if(level_unlocked >= 5)
		{
			start.SetActive (true);
			start_disable.SetActive (false);
		}
		else
		{
			start.SetActive (false);
			start_disable.SetActive (true);
		}
		click_sound ();
	}

	public void level6_Button()
	{
		level_number = 6;

		level_Number_Text.text = level_number + string.Empty;

		level_selection_pannel ();

		obj_text = empty_array;
		obj_text = all_objective_text;

		StopAllCoroutines ();
		StartCoroutine (print_text ());

		if (level_unlocked >= 6 )
		{
			start.SetActive (true);
			start_disable.SetActive (false);
			locked_level2.SetActive (false);
		}
		else
		{
			start.SetActive (false);
			start_disable.SetActive (true);
		}
		click_sound ();
	}

	public void level7_Button()
	{
		level_number = 7;

		level_Number_Text.text = level_number + string.Empty;

		level_selection_pannel ();

		obj_text = empty_array;
		obj_text = all_objective_text;

		StopAllCoroutines ();
		StartCoroutine (print_text ());
		if(level_unlocked >= 7)
		{
			start.SetActive (true);
			start_disable.SetActive (false);
		}
		else
		{
			start.SetActive (false);
			start_disable.SetActive (true);
		}
		click_sound ();
	}

	public void level8_Button()
	{
		level_number = 8;

		level_Number_Text.text = level_number + string.Empty;

		level_selection_pannel ();

		obj_text = empty_array;
		obj_text = all_objective_text;

		StopAllCoroutines ();
		StartCoroutine (print_text ());
		if(level_unlocked >= 8)
		{
			start.SetActive (true);
			start_disable.SetActive (false);
		}
		else
		{
			start.SetActive (false);
			start_disable.SetActive (true);
		}


		click_sound ();
	}

	public void level9_Button()
	{
		level_number = 9;

		level_Number_Text.text = level_number + string.Empty;

		level_selection_pannel ();

		obj_text = empty_array;
		obj_text = all_objective_text;

		StopAllCoroutines ();
		StartCoroutine (print_text ());
		if(level_unlocked >= 9)
		{
			start.SetActive (true);
			start_disable.SetActive (false);
		}
		else
		{
			start.SetActive (false);
			start_disable.SetActive (true);
		}

		click_sound ();
	}


	/// <summary>
	/// Clears every mission Text, enables only mission[level_number - 1] and types
	/// obj_text[level_number - 1] one character at a time. It needs at least level_number entries
	/// in both arrays. Characters are added only while levelsDialogue is active, but the loop keeps
	/// stepping, so leaving the panel drops letters rather than pausing. For example, a 20-letter
	/// objective with letterPause 0.2 takes at least 4 seconds plus 20 frames.
	/// </summary>
	IEnumerator print_text() 
	{
		foreach (Text mission_text in mission) 
		{
			mission_text.text = string.Empty;
		}
		switch(level_number)
		{
		case 1:
			mission [0].gameObject.SetActive (true);
			mission [0].enabled = true;

			disable_text ();
			foreach (char letter in obj_text[level_number-1].ToCharArray ()) 
			{
				if (levelsDialogue.activeInHierarchy) 
				{
					mission [0].text += letter;
				}
				yield return 0;
				yield return new WaitForSeconds (letterPause);
			}
			break;
		case 2:
			mission [1].gameObject.SetActive (true);
			mission [1].enabled = true;

			disable_text ();
			foreach (char letter in obj_text[level_number-1].ToCharArray ())
			{
				if (levelsDialogue.activeInHierarchy)
				{
					mission [1].text += letter;
				}
				yield return 0;
				yield return new WaitForSeconds (letterPause);
			}
			break;
		case 3:
			mission [2].gameObject.SetActive (true);
			mission [2].enabled = true;

			disable_text ();
			foreach (char letter in obj_text[level_number-1].ToCharArray ()) 
			{
				if (levelsDialogue.activeInHierarchy) 
				{
					mission [2].text += letter;
				}
				yield return 0;
				yield return new WaitForSeconds (letterPause);
			}
			break;
		case 4:
			mission [3].gameObject.SetActive (true);
			mission [3].enabled = true;

			disable_text ();
			foreach (char letter in obj_text[level_number-1].ToCharArray ()) 
			{
				if (levelsDialogue.activeInHierarchy) 
				{
					mission [3].text += letter;
				}
				yield return 0;
				yield return new WaitForSeconds (letterPause);
			}
			break;
		case 5:
			mission [4].gameObject.SetActive (true);
			mission [4].enabled = true;

			disable_text ();
			foreach (char letter in obj_text[level_number-1].ToCharArray ())
			{
				if (levelsDialogue.activeInHierarchy) 
				{
					mission [4].text += letter;
				}
				yield return 0;
				yield return new WaitForSeconds (letterPause);
			}
			break;
		case 6:
			mission [5].gameObject.SetActive (true);
			mission [5].enabled = true;

			disable_text ();
			foreach (char letter in obj_text[level_number-1].ToCharArray ()) 
			{
				if (levelsDialogue.activeInHierarchy) 
				{
					mission [5].text += letter;
				}
				yield return 0;
				yield return new WaitForSeconds (letterPause);
			}
			break;
		case 7:
			mission [6].gameObject.SetActive (true);
			mission [6].enabled = true;

			disable_text ();
			foreach (char letter in obj_text[level_number-1].ToCharArray ()) 
			{
				if (levelsDialogue.activeInHierarchy) 
				{
					mission [6].text += letter;
				}
				yield return 0;
				yield return new WaitForSeconds (letterPause);
			}
			break;
		case 8:
			mission [7].gameObject.SetActive (true);
			mission [7].enabled = true;

			disable_text ();
			foreach (char letter in obj_text[level_number-1].ToCharArray ()) 
			{
				if (levelsDialogue.activeInHierarchy) 
				{
					mission [7].text += letter;
				}
				yield return 0;
				yield return new WaitForSeconds (letterPause);
			}
			break;
		case 9:
			mission [8].gameObject.SetActive (true);
			mission [8].enabled = true;

			disable_text ();
			foreach (char letter in obj_text[level_number-1].ToCharArray ()) 
			{
				if (levelsDialogue.activeInHierarchy) 
				{
					mission [8].text += letter;
				}
				yield return 0;
				yield return new WaitForSeconds (letterPause);
			}
			break;
		


		}
	}





	/// <summary>
	/// Compares references, so every mission Text except the current level's is disabled, and the
	/// current one stays enabled.
	/// </summary>
	void disable_text()
	{
		foreach (Text mission_text in mission) 
		{
			if (mission_text != mission[level_number-1]) 
			{
				mission_text.enabled = false;
			}
		}
	}


	/// <summary>
	/// Buttons come in groups of three, indices 0–2, 3–5 and 6–8. The chosen level's button is
	/// shown with disabled copies of the other two in its group, and other groups are left
	/// untouched. Only level 1 changes plane_images. A price appears only when this is the next
	/// unplayed level, and these figures match the thresholds in load_level.
	/// </summary>
	void level_selection_pannel()
	{
		switch(level_number)
		{
		case 1:
			levels_buttons [0].SetActive (true);
			levels_buttons [1].SetActive (false);
			levels_buttons [2].SetActive (false);

			levels_disable_buttons [0].SetActive (false);
			levels_disable_buttons [1].SetActive (true);
			levels_disable_buttons [2].SetActive (true);

			plane_images [0].SetActive (true);
			plane_images [1].SetActive (false);
			plane_images [2].SetActive (false);

			if (level_played == 0) 
			{
				missions_Text.text = "Level Price : 10000";
			}
			else 
			{
				missions_Text.text = string.Empty;
			}
			break;
		case 2:
			levels_buttons [0].SetActive (false);
			levels_buttons [1].SetActive (true);
			levels_buttons [2].SetActive (false);

			levels_disable_buttons [0].SetActive (true);
			levels_disable_buttons [1].SetActive (false);
			levels_disable_buttons [2].SetActive (true);

			if (level_played == 1) 
			{
				missions_Text.text = "Level Price : 10000";
			}
			else 
			{
				missions_Text.text = string.Empty;
			}
			break;
		case 3:
			levels_buttons [0].SetActive (false);
			levels_buttons [1].SetActive (false);
			levels_buttons [2].SetActive (true);

			levels_disable_buttons [0].SetActive (true);
			levels_disable_buttons [1].SetActive (true);
			levels_disable_buttons [2].SetActive (false);

			if (level_played == 2) 
			{
				missions_Text.text = "Level Price : 20000";
			}
			else 
			{
				missions_Text.text = string.Empty;
			}
			break;
		case 4:
			levels_buttons [3].SetActive (true);
			levels_buttons [4].SetActive (false);
			levels_buttons [5].SetActive (false);

			levels_disable_buttons [3].SetActive (false);
			levels_disable_buttons [4].SetActive (true);
			levels_disable_buttons [5].SetActive (true);

			if (level_played == 3) 
			{
				missions_Text.text = "Level Price : 30000";
			} 
			else 
			{
				missions_Text.text = string.Empty;
			}
			break;
		case 5:
			levels_buttons [3].SetActive (false);
			levels_buttons [4].SetActive (true);
			levels_buttons [5].SetActive (false);

			levels_disable_buttons [3].SetActive (true);
			levels_disable_buttons [4].SetActive (false);
			levels_disable_buttons [5].SetActive (true);

			if (level_played == 4) 
			{
				missions_Text.text = "Level Price : 40000";
			} 
			else 
			{
				missions_Text.text = string.Empty;
			}
			break;
		case 6:
			levels_buttons [3].SetActive (false);
			levels_buttons [4].SetActive (false);
			levels_buttons [5].SetActive (true);

			levels_disable_buttons [3].SetActive (true);
			levels_disable_buttons [4].SetActive (true);
			levels_disable_buttons [5].SetActive (false);

			if (level_played == 5) 
			{
				missions_Text.text = "Level Price : 50000";
			}
			else 
			{
				missions_Text.text = string.Empty;
			}
			break;
		case 7:
			levels_buttons [6].SetActive (true);
			levels_buttons [7].SetActive (false);
			levels_buttons [8].SetActive (false);

			levels_disable_buttons [6].SetActive (false);
			levels_disable_buttons [7].SetActive (true);
			levels_disable_buttons [8].SetActive (true);

			if (level_played == 6) 
			{
				missions_Text.text = "Level Price : 70000";
			}
			else 
			{
				missions_Text.text = string.Empty;
			}
			break;
		case 8:
			levels_buttons [6].SetActive (false);
			levels_buttons [7].SetActive (true);
			levels_buttons [8].SetActive (false);

			levels_disable_buttons [6].SetActive (true);
			levels_disable_buttons [7].SetActive (false);
			levels_disable_buttons [8].SetActive (true);

			if (level_played == 7) 
			{
				missions_Text.text = "Level Price : 90000";
			}
			else 
			{
				missions_Text.text = string.Empty;
			}
			break;
		case 9:
			levels_buttons [6].SetActive (false);
			levels_buttons [7].SetActive (false);
			levels_buttons [8].SetActive (true);

			levels_disable_buttons [6].SetActive (true);
			levels_disable_buttons [7].SetActive (true);
			levels_disable_buttons [8].SetActive (false);

			if (level_played == 8) 
			{
				missions_Text.text = "Level Price : 110000";
			}
			else 
			{
				missions_Text.text = string.Empty;
			}
			break;
		
	
		}
	}





	/// <summary>
	/// The p_Cash check applies only when the chosen level is the next one (level_played ==
	/// level_number - 1). Any other level loads without a check. If the saved cash is below the
	/// threshold, the ad-for-life dialogue opens instead.
	/// </summary>
	public void load_level()
	{
		// Loading starts only after Invoke's 6-second delay, which keeps the loading object on
		// screen first. No cash is deducted here. This method reads neither level_unlocked nor
		// isPlay.
		switch(level_number)
		{
		case 1:
			if (level_played == 0)
			{
				// Example: with level_played 0 and p_Cash 9999, the check fails and the
				// ad-for-life dialogue opens. At 10000 the loading screen appears and Level1 loads
				// six seconds later.
				if (PlayerPrefs.GetInt ("p_Cash") >= 10000)
				{
					activate_loading ();
					Invoke ("level1", 6f);
				}
				else
				{
					ad_life_dialogue.SetActive (true);

				}
			}
			else
			{
				activate_loading ();
				Invoke ("level1", 6f);
			}

			break;
		case 2:
			if (level_played == 1)
			{
				if (PlayerPrefs.GetInt ("p_Cash") >= 10000) 
				{
					activate_loading ();
					Invoke ("level2", 6f);
				} 
				else 
				{
					ad_life_dialogue.SetActive (true);

				}
			}
			else 
			{
				activate_loading ();
				Invoke ("level2", 6f);
			}

			break;
		case 3:
			if (level_played == 2)
			{
				if (PlayerPrefs.GetInt ("p_Cash") >= 20000) 
				{
					activate_loading ();
					Invoke ("level3", 6f);
				} 
				else 
				{
					ad_life_dialogue.SetActive (true);

				}
			}
			else 
			{
				activate_loading ();
				Invoke ("level3", 6f);
			}

			break;
		case 4:
			if (level_played == 3)
			{
				if (PlayerPrefs.GetInt ("p_Cash") >= 30000) 
				{
					activate_loading ();
					Invoke ("level4", 6f);
				} 
				else 
				{
					ad_life_dialogue.SetActive (true);

				}
			}
			else 
			{
				activate_loading ();
				Invoke ("level4", 6f);
			}

			break;
		case 5:
			if (level_played == 4)
			{
				if (PlayerPrefs.GetInt ("p_Cash") >= 40000) 
				{
					activate_loading ();
					Invoke ("level5", 6f);
				} 
				else 
				{
					ad_life_dialogue.SetActive (true);

				}
			}
			else 
			{
				activate_loading ();
				Invoke ("level5", 6f);
			}

			break;
		case 6:
			if (level_played == 5)
			{
				if (PlayerPrefs.GetInt ("p_Cash") >= 50000) 
				{
					activate_loading ();
					Invoke ("level6", 6f);
				}
				else 
				{
					ad_life_dialogue.SetActive (true);

				}
			}
			else 
			{
				activate_loading ();
				Invoke ("level6", 6f);
			}

			break;
		case 7:
			if (level_played == 6)
			{
				if (PlayerPrefs.GetInt ("p_Cash") >= 70000) 
				{
					activate_loading ();
					Invoke ("level7", 6f);
				}
				else 
				{
					ad_life_dialogue.SetActive (true);

				}
			}
			else 
			{
				activate_loading ();
				Invoke ("level7", 6f);
			}

			break;
		case 8:
			if (level_played == 7)
			{
				if (PlayerPrefs.GetInt ("p_Cash") >= 90000) 
				{
					activate_loading ();
					Invoke ("level8", 6f);
				}
				else 
				{
					ad_life_dialogue.SetActive (true);

				}
			}
			else 
			{
				activate_loading ();
				Invoke ("level8", 6f);
			}

			break;
		case 9:
			if (level_played == 8)
			{
				if (PlayerPrefs.GetInt ("p_Cash") >= 110000) 
				{
					activate_loading ();
					Invoke ("level9", 6f);
				}
				else 
				{
					ad_life_dialogue.SetActive (true);

				}
			}
			else 
			{
				activate_loading ();
				Invoke ("level9", 6f);
			}

			break;



		}
		click_sound ();
	}


	/// <summary>
	/// Activates the loading object. Nothing in this class deactivates it again, because the scene
	/// changes six seconds later.
	/// </summary>
	void activate_loading()
	{
		loading.SetActive (true);
	}

	/// <summary>
	/// These are called only by name through Invoke from load_level, so renaming one breaks that
	/// call without an error. Each scene name must be in the build settings.
	/// </summary>
	public void level1()
	{
		Application.LoadLevel ("Level1");
	}

	public void level2()
	{
		Application.LoadLevel ("Level2");
	}
	public void level3()
	{
		Application.LoadLevel ("Level3");
	}

	public void level4()
	{
		Application.LoadLevel ("Level4");
	}
	public void level5()
	{
		Application.LoadLevel ("Level5");
	}

	public void level6()
	{
		Application.LoadLevel ("Level6");
	}
	public void level7()
	{
		Application.LoadLevel ("Level7");
	}
	public void level8()
	{
		Application.LoadLevel ("Level8");
	}
	public void level9()
	{
		Application.LoadLevel ("Level9");
	}

	/// <summary>
	/// Relies on PlaySound.instance already being set when any button is pressed.
	/// </summary>
	void click_sound()
	{
		PlaySound.instance.PlayButtonSound ();
	}

	/// <summary>
	/// Overwrites p_Cash with 500000 rather than adding to it, and saves immediately.
	/// </summary>
	public void Onclick_1 ()
	{

		PlayerPrefs.SetInt ("p_Cash", 500000);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Opens a store page and prints a fixed number to the console, one per icon.
	/// </summary>
	public void Onclick_Airplane_icon ()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.flying.airplane.simulator");
		print ("1");
	}
	public void Onclick_Police_racer ()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.police.chase.traffic.racer");
		print ("2");
	}

}
