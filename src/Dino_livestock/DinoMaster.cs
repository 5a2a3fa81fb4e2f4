/*
 * Runs one play level's setup and its pause and quit menus. Start looks up 22 spawn points by name
 * and loads five dinosaur prefabs from Resources. It then picks a dino count, time limit and
 * CareSpeed from the loaded scene index and spawns that many random dinos at the first spawn
 * points. Update toggles the quit dialog on Escape and sets Time.timeScale from the pause flag.
 * OnGUI draws both menus and switches the player object and the audio sources off and on around
 * them.
 */
using UnityEngine;

public class DinoMaster : MonoBehaviour {
	/// <summary>
	/// Virtual screen size that every Rect below is laid out in; OnGUI scales it to the real
	/// screen.
	/// </summary>
	private float native_height = 800f;
	private float native_width = 1280f;
	
	public Texture2D wlktext;
	public Rect walkR;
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
	/// Shows the quit dialog. Escape flips it in Update, and the No button or opening the pause
	/// menu clears it. LevelCompeletedOrGameOver1 also reads it to hide its HUD.
	/// </summary>
	public bool isEscapeClicked;
	
	public GameObject[] SpawnPoints;
	/// <summary>
	/// LevelCompeletedOrGameOver1 reads this to hide its HUD and end screens while the pause menu
	/// is open.
	/// </summary>
	public bool isPauseClicked;
	
	/// <summary>
	/// Level time limit in seconds. LevelCompeletedOrGameOver1 copies it once as the start of its
	/// countdown.
	/// </summary>
	public float totaltime;
	public GameObject[] dinoAll;
	public int totalDinoInLevel;
	public GameObject player;
	
	public float CareSpeed;


	public int adAds;

