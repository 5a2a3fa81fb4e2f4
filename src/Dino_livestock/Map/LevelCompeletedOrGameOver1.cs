/*
 * Tracks win and loss for a play level and draws the in-level HUD and the end screens. Update
 * counts down the time limit taken from DinoMaster, counts Rabbit-tagged objects, and counts the
 * target animals whose tag the Enemy preference selects. It sets GameOver when fewer than five
 * rabbits remain or time runs out, and sets Complt when no targets remain, saving an unlock key.
 * OnGUI reads those flags together with the pause and quit flags of the DinoMaster on the same
 * GameObject. It shows the timer and count during play, or freezes the game and offers restart,
 * main menu or next level.
 */
using UnityEngine;

public class LevelCompeletedOrGameOver1 : MonoBehaviour {
	/// <summary>
	/// Same 1280 by 800 virtual layout as DinoMaster; all Rects are in these units.
	/// </summary>
	private float native_height = 800f;
	private float native_width = 1280f;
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
	public Texture2D levelcompletedText;
	public Rect levelcompletedR;
	public GUIStyle restartStyle1;
	public Rect restartR1;
	public GUIStyle mainMenuStyle1;
	public Rect mainMenuR1;
	public GUIStyle nextLevelStyle;
	public Rect nextLevelR;
	public Texture2D gameOverBackgroundT;
	public Rect gameOverBackgroundR;
	public Texture2D lastLevel;
	public Rect lastLevelR;
	public int score;
	/// <summary>
	/// Seconds left. It is seeded from DinoMaster on the first Update and reduced by scaled
	/// deltaTime, so it stops while timeScale is 0.
	/// </summary>
	public float TotalTime;
	/// <summary>
	/// Set to 2 after the first Update, so the time limit is copied only once.
	/// </summary>
	public int ab;
	public GameObject[] Animal;
	public GameObject[] Rabbits;
	
	public int TotalAnimal;
	/// <summary>
	/// Rabbits still present; fewer than 5 ends the game.
	/// </summary>
	public int Rabbitleft;

	/// <summary>
	/// GameOver and Complt can both become true. OnGUI checks GameOver first, so the loss screen
	/// wins.
	/// </summary>
	public bool GameOver;
	public bool Complt;
	public int adAds;
	public Texture AnimalBar;
	public int AnimalNumber;
	public AudioClip Levelcmplt;
	public float tempTime;
	void Start () 
	{
		adAds=1;
		score = 0;
	
		ab = 1;
		
		GameOver = false;
		Complt = false;
	}
	
