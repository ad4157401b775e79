/*
 * Flies a player aircraft by moving its transform directly. Each frame it eases a normalized speed
 * toward a throttle slider, follows a joystick-like handle for pitch, roll and yaw, and keeps the
 * height between a ground level and transform_y_val. A repeating 0.1 s calculateHeight tick drives
 * the height-based UI (landing gear and brake buttons, speed particles) and a distance boundary
 * that can fail the mission. Trigger callbacks handle route boxes with a countdown, and landing
 * zones that switch to the mission-complete camera. For each plane index, gear clips play through
 * play_Gear_anim and gearRise_Anim, with gear_anim acting as a lock that stopAnim releases.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;

public class HeliController : MonoBehaviour {
    public GameObject aircraft_obj;
    public GameObject twinModelFor_anim;
    public Animation gearAnim;
    public GameObject Anim_Car;
    public Animation gearAnim2;
	public Camera[] All_camera;
	/// <summary>
	/// Index into All_camera of the active view. Awake sets it to 0 and switchCamera advances it
	/// cyclically.
	/// </summary>
	int camera_Index;
	public Camera mCameraObj;
	public Camera missionCompleteCamera;
    bool isCamSwitch;
    public bool isPlane_Max;
    /// <summary>
    /// Static, so other code can set it. Update reads it once, pushes joyPos.x to 0.1 and clears
    /// it.
    /// </summary>
    public static bool isPlane_hitted;
    /// <summary>
    /// Stays 5 only when isPlane_Max is set; Start drops it to 1 otherwise. It scales every forward
    /// Translate in this class.
    /// </summary>
    int speedMultiplier = 5;

    float clippingVal;
    /// <summary>
    /// Altitude ceiling. Update pins y at transform_y_val - 0.001 once the plane reaches it.
    /// </summary>
    public int transform_y_val = 150;
    /// <summary>
    /// Below this height calculateHeight manages the gear and brake buttons; above it the gear
    /// button is retracted.
    /// </summary>
    public int gear_hide_height = 30;
    public int bend_yAxis = 10;
    /// <summary>
    /// Multiplies the throttle target. boostButton sets 1.0 or 1.35, Update eases back toward those
    /// values, and holding the hold button forces it to 0.
    /// </summary>
    public float speedBoost = 1.1f;
    float stayTime = 13;
    bool currentTime = true;
    bool enableText = true;
    /// <summary>
    /// True means the gear is down. While it is true and gravity is off, the plane is held at y = 2
    /// over land. landingDownGear toggles it.
    /// </summary>
    bool isLandingGear =true;
    /// <summary>
    /// Lock that is false while a gear animation runs. landingDownGear ignores presses while it is
    /// false, and stopAnim re-arms it.
    /// </summary>
    bool gear_anim = true;
    /// <summary>
    /// One-shot guard so the reverse gear-button animation in landing_Gear_btn_down starts once per
    /// time the button is shown.
    /// </summary>
    bool landing_Gear_btn_anim = true;
    /// <summary>
    /// This flag and the next one alternate, so brake_btn_up and brake_btn_down each act once per
    /// crossing of the 2.1 height mark.
    /// </summary>
    bool brake_btn_down_check = true;
    bool brake_btn_up_check = true;
    /// <summary>
    /// Seconds left before failing inside a route box. boundry_timer counts it down per frame and
    /// OnTriggerExit sets it to 10.
    /// </summary>
    float count_down = 9;
    public int alitude_limit_val = 50;
    /// <summary>
    /// Air particles switch on above particles_activation_height - air_activation. With the
    /// defaults that is 10 - 15 = -5, so any height qualifies once speed is at least 0.3.
    /// </summary>
    public float particles_activation_height = 10f;
    public float air_activation = 15f;

    Vector3 rot;
    Vector3 input;
    /// <summary>
    /// Normalized speed. Update branches on the thresholds 0.1, 0.2, 0.3, 0.5 and 0.6, and speedo
    /// shows speed * 280.
    /// </summary>
    float speed;
    public Slider Throttle;
    public AudioSource engineAudio;
    /// <summary>
    /// Stays true until the first qualifying landing in OnTriggerStay, so mission completion fires
    /// only once.
    /// </summary>
    public static bool islanded_Success = true;

    Rigidbody rig;
    /// <summary>
    /// The y position sampled every 0.1 s by calculateHeight, so Update sees a value up to 0.1 s
    /// old.
    /// </summary>
    float heightVal;
    public GameObject x1Btn;
    public GameObject xxBtn;
    public GameObject btnHold;
    bool isBoost;
    /// <summary>
    /// Written by speedo at the end of Update, so the engine-pitch code at the top of the next
    /// frame uses the previous frame's value.
    /// </summary>
    public float displayV;
    public int speedLimitToFly;

    public GameObject speedText;
    Text spText;
    public GameObject uiNeedle;
    RectTransform needleRt;

    public GameObject brakeObj;

    Aircraft_Handle aH;

    float speedForSound;
    /// <summary>
    /// Smoothed copy of Aircraft_Handle.position. It only follows the handle while speed is above
    /// 0.5, and y is eased a second time when speed is above 0.6 and the plane is at or below y =
    /// 3.
    /// </summary>
    Vector2 joyPos;
    /// <summary>
    /// Set when the plane stalls or runs out of fuel. It turns off the ground clamp and stops the
    /// gear button from appearing.
    /// </summary>
    public static bool isGravity;
    public static bool refill;
    float initialTime;
    Text countDown;
    /// <summary>
    /// This flag and the next are set together when the wings open and cleared together when they
    /// close, so each clip plays once per crossing of speed 0.2.
    /// </summary>
    bool WingsOpenAnim_once;
    bool WingsCloseAnim_once;

    GameObject GamePlay;

    GameObject Single_Joystick;
    Animator anim_on_Comp;
    Camera cam_on_Stay;
    GameObject uiCamera;
    public GameObject landingGear;
    public GameObject landingGearPressed;
    public GameObject landingGearUnpressed;
    public GameObject landingGearUnpressed_txt;

    public GameObject center_object;
    public GameObject player_center_object;
    public int boundry_val;
    /// <summary>
    /// Time spent outside boundry_val, in 0.1 s steps from exceedLimit.
    /// </summary>
    float boundry_alarming;
    public Text counter_val;

    public Transform angleMeter;
    RectTransform angleVal;

    /// <summary>
    /// Set by comp after a landing. It stops all movement logic in Update.
    /// </summary>
    bool mov_status;
    public Animation anim_Gear_btn;
    public Animation anim_Brake_btn;
    public bool isFly;
    /// <summary>
    /// Copy of isFly taken at Start. The first time the gear button appears for a plane that
    /// started grounded, it shows the gear-pressed UI.
    /// </summary>
    bool set_if_Fly;

    public AudioSource plane_fly;
    public AudioClip[] plane_audios;

    public GameObject alert_for_route;
    public Text counter_text;
    public GameObject alert_for_Altitude;
    /// <summary>
    /// True between entering and leaving a "box_Trig" trigger. While it is true, Update runs
    /// boundry_timer every frame.
    /// </summary>
    bool is_box_Trig;
    /// <summary>
    /// Plane index that picks which gear clip and Animation component the gear methods use.
    /// </summary>
    int player_numb;
    public GameObject Speed_particles;
    public GameObject air_particles;
    Animation car_animcomp;

    public GameObject shadow_without_Wings;
    public GameObject shadow_with_Wings;
    float Pitch_set;
    /// <summary>
    /// False until shadow_withWing first runs. The first switch to the winged shadow waits
    /// Delay_inopenwings and later switches wait 0.001 s. Closing the wings resets it.
    /// </summary>
    bool shadow_delay_once;
    public float Delay_inopenwings;
    public float shadow_height;

    void Awake()
    {
        // Read in Awake so the index is ready when Start calls play_Gear_anim.
        player_numb = Store_Manager.plane_number;
        Speed_particles.SetActive(false);
        isGravity = false;
         camera_Index = 0;
        // Only the first camera is enabled here; the others keep their scene state until
        // switchCamera or switch_cam runs.
        All_camera[camera_Index].enabled = true;
    }

    /// <summary>
    /// Plays the plane's gear clip at speed 50, so the gear reaches its end pose almost at once.
    /// Start uses it for planes that begin in flight. Index 5 and any unlisted index play nothing.
    /// </summary>
    void play_Gear_anim()
    {
        switch (player_numb)
        {
            case 0:  gearAnim2["aircraft_landing_Gear"].speed = 50;
                            gearAnim2.Play("aircraft_landing_Gear");
                            break;
            case 1:
                gearAnim["GearRaise"].speed = 50;
                gearAnim.Play("GearRaise");
                break;
            case 2:  gearAnim2["aircraft_landing_Gear"].speed = 50;
                            gearAnim2.Play("aircraft_landing_Gear");
                            break;
            case 3:  gearAnim2["Boing_landing"].speed = 50;
                            gearAnim2.Play("Boing_landing");
                            break;
            case 4:  gearAnim2["Boeing 737_landing"].speed = 50;
                            gearAnim2.Play("Boeing 737_landing");
                            break;
            case 5:
                break;               

        }
    }
	void Start ()
	{
        shadow_without_Wings.SetActive(true);

        // A plane that starts flying snaps its gear and releases the gear lock at once. A grounded
        // plane starts with the throttle at 0.
        if (isFly)
        {
            play_Gear_anim();
            stopAnim();
        }
        else
        {
            Throttle.value = 0;
        }
        islanded_Success = true;
        set_if_Fly = isFly;

        car_animcomp = Anim_Car.GetComponent<Animation>();

        Application.targetFrameRate = 60;
        if (!isPlane_Max)
        {
            speedMultiplier = 1;
        }
        counter_val.enabled = false;
        isBoost = false;
        rot = transform.localEulerAngles;
        isPlane_hitted = false;
        // rig stays null until this fires, and the gravity branches in Update depend on it having
        // run.
        Invoke("getComponent", 0.1f);

        // Height, gear UI, particles and the boundary check run ten times a second rather than
        // every frame.
        InvokeRepeating("calculateHeight", 0.1f, 0.1f);

        spText = speedText.GetComponent<Text>();
        
        // Engine sound starts at once in these named levels and after 2.5 s in all others.
        if(Application.loadedLevelName=="Level2" || Application.loadedLevelName == "Level3" || Application.loadedLevelName == "Level4" || Application.loadedLevelName == "Level5")
        {
            startSound();
        }
        else
        {
            Invoke("startSound", 2.5f);
        }
        // RotateProperller spins propellers only while this preference is 0.
        PlayerPrefs.SetInt("Failed", 0);

        angleVal = angleMeter.GetComponent<RectTransform>();
        mov_status = false;

        // isFly pins speed at 0.4 for the first second only. After that, speed eases from 0.4
        // toward the throttle target.
        Invoke("fly_set_false", 1);

        alert_for_Altitude.SetActive(false);
        shadow_delay_once = false;
	}
    void fly_set_false()
    {
        isFly = false;
    }

    void startSound()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install passes this check.
        if (PlayerPrefs.GetInt("health_Index") >= 0)
        {
            engineAudio.clip = plane_audios[0];
            engineAudio.mute = false;
        }
    }
    void switch_start_sound()
    {
        engineAudio.clip = plane_audios[1];
    }
    void getComponent()
    {
        rig = aircraft_obj.GetComponent<Rigidbody>();
    }

    void shadow_withWing()
    {
        shadow_with_Wings.SetActive(true);
        shadow_without_Wings.SetActive(false);
        shadow_delay_once = true;
    }
    void shadow_withoutWing()
    {
        shadow_with_Wings.SetActive(false);
        shadow_without_Wings.SetActive(true);
    }
    void off_bothshadows()
    {
        CancelInvoke("shadow_withWing");
        shadow_with_Wings.SetActive(false);
        shadow_without_Wings.SetActive(false);
    }
	void Update ()
	{

        if (!Game_Manager.isFailed && !mov_status && Game_Manager.instance.isPlaying && !Game_Manager.end_fuel_once)
        {
            if (PlayerPrefs.GetInt("health_Index") >= 0)
            {
                // Engine pitch comes from displayV / 150. At speed 0.5, displayV is 140 and the
                // pitch is about 0.93. At speed 0.05 the ratio is 0.093, so the pitch falls back
                // to 0.3.
                Pitch_set = displayV / 150;
                if (Pitch_set > 0.1f)
                {
                    engineAudio.pitch = Pitch_set;
                }
                else
                {
                    engineAudio.pitch = 0.3f;
                }
            }
        }
        else
        {
            // Any stop condition (failed, landed, not playing, fuel ended) silences the engine by
            // setting pitch to 0.
            engineAudio.pitch = 0;
        }
        
        if (!Game_Manager.isFailed && !mov_status && Game_Manager.instance.isPlaying && !Game_Manager.end_fuel_once)
        {
            if (is_box_Trig)
            {
                boundry_timer();
            }
            if (isFly)
            {          
                speed = 0.4f;
            }
            else
            {
                // Eases by 0.2 * deltaTime of the gap each frame. At 60 fps that closes about
                // 0.33% of the gap per frame, so throttle changes take several seconds to show.
                speed = Mathf.Lerp(speed, Throttle.value * speedBoost, Time.deltaTime * 0.2f);
            }

            if (isBoost)
            {
                speedForSound = 1f + speed / 11.2f;
            }
            else
            {
                speedForSound = 0.95f + speed / 7.9f;
            }

            // Only plane 1 uses speedForSound. It overrides the displayV-based pitch set earlier
            // in the same frame.
            if (player_numb == 1)
            {
                engineAudio.pitch = Mathf.Lerp(engineAudio.pitch, speedForSound, Time.deltaTime);
            }

            if (isPlane_hitted)
            {
                joyPos.x = 0.1f;
                isPlane_hitted = false;
            }

            if (speed > 0.6f)
            {
                if (transform.position.y <= 3f)
                {
                    joyPos.y = Mathf.Lerp(joyPos.y, Aircraft_Handle.position.y, Time.deltaTime);
                }
            }


            if (speed > 0.5f)
            {
                joyPos.y = Mathf.Lerp(joyPos.y, Aircraft_Handle.position.y, Time.deltaTime);
                joyPos.x = Mathf.Lerp(joyPos.x, Aircraft_Handle.position.x / 1.9f, Time.deltaTime);
            }

            if (speed > 0.2f)
            {
                // Wings open once when speed rises past 0.2. Speed exactly 0.2 matches neither
                // this branch nor the closing branch.
                if (!WingsOpenAnim_once && !WingsCloseAnim_once)
                {
                    car_animcomp["Wings_open"].speed = 0.35f;
                    car_animcomp.Play("Wings_open");
                    WingsOpenAnim_once = true;
                    WingsCloseAnim_once = true;
                }
                // Invoke is queued every frame in this range, and the opposite pending call is
                // cancelled. The shadow therefore settles on the winged version after the delay,
                // unless speed drops first.
                if (transform.position.y < shadow_height)
                {
                    if (!shadow_delay_once)
                    {
                        CancelInvoke("shadow_withoutWing");
                        Invoke("shadow_withWing", Delay_inopenwings);
                    }
                    else
                    {
                        CancelInvoke("shadow_withoutWing");
                        Invoke("shadow_withWing", 0.001f);
                    }
                }
                else
                {
                    // Above shadow_height both shadows are hidden, and off_bothshadows cancels any
                    // pending winged switch.
                    Invoke("off_bothshadows", 0.02f);
                }
            }
            else if (speed < 0.2f)
            {
                
                if (WingsOpenAnim_once && WingsCloseAnim_once)
                {
                    car_animcomp["Wings_close"].speed = 0.5f;
                    car_animcomp.Play("Wings_close");
                    WingsCloseAnim_once = false;
                    WingsOpenAnim_once = false;
                    shadow_delay_once = false;
                }
                if (transform.position.y < shadow_height)
                {
                    CancelInvoke("shadow_withWing");
                    Invoke("shadow_withoutWing", 1f);
                }
            }

            // Stall: at speed 0.1 or less above y = 2.3, gravity takes over. The plane creeps
            // forward at 3 * speedMultiplier units per second and pitches toward 1.2 * (bend_yAxis
            // + 5), which is 18 degrees with the default 10. The view jumps to camera index 3.
            if (speed <= 0.1f)
            {
                if (transform.position.y > 2.3f)
                {
                    rig.useGravity = true;
                    isGravity = true;
                    transform.Translate(Vector3.forward * 1.5f * speedMultiplier * Time.deltaTime * 2f);

                    rot.x = Mathf.LerpAngle(rot.x, 1.2f * (bend_yAxis + 5f), Time.deltaTime * 2f);
                    switch_cam();
                }
            }

           

            // Over water a stopped plane is pushed forward at 20 * speedMultiplier units per
            // second with gravity on, so it does not rest at the ground clamp.
            if (speed <= 0.1 && rayCast.isWater)
            {
                rig.useGravity = true;
                isGravity = true;
                transform.Translate(Vector3.forward * 2f * speedMultiplier * Time.deltaTime * 10f);

                rot.x = Mathf.LerpAngle(rot.x, 1.2f * (bend_yAxis + 5f), Time.deltaTime * 2f);
            }

            // Below speed 0.3, pitch follows the handle with bend_yAxis (10 degrees at full
            // deflection); above it, with bend_yAxis + 5. Forward travel is speed *
            // speedMultiplier * 10 per second; for example, speed 1 with a multiplier of 5 gives
            // 50 units per second.
            if (speed < 0.3f)
            {
                rot.x = Mathf.LerpAngle(rot.x, joyPos.y * bend_yAxis, Time.deltaTime);

                transform.Translate(Vector3.forward * speed * speedMultiplier * Time.deltaTime * 10f);
                if (air_particles.activeInHierarchy)
                {
                    air_particles.SetActive(false);
                }
            }
            else
            {
                rot.x = Mathf.LerpAngle(rot.x, joyPos.y * (bend_yAxis + 5f), Time.deltaTime);

                transform.Translate(Vector3.forward * speed * speedMultiplier * Time.deltaTime * 10f);

                if (heightVal > (particles_activation_height - air_activation) && !air_particles.activeInHierarchy)
                {
                    air_particles.SetActive(true);
                }
                else if (heightVal < (particles_activation_height - air_activation) && air_particles.activeInHierarchy)
                {
                    air_particles.SetActive(false);
                }
            }

            // Roll tracks the handle only above height 2.2. A joyPos.x of 1 banks toward -25
            // degrees.
            if (heightVal > 2.2f)
            {
                rot.z = Mathf.LerpAngle(rot.z, joyPos.x * -25f, Time.deltaTime * 2f);
            }

            // The target is offset from the current rot.y, so this gives a steady turn rate rather
            // than a fixed heading. For example, joyPos.x 0.5 at speed 1 aims 4 degrees ahead each
            // frame. In the else branch joyPos.x is 0, so the target equals rot.y and nothing
            // changes.
            if (joyPos.x != 0)
            {
                
                rot.y = Mathf.LerpAngle(rot.y, joyPos.x * speed * 8 + rot.y, Time.deltaTime * 2f);
            }
            else
            {
                
                rot.y = Mathf.LerpAngle(rot.y, joyPos.x * 0.5f * 25f + rot.y, Time.deltaTime * 2f);
            }

            // localRotation.x is a quaternion component, not an angle, so the meter's offset is
            // that component times 250.
            angleVal.localPosition = new Vector3(angleVal.localPosition.x, aircraft_obj.transform.localRotation.x * 250f, angleVal.localPosition.z);
            angleVal.localEulerAngles = new Vector3(0f, 0f, rot.z);

            // rot is written back every frame, which overrides any rotation applied elsewhere,
            // including by the Rigidbody.
            transform.localEulerAngles = rot;

            // The ground clamp at y = 2 applies only with the gear down, gravity off and not over
            // water. The ceiling clamp applies regardless.
            if (transform.position.y <= 2f && !isGravity)
            {
                if (isLandingGear && !rayCast.isWater)
                {
                    transform.position = new Vector3(transform.position.x, 2, transform.position.z);
                }
            }
            else if (transform.position.y >= transform_y_val)
            {
                transform.position = new Vector3(transform.position.x, transform_y_val - 0.001f, transform.position.z);

            }

            speedo();


            // While the hold button is pressed, both speedBoost and speed ease toward 0, which
            // also pulls the throttle target at the top of Update to 0.
            if (plane_activator.instance.buttonHold)
            {
                speedBoost = 0;
                speed = Mathf.Lerp(speed, speedBoost, Time.deltaTime);
                btnHold.SetActive(true);
            }
            else
            {
                // An active x1Btn means boost is off, so after release speedBoost eases back to
                // 1.0; otherwise it eases back to 1.35.
                if (x1Btn.activeInHierarchy)
                {
                    speedBoost = Mathf.Lerp(speedBoost, 1.0f, Time.deltaTime * 0.8f);
                }
                else
                {
                    speedBoost = Mathf.Lerp(speedBoost, 1.35f, Time.deltaTime * 0.8f);
                }
                btnHold.SetActive(false);
            }
        }
	}

    /// <summary>
    /// Runs 1.4 s after a successful landing. It marks the game complete and freezes movement.
    /// </summary>
    void comp()
    {
        Game_Manager.isComplete = true;
        mov_status = true;
    }
    void OnTriggerEnter(Collider other)
    {
        // Entering a route box shows the alert and starts the per-frame countdown. Entering a
        // landing zone with the gear down plays the brake sound.
        if (other.gameObject.tag == "box_Trig")
        {
            alert_for_route.SetActive(true);
            is_box_Trig = true;
            PlaySound.instance.PlayOutOfRouteSound();
        }
        if (other.gameObject.tag == "landstay" && isLandingGear)
        {
            PlaySound.instance.PlayBrakeSound();
        }
    }
    void OnTriggerStay(Collider other)
    {
        // A landing counts only when speed has dropped to 0.1 or less while inside the zone.
        // Clearing islanded_Success keeps later physics steps from repeating it.
        if (other.gameObject.tag == "landstay" && speed <= 0.1f && islanded_Success)
        {
            islanded_Success = false;
            PlaySound.instance.PlayLandedSuccessfullySound();
            foreach (Camera a in All_camera)
            {
                a.enabled = false;
            }
            missionCompleteCamera.enabled = true;
            // The completion camera is detached so it stays put instead of moving with the
            // aircraft.
            missionCompleteCamera.transform.parent = null;

            Invoke("comp", 1.4f);

        }
        if (other.gameObject.tag == "box_Trig")
        {
            // Cleared each physics step, but boundry_timer rewrites the text every frame while
            // is_box_Trig is true.
            counter_text.text = string.Empty;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "box_Trig")
        {
            // Leaving the box hides the alert and resets the countdown to 10 s for the next entry.
            count_down = 10;
            alert_for_route.SetActive(false);
            is_box_Trig = false;
        }
    }
    void calculateHeight()
    {
        heightVal = transform.position.y;


        // Below height 4 the gear button is retracted. Between 4 and gear_hide_height it is shown,
        // if the gear is idle and the plane is not falling, and it starts blinking 1 s later.
        if (heightVal < gear_hide_height)
        {
            if (heightVal < 4)
            {
                if (landingGear.activeInHierarchy)
                {
                    landing_Gear_btn_down();
                }
            }
            else
            {
                if (!landingGear.activeInHierarchy && gear_anim && !isGravity)
                {
                    anim_Gear_btn["landing_gear_btn"].speed = 1;
                    anim_Gear_btn.Play("landing_gear_btn");
                    landingGear.SetActive(true);
                    landing_Gear_btn_anim = true;
                    Invoke("play_blink", 1f);
                    if(!set_if_Fly)
                    {
                        set_if_Fly = true;
                        landingGearPressed.SetActive(true);
                        landingGearUnpressed.SetActive(false);
                        landingGearUnpressed_txt.SetActive(false);
                    }

                }
            }

            // With the gear down, the brake button appears below 2.1 over land and retracts above
            // 2.1. A height of exactly 2.1 changes nothing.
            if (isLandingGear)
            {
                if ((heightVal < 2.1) && !rayCast.isWater)
                {
                    brake_btn_up();
                }
                else if ((heightVal > 2.1))
                {
                    brake_btn_down();
                }
            }

            alert_for_Altitude.SetActive(false);
        }
        else
        {

            if (landingGear.activeInHierarchy)
            {
                landing_Gear_btn_down();
            }
        }



        // Speed particles need height above the threshold, speed above 0.6, no pause and no fuel
        // alert. Failing any one of these turns them off.
        if (heightVal > particles_activation_height && speed > 0.6f && !Game_Manager.isPause && !Game_Manager.instance.alert_fuel.activeInHierarchy)
        {
            Speed_particles.SetActive(true);
        }
        else if (heightVal <= particles_activation_height || speed <= 0.6f || Game_Manager.isPause || Game_Manager.instance.alert_fuel.activeInHierarchy)
        {
            Speed_particles.SetActive(false);
        }
        // Checks the distance to center_object each tick. When boundry_val is 0, any positive
        // distance counts as outside.
        float dist = Vector3.Distance(player_center_object.transform.position, center_object.transform.position);

        if (Application.loadedLevelName != "Level9")
        {
            if (dist > boundry_val)
            {
                exceedLimit();
            }
            else
            {
                if (boundry_val != 0)
                {
                    counter_val.enabled = false;
                    boundry_alarming = 0;
                }
            }
        }
       
    }
    /// <summary>
    /// Plays the brake button in and shows it, then arms brake_btn_down for the next rise.
    /// </summary>
    void brake_btn_up()
    {
        if (brake_btn_up_check)
        {
            brake_btn_up_check = false;
            anim_Brake_btn["brake_anim"].speed = 1;
            anim_Brake_btn.Play("brake_anim");
            brakeObj.SetActive(true);
            brake_btn_down_check = true;
        }

    }
    /// <summary>
    /// Plays the clip backwards from its end, then hides the brake object after 0.67 s, once the
    /// reverse animation has had time to run.
    /// </summary>
    void brake_btn_down()
    {
        if (brake_btn_down_check)
        {
            brake_btn_down_check = false;
            brake_btn_up_check = true;
            anim_Brake_btn["brake_anim"].speed = -1;
            anim_Brake_btn["brake_anim"].time = anim_Brake_btn["brake_anim"].length;
            anim_Brake_btn.Play("brake_anim");
            Invoke("brakeObj_false", 0.67f);
        }

    }
    void brakeObj_false()
    {
        brakeObj.SetActive(false);
    }
    void play_blink()
    {
        anim_Gear_btn.Play("landing_gear_btn_blink");
    }
    /// <summary>
    /// Reverses the gear button clip from its end and hides the button after 1 s. The guard is
    /// re-armed where the button is shown in calculateHeight.
    /// </summary>
    void landing_Gear_btn_down()
    {
        if (landing_Gear_btn_anim)
        {
            landing_Gear_btn_anim = false;
            anim_Gear_btn["landing_gear_btn"].speed = -1;
            anim_Gear_btn["landing_gear_btn"].time = anim_Gear_btn["landing_gear_btn"].length;
            anim_Gear_btn.Play("landing_gear_btn");
            Invoke("landingGear_false", 1f);
        }

    }
    void landingGear_false()
    {
        landingGear.SetActive(false);
    }
    /// <summary>
    /// This runs from calculateHeight, which ticks every 0.1 s, so each call adds 0.1 s. Coming
    /// back inside the boundary resets the count.
    /// </summary>
    void exceedLimit()
    {
        // The text changes with the whole seconds spent outside. From 0.1 to 0.9 s the counter is
        // enabled; at 1 s and 2 s the text changes; 3 to 5 s have no case; past about 5 s the
        // mission fails.
        boundry_alarming += 0.1f;


        if (boundry_alarming > 5)
        {
            counter_val.text = "Mission Failed ";
            Game_Manager.isFailed = true;
        }
        else
        {
            switch ((int)boundry_alarming)
            {
                case 0:
                    counter_val.enabled = true;
                    break;
                case 1:
                    counter_val.text = "Move Back To Mission";
                    break;
                case 2:
                    counter_val.text = "Mission Will Be Failed In Few Seconds ";
                    break;
            }
        }

    }
    void boundry_timer()
    {
        // Counts in real frame time. Starting from 9 it reaches 0 after 9 s, and "00" rounds, so
        // 4.6 shows as "05".
        count_down = count_down - Time.deltaTime;
        counter_text.text = count_down.ToString("00");
        if (count_down <= 0)
        {
            alert_for_route.SetActive(false);
            count_down = 0;
            Game_Manager.isFailed = true;
        }
    }
    public void boostButton()
    {

        // Toggles between 1.0 and 1.35. The x1/xx buttons mirror the state, and Update reads them
        // to decide which value to ease back to.
        isBoost = !isBoost;
        if (isBoost)
        {
            speedBoost = 1.35f;
            x1Btn.SetActive(false);
            xxBtn.SetActive(true);
        }
        else
        {
            speedBoost = 1.0f;
            x1Btn.SetActive(true);
            xxBtn.SetActive(false);
        }
    }

    void speedo()
    {
        // At speed 0.75, displayV is 210, the text shows 140 and the needle's z angle is -105 +
        // 185 = 80 degrees.
        displayV = speed * 280;
        spText.text = (displayV / 1.5f).ToString("000");
        uiNeedle.transform.eulerAngles = new Vector3(uiNeedle.transform.rotation.x, uiNeedle.transform.rotation.y, (-displayV / 2f + 185));
    }

        public void switchCamera()
		{
            // Wraps from the last camera back to index 0 and enables only the selected one.
            if (camera_Index >= All_camera.Length-1)
			{
		    camera_Index = 0;
	    }
			else
			{
		    camera_Index++;
			}

        for (int i= 0; i < All_camera.Length ; i++)
		{
			    if(i == camera_Index){
                    button_click_sound();
                        All_camera[i].enabled = true;
                    // The camera tagged MainCamera hears the engine source; every other view hears
                    // plane_fly instead.
                    if (All_camera[i].gameObject.tag == "MainCamera")
                    {
                        engineAudio.mute = false;
                        plane_fly.mute = true;
                    }
                    else
                    {
                        engineAudio.mute = true;
                        plane_fly.mute = false;

                    }
			    }
			    else{
                        All_camera[i].enabled = false;

			    }
		}
	}

    public void landingDownGear()
    {
        // Re-reads the plane index before choosing clips. Presses are ignored while gear_anim is
        // false.
        player_numb = Store_Manager.plane_number;

        if (gear_anim)
        {
            // Lowering the gear calls gearRise_Anim(false, true); raising it calls
            // gearRise_Anim(true, false) and also hides the brake button.
            isLandingGear = !isLandingGear;
            if (isLandingGear)
            {
                button_click_sound();
                PlaySound.instance.PlayGearOutSound();
                landingGearPressed.SetActive(true);

                gearRise_Anim(false, true);
                gear_anim = false;

                landingGearUnpressed.SetActive(false);
                landingGearUnpressed_txt.SetActive(false);
            }
            else
            {
                button_click_sound();
                PlaySound.instance.PlayGearInSound();
                landingGearPressed.SetActive(false);
                landingGearUnpressed.SetActive(true);
                landingGearUnpressed_txt.SetActive(true);
                gearRise_Anim(true, false);

                brakeObj.SetActive(false);
                gear_anim = false;

            }
        }
    }

    /// <summary>
    /// Raising plays each plane's clip forward. Lowering plays the same clip backwards from its
    /// end, except plane 1, which uses a separate clip played forward. Either path releases the
    /// lock after 6.5 s, even for an index with no clip.
    /// </summary>
    void gearRise_Anim(bool gearUp, bool land)
    {
        if(gearUp)
        {
            switch (player_numb)
            {
                case 0:
                    gearAnim2["aircraft_landing_Gear"].speed = 1;
                    gearAnim2.Play("aircraft_landing_Gear", PlayMode.StopAll);
                    break;
                case 1:
                    gearAnim["GearRaise"].speed = 1;
                    gearAnim.Play("GearRaise", PlayMode.StopAll);
                    break;
                case 2:
                    gearAnim2["aircraft_landing_Gear"].speed = 1;
                    gearAnim2.Play("aircraft_landing_Gear", PlayMode.StopAll);
                    break;
                case 3:
                    gearAnim2["Boing_landing"].speed = 1;
                    gearAnim2.Play("Boing_landing", PlayMode.StopAll);
                    print("Boing_landing up");
                    break;
                case 4:
                    gearAnim2["Boeing 737_landing"].speed = 1;
                    gearAnim2.Play("Boeing 737_landing", PlayMode.StopAll);
                    break;
            }
            Invoke("stopAnim", 6.5f);
        }
        if (land)
        {
            switch (player_numb)
            {
                case 0:
                    gearAnim2["aircraft_landing_Gear"].speed = -1;
                    gearAnim2["aircraft_landing_Gear"].time = gearAnim2["aircraft_landing_Gear"].length;
                    gearAnim2.Play("aircraft_landing_Gear", PlayMode.StopAll);
                    break;
                case 1:
                    gearAnim["ladingGear"].speed = 1;
                    gearAnim.Play("ladingGear", PlayMode.StopAll);
                    break;
                case 2:
                    gearAnim2["aircraft_landing_Gear"].speed = -1;
                    gearAnim2["aircraft_landing_Gear"].time = gearAnim2["aircraft_landing_Gear"].length;
                    gearAnim2.Play("aircraft_landing_Gear", PlayMode.StopAll);
                    break;
                case 3:
                    gearAnim2["Boing_landing"].speed = -1;
                    gearAnim2["Boing_landing"].time = gearAnim2["Boing_landing"].length;
                    gearAnim2.Play("Boing_landing", PlayMode.StopAll);
                    print("Boing_landing land");
                    break;
                case 4:
                    gearAnim2["Boeing 737_landing"].speed = -1;
                    gearAnim2["Boeing 737_landing"].time = gearAnim2["Boeing 737_landing"].length;
                    gearAnim2.Play("Boeing 737_landing", PlayMode.StopAll);
                    break;
            }
            Invoke("stopAnim", 6.5f);
        }
    }

    void stopAnim()
    {
        gear_anim = true;
    }
    /// <summary>
    /// Disables every listed camera and enables mCameraObj instead.
    /// </summary>
    void planecontroller_destroy()
	{
        foreach (Camera a in All_camera)
        {
            a.enabled = false;
        }
        mCameraObj.enabled = true;
	}
    public void reloadScene()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    void button_click_sound()
    {
        PlaySound.instance.PlayButtonSound();
    }

    public void explode_force()
    {
    }
    /// <summary>
    /// Applies the stall response for one call: the fixed camera, gravity on and a single small
    /// forward step.
    /// </summary>
    public void fuel_end_force()
    {
        switch_cam();
        rig.useGravity = true;
        isGravity = true;
        transform.Translate(Vector3.forward * 1.5f * speedMultiplier * Time.deltaTime * 2f);
    }
    /// <summary>
    /// Always selects camera index 3, so All_camera needs at least four entries.
    /// </summary>
    void switch_cam()
    {
        foreach (Camera a in All_camera)
        {
            a.enabled = false;
        }
        All_camera[3].enabled = true;
    }
    private void notification_text(bool gear_text, bool speed_text)
    {
        if (gear_text)
        {

        }
    }
}
