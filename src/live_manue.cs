/*
 * Runs the main menu with Unity's immediate-mode GUI: a timed splash with a loading bar, then a
 * main screen, a help screen, a quit dialog and a level map. OnGUI picks one of these per pass
 * from the flags showtitle, Isdialog, helpdialog and levelshow. Start loads the button textures
 * from Resources and lays out rectangles with GetWidth and GetHeight, which scale an 800 by 480
 * layout to the screen. Level locks live in PlayerPrefs under "LockedLevel" plus the number, where
 * a nonzero value means playable, and picking an open level stores "SelectedLevel" before loading
 * a scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every GetComponent&lt;AudioSource&gt;() call below relies on this attribute making sure the
/// component exists.
/// </summary>
[RequireComponent (typeof (AudioSource))]

public class live_manue : MonoBehaviour {
	


public GUIStyle playStyle;
public GUIStyle startStyle;
public GUIStyle moreStyle;
public Texture2D left;
public Texture2D right;
public GUIStyle soundon;
public GUIStyle soundoff;
public GUIStyle backStyle;
public GUIStyle sharebtn;
public Texture2D title;
public Texture2D aboutUs;
public Texture2D dialogframe;
public Texture2D backgroundScreen1;
public Texture2D levelbackgroundScreen1;
public GUIStyle yes;
public GUIStyle no;
public GUIStyle help;
public Rect playPos;
public Rect startPos;
/// <summary>
/// When false, the main screen shows the sound-off button and the AudioSource has been stopped.
/// </summary>
public bool IsSound=true;
public bool Isdialog;
public bool helpdialog;
public bool levelshow;
 public Rect morePos,titlePos,leftPos,rightPos,helpose, soundpos,sharepos,aboutCPos,backgroundScreenPos1,backPos;

public AudioClip onbuttonclick;
//----------
public Vector2 scrollPosition = Vector2.zero ;
public GUISkin SliderSkin;
public GUIStyle labels;
public GUIStyle labels1;
private bool loadbar=false;
/// <summary>
/// Splash progress, recomputed in Update from Time.time; loadingbar clamps it to 0..1.
/// </summary>
public float progress;
 public Vector2 pos,size;
public Texture2D progressBarEmpty;
public Texture2D loadingtexture;
public Texture2D progressBarFull;
private  float w,h;
/// <summary>
/// While true, OnGUI draws only the splash and loading bar, ahead of every other screen.
/// </summary>
private bool showtitle=true;
 public  int counter;
 private AsyncOperation async;
 /// <summary>
 /// Indexed by level number for the map preview, with index 0 shown for a locked level; indices 0
 /// to 5 are read, so it needs at least six entries.
 /// </summary>
 public Texture2D[]  imagearray;
 public Texture2D selectedImage;
/// <summary>
/// These rectangles, like playPos, are not assigned in Start, so their values come from the
/// serialized component.
/// </summary>
public Rect levelFramePos,listviewback,descriptionpos,descriptionimgpos,leveltextpos,buttonRect2;
public GUIStyle startbtn;
public Rect backPos1;
bool isLoadingLevel;
/// <summary>
/// Recomputed on each createLevelItem call; it only carries state from the button check to the lock
/// icon of one tile.
/// </summary>
bool isLocked;
/// <summary>
/// Level whose preview and label the map shows and that the Play button tries to load; set to 1 in
/// Start and on any tile click, locked or not.
/// </summary>
public int ISlevel;
public GUIStyle buttonStyle;
public GUIStyle backStyle1;
public GUIStyle level1Texture;
public GUIStyle level2Texture;
public GUIStyle level3Texture;
public GUIStyle level4Texture;
public GUIStyle level5Texture;
public GUIStyle  level6Texture;
public Texture2D levelFrame;
public Texture2D listviewbg;
public Texture2D desrptionbg;

public Texture LevelLockedTexture;
 public static bool isMenuAds = true;	
	
	GameObject banner;
	public void Start(){
		
		GetComponent<AudioSource>().volume = 0.6f;
		ISlevel = 1;
		// Index 1 matches ISlevel, so the map opens with level 1's preview.
		selectedImage = imagearray[ISlevel];
	
	
		//-----for loading bar used to load the apps--
		showtitle = true;
		loadbar =true;
	
		

		//----for text style
		labels.normal.textColor =Color.white;
		labels.fontSize = GetWidth(36);
		// This assignment replaces the size set on the previous line, so it is the one in effect.
		labels.fontSize=TimerFormat.getFontSize(25);
		labels1.normal.textColor =Color.white;
		labels1.fontSize = GetFontSize(50);
		AdsManager.ShowBanner();
		AdsManager.ShowAdmobInterstitial();
		
	
		
		 // Screen size is read once here, so pos and size do not follow later resolution changes.
		 w = Screen.width;
    	 h = Screen.height;

	 // The bar sits 30% across and 85% down, 35% of the screen wide and 3% high; on a 1280 by 720
	 // screen that is x 384, y 612, 448 by 21.6.
	 pos = new Vector2(w * 0.30f, h * 0.85f);
    	 size = new Vector2(w * 0.35f, h * 0.03f);
	//-------------loading the Images  for all the buttons
	
	//start button
 	startStyle.normal.background = Resources.Load("MainMenu/start_n") as Texture2D;
 	startStyle.hover.background = Resources.Load("MainMenu/start_h") as Texture2D;
 	startStyle.active.background = Resources.Load("MainMenu/start_h") as Texture2D;

//--------------------Social button----------------
		
 		sharebtn.normal.background = Resources.Load("MainMenu/Share_off") as Texture2D;
 		sharebtn.hover.background = Resources.Load("MainMenu/Share_on") as Texture2D;
 		sharebtn.active.background = Resources.Load("MainMenu/Share_on") as Texture2D;
		



//---------------------------------------

//dialogbox img
dialogframe=Resources.Load("dialog_frame") as Texture2D;


//left right arrow
left = Resources.Load("MainMenu/left") as Texture2D;
right = Resources.Load("MainMenu/right") as Texture2D;
	
//About us img

aboutUs=Resources.Load("Help") as Texture2D;


//title img
title=Resources.Load("title") as Texture2D;


//yes
 yes.normal.background = Resources.Load("Yes_OFF") as Texture2D;
 yes.hover.background = Resources.Load("Yes_ON") as Texture2D;
 yes.active.background = Resources.Load("Yes_ON") as Texture2D;

//no
 no.normal.background = Resources.Load("No_OFF") as Texture2D;
 no.hover.background = Resources.Load("No_ON") as Texture2D;
 no.active.background = Resources.Load("No_ON") as Texture2D;


//more Apps
moreStyle.normal.background = Resources.Load("MainMenu/more-games_off") as Texture2D;
moreStyle.hover.background = Resources.Load("MainMenu/more-games_on") as Texture2D;
moreStyle.active.background = Resources.Load("MainMenu/more-games_on") as Texture2D;

//sound on
soundon.normal.background = Resources.Load("MainMenu/music_on") as Texture2D;
soundon.hover.background = Resources.Load("MainMenu/music_on") as Texture2D;
soundon.active.background = Resources.Load("MainMenu/music_on") as Texture2D;

//sound off
soundoff.normal.background = Resources.Load("MainMenu/music_off") as Texture2D;
soundoff.hover.background = Resources.Load("MainMenu/music_off") as Texture2D;
soundoff.active.background = Resources.Load("MainMenu/music_off") as Texture2D;

//help
help.normal.background = Resources.Load("MainMenu/menu_Help_N") as Texture2D;
help.hover.background = Resources.Load("MainMenu/menu_Help_H") as Texture2D;
help.active.background = Resources.Load("MainMenu/menu_Help_H") as Texture2D;
		
//back
backStyle.normal.background = Resources.Load("back") as Texture2D;
backStyle.hover.background = Resources.Load("back-on") as Texture2D;
backStyle.active.background = Resources.Load("back-on") as Texture2D;
backStyle1.normal.background = Resources.Load("back") as Texture2D;
backStyle1.hover.background =Resources.Load("back-on") as Texture2D;
backStyle1.active.background =Resources.Load("back-on") as Texture2D;


level1Texture.normal.background=Resources.Load("LevelsMenu/lvl 1") as Texture2D;
level1Texture.hover.background=Resources.Load("LevelsMenu/lvl 1") as Texture2D;
level1Texture.active.background=Resources.Load("LevelsMenu/lvl 1") as Texture2D;


level2Texture.normal.background=Resources.Load("LevelsMenu/lvl 2") as Texture2D;
level2Texture.hover.background=Resources.Load("LevelsMenu/lvl 2") as Texture2D;
level2Texture.active.background=Resources.Load("LevelsMenu/lvl 2") as Texture2D;


level3Texture.normal.background=Resources.Load("LevelsMenu/lvl 3") as Texture2D;
level3Texture.hover.background=Resources.Load("LevelsMenu/lvl 3") as Texture2D;
level3Texture.active.background=Resources.Load("LevelsMenu/lvl 3") as Texture2D;


level4Texture.normal.background=Resources.Load("LevelsMenu/lvl 4") as Texture2D;
level4Texture.hover.background=Resources.Load("LevelsMenu/lvl 4") as Texture2D;
level4Texture.active.background=Resources.Load("LevelsMenu/lvl 4") as Texture2D;

level5Texture.normal.background=Resources.Load("LevelsMenu/lvl 5") as Texture2D;
level5Texture.hover.background=Resources.Load("LevelsMenu/lvl 5") as Texture2D;
level5Texture.active.background=Resources.Load("LevelsMenu/lvl 5") as Texture2D;


level6Texture.normal.background=Resources.Load("LevelsMenu/level Normal") as Texture2D;
level6Texture.hover.background=Resources.Load("LevelsMenu/level Hover") as Texture2D;
level6Texture.active.background=Resources.Load("LevelsMenu/Level") as Texture2D;

//backgound screen

backgroundScreen1=Resources.Load("MainMenu/menu bg") as Texture2D;
levelbackgroundScreen1=Resources.Load("LevelsMenu/level BG") as Texture2D;


// Positions use the 800 by 480 reference layout; for example startPos on a 1600 by 960 screen
// becomes x 1000, y 160, 500 by 140.
backgroundScreenPos1=new Rect(0,0,GetWidth(800),GetHeight(480));


startPos=new Rect(GetWidth(500),GetHeight(80),GetWidth(250),GetHeight(70));

morePos=new Rect(GetWidth(500),GetHeight(150),GetWidth(250),GetHeight(70));

// The title covers the whole screen in pixels rather than reference units.
titlePos=new Rect(0,0,Screen.width,Screen.height);

leftPos=new Rect(GetWidth(5),GetHeight(250),GetWidth(100),GetHeight(300));

rightPos=new Rect(GetWidth(680),GetHeight(250),GetWidth(100),GetHeight(300));

helpose=new Rect(GetWidth(50),GetHeight(400),GetWidth(80),GetHeight(60));

soundpos=new Rect(GetWidth(500),GetHeight(220),GetWidth(250),GetHeight(70));


aboutCPos=new Rect(GetWidth(10),GetHeight(0),GetWidth(300),GetHeight(150));

backPos=new Rect(GetWidth(730),GetHeight(5),GetWidth(70),GetHeight(70));
backPos1=new Rect(GetWidth(50),GetHeight(400),GetWidth(100),GetHeight(50));
//levelview

LevelLockedTexture= Resources.Load("LevelsMenu/lock") as Texture;
listviewbg=Resources.Load("LevelsMenu/level box") as Texture2D;
desrptionbg=Resources.Load("LevelsMenu/mission details") as Texture2D;
		

// Level 1 is always unlocked; the levels unlocked before are kept.
PlayerPrefs.SetInt("LockedLevel1",1);
PlayerPrefs.Save();
	}

	//-----------------------
public void Update () {
		
	    	// Time.time counts from the start of the game, so the bar reaches 1 after about 11.1
	    	// seconds (1 / 0.09); if this menu is loaded again later, progress is already past 1
	    	// and the splash ends on the first GUI pass.
	    	progress = Time.time * 0.09f;  
	   
	   
  		if (Input.GetKeyDown(KeyCode.Escape))
		{ 
			// Only a flag is set; the quit dialog appears once the splash is over, since OnGUI
			// checks the splash branch first.
			Isdialog = true;
		}
	

	}
	//-------------
	
		
	
public void OnGUI(){
		
		
		
		
		// The branches are ordered so one screen is drawn per pass: splash, quit dialog, help,
		// level map, then main screen. Pressing Escape on the map shows the dialog, and choosing
		// No returns to the map because levelshow is still true.
		if(showtitle)
		{
			showTitle();
			loadingbar();
		}
		else if (Isdialog)
		quitdialog();
		else if (helpdialog)
		showAboutWindow();
		else if(levelshow)
		MapMenu();
		else 
    	showgui();
   
	} 
//--------------------for main menu clicking of buttons-------------

//------for main gui-----------
public virtual void showgui()
	{
		//draw the title image

		GUI.DrawTexture(titlePos, title);
	
		//start button
		if (GUI.Button (startPos, "", startStyle)) 
		{

			// Switching to the map is only a flag change; the map is drawn from the next OnGUI
			// pass.
			levelshow = true;
			GetComponent<AudioSource> ().PlayOneShot (onbuttonclick);

		}


		if (GUI.Button (morePos, "", moreStyle)) {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleGames");
			GetComponent<AudioSource> ().PlayOneShot (onbuttonclick);
		}
		// Both sound buttons share soundpos and which one is drawn follows IsSound, so the button
		// swaps between the on and off images.
		if (IsSound) {
			if (GUI.Button (soundpos, "", soundon)) {
				IsSound = false;
				// Stop halts the clip assigned to the AudioSource; clicks on other buttons still
				// call PlayOneShot whatever IsSound holds.
				GetComponent<AudioSource> ().Stop ();
			}
		}

		if (!IsSound) {
			if (GUI.Button (soundpos, "", soundoff)) {
				IsSound = true;
				// After Stop, Play starts the assigned clip again from its beginning.
				GetComponent<AudioSource> ().Play ();
				GetComponent<AudioSource> ().PlayOneShot (onbuttonclick);
			}
		}
		if (GUI.Button (helpose, "", help)) {
			helpdialog = true;
			GetComponent<AudioSource> ().PlayOneShot (onbuttonclick);
		}
//-------------------------------------

	} 

//-----------------------for quit dialog box-----------------------

public virtual void quitdialog()
{
	// Frame and both buttons are laid out in reference units, with Yes on the left and No on the
	// right.
	GUI.DrawTexture(new Rect(GetWidth(130),GetHeight(100),GetWidth(550),GetHeight(350)),dialogframe);
		if(GUI.Button(new Rect(GetWidth(180),GetHeight(300),GetWidth(200),GetHeight(60)),"",yes)) {
		 Application.Quit();
		 GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
	}
	if(GUI.Button(new Rect(GetWidth(450),GetHeight(300),GetWidth(200),GetHeight(60)),"",no)){
		 // Clearing the flag lets OnGUI fall back to the help, map or main screen according to
		 // helpdialog and levelshow, which the dialog leaves untouched.
		 Isdialog=false;
		 GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
	}	
}
	//------------------------------------------------------------

		       //---------- <For size fit16x9 devices>----------//
		//--for GetHeight--
public virtual int GetHeight(float value)
{
	// Converts a y or height in the 480-high layout to pixels through a percentage; on a 720-pixel
	// screen, 80 gives 16.67% and 120 pixels, truncated to int.
	float percen=(value*100/480);
		return (int)(((UnityEngine.Screen.height)*percen)/100);
}
		//--for GetWidth--
public virtual int GetWidth(float value)
{
	// Same conversion for x and widths against 800; on a 1280-pixel screen, 500 gives 62.5% and
	// 800 pixels.
	float percen=(value*100/800);
		return(int)(((UnityEngine.Screen.width)*percen)/100);
}
		//-------------</End>---------------//



///-------------------TO CHECK THE LEVEL IF IT IS LOCKED OR PLAYED-----------//

public virtual void MapMenu()
{

      // Background, frame, list box and description box are drawn first so the preview and level
      // label sit on top.
      GUI.DrawTexture(backgroundScreenPos1, levelbackgroundScreen1);
		
      GUI.DrawTexture(levelFramePos,levelFrame);
     
      GUI.DrawTexture(listviewback,listviewbg);
      GUI.DrawTexture(descriptionpos,desrptionbg);
    
      GUI.DrawTexture(descriptionimgpos,selectedImage);
	  GUI.Label(leveltextpos,"Level "+ISlevel,labels1);
			
	if(GUI.Button(backPos1,"",backStyle1))
	{
				levelshow=false;
				GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
				}
				
 // The skin is loaded from Resources on every pass this method runs and set after the back button,
 // so it applies only to the GUI calls that follow.
 SliderSkin=Resources.Load("SliderSkin") as  GUISkin;
GUI.skin = SliderSkin;
			
		// Five tiles in two rows, three at y 120 and two at y 280 in reference units, each 200 by
		// 150.
		createLevelItem(1,GetWidth(90),GetHeight(120),GetWidth(200),GetHeight(150), level1Texture,"Level 1");

		createLevelItem(2,GetWidth(300),GetHeight(120),GetWidth(200),GetHeight(150), level2Texture,"Level 2");
		
		createLevelItem(3,GetWidth(510),GetHeight(120),GetWidth(200),GetHeight(150), level3Texture,"Level 3");
		createLevelItem(4,GetWidth(190),GetHeight(280),GetWidth(200),GetHeight(150), level4Texture,"Level 4");
		createLevelItem(5,GetWidth(410),GetHeight(280),GetWidth(200),GetHeight(150), level5Texture,"Level 5");
		
if(GUI.Button(playPos,"",playStyle)) 
		{
			print("level "+ISlevel+" islocked "+PlayerPrefs.GetInt("LockedLevel"+ISlevel));
			// PlayerPrefs.GetInt returns 0 for a missing key, so a level never unlocked counts as
			// locked and the button does nothing; a nonzero value loads the scene whose build
			// index equals ISlevel.
			if(PlayerPrefs.GetInt("LockedLevel"+ISlevel)!=0)
			{
				print("not locked");
 			Application.LoadLevel(ISlevel);
			// Load shows the large Android activity indicator while the scene change happens.
			StartCoroutine(Load());
				
			}
				
			}
			}

		
			
		
	/// <summary>
	/// Draws one tile at (x, y, w, h), already scaled by the caller, reads its lock state, and on
	/// click selects the level: an open one stores SelectedLevel and loads a scene, a locked one
	/// only switches the preview to index 0.
	/// </summary>
	public virtual void createLevelItem(int level,float x,float y,float w,float h,GUIStyle lvltextur,string name)
		{
		
		// A missing or zero key means locked; only level 1 is given a nonzero value by Start.
		if(PlayerPrefs.GetInt("LockedLevel"+level)==0)
			isLocked=true;
		else
			isLocked=false;
		Rect pos=new Rect(x,y,w,h);
		
		
		
		if(GUI.Button(pos, "",lvltextur))
		{
	
			GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
			isLoadingLevel=true;
			// ISlevel changes even for a locked level, so the map label and Play button then refer
			// to that level.
			ISlevel=level;
			print(ISlevel);
				if(!isLocked)
				{
					print("not locked");
				
            	   // Every open tile loads build index 1, unlike the Play button, which loads
            	   // index ISlevel; the level number is saved in SelectedLevel below, and the
            	   // lines after this call still run in this pass.
            	   Application.LoadLevel(1);
				   StartCoroutine(Load());
				   
					
					print("unlock");
					selectedImage=imagearray[level];
					PlayerPrefs.SetInt("SelectedLevel",level);
				}
				else 
					{
						print("lock");
						selectedImage=imagearray[0];
					}
			
	
	}
		labels.alignment=TextAnchor.MiddleCenter;
		// Drawn after the button, so the level name appears centred on top of the tile.
		GUI.Box(pos,name,labels);
			
		
		if(isLocked)
		{
			
			// The lock icon is a button whose click result is ignored, 30 units square and offset
			// 120 by 10 reference units from the tile's corner; buttonStyle's background is
			// replaced by the lock texture each time.
			buttonStyle.normal.background=LevelLockedTexture as Texture2D;
			GUI.Button(new Rect(x + GetWidth(120),y+ GetHeight(10), GetWidth(30),GetHeight(30)),"",buttonStyle);
			
			
		}
			
} 
//------------------------------loading Bar--------------------------
	public virtual void loadingbar()
	{
   		 GUI.DrawTexture (new Rect(pos.x, pos.y, size.x, size.y), progressBarEmpty);
		 GUI.DrawTexture (new Rect(GetWidth(290),GetHeight(430), GetWidth(200),GetHeight(40)),loadingtexture);
   		 // Filled width is size.x times the clamped progress; at 5 seconds progress is 0.45, and a
   		 // 448-pixel bar fills about 201.6 pixels. The aspect size.x / size.y with ScaleAndCrop
   		 // crops the texture instead of squashing it.
   		 GUI.DrawTexture (new Rect(pos.x, pos.y, size.x * Mathf.Clamp01(progress), size.y), progressBarFull, ScaleMode.ScaleAndCrop, false, size.x / size.y);
   		 print("prograssbar..."+Mathf.Clamp01(progress));
   		 
   		 // Once the clamped value reaches 1 the splash is dismissed; only Start sets showtitle to
   		 // true.
   		 if(Mathf.Clamp01(progress)==1)
   		 {
			 showtitle = false;
		 }
	}
//-----------------------------loadDisplayAd-------------------------	
	public virtual void loadDisplayAd()
	{
	}
	
	/// <summary>
	/// Coroutine started after a scene load call: it sets and starts the large Android activity
	/// indicator, then yields once with a zero wait.
	/// </summary>
	public IEnumerator Load(){
 		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
    	Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds(0);

    }
    
    
     /// <summary>
     /// Font size is the shorter screen side divided by size with integer division; on a
     /// 720-pixel-high screen with size 50, 720 / 50 gives 14.
     /// </summary>
     public virtual int GetFontSize(int size)
	{
		
		return Mathf.Min (Screen.width, Screen.height) / size;
		
	}
/// <summary>
/// Help screen: draws the help image in aboutCPos with a back button that clears helpdialog, so
/// OnGUI falls back to the main screen.
/// </summary>
public virtual void showAboutWindow()
	{
		
		GUI.DrawTexture(aboutCPos,aboutUs);	
		if(GUI.Button(backPos,"",backStyle))
			{
				helpdialog=false;
				GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
				}
	}
	public virtual void showTitle()
	{
		// The splash reuses aboutCPos, the help image's rectangle, rather than the full-screen
		// titlePos used on the main screen.
		GUI.DrawTexture(aboutCPos,title);	
	}
	//-----------
	
public virtual void Main()
{
// Same back button as in MapMenu; clearing levelshow sends OnGUI back to the main screen.
if(GUI.Button(backPos1,"",backStyle1))
	{
				levelshow=false;
				GetComponent<AudioSource>().PlayOneShot(onbuttonclick);
				}
}
}
