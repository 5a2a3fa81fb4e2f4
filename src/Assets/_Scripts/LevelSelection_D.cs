/*
 * Draws the level-select screen, with a back button to scene 0 and one button per level that loads
 * its scene. The first level, build index 2, is always available and can also be reached with the
 * next button. Each later button appears only when PlayerPrefs holds 1 for the key written on
 * clearing the scene before it. Otherwise a lock image is drawn in its place.
 */
using UnityEngine;

public class LevelSelection_D : MonoBehaviour {

	public GUIStyle menuTex;
	public Rect menuR;

	public GUIStyle nextText;
	public Rect nextR;

	public Texture2D mainBg1Tex;
	public Rect mainBg1R;

	public Texture2D LevelBg1Tex;
	public Rect LevelBg1R;

	public GUIStyle GL1Tex;
	public Rect GL1R;

	public GUIStyle GL2Tex;
	public Rect GL2R;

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

	public GUIStyle GL7Tex;
	public Rect GL7R;

	public Texture2D lockTex7;
	public Rect lockR7;

	public GUIStyle GL8Tex;
	public Rect GL8R;

	public Texture2D lockTex8;
	public Rect lockR8;

	public int ab;





	void Start()
	{
		// Only the exact strings True and False change the audio source; any other value leaves it
		// as it is in the scene.
		if(PlayerPrefs.GetString("MusicOn") == "True")
		{
			gameObject.audio.enabled =  true; 
		}
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			gameObject.audio.enabled =  false; 
		}
		ab = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private float native_height = 800f;
	private float native_width = 1280f;
	void OnGUI()
	{
		// Same 1280x800 scaling as the in-game screens, so the Rect fields share one coordinate
		// space.
		float currentScaleW = Screen.width / native_width;      
		float currentScaleH = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (currentScaleW, currentScaleH, 1));

		// Backgrounds are drawn first so the buttons and locks drawn after them appear on top.
		GUI.DrawTexture(mainBg1R, mainBg1Tex);
		GUI.DrawTexture(LevelBg1R, LevelBg1Tex);
			
		if(GUI.Button(menuR,"", menuTex))
		{
			Application.LoadLevel(0);
		}

		if(GUI.Button(nextR,"", nextText))
		{
			Application.LoadLevel(2);
		}


		// Level one has no unlock key and always loads build index 2.
		if(GUI.Button(GL1R,"", GL1Tex))
		{
			Application.LoadLevel(2);
		}

		// L2 is written when scene 2 is won, so it unlocks the button for scene 3. GetInt returns
		// 0 for a missing key, which keeps the level locked on a fresh install.
		if(PlayerPrefs.GetInt("L2") == 1)
		{
			if(GUI.Button(GL2R,"", GL2Tex))
			{
				Application.LoadLevel(3);
			}
		}
		else
		{
			GUI.DrawTexture(lockR2, lockTex2);
		}

		if(PlayerPrefs.GetInt("L3") == 1)
		{
			if(GUI.Button(GL3R,"", GL3Tex))
			{
				Application.LoadLevel(4);
			}
		}
		else
		{
			GUI.DrawTexture(lockR3, lockTex3);
		}

		if(PlayerPrefs.GetInt("L4") == 1)
		{
			if(GUI.Button(GL4R,"", GL4Tex))
			{
				Application.LoadLevel(5);
			}
		}
		else
		{
			GUI.DrawTexture(lockR4, lockTex4);
		}

		if(PlayerPrefs.GetInt("L5") == 1)
		{
			if(GUI.Button(GL5R,"", GL5Tex))
			{
				Application.LoadLevel(6);
			}
		}
		else
		{
			GUI.DrawTexture(lockR5, lockTex5);
		}

		// The last check shown: L6, set by winning scene 6, unlocks the button that loads scene 7.
		if(PlayerPrefs.GetInt("L6") == 1)
		{
			if(GUI.Button(GL6R,"", GL6Tex))
			{
				Application.LoadLevel(7);
			}
		}
		else
		{
			GUI.DrawTexture(lockR6, lockTex6);
		}
    
	}
}
