/*
 * Drives a wheeled vehicle with Unity physics and draws its immediate-mode GUI for a timed level
 * that ends when the vehicle stops on a parking area. Update turns the keyboard brake and the
 * static simplevaue and xAxis values into WheelCollider torque and steering, picks a gear, sets
 * the engine pitch and keeps one tracker per touching finger. Collision callbacks raise
 * levelCompleted or isCrashed. showgui turns those flags, the pause flag and the countdown into
 * one dialog, freezing time and writing PlayerPrefs. Start loads every texture and sizes the rects
 * from an 800x480 layout before the first GUI pass.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class dumperscript : MonoBehaviour
{
	/// <summary>
	/// Set by OnCollisionStay and never cleared in this class; showgui reads it to choose a success
	/// dialog.
	/// </summary>
	public bool levelCompleted;

	/// <summary>
	/// Becomes true once the elapsed-second counter startTime reaches timeDuration.
	/// </summary>
	public bool timeOver;

	/// <summary>
	/// Cleared after the first crash, so the crash path writes "GameOver" only once per instance;
	/// the time-over path reads it but leaves it set.
	/// </summary>
	public bool isDeathAds;

	/// <summary>
	/// Lets the pause button show an interstitial only the first time it is pressed.
	/// </summary>
	public bool isMenuAds;

	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public WheelCollider BackLeftWheel;

	public WheelCollider BackRightWheel;

	public Texture Starttexture;

	public Texture buttontexture;

	public float EngineTorque;

	public float MaxEngineRPM;

	public float MinEngineRPM;

	/// <summary>
	/// Indexed by CurrentGear in Update and scanned by ShiftGears, so it must hold at least one
	/// entry.
	/// </summary>
	public float[] GearRatio;

	public int CurrentGear;

	public int score;

	public GUISkin mainskin;

	public GUIStyle labels;

	public Texture ForwardButtonNormalText;

	public Texture ForwardButtonActiveText;

	public Texture2D TitleTexture;

	public Texture2D warningtexture;

	public Texture2D levelfailedtxture;

	public Texture2D LevelTimetxture;

	public Texture2D LevelPausedTexture;

	public Texture2D timeframe;

	public Texture ParkingToggleBtn;

	public Texture ReverseToggleBtn;

	public GUIStyle CameraButtonStyle;

	public GUIStyle RestartButtonStyle;

	public GUIStyle RestartButtonStyle1;

	public GUIStyle LevelsButtonStyle;

	public GUIStyle NextButtonStyle;

	public GUIStyle PausedButtonStyle;

	public GUIStyle ResumeButtonStyle;

	public Texture BrakeButtonNormalText;

	public Texture BrakeButtonActiveText;

	/// <summary>
	/// These statics are shared with any other script and survive a scene reload, so Start resets
	/// the ones this level depends on.
	/// </summary>
	[NonSerialized]
	public static bool ForwardButtonPressed;

	[NonSerialized]
	public static bool BackwardButtonPressed;

	[NonSerialized]
	public static bool CameraViewChanged;

	[NonSerialized]
	public static bool BrakeButtonPressed;

	/// <summary>
	/// Only picks which texture playstate draws in the toggle rect: parking while true, reverse
	/// otherwise.
	/// </summary>
	[NonSerialized]
	public static bool isParkingGear = true;

	[NonSerialized]
	public static bool TrailerParked;

	[NonSerialized]
	public static bool isCrashed;

	[NonSerialized]
	public static bool crashed = true;

	/// <summary>
	/// Written by setCameraView: true only after switching to the back view.
	/// </summary>
	[NonSerialized]
	public static bool cemratuch = true;

	/// <summary>
	/// Throttle factor: motorTorque on both front wheels is scaled by it.
	/// </summary>
	[NonSerialized]
	public static float simplevaue;

	/// <summary>
	/// Brake torque: 60 while space is held and 0 on release; values above 0 also light the brake
	/// lights.
	/// </summary>
	[NonSerialized]
	public static float brakevaue;

	/// <summary>
	/// Filled in Start from the 800x480 layout; the "1" variants are the pressed-state rects.
	/// </summary>
	[NonSerialized]
	public static Rect btnForwardRect;

	[NonSerialized]
	public static Rect btnForwardRect1;

	[NonSerialized]
	public static Rect btnBackwardRect;

	[NonSerialized]
	public static Rect tglbtnParkingRect;

	[NonSerialized]
	public static Rect btnBrakeRect;

	[NonSerialized]
	public static Rect btnBrakeRect1;

	private Rect GroupRect;

	private Rect CameraRect;

	private Rect pauseRect;

	/// <summary>
	/// Trackers still alive after the current touch pass; trackerLookup maps fingerId to tracker,
	/// and ended fingers keep a null entry.
	/// </summary>
	public ArrayList trackers;

	public Hashtable trackerLookup;

	private Rect timeframeRect;

	private float EngineRPM;

	private Rect DialogBoxRect;

	private bool doWindow0;

	public GUIStyle style;

	private bool isleadAds;

	/// <summary>
	/// Cycles Normal, BackView, topview, steeringview and back to Normal on each camera button
	/// press.
	/// </summary>
	private CameraAngles cameraCurrentView;

	/// <summary>
	/// showgui runs playstate only in play; any dialog switches to nonplay, and only Resume
	/// switches back.
	/// </summary>
	private gamestate gmstate;

	/// <summary>
	/// Steering input; each front wheel turns 10 degrees per unit.
	/// </summary>
	[NonSerialized]
	public static float xAxis;

	public AudioSource aud;

	public AudioClip diconnectbodysounds;

	public AudioClip enginstartsound;

	public AudioClip Idlesound;

	public bool isPaused;

	public bool isAdCalled;

	public bool issleepede;

	/// <summary>
	/// Screen size captured in Start; used to place the timer label.
	/// </summary>
	public int w;

	public int h;

	/// <summary>
	/// Time.time in Awake, then rewritten on each GUI pass while playing, so it acts as whole
	/// elapsed seconds since level load.
	/// </summary>
	public int startTime;

	/// <summary>
	/// Seconds left: timeDuration minus startTime, recomputed after each showgui.
	/// </summary>
	public int Etimer;

	/// <summary>
	/// The elapsed value captured when pausing, used by Resume to extend timeDuration.
	/// </summary>
	public int timer;

	/// <summary>
	/// Level length in seconds; Resume adds the time spent paused.
	/// </summary>
	public double timeDuration;

	public ConfigurableJoint myJoint;

	public GameObject leftBrakeLight;

	public GameObject rightBrakeLight;

	/// <summary>
	/// Unity writes Inspector values over serialized public fields after construction, so these
	/// defaults stick for private fields such as gmstate but can be replaced for public ones.
	/// </summary>
	public dumperscript()
	{
		isleadAds = true;
		trackers = new ArrayList();
		trackerLookup = new Hashtable();
		isDeathAds = true;
		isMenuAds = true;
		EngineTorque = 10f;
		MaxEngineRPM = 40f;
		MinEngineRPM = 10f;
		cameraCurrentView = CameraAngles.Normal;
		gmstate = gamestate.play;
		timeDuration = 160.0;
	}

	public virtual void Awake()
	{
		startTime = (int)Time.time;
	}

	public virtual void Start()
	{
		levelCompleted = false;
		timeOver = false;
		isCrashed = false;
		// Moves the centre of mass below and beside the body origin, which changes how easily the
		// vehicle tips.
		rigidbody.centerOfMass = new Vector3(-0.9f, -0.7f, 0f);
		// Found by name in the scene; if either object is absent, the following renderer access
		// throws.
		leftBrakeLight = GameObject.Find("leftendicater");
		rightBrakeLight = GameObject.Find("rightendicater");
		leftBrakeLight.renderer.enabled = false;
		rightBrakeLight.renderer.enabled = false;
		Time.timeScale = 1f;
		w = Screen.width;
		h = Screen.height;
		TrailerParked = false;
		ForwardButtonNormalText = (Texture)Resources.Load("accelerator");
		ForwardButtonActiveText = (Texture)Resources.Load("accelerator");
		ParkingToggleBtn = (Texture)Resources.Load("parking");
		ReverseToggleBtn = (Texture)Resources.Load("reverse");
		BrakeButtonNormalText = (Texture)Resources.Load("brake");
		BrakeButtonActiveText = (Texture)Resources.Load("brake");
		TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
		warningtexture = (Texture2D)Resources.Load("warning");
		levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
		LevelTimetxture = (Texture2D)Resources.Load("Time Over");
		buttontexture = (Texture)Resources.Load("button");
		timeframe = (Texture2D)Resources.Load("timeframe");
		CameraButtonStyle.normal.background = (Texture2D)Resources.Load("camera");
		CameraButtonStyle.hover.background = (Texture2D)Resources.Load("camera");
		CameraButtonStyle.active.background = (Texture2D)Resources.Load("camera");
		enginstartsound = (AudioClip)Resources.Load("startsound");
		LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");
		RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-btn-off");
		RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-btn-on");
		RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-btn-on");
		RestartButtonStyle1.normal.background = (Texture2D)Resources.Load("restar");
		RestartButtonStyle1.hover.background = (Texture2D)Resources.Load("restart-fail-on");
		RestartButtonStyle1.active.background = (Texture2D)Resources.Load("restart-fail-on");
		LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-btn-off");
		LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-btn-on");
		LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-btn-on");
		NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
		NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
		NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");
		PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause");
		PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause");
		PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause");
		ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
		ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
		ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");
		// GetWidth and GetHeight scale from 800x480: on a 1600x960 screen this rect starts at
		// (1440, 670) and is 120x278.
		btnForwardRect = new Rect(GetWidth(720f), GetHeight(335f), GetWidth(60f), GetHeight(139f));
		btnForwardRect1 = new Rect(GetWidth(720f), GetHeight(350f), GetWidth(60f), GetHeight(125f));
		btnBackwardRect = new Rect(GetWidth(180f), GetHeight(40f), GetWidth(150f), GetHeight(69f));
		tglbtnParkingRect = new Rect(GetWidth(660f), GetHeight(180f), GetWidth(130f), GetHeight(130f));
		btnBrakeRect = new Rect(GetWidth(600f), GetHeight(405f), GetWidth(110f), GetHeight(69f));
		btnBrakeRect1 = new Rect(GetWidth(600f), GetHeight(415f), GetWidth(110f), GetHeight(59f));
		timeframeRect = new Rect(GetWidth(582f), GetHeight(1f), GetWidth(200f), GetHeight(50f));
		GroupRect = new Rect(0f, 0f, GetWidth(800f), GetHeight(480f));
		// Unlike the other rects this one is in raw pixels, centred with fixed offsets.
		DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300f, 300f);
		CameraRect = new Rect(GetWidth(730f), GetHeight(10f), GetWidth(60f), GetHeight(59f));
		pauseRect = new Rect(GetWidth(10f), GetHeight(10f), GetWidth(60f), GetHeight(59f));
		CameraViewChanged = false;
		cameraCurrentView = CameraAngles.Normal;
		labels.normal.textColor = Color.white;
		// Scaled from a size of 36 on an 800-wide screen; showgui later sets its own size for the
		// timer label.
		labels.fontSize = GetWidth(36);
		labels.font = (Font)Resources.Load("28 Days Later_0");
		labels.fontStyle = FontStyle.Bold;
		myJoint = (ConfigurableJoint)GetComponent("ConfigurableJoint");
		// The start sound plays once, then PlayDelayed starts the source's own clip once that
		// sound's length has passed, so the loop follows the start sound.
		audio.PlayOneShot(enginstartsound);
		audio.PlayDelayed(enginstartsound.length);
	}

	public virtual void Update()
	{
		// GetKey holds 60 on every frame the key is down; on the release frame GetKey is false, so
		// the else branch clears it.
		if (Input.GetKey("space"))
		{
			brakevaue = 60f;
		}
		else if (Input.GetKeyUp("space"))
		{
			brakevaue = 0f;
		}
		// During play Escape pauses the level; while any dialog is showing it loads the "manue"
		// scene instead.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (gmstate == gamestate.play)
			{
				isPaused = true;
				// Records elapsed seconds so that Resume can add the paused span to timeDuration.
				timer = this.startTime;
				transform.rigidbody.Sleep();
			}
			else
			{
				Application.LoadLevel("manue");
			}
		}
		// Applies brakevaue to all four wheels and lights the brake lights, or releases every
		// wheel when it is zero or less.
		if (!(brakevaue <= 0f))
		{
			leftBrakeLight.renderer.enabled = true;
			rightBrakeLight.renderer.enabled = true;
			FrontLeftWheel.brakeTorque = brakevaue;
			FrontRightWheel.brakeTorque = brakevaue;
			BackLeftWheel.brakeTorque = brakevaue;
			BackRightWheel.brakeTorque = brakevaue;
		}
		else
		{
			leftBrakeLight.renderer.enabled = false;
			rightBrakeLight.renderer.enabled = false;
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque = 0;
			BackLeftWheel.brakeTorque = 0;
			BackRightWheel.brakeTorque = 0;
		}
		// Drag grows with speed: at 25 m/s it is 0.1.
		rigidbody.drag = rigidbody.velocity.magnitude / 250f;
		// Example: front rpm 100 and 120 with ratio 2 gives (220 / 4) * 2 = 110. ShiftGears below
		// reads this value.
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 4 * GearRatio[CurrentGear];
		ShiftGears();
		// Pitch is 1 at idle and rises by 1 at MaxEngineRPM: with EngineRPM 20 and a maximum of 40
		// it is 1.5; the clamp holds it at 2 or below.
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1;
		if (!(audio.pitch <= 2f))
		{
			audio.pitch = 2f;
		}
		// Enabled on every frame; showgui disables it again later in the same frame, because Unity
		// runs Update before OnGUI, whenever a dialog is shown.
		GetComponent<dumpertuchsteering>().enabled = true;
		// Front-wheel drive only. Torque is divided by the current ratio: 10 / 2 * 1 gives 5.
		FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;
		FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;
		FrontLeftWheel.steerAngle = 10 * xAxis;
		FrontRightWheel.steerAngle = 10 * xAxis;
		// The front wheels get brakevaue again after the branch above, so their brake torque
		// always matches it.
		FrontLeftWheel.brakeTorque = brakevaue;
		FrontRightWheel.brakeTorque = brakevaue;
		// Each tracker is cleaned, then updated if its finger is still touching; any tracker whose
		// isDirty is false afterwards is ended.
		foreach (dumperTouchTracker tracker in trackers)
		{
			tracker.Clean();
		}
		Touch[] touches = Input.touches;
		for (int i = 0; i < touches.Length; ++i)
		{
			// The Hashtable indexer returns null both for new fingers and for ended ones, whose
			// entries were set to null, so both cases start a new tracker.
			dumperTouchTracker tracker = (dumperTouchTracker)trackerLookup[touches[i].fingerId];
			if (tracker != null)
			{
				tracker.Update(touches[i]);
			}
			else
			{
				BeginTracking(touches[i]);
			}
		}
		// Ended trackers are gathered first, because EndTracking removes from trackers and an
		// ArrayList cannot be changed while it is being enumerated.
		ArrayList endedTrackers = new ArrayList();
		foreach (dumperTouchTracker tracker in trackers)
		{
			if (!tracker.isDirty)
			{
				endedTrackers.Add(tracker);
			}
		}
		foreach (dumperTouchTracker tracker in endedTrackers)
		{
			EndTracking(tracker);
		}
	}

	/// <summary>
	/// Any contact with a collider named "parkingarea" while the speed is 0.1 or less completes the
	/// level.
	/// </summary>
	public virtual void OnCollisionStay(Collision collisionInfo)
	{
		foreach (ContactPoint contactPoint in collisionInfo.contacts)
		{
			if (contactPoint.otherCollider.name.Equals("parkingarea") && !(rigidbody.velocity.magnitude > 0.1f))
			{
				levelCompleted = true;
			}
		}
	}

	/// <summary>
	/// Only new contacts count: touching a collider tagged "Aicar" marks a crash, and nothing here
	/// clears it.
	/// </summary>
	public virtual void OnCollisionEnter(Collision collision)
	{
		foreach (ContactPoint contactPoint in collision.contacts)
		{
			if (contactPoint.otherCollider.tag.Equals("Aicar"))
			{
				isCrashed = true;
			}
		}
	}

	/// <summary>
	/// Registers the tracker in both collections, replacing any earlier lookup entry for the same
	/// fingerId.
	/// </summary>
	public virtual dumperTouchTracker BeginTracking(Touch touch)
	{
		dumperTouchTracker tracker = new dumperTouchTracker(touch);
		trackers.Add(tracker);
		trackerLookup[touch.fingerId] = tracker;
		return tracker;
	}

	/// <summary>
	/// The lookup entry is set to null rather than removed, so the Update pass treats that finger
	/// as new if it touches again.
	/// </summary>
	public virtual void EndTracking(dumperTouchTracker tracker)
	{
		tracker.End();
		trackers.Remove(tracker);
		trackerLookup[tracker.fingerId] = null;
	}

	/// <summary>
	/// OnGUI can run several times per frame; Etimer is updated after drawing, so the label shows
	/// the value from the previous pass.
	/// </summary>
	public virtual void OnGUI()
	{
		showgui();
		Etimer = (int)(timeDuration - startTime);
	}

	/// <summary>
	/// The outcome branches are ordered: the level-6 success, normal success and crash exclude one
	/// another, while time-over and pause are checked separately and can draw over them.
	/// </summary>
	public virtual void showgui()
	{
		if (gmstate == gamestate.play)
		{
			playstate();
			Time.timeScale = 1f;
			GetComponent<dumpertuchsteering>().enabled = true;
		}
		// On scene index 6 the Success1 dialog is shown without saving progress or leaving play,
		// so playstate keeps drawing the controls underneath.
		if (Application.loadedLevel == 6 && !isCrashed && levelCompleted && !isPaused)
		{
			print("4");
			ShowDialog(Dialogs.Success1);
			Time.timeScale = 0f;
		}
		else if (levelCompleted && !isCrashed && !isPaused)
		{
			Time.timeScale = 0f;
			transform.rigidbody.Sleep();
			// Score is the seconds left, stored under the scene name, and the next index is
			// unlocked. This runs on every GUI pass while the dialog is showing.
			score = (int)(timeDuration - startTime);
			PlayerPrefs.SetInt(Application.loadedLevelName, score);
			PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
			PlayerPrefs.Save();
			GetComponent<dumpertuchsteering>().enabled = false;
			gmstate = gamestate.nonplay;
			if (isleadAds)
			{
				PlayerPrefs.SetInt("GameOver", 1);
			}
			ShowDialog(Dialogs.Success);
		}
		else if (isCrashed && !isPaused && !levelCompleted)
		{
			rigidbody.Sleep();
			Time.timeScale = 0f;
			if (isDeathAds)
			{
				isDeathAds = false;
				PlayerPrefs.SetInt("GameOver", 1);
			}
			gmstate = gamestate.nonplay;
			ShowDialog(Dialogs.Crashed);
			GetComponent<dumpertuchsteering>().enabled = false;
			PlayerPrefs.SetInt("PauseAds", 1);
		}
		// The clock advances only during normal play. Example: 30.4 s since load gives startTime
		// 31 and Etimer 160 - 31 = 129.
		if (!isCrashed && !isPaused && !levelCompleted)
		{
			this.startTime = (int)(Time.timeSinceLevelLoad + 1f);
		}
		if (startTime < timeDuration)
		{
			labels.fontSize = TimerFormat.getFontSize(22);
			GUI.Box(new Rect(0.75f * w, 0.02f * h, 200f, 40f), "Time : " + TimerFormat.FormatTime(Etimer), labels);
		}
		else
		{
			timeOver = true;
			print("time finished");
		}
		// Time-over is suppressed after a crash so that only the crash dialog is shown.
		if (timeOver && !isCrashed)
		{
			transform.rigidbody.Sleep();
			Time.timeScale = 0f;
			GetComponent<dumpertuchsteering>().enabled = false;
			gmstate = gamestate.nonplay;
			if (isDeathAds)
			{
				PlayerPrefs.SetInt("GameOver", 1);
			}
			ShowDialog(Dialogs.TimeOver);
			PlayerPrefs.SetInt("PauseAds", 1);
		}
		// A pause is ignored once time has run out or a crash happened.
		if (isPaused && !timeOver && !isCrashed)
		{
			transform.rigidbody.Sleep();
			Time.timeScale = 0f;
			GetComponent<dumpertuchsteering>().enabled = false;
			gmstate = gamestate.nonplay;
			ShowDialog(Dialogs.Paused);
			PlayerPrefs.SetInt("PauseAds", 1);
		}
	}

	/// <summary>
	/// Draws the touch controls with the pressed or normal textures given by the static flags, and
	/// handles the camera and pause buttons.
	/// </summary>
	public virtual void playstate()
	{
		// Restarts the engine clip if it stopped, which happens after the single start sound.
		if (!audio.isPlaying)
		{
			audio.Play();
		}
		if (ForwardButtonPressed)
		{
			GUI.DrawTexture(btnForwardRect1, ForwardButtonActiveText);
		}
		else
		{
			GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);
		}
		if (isParkingGear)
		{
			GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
		}
		else
		{
			GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);
		}
		if (BrakeButtonPressed)
		{
			GUI.DrawTexture(btnBrakeRect1, BrakeButtonActiveText);
		}
		else
		{
			GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
		}
		if (GUI.Button(CameraRect, string.Empty, CameraButtonStyle))
		{
			setCameraView();
		}
		if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle))
		{
			isPaused = true;
			timer = this.startTime;
			transform.rigidbody.Sleep();
			if (isMenuAds)
			{
				AdsManager.ShowAdmobInterstitial();
				isMenuAds = false;
			}
		}
		// Assigned after the buttons, so it affects the controls drawn later in this GUI pass,
		// such as the dialogs.
		GUI.skin = mainskin;
	}

	/// <summary>
	/// Each dialog is drawn in GroupRect, so the rects inside are measured from its top-left
	/// corner; the buttons reload the scene, load the next index or load "manue".
	/// </summary>
	public virtual void ShowDialog(Dialogs dialog)
	{
		if (dialog == Dialogs.Success)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), TitleTexture);
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(280f), GetWidth(200f), GetHeight(70f)), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("manue");
			}
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(200f), GetWidth(200f), GetHeight(70f)), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(120f), GetWidth(200f), GetHeight(70f)), string.Empty, NextButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevel + 1);
			}
			GUI.EndGroup();
		}
		else if (dialog == Dialogs.Success1)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(350f)), TitleTexture);
			if (GUI.Button(new Rect(GetWidth(310f), GetHeight(200f), GetWidth(200f), GetHeight(60f)), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("manue");
			}
			if (GUI.Button(new Rect(GetWidth(310f), GetHeight(120f), GetWidth(200f), GetHeight(60f)), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			GUI.Label(new Rect(GetWidth(270f), GetHeight(270f), GetWidth(300f), GetHeight(70f)), "You Have Successfully Complete the Game");
			GUI.EndGroup();
		}
		else if (dialog == Dialogs.Crashed)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), levelfailedtxture);
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(150f), GetWidth(200f), GetHeight(70f)), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
				// isCrashed is static, so it is cleared for the reloaded scene; Start also resets
				// it.
				isCrashed = false;
			}
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(240f), GetWidth(200f), GetHeight(70f)), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("manue");
			}
			GUI.EndGroup();
		}
		else if (dialog == Dialogs.TimeOver)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), LevelTimetxture);
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(150f), GetWidth(200f), GetHeight(70f)), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(230f), GetWidth(200f), GetHeight(70f)), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("manue");
			}
			GUI.EndGroup();
		}
		else if (dialog == Dialogs.Paused)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), LevelPausedTexture);
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(120f), GetWidth(200f), GetHeight(70f)), string.Empty, ResumeButtonStyle))
			{
				isPaused = false;
				gmstate = gamestate.play;
				// Adds the seconds spent paused: paused at 50, resumed at 70.2 s, so (int)71.2 -
				// 50 = 21 is added and Etimer continues from its value at pause.
				timeDuration += (int)(Time.timeSinceLevelLoad + 1f) - timer;
			}
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(200f), GetWidth(200f), GetHeight(70f)), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(280f), GetWidth(200f), GetHeight(70f)), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("manue");
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// The first two views rebuild the camera pose from the vehicle's own position and rotation;
	/// the last two move the camera from the pose before, so they depend on this order.
	/// </summary>
	public virtual void setCameraView()
	{
		if (cameraCurrentView == CameraAngles.Normal)
		{
			CameraViewChanged = true;
			cemratuch = true;
			transform.FindChild("Camera").transform.position = transform.position;
			transform.FindChild("Camera").transform.rotation = Quaternion.identity;
			transform.FindChild("Camera").transform.rotation = transform.rotation;
			transform.FindChild("Camera").transform.Rotate(new Vector3(26.1409f, 369.7499f, 2.52682f));
			// Places the camera 15 units behind and 12 above the vehicle.
			transform.FindChild("Camera").transform.position = transform.FindChild("Camera").transform.position + transform.forward * -15f + transform.up * 12f;
			cameraCurrentView = CameraAngles.BackView;
		}
		else if (cameraCurrentView == CameraAngles.BackView)
		{
			cemratuch = false;
			transform.FindChild("Camera").transform.position = transform.position;
			transform.FindChild("Camera").transform.rotation = Quaternion.identity;
			transform.FindChild("Camera").transform.rotation = transform.rotation;
			transform.FindChild("Camera").transform.Rotate(new Vector3(13.1409f, 369.7499f, 1.52682f));
			transform.FindChild("Camera").transform.position = transform.FindChild("Camera").transform.position + transform.forward * -20f + transform.up * 8f;
			cameraCurrentView = CameraAngles.topview;
		}
		else if (cameraCurrentView == CameraAngles.topview)
		{
			cemratuch = false;
			// Tilts back, moves in local space, then pitches 70 degrees down.
			transform.FindChild("Camera").transform.Rotate(new Vector3(-21.80141f, 0f, 0f));
			transform.FindChild("Camera").transform.Translate(new Vector3(0f, 14f, 8f), Space.Self);
			transform.FindChild("Camera").transform.Rotate(new Vector3(70f, 0f, 0f), Space.Self);
			cameraCurrentView = CameraAngles.steeringview;
		}
		else if (cameraCurrentView == CameraAngles.steeringview)
		{
			cemratuch = false;
			// Translate defaults to local space, undoing the overhead pose relative to the camera.
			transform.FindChild("Camera").transform.Translate(new Vector3(-5.8f, 20f, 20.08f));
			transform.FindChild("Camera").transform.Rotate(new Vector3(75.7f, 177.5075f, -4.945145E-06f));
			cameraCurrentView = CameraAngles.Normal;
			CameraViewChanged = false;
			cameraCurrentView = CameraAngles.Normal;
		}
	}

	/// <summary>
	/// Both checks use the EngineRPM computed before this call. When it reaches the maximum, the
	/// lowest gear keeping front-left rpm times ratio below the maximum is chosen. Example: ratios
	/// {4, 2, 1} at rpm 15 and max 40 give 60 and then 30, so gear 1. When it falls to the minimum,
	/// the highest gear above the minimum is chosen. If no gear fits, the current one is kept.
	/// </summary>
	public virtual void ShiftGears()
	{
		if (!(EngineRPM < MaxEngineRPM))
		{
			int gear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++)
			{
				if (!(FrontLeftWheel.rpm * GearRatio[i] >= MaxEngineRPM))
				{
					gear = i;
					break;
				}
			}
			CurrentGear = gear;
		}
		if (!(EngineRPM > MinEngineRPM))
		{
			int gear = CurrentGear;
			for (int i = GearRatio.Length - 1; i >= 0; i--)
			{
				if (!(FrontLeftWheel.rpm * GearRatio[i] <= MinEngineRPM))
				{
					gear = i;
					break;
				}
			}
			CurrentGear = gear;
		}
	}

	/// <summary>
	/// Scales from a 480-high layout: a value of 240 on a 720-high screen is 50%, giving 360.
	/// </summary>
	public virtual int GetHeight(float value)
	{
		float percent = value * 100f / 480f;
		return UnityBuiltins.parseInt(Screen.height * percent / 100f);
	}

	/// <summary>
	/// Scales from an 800-wide layout: a value of 720 on a 1280-wide screen is 90%, giving 1152.
	/// </summary>
	public virtual int GetWidth(float value)
	{
		float percent = value * 100f / 800f;
		return UnityBuiltins.parseInt(Screen.width * percent / 100f);
	}
}
