// The host's part: the scenes as Unity would load them from the project's scene files, which are
// not here. Objects are named after the Inspector fields they fill, and the scripts are wired as
// there.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Nine objectives, one for each Level scene registered below; the menu gets them as
	/// all_objective_text beside its nine mission texts.
	/// </summary>
	static readonly string[] objectives = {
		"Take off and land at the runway's end.",
		"Fly in and land on the runway.",
		"Bring the plane down on the runway.",
		"Keep to the route and land.",
		"Land before the fuel runs out.",
		"Take off, circle and land.",
		"Stay on the route and land.",
		"Fly past the water and land.",
		"Take off and land again.",
	};

	/// <summary>
	/// Host.Start calls this only while SceneManager.scenes is empty, so a restarted game does not
	/// add Menu and Level1 to Level9 a second time.
	/// </summary>
	public static void Register ()
	{
		SceneManager.scenes.Add (new KeyValuePair<string, Action> ("Menu", Menu));
		for (int i = 1; i <= 9; i++)
		{
			// A fresh copy per pass: the lambdas would otherwise share the loop's single i, which
			// ends at 10, and every entry would build Level (10).
			int level = i;
			SceneManager.scenes.Add (new KeyValuePair<string, Action> ("Level" + level, () => Level (level)));
		}
	}

	static void Menu ()
	{
		Menu_Manager m = new GameObject ("Menu_Manager").AddComponent<Menu_Manager> ();
		Store_Manager store = new GameObject ("Store_Manager").AddComponent<Store_Manager> ();
		m.store_manager_ = store.gameObject;
		m.player = new GameObject ("player", typeof (rotate_me));
		m.levels_buttons = Array ("levels_buttons", 9);
		m.levels_disable_buttons = Array ("levels_disable_buttons", 9);
		m.plane_images = Array ("plane_images", 3);
		m.mission = Array ("mission", 9).Select (o => o.AddComponent<Text> ()).ToArray ();
		m.all_objective_text = objectives;
		// Fill creates objects only for null GameObject, Transform and Component fields, so the
		// arrays above must be built by hand, and the panels used from here on exist only once it
		// has run.
		Fill (m);
		// Each panel gets an Animation so that clips played on it can run and be listed as playing
		// by Host.Show.
		foreach (GameObject panel in new[] { m.menu, m.store_obj, m.quitDialogue, m.levelsDialogue, m.settingDialogue })
		{
			panel.AddComponent<Animation> ();
		}
		// Children follow levelsDialogue's active state, so none of these shows until that
		// dialogue, switched off below, is turned on.
		Under (m.levelsDialogue, m.levels_buttons.Concat (m.levels_disable_buttons).Concat (m.plane_images).Concat (m.mission.Select (t => t.gameObject)).ToArray ());
		Under (m.levelsDialogue, m.missions_Text.gameObject, m.level_Number_Text.gameObject, m.start, m.start_disable, m.locked_level1, m.locked_level2);
		Under (m.settingDialogue, m.soundOn, m.soundOff, m.musicOn, m.musicOff);
		Off (m.quitDialogue, m.levelsDialogue, m.settingDialogue, m.loading, m.health_dialogue, m.inapp_cash_dialogue, m.ad_life_dialogue, m.bg_Store_Sprite, m.start_disable);
		Off (m.levels_disable_buttons.Concat (m.mission.Select (t => t.gameObject)).ToArray ());
		m.loading.AddComponent<rotateloading> ().loadingtitle_img = Under (m.loading, new GameObject ("loadingtitle_img")) [0];

		store.planes = Under (m.player, Array ("planes", 6));
		// Only plane 0 starts active, the one active_plane_acessaries shows while plane_number is
		// 0.
		Off (store.planes.Skip (1).ToArray ());
		Fill (store);
		Under (m.store_obj, store.cash_text.gameObject);
		// Fill returns the script it is given, so the shadow objects it has just created can be
		// parented at once.
		shadow_check shadow = Fill (store.planes [0].AddComponent<shadow_check> ());
		Under (store.planes [0], shadow.shadow, shadow.shadow31);
		Under (store.planes [0], new GameObject ("propeller", typeof (RotateProperller))) [0].GetComponent<RotateProperller> ().speed = 20;

		new GameObject ("SliderMgr").AddComponent<sliderMgr> ().sliders = Array ("sliders", 3);
		GameObject menuCamera = new GameObject ("menuCamera", typeof (Camera), typeof (Animation));
		rotate_cam turn = menuCamera.AddComponent<rotate_cam> ();
		turn.camera_obj = menuCamera;
		turn.target = m.player;
		// Fill gives each AudioSource field its own object named after the field, and that name is
		// what a playing source prints.
		Fill (new GameObject ("PlaySound").AddComponent<PlaySound> ());
	}

	/// <summary>
	/// Level2 to Level5 start in the air with the throttle up; the others on the runway, which runs
	/// along z to the landstay zone at its far end.
	/// </summary>
	static void Level (int level)
	{
		bool airborne = level >= 2 && level <= 5;
		GameObject plane = new GameObject ("plane", typeof (Rigidbody), typeof (BoxCollider), typeof (rayCast));
		plane.GetComponent<BoxCollider> ().size = new Vector3 (10, 2, 12);
		// Ground start, worked: the box is 2 high, so at y 2 the plane spans 1 to 3 and sits on
		// the runway's top at 1; boxes that only touch do not overlap, and a falling plane is put
		// back to 0 + (2 + 2) / 2 = 2.
		plane.transform.position = new Vector3 (0, airborne ? 60 : 2, 0);
		HeliController heli = plane.AddComponent<HeliController> ();
		heli.aircraft_obj = plane;
		heli.player_center_object = plane;
		heli.isFly = airborne;
		heli.All_camera = Array ("All_camera", 4).Select (o => o.AddComponent<Camera> ()).ToArray ();
		// The first camera is the main one; the others are switched off below, so the follow
		// camera behind the plane is the only one on at the start.
		heli.All_camera [0].gameObject.tag = "MainCamera";
		SmoothFollowBB behind = heli.All_camera [0].gameObject.AddComponent<SmoothFollowBB> ();
		behind.target = plane.transform;
		behind.distance = 20;
		behind.RotationY = -6;
		SmoothFollowBB1 ahead = heli.All_camera [1].gameObject.AddComponent<SmoothFollowBB1> ();
		ahead.target = plane.transform;
		ahead.distance = 20;
		heli.landingGear = new GameObject ("landingGear", typeof (Animation));
		heli.anim_Gear_btn = heli.landingGear.GetComponent<Animation> ();
		heli.brakeObj = new GameObject ("brakeObj", typeof (Animation));
		heli.anim_Brake_btn = heli.brakeObj.GetComponent<Animation> ();
		heli.alert_for_route = new GameObject ("alert_for_route");
		heli.counter_text = Under (heli.alert_for_route, new GameObject ("counter_text", typeof (Text))) [0].GetComponent<Text> ();
		heli.angleMeter = new GameObject ("angleMeter", typeof (RectTransform)).transform;
		heli.center_object = new GameObject ("center_object");
		heli.center_object.transform.position = new Vector3 (0, 0, 120);
		heli.boundry_val = 400;
		heli.plane_audios = new[] { new AudioClip { name = "engine_start" }, new AudioClip { name = "engine" } };
		heli.shadow_height = 20;
		heli.Delay_inopenwings = 1;
		// Fill runs after the hand-set fields so it keeps them; speedText, Anim_Car and Throttle,
		// used next, are among the fields it creates.
		Fill (heli);
		heli.speedText.AddComponent<Text> ();
		heli.Anim_Car.AddComponent<Animation> ();
		heli.Throttle.value = airborne ? 0.8f : 0;
		foreach (Camera camera in heli.All_camera.Skip (1).Concat (new[] { heli.mCameraObj, heli.missionCompleteCamera }))
		{
			camera.enabled = false;
		}
		Under (heli.landingGear, heli.landingGearPressed, heli.landingGearUnpressed, heli.landingGearUnpressed_txt);
		Off (heli.xxBtn, heli.btnHold, heli.brakeObj, heli.landingGear, heli.landingGearUnpressed, heli.landingGearUnpressed_txt, heli.alert_for_route, heli.air_particles, heli.shadow_with_Wings);
		Under (plane, new GameObject ("propeller", typeof (RotateProperller))) [0].GetComponent<RotateProperller> ().speed = 20;
		new GameObject ("Aircraft_Handle", typeof (Aircraft_Handle));
		new GameObject ("plane_activator", typeof (plane_activator));

		Game_Manager game = new GameObject ("Game_Manager").AddComponent<Game_Manager> ();
		// Set before Fill, so Fill does not replace it with a new, separate HeliController.
		game.heliController = heli;
		Fill (game);
		Off (game.alert_fuel, game.failed_panel, game.complete_panel);
		PlaySound sound = new GameObject ("PlaySound").AddComponent<PlaySound> ();
		// The plane's own sources go to PlaySound before Fill, so its mute checks act on them
		// instead of on new objects.
		sound.planeSound = heli.engineAudio;
		sound.flySound = heli.plane_fly;
		Fill (sound);

		// Runway, worked: centred at z 120 and 280 long, it runs from z -20 to 260, so the plane
		// at z 0 starts on it and landstay, z 150 to 250, covers its far end.
		Box ("runway", false, new Vector3 (0, 0, 120), new Vector3 (40, 2, 280));
		Box ("landstay", true, new Vector3 (0, 2, 200), new Vector3 (40, 6, 100));
		Box ("box_Trig", true, new Vector3 (140, 100, 300), new Vector3 (200, 200, 200));
		// Water's top is y 0, below the runway's top at y 1, so the downward ray from a plane over
		// the runway hits the runway first and isWater stays false there.
		Box ("water", true, new Vector3 (0, -10, 120), new Vector3 (4000, 20, 4000));
	}

	static void Box (string name, bool trigger, Vector3 position, Vector3 size)
	{
		GameObject box = new GameObject (name, typeof (BoxCollider));
		// The tag is the name, which is what rayCast's water check compares against.
		box.tag = name;
		box.transform.position = position;
		box.GetComponent<BoxCollider> ().size = size;
		box.GetComponent<BoxCollider> ().isTrigger = trigger;
	}

	/// <summary>
	/// Each empty public field of the script gets an object named after it, with the component
	/// that the field's type names.
	/// </summary>
	static T Fill<T> (T script) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance))
		{
			// Fields set by hand are kept, which is why callers assign them before calling Fill.
			if (field.GetValue (script) != null)
			{
				continue;
			}
			if (field.FieldType == typeof (GameObject))
			{
				field.SetValue (script, new GameObject (field.Name));
			}
			else if (field.FieldType == typeof (Transform))
			{
				// Transform is tested before Component because it is one: the new object's own
				// transform is used instead of adding a second Transform.
				field.SetValue (script, new GameObject (field.Name).transform);
			}
			else if (typeof (Component).IsAssignableFrom (field.FieldType))
			{
				field.SetValue (script, new GameObject (field.Name).AddComponent (field.FieldType));
			}
		}
		// Fields of any other type, such as arrays and numbers, are left as they were.
		return script;
	}

	static GameObject[] Array (string field, int count)
	{
		return Enumerable.Range (0, count).Select (i => new GameObject (field + "[" + i + "]")).ToArray ();
	}

	static GameObject[] Under (GameObject parent, params GameObject[] children)
	{
		foreach (GameObject child in children)
		{
			child.transform.parent = parent.transform;
		}
		// The same array is returned so a caller can build and parent in one expression, as with
		// Under (...) [0].
		return children;
	}

	static void Off (params GameObject[] objects)
	{
		foreach (GameObject o in objects)
		{
			o.SetActive (false);
		}
	}
}
