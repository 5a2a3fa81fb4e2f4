/*
 * Runs an animal-selection menu and a per-animal level grid with immediate-mode GUI. Start finds
 * five tagged animal objects and resets the menu state. OnGUI then switches between three screens,
 * set by slect_Level and isEscapeClickd: browsing animals, picking a level, or a quit dialog. The
 * browsed animal is kept both in animalNum and in the "Enemy" PlayerPrefs key, and only that
 * animal stays active, so Update turns and moves this object toward it. Levels 2 to 6 of each
 * animal unlock through PlayerPrefs keys, and each level button stores the animal and loads one of
 * scenes 2 to 7.
 */
using UnityEngine;
using RAIN.Action;
using RAIN.Core;
using RAIN.Animation;
using RAIN.BehaviorTrees;
using RAIN.Entities;
using RAIN.Examples;
using RAIN.Motion;
using RAIN.Navigation;
using RAIN.Perception.Sensors;
using RAIN.Serialization;
using RAIN.Navigation.Threading;


public class level_Selection : MonoBehaviour {

	
	
	/// <summary>
	/// Start overwrites these five with lookups for the tags G, P, Z, S and SH, so inspector values
	/// are replaced. Each object needs its tag and must be active when the scene starts, since tag
	/// lookup finds only active objects.
	/// </summary>
	public GameObject goat;
	public GameObject pig;
	public GameObject zebra;
	public GameObject sheep;
	public GameObject stag;

	public bool Select_Animal;
	public bool isGoatSelected;
	public bool isPigelected;
	public bool isZebraSelected;
	public bool isStagSelected;
	public bool isSheepSelected;
	/// <summary>
	/// Units per second that this object moves toward the shown animal; Start sets it to 1.
	/// </summary>
	public float speed;
	public bool isButtonClicked;
	/// <summary>
	/// Assigned to GUI.skin only in the quit-dialog branch of OnGUI.
	/// </summary>
	public GUISkin LevlSkin;

	/// <summary>
	/// Set to 1 in Start, and to 2 each time Escape opens the dialog.
	/// </summary>
	public int ab;

	
	/// <summary>
	/// Range 1 to 5, in this order: goat, pig, zebra, stag, sheep. Browsing copies it into the
	/// "Enemy" pref on every OnGUI call.
	/// </summary>
	public int animalNum;
	/// <summary>
	/// The last animalNum a sound was played for. It starts at 0, so the first browsing pass plays
	/// the goat sound when SoundOn is "True".
	/// </summary>
	private int soundNum;
	
	//GUISTYLE
	public GUIStyle BackTex;
	/// <summary>
	/// Every Rect here is in 1280 by 800 design units, which OnGUI's scale matrix stretches to the
	/// real screen size.
	/// </summary>
	public Rect backR;
	
	public GUIStyle nextText;
	public Rect nextR;
	
	public GUIStyle prevText;
	public Rect prevR;
	
	public GUIStyle huntTex;
	public Rect huntR;
	
	public GUIStyle menuTex;
	public Rect menuR;
	
	//MAIN BG 1 
	public GUIStyle seltitleText;
	public Rect seltitleR;
	
	/// <summary>
	/// mainBg1 to mainBg5 are the level-grid backgrounds, one for each "Enemy" value from 1 to 5.
	/// </summary>
	public Texture2D mainBg1Tex;
	public Rect mainBg1R;
	
	//MAIN BG 2 
	public Texture2D mainBg2Tex;
	public Rect mainBg2R;
	
	//MAIN BG 3 
	public Texture2D mainBg3Tex;
	public Rect mainBg3R;
	
	//MAIN BG 4 
	public Texture2D mainBg4Tex;
	public Rect mainBg4R;
	
	//MAIN BG 5 
	public Texture2D mainBg5Tex;
	public Rect mainBg5R;
	
	
	

	public Texture mainBG11;

	