	void Start () {
		adAds=1;
		isPauseClicked = false;
		// Spawn points must be named SpawnPoint_1 to SpawnPoint_22. A missing one leaves null in
		// its slot, which only matters if its index is below totalDinoInLevel.
		SpawnPoints = new GameObject[22];
		
		
		for(int i = 0; i<SpawnPoints.Length ; i++){
			
			SpawnPoints[i] = GameObject.Find("SpawnPoint_"+(i+1)) ;
			
		}
		
		dinoAll = new GameObject[5];
		for(int i = 0; i<dinoAll.Length ; i++){
			// Prefabs Dino1 to Dino5 must sit in a Resources folder; the cast gives null for any
			// that is absent.
			dinoAll[i] = (GameObject)Resources.Load("Dino"+(i+1),typeof(GameObject));
			
			
		}
		
		// Scene indexes 2 to 6 are play levels, each with more dinos and more time. Any other
		// index leaves the three fields at their Inspector values.
		if(Application.loadedLevel == 2){
			totalDinoInLevel = 3;
			totaltime = 90;
			CareSpeed = 3;
		}else if(Application.loadedLevel == 3){
			totalDinoInLevel = 4;
			totaltime = 100;
			CareSpeed = 3;
		}else if(Application.loadedLevel == 4){
			totalDinoInLevel = 5;
			totaltime = 110;
			CareSpeed = 4;
		}else if(Application.loadedLevel == 5){
			totalDinoInLevel = 6;
			totaltime = 130;
			CareSpeed = 5;
		}else if(Application.loadedLevel == 6){
			totalDinoInLevel = 8;
			totaltime = 160;
			CareSpeed = 6;
		}
		
		// Random.Range with ints excludes the upper bound, so each dino gets one of the five
		// prefabs. Dino i takes spawn point i, so these levels use at most 8 of the 22 points.
		for(int i = 0; i<totalDinoInLevel ; i++){
			Instantiate(dinoAll[Random.Range(0,dinoAll.Length)], SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
		}
		
		
		// MusicOn holds the string True or False; any other value leaves the AudioSource as it is.
		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			
			audio.enabled=true;
			
			
		}
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			
			
			audio.enabled = false;
			
		}

		
	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			// Each press flips the flag, so Escape both opens and closes the dialog.
			isEscapeClicked=!isEscapeClicked;
		}
		// timeScale is rewritten from the pause flag alone on every frame. The zero that the quit
		// dialog writes in OnGUI therefore lasts only until the next Update.
		if ( isPauseClicked ) {
			
			Time.timeScale=0;
		}
		
		else if( !isPauseClicked ) {
			
			Time.timeScale=1;
		}
		
	}
	
	
	void OnGUI () {
		
		// Scales the virtual screen into the actual screen height & width and draws it into the physical device
		float rx = Screen.width / native_width;
		// On a 1920 by 1080 screen rx is 1.5 and ry is 1.35, so a Rect at x 100 is drawn at pixel
		// 150.
		float ry = Screen.height/ native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		
		
		// OnGUI runs several times per frame, so these state changes are applied again on each
		// call while the dialog is open.
		if(isEscapeClicked){

			if (adAds == 1) {
				
				adAds = 2;
			}

			player.SetActive(false);


			// Both MusicOn branches silence the level music and the Truck-tagged object's audio
			// while the dialog shows.
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				
				
				audio.enabled = false;

				GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=false;
			
				
			}
			if (PlayerPrefs.GetString ("MusicOn") == "False") {
				
				
				audio.enabled = false;

				GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=false;
				
			}

			
			Time.timeScale=0;




			GUI.DrawTexture(EscapeR, EscapeBGText);
			
			// Buttons have an empty label, so their look comes entirely from the GUIStyle set in
			// the Inspector.
			if (GUI.Button(yesR, string.Empty, YesStyel)) {



				player.SetActive(true);
				
				Application.Quit();
				
			}
			
			if (GUI.Button(noR, string.Empty, noStyle)) {


				
				// No restores audio to the saved setting, then closes the dialog and reactivates
				// the player.
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					
					audio.enabled = true;

					GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=true;
				
					
				}
				if (PlayerPrefs.GetString ("MusicOn") == "False") {
					
					
					audio.enabled = false;

					GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=false;
					
				}



				isEscapeClicked = false;


				player.SetActive(true);
				
			}
			
		}

		GUI.DrawTexture( walkR, wlktext);
		
		// Pause toggles, so the same button also closes the pause menu.
		if (GUI.Button(pauseR, string.Empty, pauseStyle)) {
			
			isPauseClicked=!isPauseClicked;
		}
		
		if (isPauseClicked) {

			if (adAds == 1) {
				
				adAds = 2;
			}
			
			player.SetActive(false);

			// Opening the pause menu clears the quit flag, so only the pause menu stays up.
			isEscapeClicked=false;
			
			
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				
				
				audio.enabled = false;


				GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=false;
			
				
			}
			if (PlayerPrefs.GetString ("MusicOn") == "False") {
				
				
				audio.enabled =false;


				GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=false;
				
			}

			
			Time.timeScale=0;
			
			GUI.DrawTexture(PausebgR, pauseBGText);
			
			GUI.DrawTexture(GpauseR, GpauseText);
			
			if (GUI.Button(MainMenuR, string.Empty, MainMenuStyel)) {


				player.SetActive(true);
				
				// The statements after the load still run. Resetting timeScale matters because it
				// is global and survives scene loads.
				Application.LoadLevel(0);
				
				isPauseClicked = false;
				
				Time.timeScale=1;

				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					
					audio.enabled = true;

					GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=true;
					
				}
				if (PlayerPrefs.GetString ("MusicOn") == "False") {
					
					
					audio.enabled = false;

					GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=false;
					
				}
				
			}
			
			if (GUI.Button(ResumeR, string.Empty, ResumeStyle)) {


				player.SetActive(true);
				
				isPauseClicked = false;
				
				Time.timeScale=1;

				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					
					audio.enabled = true;

					GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=true;
					
				}
				if (PlayerPrefs.GetString ("MusicOn") == "False") {
					
					
					audio.enabled = false;

					GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=false;
					
				}
				
			}
			
			if (GUI.Button(RestartR, string.Empty, RestartStyel)) {


				player.SetActive(true);
				// Restart reloads the current scene index, so Start runs again and spawns a fresh
				// set of dinos.
				Application.LoadLevel(Application.loadedLevel);

				isPauseClicked = false;
				
				Time.timeScale=1;

				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					
					audio.enabled = true;

					GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=true;
					
				}
				if (PlayerPrefs.GetString ("MusicOn") == "False") {
					
					
					audio.enabled = false;

					GameObject.FindGameObjectWithTag("Truck").GetComponent<AudioSource>().enabled=false;
					
				}
				
			}
			
		}
		
	}
}
