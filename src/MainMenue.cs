/*
 * Draws a full-screen main menu with immediate-mode GUI, sizing every button rectangle from the
 * screen, and turns presses into actions a little later. A press plays a click, shows the pressed
 * texture for that pass, raises a pending flag and arms ButtonDelay; once ButtonDelay runs out,
 * the flag's action starts a mode through Survival's static flags, opens a page, sends a share
 * message or hands over to MenueStore. Most actions hide the menu by clearing MainMenueBool.
 */
using UnityEngine;

public class MainMenue : MonoBehaviour {

	// Use this for initialization
	public Texture MainMenueTexture;public static Rect MainMenueRect;
	/// <summary>
	/// Static, so other scripts can hide or reshow the menu; while false, OnGUI draws and handles
	/// nothing.
	/// </summary>
	public static bool MainMenueBool=true;
	public Texture SurvialStageTexture;public static Rect SurvialStageRect;
	public Texture SurvialStageSelecterTexture;
	public Texture ArcadeStageTexture; public static Rect ArcadeStageRect;
	public Texture RescueStageTexture;public static Rect RescueStageRect;
	public static Rect MoreGamesRect;
	public static Rect RateUsRect;
	public static Rect ShareRect;
	public static Rect StoreRect;
	public static Rect SoundRect;
	public static Rect MusicRect;
	public static Rect UpgradeRect;
	public bool SurvivalBool=false;
	public bool ArcadeBool=false;
	public bool RescueBool=false;
	public bool MoreGamesBool=false;
	public bool RateUsBool=false;
	public bool ShareBool=false;
	public bool StoreBool=false;
	public bool SoundBool=true;
	public bool MusicBool=true;
	public bool UpgradeBool=false;
	public float delay=0.2f;
	/// <summary>
	/// Normal and pressed textures in pairs: 1/2 survival, 3/4 arcade, 5/6 rescue, 7/8 more games,
	/// 9/10 rate us, 11/12 store, 13/14 sound on/off, 15/16 music on/off, 17/18 upgrade, 19 share,
	/// so at least twenty entries are needed.
	/// </summary>
	public Texture[] TextureArray;
	public static int TextureNo;
	public GUIStyle PointsSize;
	public bool CheckSound=true;
	/// <summary>
	/// Seconds left before a pending press acts.
	/// </summary>
	public float ButtonDelay=1.0f;
	public int TotalPocketReward=100;
	public static float MissionLoackedY_Axis=Screen.height/1.99f;
	void Awake () {
	
	}
	public AudioClip[] MainMenueSounds;
	public int StageRoll=2;
	public GUIStyle MissionLoacked;
	public bool MissionLoackedBool=false;