	public Texture select_hunt;



	// ......................GOATS SELECTION........................//
	//SURVIVAL
	public GUIStyle GL1Tex;
	/// <summary>
	/// GL1 to GL6 are the level buttons shown when "Enemy" is 1. Slot n loads build index n + 1.
	/// For n from 2 to 6, the name GLn is also the PlayerPrefs unlock key.
	/// </summary>
	public Rect GL1R;
	
	public GUIStyle GL2Tex;
	public Rect GL2R;
	/// <summary>
	/// Each lock image is drawn at its Rect in place of the matching level button while that
	/// level's unlock key is not 1.
	/// </summary>
	public Texture2D lockTex2;
	public Rect lockR2;
	
	public GUIStyle GL3Tex;
	public Rect GL3R;
	public Texture2D lockTex3;
	public Rect lockR3;
	
	public GUIStyle GL4Tex;
	public Rect GL4R;
	public Texture2D lockTex4;
	public Rect lockR4;
	
	public GUIStyle GL5Tex;
	public Rect GL5R;
	public Texture2D lockTex5;
	public Rect lockR5;
	
	public GUIStyle GL6Tex;
	public Rect GL6R;
	public Texture2D lockTex6;
	public Rect lockR6;
	
	
	// ......................PIGS SELECTION........................//
	//SURVIVAL
	public GUIStyle PL1Tex;
	/// <summary>
	/// Buttons for "Enemy" 2, with unlock keys PL2 to PL6 and lock images lockTex22 to lockTex26.
	/// </summary>
	public Rect PL1R;
	
	public GUIStyle PL2Tex;
	public Rect PL2R;
	public Texture2D lockTex22;
	public Rect lockR22;
	
	public GUIStyle PL3Tex;
	public Rect PL3R;
	public Texture2D lockTex23;
	public Rect lockR23;
	
	public GUIStyle PL4Tex;
	public Rect PL4R;
	public Texture2D lockTex24;
	public Rect lockR24;
	
	public GUIStyle PL5Tex;
	public Rect PL5R;
	public Texture2D lockTex25;
	public Rect lockR25;
	
	public GUIStyle PL6Tex;
	public Rect PL6R;
	public Texture2D lockTex26;
	public Rect lockR26;
	
	
	// ......................ZEBRA SELECTION........................//
	//SURVIVAL
	public GUIStyle ZL1Tex;
	/// <summary>
	/// Buttons for "Enemy" 3, with unlock keys ZL2 to ZL6 and lock images lockTex32 to lockTex36.
	/// </summary>
	public Rect ZL1R;
	
	public GUIStyle ZL2Tex;
	public Rect ZL2R;
	public Texture2D lockTex32;
	public Rect lockR32;
	
	public GUIStyle ZL3Tex;
	public Rect ZL3R;
	public Texture2D lockTex33;
	public Rect lockR33;
	
	public GUIStyle ZL4Tex;
	public Rect ZL4R;
	public Texture2D lockTex34;
	public Rect lockR34;
	
	public GUIStyle ZL5Tex;
	public Rect ZL5R;
	public Texture2D lockTex35;
	public Rect lockR35;
	
	public GUIStyle ZL6Tex;
	public Rect ZL6R;
	public Texture2D lockTex36;
	public Rect lockR36;
	
	
	// ......................STAG SELECTION........................//
	//SURVIVAL
	public GUIStyle SL1Tex;
	/// <summary>
	/// Buttons for "Enemy" 4, with unlock keys SL2 to SL6 and lock images lockTex42 to lockTex46.
	/// </summary>
	public Rect SL1R;
	
	public GUIStyle SL2Tex;
	public Rect SL2R;
	public Texture2D lockTex42;
	public Rect lockR42;
	
	public GUIStyle SL3Tex;
	public Rect SL3R;
	public Texture2D lockTex43;
	public Rect lockR43;
	
