/*
 * Tracks the level countdown and the number of live stags, decides loss or win, and draws the HUD
 * and end-of-level screens. Update reads the time limit from GameMaster once, then each frame
 * subtracts elapsed time and counts objects tagged Stag. Running out of time with stags left sets
 * GameOver, while clearing every stag with time left sets Complt and records an unlock key in
 * PlayerPrefs. Either outcome shows one ad, from Unity Ads when one is ready and otherwise from
 * the StartApp wrapper. OnGUI freezes the game on an outcome and offers restart, main menu or next
 * level, giving way to GameMaster's overlays.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using StartApp;

public class LevelCompeletedOrGameOver : MonoBehaviour {

		public GUIStyle timeStyle;
		public Rect timeR;

		public GUIStyle scoreStyle;
		public Rect scoreR;
	
		public GUIStyle animalNo;
		public Rect animalR;

		public Texture2D gameOverText;
		public Rect gameOverR;

		public GUIStyle restartStyle;
		public Rect restartR;

		public GUIStyle mainMenuStyle;
		public Rect mainMenuR;

		public Texture2D gameOverBackgroundT;
		public Rect gameOverBackgroundR;

		public Texture2D levelcompletedText;
		public Rect levelcompletedR;
	
		public Texture2D GamecompletedText;
		public Rect GamecompletedR;

		public GUIStyle restartStyle1;
		public Rect restartR1;
	
		public GUIStyle mainMenuStyle1;
		public Rect mainMenuR1;
	
		public GUIStyle nextLevelStyle;
		public Rect nextLevelR;
	
		/// <summary>
		/// Seconds remaining, counted down by scaled deltaTime, so the countdown stops whenever
		/// timeScale is 0.
		/// </summary>
		public float TotalTime;
		public float RemainStag;
		/// <summary>
		/// Set to 1 in Start and to 2 on the first Update, so the read from GameMaster happens
		/// once.
		/// </summary>
		public int ab;
		public GameObject[] stages;
		public int totalStages;
	
		/// <summary>
		/// Read by GameMaster to hide its pause button. Nothing here clears them, so only a scene
		/// load resets them.
		/// </summary>
		public bool GameOver;
		public bool Complt;

		public int abAds;
	
		public int abAds1;

	public GUIStyle timeShowStyle;
	public Rect timeShowR;
	/// <summary>
	/// Countdown rounded to a whole number for the HUD label.
	/// </summary>
	public float tempTime;

	public int adAds;
	void Start()
		{
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
			StartAppWrapper.init();
			StartAppWrapper.loadAd();
			ab =1;
			abAds = 1;
			abAds1 = 1;
			GameOver = false;

		}  
	
		void Update()
		{
			// The values are read on the first Update rather than in Start. Every Start in a scene
			// finishes before any Update, so GameMaster.Start has already set them. The scene
			// needs an object named GameMaster.
			if(ab == 1)
			{
				ab = 2;
				TotalTime = GameObject.Find("GameMaster").GetComponent<GameMaster>().LevelTotalTime;
				RemainStag = GameObject.Find("GameMaster").GetComponent<GameMaster>().totalStagsWalk;
			}
		 
			TotalTime = TotalTime - Time.deltaTime;
		
			 
			 // Mathf.Round turns 59.4 into 59 and 59.6 into 60.
			 tempTime = Mathf.Round(TotalTime);
		
			// Counting tagged objects each frame makes the HUD and the outcome checks follow stags
			// as they leave the scene.
			stages = GameObject.FindGameObjectsWithTag("Stag");
		 
			totalStages = stages.Length;
		 
			// Loss needs under one second left with at least one stag; for example, TotalTime 0.8
			// with 2 stags sets GameOver. The freeze that follows stops TotalTime from changing.
			// Exactly 1 second matches neither branch.
			if(TotalTime < 1 && totalStages > 0 )
			{
		
				GameOver = true;
				// If the Unity ad is not ready, the StartApp ad is shown and another is loaded;
				// either way adBool blocks further ads.
				if(adBool)
				{
					if(Advertisement.IsReady())
					{
						Advertisement.Show();
		 
					    adBool = false;
					}
					else
					{
						StartAppWrapper.showAd();
					 
						StartAppWrapper.loadAd();
					 
						adBool = false;
					}
				}
			}
		
			else if(TotalTime > 1 && totalStages < 1)
			{
				Complt = true;
				if(adBool)
				{
					if(Advertisement.IsReady())
					{
						Advertisement.Show();
						  
						adBool = false;
					}
					else
					{
						StartAppWrapper.showAd();
						  
						StartAppWrapper.loadAd();
						  
						adBool = false;
					}
				}
			
				// Key Ln marks build index n as cleared. LevelSelection_D reads L2 through L6 to
				// unlock the scene after each. Scenes outside 2 to 9 record nothing.
				if(Application.loadedLevel == 2)
				{
					 PlayerPrefs.SetInt("L2",1);
				}
				else if(Application.loadedLevel == 3)
					{
					 PlayerPrefs.SetInt("L3",1);
					}
				else if(Application.loadedLevel == 4)
					{
				 		PlayerPrefs.SetInt("L4",1);
					}
				else if(Application.loadedLevel == 5)
					{
						PlayerPrefs.SetInt("L5",1);
					}
				else if(Application.loadedLevel == 6)
					{
						PlayerPrefs.SetInt("L6",1);
					}
				else if(Application.loadedLevel == 7)
					{
						PlayerPrefs.SetInt("L7",1);
					}
				else if(Application.loadedLevel == 8)
					{
						PlayerPrefs.SetInt("L8",1);
					}
				else if(Application.loadedLevel == 9)
					{
						PlayerPrefs.SetInt("L9",1);
					}
			}
 
		}
	
		/// <summary>
		/// Shared by both outcomes, so a scene shows at most one end-of-level ad.
		/// </summary>
		public bool adBool = true;
	
		private float native_height = 800f;
		private float native_width = 1280f;
		void OnGUI()
		{
			float currentScaleW = Screen.width / native_width;      
			float currentScaleH = Screen.height / native_height;
			GUI.matrix = Matrix4x4.TRS(new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (currentScaleW, currentScaleH, 1));
		
			// The HUD shows only while there is no outcome and no GameMaster overlay is open.
			if(!GameOver && !Complt && !gameObject.GetComponent<GameMaster>().isPauseClicked && !gameObject.GetComponent<GameMaster>().isEscapeClicked)
			{
				GUI.Label(timeR, "Time Left: "+tempTime, timeStyle);
				GUI.Label(animalR, "Deer Left: "+totalStages, animalNo);
			}
			// Loss mutes audio, disables player input and freezes time on every GUI pass. The
			// panel hides while the pause menu is open, but the freeze stays.
			if(GameOver && !gameObject.GetComponent<GameMaster>().isEscapeClicked)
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
				if(!gameObject.GetComponent<GameMaster>().isPauseClicked)
				{
					GUI.DrawTexture(gameOverBackgroundR, gameOverBackgroundT);			
					GUI.DrawTexture(gameOverR, gameOverText);
				
				
					if(GUI.Button(restartR, "",restartStyle))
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
						Application.LoadLevel(Application.loadedLevel);
					}
				
					if(GUI.Button(mainMenuR, "",mainMenuStyle))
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
						Application.LoadLevel(0);
					}
				}
			 
			}
			else if(Complt && !gameObject.GetComponent<GameMaster>().isEscapeClicked)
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
			
				if(!gameObject.GetComponent<GameMaster>().isPauseClicked)
				{
			 
					// Build indices below 6 get a next-level button that loads index + 1, so
					// winning scene 5 loads scene 6. From scene 6 upward only the game-completed
					// image is drawn, with no buttons.
					if(Application.loadedLevel < 6)
					{
						GUI.DrawTexture(levelcompletedR, levelcompletedText);
				
						if(GUI.Button(mainMenuR1, "",mainMenuStyle1))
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
							Application.LoadLevel(0);
						}
						if(GUI.Button(nextLevelR, "",nextLevelStyle))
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
							Application.LoadLevel(Application.loadedLevel+1);
						}
					}
					else
					{
						GUI.DrawTexture(GamecompletedR, GamecompletedText);
					}
				}
			
			}
		
			}
	}