	void Start () {
		// Integer Random.Range excludes its upper bound, so the roll is 2 or 3, the test holds,
		// and the if covers only the next line.
		StageRoll=Random.Range(2,4);
		if(StageRoll<=3)
		MainMenueRect=new Rect(0,0,Screen.width,Screen.height);
		// Each rectangle is a fixed fraction of the screen; at 1920x1080 the survival tile sits at
		// about x 984, y 271, 309 wide and 362 high.
		SurvialStageRect=new Rect(Screen.width/1.951f,Screen.height/3.98f,Screen.width/6.20909f,Screen.height/2.98f);
		ArcadeStageRect=new Rect(Screen.width/1.241f,Screen.height/3.98f,Screen.width/6.20909f,Screen.height/2.98f);
		RescueStageRect=new Rect(Screen.width/1.517f,Screen.height/1.7f,Screen.width/6.20909f,Screen.height/2.98f);
		MoreGamesRect=new Rect(Screen.width/27.3f,Screen.height/2.39f,Screen.width/4.83f,Screen.height/4);
		RateUsRect=new Rect(Screen.width/27.3f,Screen.height/1.49f,Screen.width/4.83f,Screen.height/4);
		ShareRect=new Rect(Screen.width/4.55f,Screen.height/1.49f,Screen.width/4.83f,Screen.height/4);
		StoreRect=new Rect(Screen.width/4.55f,Screen.height/2.39f,Screen.width/4.83f,Screen.height/4);
		SoundRect=new Rect(Screen.width/45.53f,Screen.height/59.7f,Screen.width/10.50769f,Screen.height/11.94f);
		MusicRect=new Rect(Screen.width/6.83f,Screen.height/59.7f,Screen.width/10.50769f,Screen.height/11.94f);
		UpgradeRect=new Rect(Screen.width/1.366f,Screen.height/59.7f,Screen.width/4.533f,Screen.height/11.94f);
	}
	// Update is called once per frame
	void Update () {
	// At a height of 1080 this gives a 54-point notice and 90-point reward text.
	MissionLoacked.fontSize=(int)(Screen.height/19.9f);
		
		PointsSize.fontSize=(int)(Screen.height/11.94f);
		// Reread every frame, so the label follows saved changes; it reads 0 until a value is
		// stored.
		TotalPocketReward=PlayerPrefs.GetInt("khan");
	
	}
	/// <summary>
	/// Debounce for presses: RepeatButton reports true on every pass while held, so an accepted
	/// press sets this to half a second to stop repeats.
	/// </summary>
	public float delayhello=0.2f;
	void OnGUI(){
		
		// OnGUI can run several times a frame, so timers count down in its repaint alone.
		if(Event.current.type==EventType.Repaint){
		delay-=Time.deltaTime;
		ButtonDelay-=Time.deltaTime;
		delayhello-=Time.deltaTime;
		}
		if(MainMenueBool)
		{
	// Escape quits only while the menu is shown.
	if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();

 			GUI.DrawTexture(MainMenueRect,TextureArray[0]);
		 	GUI.Label(new Rect(Screen.width/2.03f,Screen.height/ 45.92307f,Screen.width/1.36f,Screen.height/0.597f),""+TotalPocketReward,PointsSize);
			GUI.DrawTexture(SurvialStageRect,TextureArray[1]);
			GUI.DrawTexture(ArcadeStageRect,TextureArray[3]);
			GUI.DrawTexture(RescueStageRect,TextureArray[5]);
			GUI.DrawTexture(MoreGamesRect,TextureArray[7]);
			GUI.DrawTexture(RateUsRect,TextureArray[9]);
			GUI.DrawTexture(ShareRect,TextureArray[19]);
			GUI.DrawTexture(StoreRect,TextureArray[11]);
			GUI.DrawTexture(UpgradeRect,TextureArray[17]);
		if(SurvivalBool)
		{
			// Pending actions are checked before the buttons, so each fires on a later pass, once
			// ButtonDelay reaches zero.
			if(ButtonDelay<=0)
			{
			MainMenueBool=false;
			SurvivalBool=false;
			// Survival reads these static flags to pick a mode; SurvivalStart is raised for all
			// three modes.
			Survival.SurvivalStart1=true;
			Survival.SurvivalStart=true;		
			}
		}
				if(ArcadeBool)
		{
			if(ButtonDelay<=0)
			{
			Survival.ArcadeStart=true;
			Survival.SurvivalStart=true;
			ArcadeBool=false;
			MainMenueBool=false;
			}	
		}
				if(RescueBool)
		{
			if(ButtonDelay<=0)
			{
			RescueBool=false;
			MainMenueBool=false;
				Survival.RescueStart=true;
			Survival.SurvivalStart=true;
			}
		}
				if(MoreGamesBool)
		{
			
			if(ButtonDelay<=0)
			{
			
	     // Opening a page leaves the menu up; only the pending flag clears.
	     Application.OpenURL("https://apps.example/developer?id=Sample+Studio");
			MoreGamesBool=false;		
				
			}
		}
				if(RateUsBool)
		{	
			if(ButtonDelay<=0)
			{
			
			Application.OpenURL("https://apps.example/details?id=com.example.game");
			RateUsBool=false;	
					
			}
		}
		if(ShareBool)
		{
			if(ButtonDelay<=0)
			{
			// Find returns null when no active object has this name.
			GameObject.Find("Share").SendMessage("CallSharePlug");
			ShareBool=false;		
				
			}	
		}
				// Store and upgrade both hand over to MenueStore's StoreBool and hide this menu.
				if(StoreBool)
		{
			if(ButtonDelay<=0)
			{
			(gameObject.GetComponent(typeof(MenueStore)) as MenueStore).StoreBool=true;
			MainMenueBool=false;	
			StoreBool=false;
			}
		}	
		if(UpgradeBool)
		{
			if(ButtonDelay<=0)
			{
			(gameObject.GetComponent(typeof(MenueStore)) as MenueStore).StoreBool=true;
			MainMenueBool=false;
			UpgradeBool=false;
			}
		}	
		if(SoundBool)
		{
			
		GUI.DrawTexture(SoundRect,TextureArray[13]);
			
		}else{GUI.DrawTexture(SoundRect,TextureArray[14]);}
		if(MusicBool)
		{GUI.DrawTexture(MusicRect,TextureArray[15]);
			}else{GUI.DrawTexture(MusicRect,TextureArray[16]);}
		// A stored NextStage of 1 counts as a survival press without a click and is reset to 0
		// once accepted; here delayhello is tested inside, not in the condition.
		if(GUI.RepeatButton(SurvialStageRect,string.Empty,string.Empty)||PlayerPrefs.GetInt("NextStage")==1)
		{
			if(delayhello<=0)
			{
				GUI.DrawTexture(SurvialStageRect,TextureArray[2]);
			SurvivalBool=true;
				audio.PlayOneShot(MainMenueSounds[0],1.0f);
			ButtonDelay=1;
			delayhello=0.5f;
				PlayerPrefs.SetInt("NextStage",0);
			}
		}
		if(GUI.RepeatButton(ArcadeStageRect,string.Empty,string.Empty)&&delayhello<=0)
		{
				audio.PlayOneShot(MainMenueSounds[0],1.0f);
			GUI.DrawTexture(ArcadeStageRect,TextureArray[4]);
			// Arcade and rescue act after half a second, the other buttons after one.
			ButtonDelay=0.5f;
			ArcadeBool=true;
			delayhello=0.5f;
		}	
		if(GUI.RepeatButton(RescueStageRect,string.Empty,string.Empty)&&delayhello<=0)
		{
				audio.PlayOneShot(MainMenueSounds[0],1.0f);
			ButtonDelay=0.5f;
			GUI.DrawTexture(RescueStageRect,TextureArray[6]);
			RescueBool=true;
			delayhello=0.5f;
		}
		if(GUI.RepeatButton(MoreGamesRect,string.Empty,string.Empty)&&delayhello<=0)
		{
				audio.PlayOneShot(MainMenueSounds[0],1.0f);
			delayhello=0.5f;
			GUI.DrawTexture(MoreGamesRect,TextureArray[8]);
			MoreGamesBool=true;
			ButtonDelay=1;
		}
		if(GUI.RepeatButton(RateUsRect,string.Empty,string.Empty)&&delayhello<=0)
		{
				audio.PlayOneShot(MainMenueSounds[0],1.0f);
			delayhello=0.5f;
			GUI.DrawTexture(RateUsRect,TextureArray[10]);
			RateUsBool=true;
			ButtonDelay=1;
		}
		if(GUI.RepeatButton(ShareRect,string.Empty,string.Empty)&&delayhello<=0)
		{
				audio.PlayOneShot(MainMenueSounds[0],1.0f);
			delayhello=0.5f;
			GUI.DrawTexture(ShareRect,TextureArray[19]);
			ShareBool=true;
			ButtonDelay=1;
		}
		if(GUI.RepeatButton(StoreRect,string.Empty,string.Empty)&&delayhello<=0)
		{
				audio.PlayOneShot(MainMenueSounds[0],1.0f);
			delayhello=0.5f;
			GUI.DrawTexture(StoreRect,TextureArray[12]);
		StoreBool=true;
			ButtonDelay=1;
		}
		if(GUI.Button(SoundRect,string.Empty,string.Empty)&&delayhello<=0)
		{
			// Muting sets this object's AudioSource volume, so the click played just after is
			// silent too.
			SoundBool=	!SoundBool;
			if(SoundBool)
			{
				audio.volume=1.0f;
			}
			else
			{	audio.volume=0.0f;}

				audio.PlayOneShot(MainMenueSounds[0],1.0f);
			delayhello=0.5f;
		}
		// The if covers only this line: music flips its flag and icon, plays no click and resets
		// no debounce.
		if(GUI.Button(MusicRect,string.Empty,string.Empty)&&delayhello<=0)
		MusicBool=!MusicBool;
			
			if(GUI.RepeatButton(UpgradeRect,string.Empty,string.Empty)&&delayhello<=0)
		{
				
			GUI.DrawTexture(UpgradeRect,TextureArray[18]);
			UpgradeBool=true;
				ButtonDelay=1;
				audio.PlayOneShot(MainMenueSounds[0],1.0f);
		delayhello=0.5f;
		}
		if(MissionLoackedBool)
		{
			 GUI.Label(new Rect(Screen.width/1.4378947f, MissionLoackedY_Axis, Screen.width/17.075f,Screen.height/19.9f),"Mission Loacked" ,MissionLoacked);
		
				// The label climbs 75 pixels a second, in the repaint alone, until it passes about a
				// quarter of the height, then resets and hides.
				if(Event.current.type==EventType.Repaint)
				MissionLoackedY_Axis-=75*Time.deltaTime;
				// At a height of 1080 the label rises from about 543 to 271, some 3.6 seconds,
				// then returns to its start for the next notice.
				if(MissionLoackedY_Axis>Screen.height/3.98f){}else{MissionLoackedY_Axis=Screen.height/1.99f;MissionLoackedBool=false;}
			
		}
		}
	}
}