	public GUIStyle SL4Tex;
	public Rect SL4R;
	public Texture2D lockTex44;
	public Rect lockR44;
	
	public GUIStyle SL5Tex;
	public Rect SL5R;
	public Texture2D lockTex45;
	public Rect lockR45;
	
	public GUIStyle SL6Tex;
	public Rect SL6R;
	public Texture2D lockTex46;
	public Rect lockR46;
	
	
	// ......................SHEEP SELECTION........................//
	//SURVIVAL
	public GUIStyle HL1Tex;
	/// <summary>
	/// Buttons for "Enemy" 5, with unlock keys HL2 to HL6 and lock images lockTex52 to lockTex56.
	/// </summary>
	public Rect HL1R;
	
	public GUIStyle HL2Tex;
	public Rect HL2R;
	public Texture2D lockTex52;
	public Rect lockR52;
	
	public GUIStyle HL3Tex;
	public Rect HL3R;
	public Texture2D lockTex53;
	public Rect lockR53;
	
	public GUIStyle HL4Tex;
	public Rect HL4R;
	public Texture2D lockTex54;
	public Rect lockR54;
	
	public GUIStyle HL5Tex;
	public Rect HL5R;
	public Texture2D lockTex55;
	public Rect lockR55;
	
	public GUIStyle HL6Tex;
	public Rect HL6R;
	public Texture2D lockTex56;
	public Rect lockR56;
	
	
	public Texture2D lockTex;
	public Rect lockR;





	/// <summary>
	/// False shows the animal browser and true shows the level grid, unless the quit dialog is
	/// open.
	/// </summary>
	public bool slect_Level;

	/// <summary>
	/// Flipped by each Escape press in Update. While true, OnGUI draws the quit dialog and holds
	/// timeScale at 0.
	/// </summary>
	public bool isEscapeClickd;

	/// <summary>
	/// Drawn behind the quit dialog's yes and no buttons.
	/// </summary>
	public Texture2D BackGroundTex;
	public Rect BackGroundR;

	public Texture BackGround;
	
	public GUIStyle yesTex;
	public Rect yesR;
	
	public GUIStyle noTex;
	public Rect noR;
	
	/// <summary>
	/// Each clip plays once through PlayOneShot when browsing lands on its animal and SoundOn is
	/// "True".
	/// </summary>
	public AudioClip GoatSound;
	public AudioClip PigSound;
	public AudioClip ZebraSound;
	public AudioClip StagSound;
	public AudioClip SheepSound;
	
	public AudioClip music;

	
	private float native_height = 800.0f; //Edit this value to match the height of the background you made for your native device
	private float native_width = 1280.0f; //Edit this value to match the width of the background you made for your native device 
	