	void Update () {
		
		// This read relies on DinoMaster.Start having run first. That holds for objects present at
		// scene load, because every Start runs before the first Update.
		if(ab == 1){
			ab = 2;
			TotalTime = GameObject.Find("GameMaster").GetComponent<DinoMaster>().totaltime;
		}



		// The rabbits are recounted by tag every frame, so any rabbit removed from the scene
		// lowers the count at once.
		Rabbits = GameObject.FindGameObjectsWithTag("Rabbit");

		Rabbitleft = Rabbits.Length;

		if(Rabbitleft<5){
			GameOver= true;
		}
		
		// The countdown keeps running while the end screens show, but deltaTime is 0 under
		// timeScale 0, so the value does not change.
		TotalTime = TotalTime - Time.deltaTime;
	
		// Rounded only for display: 89.6 shows as 90 and 89.4 as 89.
		tempTime = Mathf.Round(TotalTime);
		
		
		
		// Enemy values 1 to 5 select the target tag G, P, Z, S or SH. Any other value leaves
		// Animal and TotalAnimal at their last values.
		if(PlayerPrefs.GetInt("Enemy") == 1 ){
			Animal= GameObject.FindGameObjectsWithTag("G");
			TotalAnimal = Animal.Length;
			Debug.Log("Goat");
		}else if(PlayerPrefs.GetInt("Enemy") == 2 ){
			Animal= GameObject.FindGameObjectsWithTag("P");
			TotalAnimal = Animal.Length;
			Debug.Log("Pig");
		}else if(PlayerPrefs.GetInt("Enemy") == 3 ){
			Animal= GameObject.FindGameObjectsWithTag("Z");
			TotalAnimal = Animal.Length;
			Debug.Log("Zebra");
		}else if(PlayerPrefs.GetInt("Enemy") == 4 ){
			Animal= GameObject.FindGameObjectsWithTag("S");
			TotalAnimal = Animal.Length;
			Debug.Log("Stag");
		}else if(PlayerPrefs.GetInt("Enemy") == 5 ){
			Animal= GameObject.FindGameObjectsWithTag("SH");
			TotalAnimal = Animal.Length;
			
			Debug.Log("sheep");
		}
		
		// The game ends when less than one second is left, so a 90 second limit runs out after a
		// little over 89 seconds.
		if(TotalTime <1 ){
			GameOver= true;
		}
		// This branch runs on every Update while no targets remain, writing the same unlock key
		// each time.
		if(TotalAnimal <1){
			Complt = true;
		
					// Each key joins a letter for the animal (G, P, Z, S or H) with the scene
					// index, so Enemy 3 cleared on scene 4 sets ZL4 to 1. Scene 7 writes no key
					// and loads scene 1 instead.
					if(PlayerPrefs.GetInt("Enemy") == 1 ){
						if (Application.loadedLevel == 2) {
							PlayerPrefs.SetInt ("GL2", 1);
						} else if (Application.loadedLevel == 3) {
							PlayerPrefs.SetInt ("GL3", 1);
						} else if (Application.loadedLevel == 4) {
							PlayerPrefs.SetInt ("GL4", 1);
						} else if (Application.loadedLevel == 5) {
							PlayerPrefs.SetInt ("GL5", 1);
						} else if (Application.loadedLevel == 6) {
							PlayerPrefs.SetInt ("GL6", 1);
						} else if (Application.loadedLevel == 7) {
							Application.LoadLevel (1);
						}

						// Goat
					}else if(PlayerPrefs.GetInt("Enemy") == 2 ){
						if (Application.loadedLevel == 2) {
							PlayerPrefs.SetInt ("PL2", 1);
						} else if (Application.loadedLevel == 3) {
							PlayerPrefs.SetInt ("PL3", 1);
						} else if (Application.loadedLevel == 4) {
							PlayerPrefs.SetInt ("PL4", 1);
						} else if (Application.loadedLevel == 5) {
							PlayerPrefs.SetInt ("PL5", 1);
						} else if (Application.loadedLevel == 6) {
							PlayerPrefs.SetInt ("PL6", 1);
						} else if (Application.loadedLevel == 7) {
							Application.LoadLevel (1);
						}

						// Pig
					}else if(PlayerPrefs.GetInt("Enemy") == 3 ){
						if (Application.loadedLevel == 2) {
							PlayerPrefs.SetInt ("ZL2", 1);
						} else if (Application.loadedLevel == 3) {
							PlayerPrefs.SetInt ("ZL3", 1);
						} else if (Application.loadedLevel == 4) {
							PlayerPrefs.SetInt ("ZL4", 1);
						} else if (Application.loadedLevel == 5) {
							PlayerPrefs.SetInt ("ZL5", 1);
						} else if (Application.loadedLevel == 6) {
							PlayerPrefs.SetInt ("ZL6", 1);
						} else if (Application.loadedLevel == 7) {
							Application.LoadLevel (1);
						}

						// Zebra
					}else if(PlayerPrefs.GetInt("Enemy") == 4 ){
						if (Application.loadedLevel == 2) {
							PlayerPrefs.SetInt ("SL2", 1);
						} else if (Application.loadedLevel == 3) {
							PlayerPrefs.SetInt ("SL3", 1);
						} else if (Application.loadedLevel == 4) {
							PlayerPrefs.SetInt ("SL4", 1);
						} else if (Application.loadedLevel == 5) {
							PlayerPrefs.SetInt ("SL5", 1);
						} else if (Application.loadedLevel == 6) {
							PlayerPrefs.SetInt ("SL6", 1);
						} else if (Application.loadedLevel == 7) {
							Application.LoadLevel (1);
						}

						// Stag
					}else if(PlayerPrefs.GetInt("Enemy") == 5 ){
						if (Application.loadedLevel == 2) {
							PlayerPrefs.SetInt ("HL2", 1);
						} else if (Application.loadedLevel == 3) {
							PlayerPrefs.SetInt ("HL3", 1);
						} else if (Application.loadedLevel == 4) {
							PlayerPrefs.SetInt ("HL4", 1);
						} else if (Application.loadedLevel == 5) {
							PlayerPrefs.SetInt ("HL5", 1);
						} else if (Application.loadedLevel == 6) {
							PlayerPrefs.SetInt ("HL6", 1);
						} else if (Application.loadedLevel == 7) {
							Application.LoadLevel (1);
						}
						//sheep
					}
		}
	}


