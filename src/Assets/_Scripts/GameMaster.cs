/*
 * Runs one hunting level. Start reads the music preference, looks up named spawn-point objects,
 * loads three stag prefabs from Resources and spawns a per-scene number of each. Update and OnGUI
 * together drive two overlays, an Escape quit dialog and a pause menu, by freezing Time.timeScale,
 * disabling the player's FPSInputController and muting audio while either is open.
 * LevelCompeletedOrGameOver on the same object reads LevelTotalTime and totalStagsWalk after Start
 * has run, and reads isPauseClicked and isEscapeClicked to hide its own HUD. This class in turn
 * hides its pause button once that component reports GameOver or Complt.
 */
using UnityEngine;
using Heyzap; 
using StartApp;

public class GameMaster : MonoBehaviour {

	/// <summary>
	/// Start replaces all three arrays with scene lookups, so inspector values are discarded.
	/// Walking stags use SpawnPoints, idle ones SpawnPointDs and attacking ones SpawnPointAs, each
	/// by index from zero.
	/// </summary>
	public GameObject[] SpawnPoints;
	public GameObject[] SpawnPointDs;
    public GameObject[] SpawnPointAs;
    
	public GameObject StagWalk;
	public GameObject StagIdle;
	public GameObject StagAttack;
	 
	/// <summary>
	/// Per-level spawn counts; each must not exceed its array length (5, 5 and 3) or the spawn
	/// loops index out of range. Start never sets totalStagsAttack, so its inspector value is used.
	/// </summary>
	public int totalStagsWalk;
	public int totalStagsIdle;
	public int totalStagsAttack;
    
	/// <summary>
	/// Seconds allowed for the level, set per scene in Start and copied once into
	/// LevelCompeletedOrGameOver.TotalTime.
	/// </summary>
	public int LevelTotalTime;
    
	/// <summary>
	/// True while the pause menu is open; set by the pause button and cleared by the menu's Resume,
	/// Restart and Main Menu buttons.
	/// </summary>
	public bool isPauseClicked;
	public GUIStyle pauseStyle;
	public Rect pauseR;

	public Texture2D pauseBGText;
	public Rect PausebgR;

	public Texture2D GpauseText;
	public Rect GpauseR;

	public GUIStyle MainMenuStyel;
	public Rect MainMenuR;

	public GUIStyle ResumeStyle;
	public Rect ResumeR;

	public GUIStyle RestartStyel;
	public Rect RestartR;

	public Texture2D EscapeBGText;
	public Rect EscapeR;

	public GUIStyle YesStyel;
	public Rect yesR;

	public GUIStyle noStyle;
	public Rect noR;

	/// <summary>
	/// Toggled by the Escape key in Update and cleared by the dialog's No button or when the pause
	/// menu opens.
	/// </summary>
	public bool isEscapeClicked;
	public int adAds;

	/// <summary>
	/// Design resolution that every Rect field is laid out in; OnGUI scales the GUI matrix from it
	/// to the real screen.
	/// </summary>
	private float native_height = 800f;
	private float native_width = 1280f;
    
    void Start() 
		{ 
			// Prefetches an interstitial so Update can show it the first time the game is paused.
			HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS); 
			HZInterstitialAd.Fetch();   

			// Only the exact strings True and False change the audio source; any other stored
			// value, including an unset key, leaves the scene's setting as is.
			if(PlayerPrefs.GetString("MusicOn") == "True")
			{
				gameObject.audio.enabled =  true; 
			}
			if(PlayerPrefs.GetString("MusicOn") == "False")
			{
				gameObject.audio.enabled =  false; 
			}
			 
			adAds =1;
			
			isEscapeClicked = false;

			isPauseClicked = false;

			SpawnPoints = new GameObject[5];
			SpawnPointDs = new GameObject[5];
            SpawnPointAs = new GameObject[3];

			// Points are found by name with a one-based suffix, so each index a spawn loop uses
			// needs a matching object such as spawnpoint_1 or spawnpointA_3.
			for( int i =0; i<5; ++i)
				{
					SpawnPoints[i] = GameObject.Find("spawnpoint_"+(i+1));
				}
			for( int i =0; i<5; ++i)
				{
					SpawnPointDs[i] = GameObject.Find("spawnpointD_"+(i+1));
				}
			for( int i =0; i<3; ++i)
				{
					SpawnPointAs[i] = GameObject.Find("spawnpointA_"+(i+1));
				}
			StagWalk = (GameObject)Resources.Load("STAG_Walk" , typeof(GameObject));
			StagIdle = (GameObject)Resources.Load("STAG_Idle1" , typeof(GameObject));
            StagAttack = (GameObject)Resources.Load("STAG_attack" , typeof(GameObject));
                
			// The build index selects difficulty: for example, scene 4 spawns 3 walking and 2 idle
			// stags with 100 seconds. Any other scene keeps the inspector values.
			if(Application.loadedLevel == 2)
			{
				totalStagsWalk = 2;
				totalStagsIdle = 1;
				LevelTotalTime = 60;
			}
			else if(Application.loadedLevel == 3)
				{
					totalStagsWalk = 2;
					totalStagsIdle = 2;
				LevelTotalTime = 80;
				}
			else if(Application.loadedLevel == 4)
				{
					totalStagsWalk = 3;
					totalStagsIdle = 2;
				LevelTotalTime = 100;
				}
			else if(Application.loadedLevel == 5)
				{
					totalStagsWalk = 4;
					totalStagsIdle = 3;
				LevelTotalTime = 120;
				}
			else if(Application.loadedLevel == 6)
				{
					totalStagsWalk = 4;
					totalStagsIdle = 4;
					LevelTotalTime = 140;
				}
			for( int i =0; i < totalStagsWalk; ++i)
				{
					Instantiate(StagWalk, SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
				}
			for( int i =0; i < totalStagsIdle; ++i)
				{
					Instantiate(StagIdle, SpawnPointDs[i].transform.position, SpawnPointDs[i].transform.rotation);
				}
            for( int i =0; i < totalStagsAttack; ++i)
				{
					Instantiate(StagAttack, SpawnPointAs[i].transform.position, SpawnPointAs[i].transform.rotation);
				}
		}
    