	/// <summary>
	/// Order matters: objects are found by tag before anything deactivates them. All five then
	/// start active, and the first browsing pass of OnGUI deactivates every animal except number 1.
	/// </summary>
	void Start () {
		goat = GameObject.FindGameObjectWithTag ("G");
		pig = GameObject.FindGameObjectWithTag ("P");
		zebra = GameObject.FindGameObjectWithTag ("Z");
		stag = GameObject.FindGameObjectWithTag ("S");
		sheep = GameObject.FindGameObjectWithTag ("SH");
		animalNum = 1;
		slect_Level =false;
		isEscapeClickd =false;
		
		Select_Animal = true;
		goat.SetActive (true);
		pig.SetActive (true);
		zebra.SetActive (true);
		stag.SetActive (true);
		sheep.SetActive (true);
		
		isGoatSelected = true;
		isPigelected = true;
		isZebraSelected = true;
		isStagSelected = true;
		isSheepSelected = true;
		
		speed = 1.0f;
		
		
		// MusicOn switches this object's AudioSource through the legacy audio shortcut, so an
		// AudioSource must be attached. Any value other than "True" or "False" leaves it as set in
		// the scene.
		if (PlayerPrefs.GetString ("MusicOn") == "True") 
		{
			audio.enabled = true;
		}
		
		if (PlayerPrefs.GetString ("MusicOn") == "False") 
		{
			audio.enabled = false;
		}
		
		ab = 1;
	}
	
	
	void Update () {
		
		// Escape toggles the dialog instead of only opening it. A second press closes it, and the
		// next OnGUI call shows the previous screen and restores timeScale to 1.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			isEscapeClickd =!isEscapeClickd;
			if(isEscapeClickd == true)
			{
				ab = 2;
			}
		}
		
		
		//For Goat rotation and movement
		if (goat.gameObject.activeInHierarchy == true) {
			
			
			//To Look At Goat
			Quaternion targetRotation = Quaternion.LookRotation (goat.transform.position - transform.position);
			// Using t = deltaTime * 2 eases the turn: at 60 fps t is about 0.033, so each frame
			// closes roughly 3% of the remaining angle. With timeScale 0, deltaTime is 0 and the
			// turn stops.
			transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			//To Move Towards Goat
			float dist = Vector3.Distance (goat.transform.position, transform.position);
			// The approach stops once within 4 units, and MoveTowards never passes the target.
			// With speed 1, each frame moves deltaTime units, about 0.017 at 60 fps.
			if (dist > 4)
			transform.position = Vector3.MoveTowards (transform.position, goat.transform.position, Time.deltaTime * speed);
			
		}
		
		
		//For Pig Rotation and Movement
		if (pig.gameObject.activeInHierarchy == true) {
			
			
			//To Look At Pig	
			Quaternion targetRotation = Quaternion.LookRotation (pig.transform.position - transform.position);
			transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			//To Move Towards Pig
			float dist = Vector3.Distance (pig.transform.position, transform.position);
			if (dist > 4)
			transform.position = Vector3.MoveTowards (transform.position, pig.transform.position, Time.deltaTime * speed);
			
		}
		
		
		//For Zebra Rotation and Movement
		if (zebra.gameObject.activeInHierarchy == true) {
			
			//To Look At Zebra	
			Quaternion targetRotation = Quaternion.LookRotation (zebra.transform.position - transform.position);
			transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			//To Move Towards Zebra
			float dist = Vector3.Distance (zebra.transform.position, transform.position);
			// The zebra uses a stop distance of 8 units instead of 4.
			if (dist > 8)
			transform.position = Vector3.MoveTowards (transform.position, zebra.transform.position, Time.deltaTime * speed);
			
		}
		
		
		//For Stag Rotation and Movement
		if (stag.gameObject.activeInHierarchy == true) {
			
			
			//To Look At stag	
			Quaternion targetRotation = Quaternion.LookRotation (stag.transform.position - transform.position);
			transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			//To Move Towards Stag
			float dist = Vector3.Distance (stag.transform.position, transform.position);
			if (dist > 4)
			transform.position = Vector3.MoveTowards (transform.position, stag.transform.position, Time.deltaTime * speed);
			
		}
		
		
		//For Sheep Rotation and Movement
		if (sheep.gameObject.activeInHierarchy == true) {
			
			
			//To Look At sheep	
			Quaternion targetRotation = Quaternion.LookRotation (sheep.transform.position - transform.position);
			transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			//To Move Towards sheep
			float dist = Vector3.Distance (sheep.transform.position, transform.position);
			if (dist > 4)
			transform.position = Vector3.MoveTowards (transform.position, sheep.transform.position, Time.deltaTime * speed);
			
		}
		
	}
	
	// Code for GUI 
	void OnGUI() {
		
		// Scale factors map design units to pixels. At 1920 by 1200 both are 1.5, while 2560 by
		// 1440 gives 2 and 1.8, so the layout stretches unevenly when the aspect ratio is not
		// 16:10.
		float rx = Screen.width / native_width;
		float ry = Screen.height  / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0) ,Quaternion.identity, new Vector3(rx, ry, 1));
		
		
		
		// Browsing screen. timeScale is set to 1 on every call, which also ends the dialog's pause
		// once Escape closes it.
		if (!slect_Level && !isEscapeClickd) {
			
			Time.timeScale = 1;

			// A button is used only to draw the title style; its click result is ignored.
			GUI.Button (seltitleR, string.Empty, seltitleText);
			
			// Short-circuiting hides the next button on animal 5 and the prev button on animal 1,
			// so animalNum stays between 1 and 5.
			if ((animalNum < 5) && (GUI.Button (nextR, string.Empty, nextText))) 
			{
				if (animalNum == 5) 
				{
				} 
				else 
				{
					animalNum += 1;
				}
			}
			
			if ((animalNum > 1) && (GUI.Button (prevR, string.Empty, prevText))) 
			{
				if (animalNum == 1) 
				{
				} 
				else 
				{
					animalNum -= 1;
				}
			}
			
			if (GUI.Button (menuR, string.Empty, menuTex)) {
				
				Application.LoadLevel (0);
				
			}
			
			// The level grid appears on the next OnGUI call, and it reads the animal back from the
			// "Enemy" pref.
			if (GUI.Button (huntR, string.Empty, huntTex)) {
				slect_Level = true;
				
			} 
			
			// OnGUI runs for several events per frame, so these blocks repeat on each one.
			// Repeating SetActive and SetInt with the same values changes nothing. The soundNum
			// check plays each sound once per change: moving from 1 to 2 plays PigSound only on
			// the first pass, while soundNum is still 1.
			if (animalNum == 1) {

				if(PlayerPrefs.GetString("SoundOn") == "True" && soundNum != animalNum)
				{
					audio.PlayOneShot (GoatSound, 1f);
				}

				goat.SetActive (true);
				pig.SetActive (false);
				zebra.SetActive (false);
				stag.SetActive (false);
				sheep.SetActive (false);
				// "Enemy" carries the animal number to the level grid and to whichever scene loads
				// next.
				PlayerPrefs.SetInt ("Enemy", 1);
			}
			if (animalNum == 2) {

				if(PlayerPrefs.GetString("SoundOn") == "True" && soundNum != animalNum)
				{
					audio.PlayOneShot (PigSound, 1f);
				}

				goat.SetActive (false);
				pig.SetActive (true);
				zebra.SetActive (false);
				stag.SetActive (false);
				sheep.SetActive (false);
				PlayerPrefs.SetInt ("Enemy", 2);
			}

			if (animalNum == 3) {

				if(PlayerPrefs.GetString("SoundOn") == "True" && soundNum != animalNum)
				{
					audio.PlayOneShot (ZebraSound, 1f);
				}

				goat.SetActive (false);
				pig.SetActive (false);
				zebra.SetActive (true);
				stag.SetActive (false);
				sheep.SetActive (false);
				PlayerPrefs.SetInt ("Enemy", 3);
			}

			if (animalNum == 4) {

				if(PlayerPrefs.GetString("SoundOn") == "True" && soundNum != animalNum)
				{
					audio.PlayOneShot (StagSound, 1f);
				}

				goat.SetActive (false);
				pig.SetActive (false);
				zebra.SetActive (false);
				stag.SetActive (true);
				sheep.SetActive (false);
				PlayerPrefs.SetInt ("Enemy", 4);
			}

			if (animalNum == 5) {

				if(PlayerPrefs.GetString("SoundOn") == "True" && soundNum != animalNum)
				{
					audio.PlayOneShot (SheepSound, 1f);
				}

				goat.SetActive (false);
				pig.SetActive (false);
				zebra.SetActive (false);
				stag.SetActive (false);
				sheep.SetActive (true);
				PlayerPrefs.SetInt ("Enemy", 5);
			}
			// Stored after the five blocks, so later calls see no change and stay silent.
			soundNum = animalNum;
			
		} 
		
		
		
		
		// Level grid. SoundOn is forced to "True" here and to "False" in the dialog, so whether
		// browsing plays sounds depends on which of these screens ran last.
		if (slect_Level && !isEscapeClickd) {

			PlayerPrefs.SetString("SoundOn", "True");
			Time.timeScale = 1;		
			
			
			//FIRST ANIMAL LEVELS 

			if(PlayerPrefs.GetInt ("Enemy") == 1)
			{

				// All five animal blocks share one layout: a background, a back button, level 1
				// always open, and levels 2 to 6 open only when their key equals 1. A missing key
				// reads as 0, so the lock image is shown instead of the button.
				GUI.DrawTexture (mainBg1R, mainBg1Tex);
				// Back only clears slect_Level; the shown animal and the "Enemy" pref keep their
				// values.
				if (GUI.Button (backR, string.Empty, BackTex)) {
					slect_Level =false;
				}
				
				
				//SURVIVAL
				if (GUI.Button (GL1R, string.Empty, GL1Tex)) {
					// Writes "Enemy" again with animalNum, the value browsing already stored,
					// before loading scene 2.
					PlayerPrefs.SetInt("Enemy", animalNum);
					Application.LoadLevel (2);
				}
				
				
				// Slots 3 to 6 follow the same pattern with keys GL3 to GL6 and scenes 4 to 7.
				if(PlayerPrefs.GetInt("GL2") == 1)
				{
					if (GUI.Button (GL2R, string.Empty, GL2Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (3);
					}
				}
				else
				{
					GUI.DrawTexture(lockR2, lockTex2);
				}
				
				if(PlayerPrefs.GetInt("GL3") == 1)
				{
					if (GUI.Button (GL3R, string.Empty, GL3Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (4);
					}
				}
				else
				{
					GUI.DrawTexture(lockR3, lockTex3);
				}
				
				
				if(PlayerPrefs.GetInt("GL4") == 1)
				{
					if (GUI.Button (GL4R, string.Empty, GL4Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (5);
					}
				}
				else
				{
					GUI.DrawTexture(lockR4, lockTex4);
				}
				
				
				if(PlayerPrefs.GetInt("GL5") == 1)
				{
					if (GUI.Button (GL5R, string.Empty, GL5Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (6);
					}
				}
				else
				{
					GUI.DrawTexture(lockR5, lockTex5);
				}
				
				
				if(PlayerPrefs.GetInt("GL6") == 1)
				{
					if (GUI.Button (GL6R, string.Empty, GL6Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (7);
					}
				}
				else
				{
					GUI.DrawTexture(lockR6, lockTex6);
				}
				
				
				
			}
			
			
			
			//SECOND ANIMAL LEVELS
			
			if(PlayerPrefs.GetInt ("Enemy") == 2)
			{

				// The pig grid matches the goat block but uses the PL buttons, PL keys and
				// lockTex22 to lockTex26.
				GUI.DrawTexture (mainBg2R, mainBg2Tex);
				if (GUI.Button (backR, string.Empty, BackTex)) {
					slect_Level =false;
				}
				
				
				//SURVIVAL
				if (GUI.Button (PL1R, string.Empty, PL1Tex)) {
					PlayerPrefs.SetInt("Enemy", animalNum);
					Application.LoadLevel (2);
				}
				
				
				if(PlayerPrefs.GetInt("PL2") == 1)
				{
					if (GUI.Button (PL2R, string.Empty, PL2Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (3);
					}
				}
				else
				{
					GUI.DrawTexture(lockR22, lockTex22);
				}
				
				
				if(PlayerPrefs.GetInt("PL3") == 1)
				{
					if (GUI.Button (PL3R, string.Empty, PL3Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (4);
					}
				}
				else
				{
					GUI.DrawTexture(lockR23, lockTex23);
				}
				
				
				if(PlayerPrefs.GetInt("PL4") == 1)
				{
					if (GUI.Button (PL4R, string.Empty, PL4Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (5);
					}
				}
				else
				{
					GUI.DrawTexture(lockR24, lockTex24);
				}
				
				
				if(PlayerPrefs.GetInt("PL5") == 1)
				{
					if (GUI.Button (PL5R, string.Empty, PL5Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (6);
					}
				}
				else
				{
					GUI.DrawTexture(lockR25, lockTex25);
				}
				
				
				if(PlayerPrefs.GetInt("PL6") == 1)
				{
					if (GUI.Button (PL6R, string.Empty, PL6Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (7);
					}
				}
				else
				{
					GUI.DrawTexture(lockR26, lockTex26);
				}
				
				
				
			}
			
			
			
			
			//THIRD ANIMAL LEVELS 
			
			if(PlayerPrefs.GetInt ("Enemy") == 3)
			{

				// The zebra grid uses the ZL buttons and keys and lockTex32 to lockTex36.
				GUI.DrawTexture (mainBg3R, mainBg3Tex);
				if (GUI.Button (backR, string.Empty, BackTex)) {
					slect_Level =false;
				}
				
				
				//SURVIVAL
				if (GUI.Button (ZL1R, string.Empty, ZL1Tex)) {
					PlayerPrefs.SetInt("Enemy", animalNum);
					Application.LoadLevel (2);
				}
				
				
				if(PlayerPrefs.GetInt("ZL2") == 1)
				{
					if (GUI.Button (ZL2R, string.Empty, ZL2Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (3);
					}
				}
				else
				{
					GUI.DrawTexture(lockR32, lockTex32);
				}
				
				
				if(PlayerPrefs.GetInt("ZL3") == 1)
				{
					if (GUI.Button (ZL3R, string.Empty, ZL3Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (4);
					}
				}
				else
				{
					GUI.DrawTexture(lockR33, lockTex33);
				}
				
				
				if(PlayerPrefs.GetInt("ZL4") == 1)
				{
					if (GUI.Button (ZL4R, string.Empty, ZL4Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (5);
					}
				}
				else
				{
					GUI.DrawTexture(lockR34, lockTex34);
				}
				
				
				if(PlayerPrefs.GetInt("ZL5") == 1)
				{
					if (GUI.Button (ZL5R, string.Empty, ZL5Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (6);
					}
				}
				else
				{
					GUI.DrawTexture(lockR35, lockTex35);
				}
				
				
				if(PlayerPrefs.GetInt("ZL6") == 1)
				{
					if (GUI.Button (ZL6R, string.Empty, ZL6Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (7);
					}
				}
				else
				{
					GUI.DrawTexture(lockR36, lockTex36);
				}
				
				
				
			}
			
			
			
			
			//FOURTH ANIMAL LEVELS 
			
			if(PlayerPrefs.GetInt ("Enemy") == 4)
			{

				// The stag grid uses the SL buttons and keys and lockTex42 to lockTex46.
				GUI.DrawTexture (mainBg4R, mainBg4Tex);
				if (GUI.Button (backR, string.Empty, BackTex)) {
					slect_Level =false;
				}
				
				
				//SURVIVAL
				if (GUI.Button (SL1R, string.Empty, SL1Tex)) {
					PlayerPrefs.SetInt("Enemy", animalNum);
					Application.LoadLevel (2);
					
				}
				
				
				if(PlayerPrefs.GetInt("SL2") == 1)
				{
					if (GUI.Button (SL2R, string.Empty, SL2Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (3);
					}
				}
				else
				{
					GUI.DrawTexture(lockR42, lockTex42);
				}
				
				
				if(PlayerPrefs.GetInt("SL3") == 1)
				{
					if (GUI.Button (SL3R, string.Empty, SL3Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (4);
					}
				}
				else
				{
					GUI.DrawTexture(lockR43, lockTex43);
				}
				
				
				if(PlayerPrefs.GetInt("SL4") == 1)
				{
					if (GUI.Button (SL4R, string.Empty, SL4Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (5);
					}
				}
				else
				{
					GUI.DrawTexture(lockR44, lockTex44);
				}
				
				
				if(PlayerPrefs.GetInt("SL5") == 1)
				{
					if (GUI.Button (SL5R, string.Empty, SL5Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (6);
					}
				}
				else
				{
					GUI.DrawTexture(lockR45, lockTex45);
				}
				
				
				if(PlayerPrefs.GetInt("SL6") == 1)
				{
					if (GUI.Button (SL6R, string.Empty, SL6Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (7);
					}
				}
				else
				{
					GUI.DrawTexture(lockR46, lockTex46);
				}
				
				
				
			}
			
			
			
			//FIFTH ANIMAL LEVELS
			
			if(PlayerPrefs.GetInt ("Enemy") == 5)
			{

				// The sheep grid uses the HL buttons and keys and lockTex52 to lockTex56.
				GUI.DrawTexture (mainBg5R, mainBg5Tex);
				if (GUI.Button (backR, string.Empty, BackTex)) {
					slect_Level =false;
				}
				
				
				//SURVIVAL
				if (GUI.Button (HL1R, string.Empty, HL1Tex)) {
					PlayerPrefs.SetInt("Enemy", animalNum);
					Application.LoadLevel (2);
				}
				
				
				if(PlayerPrefs.GetInt("HL2") == 1)
				{
					if (GUI.Button (HL2R, string.Empty, HL2Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (3);
					}
				}
				else
				{
					GUI.DrawTexture(lockR52, lockTex52);
				}
				
				
				if(PlayerPrefs.GetInt("HL3") == 1)
				{
					if (GUI.Button (HL3R, string.Empty, HL3Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (4);
					}
				}
				else
				{
					GUI.DrawTexture(lockR53, lockTex53);
				}
				
				
				if(PlayerPrefs.GetInt("HL4") == 1)
				{
					if (GUI.Button (HL4R, string.Empty, HL4Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (5);
					}
				}
				else
				{
					GUI.DrawTexture(lockR54, lockTex54);
				}
				
				
				if(PlayerPrefs.GetInt("HL5") == 1)
				{
					if (GUI.Button (HL5R, string.Empty, HL5Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (6);
					}
				}
				else
				{
					GUI.DrawTexture(lockR55, lockTex55);
				}
				
				
				if(PlayerPrefs.GetInt("HL6") == 1)
				{
					if (GUI.Button (HL6R, string.Empty, HL6Tex)) {
						PlayerPrefs.SetInt("Enemy", animalNum);
						Application.LoadLevel (7);
					}
				}
				else
				{
					GUI.DrawTexture(lockR56, lockTex56);
				}
				
				
				
			}
			
			
			
		}
		
		
		
		//-----------------     ON Escape Button    ------------//
		
		else if(isEscapeClickd == true)
		{

			// Quit dialog. It is drawn whenever isEscapeClickd is true on either screen, because
			// this else pairs with the level-grid test. timeScale 0 freezes Update's movement,
			// while GUI input still works.
			PlayerPrefs.SetString("SoundOn", "False");
			Time.timeScale = 0;
			GUI.skin = LevlSkin;
			GUI.DrawTexture(BackGroundR, BackGroundTex);
			
			if(GUI.Button(yesR, string.Empty, yesTex))
			{
				Application.Quit();
			}
			
			if(GUI.Button(noR, string.Empty, noTex))
			{
				// Choosing no reloads the current scene, so Start runs again and browsing restarts
				// at animal 1.
				Application.LoadLevel(Application.loadedLevel);
				isEscapeClickd = false;
			}
			
		}
		
		
		
		
		
		
		
	}
	
	
}
