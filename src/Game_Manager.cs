using UnityEngine;

/// <summary>
/// Runs a level's play: counts the fuel down while playing, and ends play when the level fails or
/// completes, saving the result for the menu.
/// </summary>
public class Game_Manager : MonoBehaviour
{
	public static Game_Manager instance;
	public static bool isFailed;
	public static bool isComplete;
	public static bool isPause;
	public static bool end_fuel_once;
	public static bool isLevel_Continue;
	public bool isPlaying;
	public GameObject alert_fuel;
	public GameObject failed_panel;
	public GameObject complete_panel;
	public HeliController heliController;
	/// <summary>
	/// Seconds of flying before the fuel runs out.
	/// </summary>
	public float fuel = 90;

	void Awake ()
	{
		instance = this;
		isFailed = false;
		isComplete = false;
		isPause = false;
		end_fuel_once = false;
	}

	void Start ()
	{
		isPlaying = true;
	}

	/// <summary>
	/// Out of fuel, the plane is forced down every frame. Progress is only ever raised: level_Unlocked
	/// to the next level, at most 9, and level_played to this one.
	/// </summary>
	void Update ()
	{
		if (!isPlaying)
		{
			return;
		}
		if (isFailed)
		{
			isPlaying = false;
			PlayerPrefs.SetInt ("Failed", 1);
			failed_panel.SetActive (true);
		}
		else if (isComplete)
		{
			isPlaying = false;
			int level = int.Parse (Application.loadedLevelName.Substring ("Level".Length));
			int unlocked = level < 9 ? level + 1 : 9;
			if (PlayerPrefs.GetInt ("level_Unlocked") < unlocked)
			{
				PlayerPrefs.SetInt ("level_Unlocked", unlocked);
			}
			if (PlayerPrefs.GetInt ("level_played") < level)
			{
				PlayerPrefs.SetInt ("level_played", level);
			}
			PlayerPrefs.Save ();
			complete_panel.SetActive (true);
		}
		else if (end_fuel_once)
		{
			heliController.fuel_end_force ();
		}
		else
		{
			fuel -= Time.deltaTime;
			if (fuel <= 0)
			{
				alert_fuel.SetActive (true);
				end_fuel_once = true;
			}
		}
	}

	public void pause ()
	{
		isPause = !isPause;
		Time.timeScale = isPause ? 0 : 1;
	}

	public void level_continue ()
	{
		isLevel_Continue = true;
		Application.LoadLevel ("Menu");
	}
}