	/// <summary>
	/// Makes the interstitial show at most once per scene load, on the first frame the pause menu
	/// is open.
	/// </summary>
	public bool adBool = true;
		void Update()
		{
			if(isPauseClicked && adBool)
			{
				HZInterstitialAd.Show(); 
				adBool = false;
			}
			// Update runs before OnGUI each frame. These checks leave timeScale at 1 unless the
			// quit dialog is open, because the last Escape check wins. OnGUI then sets it back to
			// 0 while paused, so the pause freeze holds only because OnGUI repeats it every pass.
			if(!isPauseClicked)
			{
				Time.timeScale = 1;
			}
			if(isEscapeClicked)
			{
				Time.timeScale = 0;
			}
			if(!isEscapeClicked)
			{
				Time.timeScale = 1;
			}
			// Update keeps running when timeScale is 0, so the key is still read while frozen.
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				
				isEscapeClicked = !isEscapeClicked;
			}
		}



	
		void OnGUI()
		{
			// Scales from the 1280x800 layout to the screen. A 1920x1080 screen gives factors 1.5
			// and 1.35, so each Rect is stretched non-uniformly.
			float currentScaleW = Screen.width / native_width;      
			float currentScaleH = Screen.height / native_height;
			GUI.matrix = Matrix4x4.TRS(new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (currentScaleW, currentScaleH, 1));

			// While the quit dialog is open, audio is muted whatever the preference. The object
			// tagged Player must carry an FPSInputController, which is disabled.
			if(isEscapeClicked)
			{
				if(PlayerPrefs.GetString("MusicOn") == "True")
				{
					gameObject.audio.enabled =  false; 
				}
				if(PlayerPrefs.GetString("MusicOn") == "False")
				{
					gameObject.audio.enabled =  false; 
				}
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
				Time.timeScale = 0;
				GUI.DrawTexture(EscapeR, EscapeBGText);
				
				
				if(GUI.Button( yesR, "",YesStyel ))
				{
					Application.Quit();
				}
				
				// No restores what the dialog froze: audio per preference, player input and time
				// scale.
				if(GUI.Button( noR, "",noStyle ))
				{
					if(PlayerPrefs.GetString("MusicOn") == "True")
					{
						gameObject.audio.enabled =  true; 
					}
					if(PlayerPrefs.GetString("MusicOn") == "False")
					{
						gameObject.audio.enabled =  false; 
					}
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
                    
					Time.timeScale = 1;
					isEscapeClicked = false;
				}
			}
            
			// The pause button is drawn only while no overlay is open and the level is neither
			// lost nor won. Both outcome flags come from LevelCompeletedOrGameOver on this same
			// object.
			if(!isPauseClicked && !isEscapeClicked && !(gameObject.GetComponent<LevelCompeletedOrGameOver>().GameOver) && !(gameObject.GetComponent<LevelCompeletedOrGameOver>().Complt))
			{
				if(GUI.Button( pauseR, "",pauseStyle ))
				{
					
					isPauseClicked = !isPauseClicked;
				}
			}
			// Opening the pause menu closes the quit dialog first, so the two overlays never show
			// together.
			if(isPauseClicked)
			{
				isEscapeClicked = false;
				if(PlayerPrefs.GetString("MusicOn") == "True")
				{
					gameObject.audio.enabled =  false; 
				}
				if(PlayerPrefs.GetString("MusicOn") == "False")
				{
					gameObject.audio.enabled =  false; 
				}
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
				Time.timeScale = 0;
				GUI.DrawTexture(PausebgR, pauseBGText);
				GUI.DrawTexture(GpauseR, GpauseText);

				// Each button below clears isPauseClicked and restores input, time scale and
				// audio. LoadLevel(0) returns to the first scene in the build.
				if(GUI.Button( MainMenuR, "",MainMenuStyel ))
				{
					Application.LoadLevel(0);
					isPauseClicked = false;
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
					Time.timeScale = 1;
					if(PlayerPrefs.GetString("MusicOn") == "True")
					{
						gameObject.audio.enabled =  true; 
					}
					if(PlayerPrefs.GetString("MusicOn") == "False")
					{
						gameObject.audio.enabled =  false; 
					}
				}
			
				if(GUI.Button( ResumeR, "",ResumeStyle ))
				{
					
					isPauseClicked = false;
					Time.timeScale = 1;
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
					if(PlayerPrefs.GetString("MusicOn") == "True")
					{
						gameObject.audio.enabled =  true; 
					}
					if(PlayerPrefs.GetString("MusicOn") == "False")
					{
						gameObject.audio.enabled =  false; 
					}

				}
				if(GUI.Button( RestartR, "",RestartStyel ))
				{
					
					// Reloading the current build index restarts the level, so Start runs again
					// and the stags respawn.
					Application.LoadLevel(Application.loadedLevel);
					isPauseClicked = false;
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
					Time.timeScale = 1;
					if(PlayerPrefs.GetString("MusicOn") == "True")
					{
						gameObject.audio.enabled =  true; 
					}
					if(PlayerPrefs.GetString("MusicOn") == "False")
					{
						gameObject.audio.enabled =  false; 
					}
				}
				
			}



		}
	}