	void OnGUI () {
		
		// Scales the virtual screen into the actual screen height & width and draws it into the physical device
		float rx = Screen.width / native_width;
		// Each axis scales on its own, so on screens that are not 16:10 the layout stretches
		// rather than letterboxes.
		float ry = Screen.height/ native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));

		// The HUD shows only during play, and hides while DinoMaster's pause menu or quit dialog
		// is open. GetComponent requires DinoMaster on this same GameObject.
		if(GameOver == false ){
			if(Complt == false){
				if(!GetComponent<DinoMaster>().isPauseClicked && !GetComponent<DinoMaster>().isEscapeClicked){
					// Only the animal name differs between the five Enemy cases; any other Enemy
					// value draws no HUD.
					if(PlayerPrefs.GetInt("Enemy")==1 ){
						GUI.Label(timeR,"Time Left: "+ tempTime, timeStyle);
						
						
						GUI.Label(animalR,"Goats Left: "+ TotalAnimal, animalNo);
					}
					else if(PlayerPrefs.GetInt("Enemy") == 2 ){
						GUI.Label(timeR,"Time Left: "+ tempTime, timeStyle);
						
						
						GUI.Label(animalR,"Pig Left: "+ TotalAnimal, animalNo);
					}
					
					else if(PlayerPrefs.GetInt("Enemy") == 3 ){
						GUI.Label(timeR,"Time Left: "+ tempTime, timeStyle);
						
						
						GUI.Label(animalR,"Zebras Left: "+ TotalAnimal, animalNo);
					}
					
					else if(PlayerPrefs.GetInt("Enemy") == 4 ){
						GUI.Label(timeR,"Time Left: "+ tempTime, timeStyle);
						
						
						GUI.Label(animalR,"Stags Left: "+ TotalAnimal, animalNo);
					}
					else if(PlayerPrefs.GetInt("Enemy") == 5 ){
						GUI.Label(timeR,"Time Left: "+ tempTime, timeStyle);
						
						
						GUI.Label(animalR,"Sheeps Left: "+ TotalAnimal, animalNo);
					}
				}
			}
		}
     // Each call in the loss state freezes play: music off, map camera off, the player's movement
     // script off and timeScale 0.
     if (GameOver == true) {
	

			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				
				audio.enabled=false;


			}
			if (PlayerPrefs.GetString ("MusicOn") == "False") {
				
				
				audio.enabled = false;
			
			}



				// A MapCamera object and a Player-tagged object with FPSInputController must
				// exist, or these lookups throw NullReferenceException.
				GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = false;
				GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = false;
				Time.timeScale = 0;

			if (Application.loadedLevelName != "Manu") {
				if (adAds == 1) {
					
					adAds = 2;
				}

			}
			
			// The overlay is skipped while paused, but the freeze above still applies.
			if(!GetComponent<DinoMaster>().isPauseClicked){
				
				
				GUI.DrawTexture(gameOverBackgroundR, gameOverBackgroundT);
			
				GUI.DrawTexture(gameOverR, gameOverText);
				
				// Restart and main menu undo the camera and controller freeze before loading.
				// timeScale stays 0 here; in a play scene, DinoMaster's Update sets it back to 1
				// while its pause flag is false.
				if (GUI.Button(restartR, string.Empty, restartStyle)) {



					if (PlayerPrefs.GetString ("MusicOn") == "True") {
						
						 audio.enabled = true;
						
					}
					if (PlayerPrefs.GetString ("MusicOn") == "False") {
						
					
						audio.enabled = false;
						
					}



						GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = true;
						GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = true;
					
					// Reloading the same scene index restarts the level with new rabbits, animals
					// and timer.
					Application.LoadLevel(Application.loadedLevel);
					
				}
				
				if (GUI.Button(mainMenuR, string.Empty, mainMenuStyle)) {



					if (PlayerPrefs.GetString ("MusicOn") == "True") {
						
						audio.enabled = true;
						
						
					}
					if (PlayerPrefs.GetString ("MusicOn") == "False") {
						
						
						audio.enabled = false;
						
					}


						GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = true;
						GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = true;
					
					Application.LoadLevel(0);
					
				}
			}
		}
			else if (Complt == true) {
		

					// The win state freezes play the same way as the loss state.
					if (PlayerPrefs.GetString ("MusicOn") == "True") {
						
						audio.enabled = false;
						
						
					}
					if (PlayerPrefs.GetString ("MusicOn") == "False") {
						
						
						audio.enabled = false;
						
					}


						GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = false;
						GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = false;
						Time.timeScale = 0;
				
				if(!GetComponent<DinoMaster>().isPauseClicked){
					if(adAds == 1){

						adAds=2;
					}
					
					// Only the main menu and next level buttons are drawn on the win screen.
					GUI.DrawTexture(levelcompletedR, levelcompletedText);
					
					if (GUI.Button(mainMenuR1, string.Empty, mainMenuStyle1)) {



						if (PlayerPrefs.GetString ("MusicOn") == "True") {
							
							
							audio.enabled=true;
						}
						if (PlayerPrefs.GetString ("MusicOn") == "False") {
							
							
							audio.enabled = false;
							
						}


							GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = true;
							GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = true;
						
						Application.LoadLevel(0);
					}
					
					if (GUI.Button(nextLevelR, string.Empty, nextLevelStyle)) {



						if (PlayerPrefs.GetString ("MusicOn") == "True") {
							
							audio.enabled=true;

						}
						if (PlayerPrefs.GetString ("MusicOn") == "False") {
							
							
							audio.enabled = false;
							
						}


							GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = true;
							GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = true;
						
						
						// The next level is the following scene index, so scene 4 leads to scene
						// 5; the build's scene list fixes the order.
						Application.LoadLevel(Application.loadedLevel+1);
						
					}
				}
				
			}
	}
}
