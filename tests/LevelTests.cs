/*
 * Plays the game's levels through the host's script lines and checks flight, landing gear,
 * cameras, mission end and failure against the plane, the UI objects and PlayerPrefs. Each test
 * starts from the fresh first run that Play sets up. It loads a level with Level, which leaves
 * that level's HeliController in heli, then alternates Do lines (throttle, touches, waits and
 * named button calls) with assertions on positions, active objects and printed output. Statics
 * such as Store_Manager.plane_number and saved PlayerPrefs are set before Level when the level
 * must see them from its start.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// Each Level call replaces this, so after a second Level in one test, plane refers to the new
	/// scene's plane.
	/// </summary>
	HeliController heli;

	Transform plane { get { return heli.transform; } }

	void Level (int level)
	{
		// LoadLevel only records the name. The scene is swapped at the end of a frame, and its
		// behaviours get Awake and Start on the frame after that, so the wait must come before the
		// plane is looked up.
		Application.LoadLevel ("Level" + level);
		Do ("wait 0.2");
		// Find returns only active objects, so this throws if the level has no active object named
		// plane.
		heli = Get<HeliController> ("plane");
	}

	int Speed ()
	{
		// The display is parsed as a whole number, so a text with a decimal point or an empty text
		// would make int.Parse throw.
		return int.Parse (Text ("speedText"));
	}

	[Fact]
	public void Flight_follows_throttle_and_stick ()
	{
		Level (1);
		Do ("throttle 1", "wait 5");
		// y == 2 is an exact float compare: the runway is expected to hold the plane at exactly 2
		// while it speeds up.
		Assert.True (Speed () > 100 && plane.position.z > 10 && plane.position.y == 2);
		// With precision 0 both sides are rounded to whole degrees, so this passes only when the
		// needle is at least about half a degree away from 185.
		Assert.NotEqual (185, heli.uiNeedle.transform.eulerAngles.z, 0);
		// Pitch is expected to follow displayed speed over 150: a displayV of 120 gives a pitch of
		// 0.8, within 0.01.
		Assert.Equal (heli.displayV / 150, heli.engineAudio.pitch, 0.01);
		Assert.True (Active ("shadow_with_Wings") && !Active ("shadow_without_Wings"));
		// Dragging the touch 100 pixels down is expected to raise the nose: an x angle above 340
		// is a small upward pitch, read in the 0 to 360 range.
		Do ("touch began 500 500", "touch moved 500 400", "wait 6");
		Assert.True (plane.position.y > 5 && plane.eulerAngles.x > 340);
		Assert.True (heli.angleMeter.localPosition.y < 0);
		Assert.True (Active ("Speed_particles") && Active ("air_particles"));
		Do ("touch ended 500 400");
		// Release is expected to recentre the stick's static position, which outlives a test and
		// is also reset by Play.
		Assert.Equal (Vector2.zero, Aircraft_Handle.position);
	}

	[Fact]
	public void Ceiling_holds_the_plane_and_the_floor_holds_only_with_gear_down ()
	{
		Level (2);
		plane.position = new Vector3 (0, 400, 0);
		Do ("wait 0.1");
		// In level 2 the plane is expected to be held just under 150 even when placed at 400.
		Assert.Equal (149.999f, plane.position.y, 3);
		Level (1);
		plane.position = new Vector3 (0, 1.5f, 0);
		Do ("wait 0.1");
		// Without the gear the floor lifts the plane to exactly 2; after landingDownGear it stays
		// at 1.5.
		Assert.Equal (2, plane.position.y);
		Do ("HeliController.landingDownGear");
		plane.position = new Vector3 (0, 1.5f, 0);
		Do ("wait 0.1");
		Assert.Equal (1.5f, plane.position.y);
	}

	[Fact]
	public void Airborne_levels_start_in_flight_with_the_engine_on ()
	{
		Level (2);
		// Level 2 is expected to start in flight, with the engine clip and the wing animation
		// already set; level 1 starts with no clip.
		Assert.Equal ("engine_start", heli.engineAudio.clip.name);
		Assert.True (heli.Anim_Car.GetComponent<Animation> ().IsPlaying ("Wings_open"));
		Do ("wait 3");
		Assert.True (plane.position.y == 60 && plane.position.z > 10 && !heli.isFly);
		Level (1);
		Assert.Null (heli.engineAudio.clip);
	}

	[Fact]
	public void Stalling_drops_the_plane_onto_the_runway_under_the_crash_camera ()
	{
		Level (1);
		plane.position = new Vector3 (0, 40, 0);
		Do ("wait 0.5");
		// With no speed at height 40, gravity is expected to switch on and the crash camera (index
		// 3) to replace camera 0; 4 s later the plane rests at 2.
		Assert.True (plane.GetComponent<Rigidbody> ().useGravity && plane.position.y < 40);
		Assert.True (heli.All_camera [3].enabled && !heli.All_camera [0].enabled);
		Do ("wait 4");
		Assert.Equal (2, plane.position.y, 3);
	}

	[Fact]
	public void A_stopped_plane_sinks_on_water_but_not_on_the_runway ()
	{
		Level (1);
		Do ("wait 1");
		Assert.False (plane.GetComponent<Rigidbody> ().useGravity);
		// x 500 is expected to be over water, which rayCast reports, so gravity switches on and
		// the plane sinks below -2.
		plane.position = new Vector3 (500, 2, 0);
		Do ("wait 0.1");
		Assert.True (rayCast.isWater && plane.GetComponent<Rigidbody> ().useGravity);
		Do ("wait 1");
		Assert.True (plane.position.y < -2);
	}

	[Fact]
	public void Landing_gear_goes_up_and_down_with_a_pause_between ()
	{
		Level (1);
		Do ("HeliController.landingDownGear");
		Assert.True (heli.gearAnim2.IsPlaying ("aircraft_landing_Gear") && heli.landingGearUnpressed.activeSelf && !heli.landingGearPressed.activeSelf);
		Assert.Contains ("sound played: gearInSound", output.ToString ());
		// A second press at once is expected to change nothing; only after 6.6 s does a press
		// lower the gear, playing the same clip backwards at speed -1.
		Do ("HeliController.landingDownGear");
		Assert.True (heli.landingGearUnpressed.activeSelf);
		Do ("wait 6.6", "HeliController.landingDownGear");
		Assert.True (heli.landingGearPressed.activeSelf && heli.gearAnim2 ["aircraft_landing_Gear"].speed == -1);
		Assert.Contains ("sound played: gearOutSound", output.ToString ());
	}

	[Fact]
	public void Each_plane_plays_its_own_gear_clip ()
	{
		// plane_number is set before Level so that the level sees it from the start: plane 1 uses
		// gearAnim's clips and plane 3 uses gearAnim2's Boing_landing.
		Store_Manager.plane_number = 1;
		Level (1);
		Do ("HeliController.landingDownGear");
		Assert.True (heli.gearAnim.IsPlaying ("GearRaise"));
		Do ("wait 6.6", "HeliController.landingDownGear");
		Assert.True (heli.gearAnim.IsPlaying ("ladingGear"));
		Store_Manager.plane_number = 3;
		Level (1);
		Do ("HeliController.landingDownGear");
		Assert.True (heli.gearAnim2.IsPlaying ("Boing_landing"));
		Assert.Contains ("Boing_landing up", output.ToString ());
	}

	[Fact]
	public void Brake_hold_stops_the_plane_and_boost_raises_the_top_speed ()
	{
		Level (1);
		Do ("throttle 1", "wait 6", "HeliController.boostButton");
		// Boost sets speedBoost to 1.35 and swaps the buttons. Holding the brake zeroes the boost
		// and brings speed under 10, and releasing it restores both.
		Assert.True (Active ("xxBtn") && !Active ("x1Btn") && heli.speedBoost == 1.35f);
		Do ("plane_activator.OnPointerDown", "wait 4");
		Assert.True (Active ("btnHold") && Speed () < 10 && heli.speedBoost == 0);
		Do ("plane_activator.OnPointerUp", "wait 4");
		Assert.True (!Active ("btnHold") && heli.speedBoost > 1.2f && Speed () > 10);
	}

	[Fact]
	public void Camera_switch_cycles_the_cameras_and_their_sound ()
	{
		Level (1);
		Do ("HeliController.switchCamera");
		Assert.True (heli.All_camera [1].enabled && !heli.All_camera [0].enabled);
		Assert.True (heli.engineAudio.mute && !heli.plane_fly.mute);
		// After one switch, three more presses are expected to come back to camera 0, so four
		// cameras cycle in turn.
		Do ("HeliController.switchCamera", "HeliController.switchCamera", "HeliController.switchCamera");
		Assert.True (heli.All_camera [0].enabled && !heli.engineAudio.mute);
		Transform behind = heli.All_camera [0].transform;
		// Camera 0 is expected to sit behind the plane on z and look almost straight along +z.
		Assert.True (behind.position.z < plane.position.z && (behind.forward.z > 0.9f));
	}

	[Fact]
	public void Landing_at_the_runway_end_completes_the_level_and_unlocks_the_next ()
	{
		Level (1);
		// 25 s at full throttle is expected to reach the runway end, where braking completes level
		// 1, unlocks level 2 and records level 1 as played.
		Do ("throttle 1", "wait 25", "plane_activator.OnPointerDown", "wait 4");
		Assert.True (heli.missionCompleteCamera.enabled && Active ("complete_panel"));
		Assert.Contains ("sound played: landedSuccessfullySound", output.ToString ());
		Assert.Equal (2, PlayerPrefs.GetInt ("level_Unlocked"));
		Assert.Equal (1, PlayerPrefs.GetInt ("level_played"));
		Do ("Game_Manager.level_continue", "wait 0.1", "Menu_Manager.level2_Button");
		Assert.True (Active ("start") && !Active ("start_disable"));
	}

	[Fact]
	public void Progress_is_saved_only_upward_and_at_most_level_9 ()
	{
		PlayerPrefs.SetInt ("level_Unlocked", 8);
		PlayerPrefs.SetInt ("level_played", 4);
		// Saved values of 8 and 4 are expected to stay unchanged after level 1, since progress
		// only rises. After level 9 both become 9. A plane resting at z 200 counts as landed at
		// the runway end.
		foreach (int level in new[] { 1, 9 })
		{
			Level (level);
			plane.position = new Vector3 (0, 2, 200);
			Do ("wait 1.6");
			Assert.True (Active ("complete_panel"));
			Assert.Equal (level == 1 ? 8 : 9, PlayerPrefs.GetInt ("level_Unlocked"));
			Assert.Equal (level == 1 ? 4 : 9, PlayerPrefs.GetInt ("level_played"));
		}
	}

	[Fact]
	public void Staying_in_the_route_zone_counts_down_from_9_and_fails ()
	{
		Level (2);
		plane.position = new Vector3 (140, 100, 210);
		Do ("wait 0.1");
		// The counter is expected to show 09 after its first tick and to fail the mission 9 s
		// later. A propeller that stops turning shows that play has stopped.
		Assert.True (Active ("alert_for_route") && Text ("counter_text") == "09");
		Assert.Contains ("sound played: outOfRouteSound", output.ToString ());
		Do ("wait 9");
		Assert.True (Game_Manager.isFailed && Active ("failed_panel") && !Game_Manager.instance.isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("Failed"));
		Quaternion propeller = GameObject.Find ("propeller").transform.rotation;
		Do ("wait 0.1");
		Assert.Equal (propeller, GameObject.Find ("propeller").transform.rotation);
	}

	[Fact]
	public void Leaving_the_route_zone_resets_the_countdown ()
	{
		Level (2);
		plane.position = new Vector3 (140, 100, 210);
		Do ("wait 5");
		plane.position = new Vector3 (0, 60, 210);
		Do ("wait 0.1");
		Assert.False (Active ("alert_for_route"));
		plane.position = new Vector3 (140, 100, 210);
		Do ("wait 0.1");
		// Re-entering the zone is expected to show 10 again, so the count restarts: 5 s plus 7 s
		// would otherwise have passed 9.
		Assert.Equal ("10", Text ("counter_text"));
		Do ("wait 7");
		Assert.False (Game_Manager.isFailed);
	}

	[Fact]
	public void Flying_past_the_boundary_warns_then_fails_except_in_level_9 ()
	{
		Level (2);
		plane.position = new Vector3 (0, 60, 1700);
		Do ("wait 3");
		plane.position = new Vector3 (0, 60, 0);
		Do ("wait 0.2");
		// Returning briefly restarts the boundary timing. The warning shows by 1.5 s, there is no
		// failure at 4 s, and the mission has failed by 5.2 s.
		plane.position = new Vector3 (0, 60, 1700);
		Do ("wait 1.5");
		Assert.Equal ("Move Back To Mission", Text ("counter_val"));
		Do ("wait 2.5");
		Assert.False (Game_Manager.isFailed);
		Do ("wait 1.2");
		Assert.True (Game_Manager.isFailed && Active ("failed_panel"));
		Assert.Equal ("Mission Failed ", Text ("counter_val"));
		Level (9);
		plane.position = new Vector3 (0, 2, 1700);
		// Level 9 is expected to have no boundary: 31 s out there does not fail it.
		Do ("wait 31");
		Assert.False (Game_Manager.isFailed);
	}

	[Fact]
	public void Running_out_of_fuel_alerts_and_forces_the_plane_down ()
	{
		Level (2);
		// Fuel of 1 is expected to run out within 1.1 s. This alerts and silences the engine, and
		// 2 s later the plane has dropped under the crash camera.
		Game_Manager.instance.fuel = 1;
		Do ("wait 1.1");
		Assert.True (Active ("alert_fuel") && Game_Manager.end_fuel_once && heli.engineAudio.pitch == 0);
		Do ("wait 2");
		Assert.True (plane.position.y < 50 && heli.All_camera [3].enabled && !Active ("Speed_particles"));
	}

	[Fact]
	public void Restart_reloads_the_level_from_its_start ()
	{
		Level (1);
		Do ("throttle 1", "wait 5", "HeliController.reloadScene", "wait 0.1");
		Assert.Equal ("Level1", Application.loadedLevelName);
		// Get finds the reloaded plane, which is back at z 0.
		Assert.Equal (0, Get<Transform> ("plane").position.z);
		Assert.True (Game_Manager.instance.isPlaying);
	}

	[Fact]
	public void Pause_freezes_the_level_until_pressed_again ()
	{
		Level (2);
		Do ("Game_Manager.pause");
		Vector3 held = plane.position;
		Do ("wait 1");
		// A timeScale of 0 makes each frame's deltaTime 0, so the plane's z holds; Play resets
		// timeScale because the value is static.
		Assert.True (Game_Manager.isPause && Time.timeScale == 0 && plane.position.z == held.z);
		Do ("Game_Manager.pause", "wait 1");
		Assert.True (!Game_Manager.isPause && plane.position.z > held.z);
	}

	[Fact]
	public void Continue_returns_to_the_menu_with_the_levels_open ()
	{
		Level (1);
		Do ("Game_Manager.level_continue", "wait 0.1");
		Assert.Equal ("Menu", Application.loadedLevelName);
		// Continue is expected to open the menu on the levels dialogue and to clear
		// isLevel_Continue.
		Assert.True (Active ("levelsDialogue") && !Active ("menu") && !Game_Manager.isLevel_Continue);
	}
}
