/*
 * Shows the main menu as an immediate-mode GUI scaled from a 1280x800 layout. For the first eight
 * seconds it draws a loading image and shows a Google Mobile Ads interstitial if one has loaded.
 * After that it draws the title and buttons for play, sound, music and a store page. Sound and
 * music settings live in PlayerPrefs as the strings "True" or "False". The Escape key toggles a
 * paused quit dialog.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SocialPlatforms;

public class MainManu : MonoBehaviour
{
	/// <summary>
	/// Design resolution that every Rect field is laid out in; OnGUI scales it to the actual
	/// screen.
	/// </summary>
	float native_height = 800;
	float native_width = 1280;

	public Texture2D loadingTex;
	public Rect loadingRect;

	public Texture2D BackGroundTex;
	public Rect BackGroundR;

	public Texture2D titleText;
	public Rect titleR;

	public GUIStyle playStyle;
	public Rect playR;

	public GUIStyle soundOnStyle;
	public Rect soundOnR;
	public GUIStyle soundOffStyle;
	public Rect soundOffR;

	public GUIStyle musicOnStyle;
	public Rect musicOnR;
	public GUIStyle musicOffStyle;
	public Rect musicOffR;

	public GUIStyle moreStyle;
	public Rect moreR;

	public GUIStyle helpStyle;
	public Rect helpR;
	public Texture2D helppanelText;
	public Rect helppanelR;

	public GUIStyle helpBackStyle;
	public Rect helpBackR;

	/// <summary>
	/// Seconds the loading image stays up; Update counts it down.
	/// </summary>
	public float timer = 8.0f;
	public bool loading = true;

	private bool togAdd;

	public Texture2D EscapeBGText;
	public Rect EscapeR;
	public GUIStyle YesStyel;
	public Rect yesR;
	public GUIStyle noStyle;
	public Rect noR;

	public bool isEscapeClicked;
	public bool ishelp;

	InterstitialAd interstitial;
	/// <summary>
	/// Limits the interstitial to one showing per scene load, whether during loading or when the
	/// quit dialog opens.
	/// </summary>
	public bool adBool = true;

		private string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

	// Use this for initialization
	void Start ()
	{

		Time.timeScale = 1;
		isEscapeClicked = false;
		ishelp = false;

		// Any stored value other than "False", including a missing key, becomes "True", so later
		// checks only meet those two strings.
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
		}
		// The interstitial is requested here so Update can show it once IsLoaded reports true.
		interstitial = new InterstitialAd (adUnitId);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (request);

	}

	// Update is called once per frame
	void Update ()
	{

		timer -= Time.deltaTime;
		if (timer > 0) {
			if (adBool && interstitial.IsLoaded ()) {
				interstitial.Show ();
				adBool = false;
			}
			loading = true;
		}

		if (timer <= 0) {
			loading = false;
		}
		// Music follows the preference each frame, so a toggle in OnGUI takes effect on the next
		// Update.
		if (PlayerPrefs.GetString ("MusicOn") == "True") {	
			audio.enabled = true;
		}
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			audio.enabled = false;
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			togAdd = true;
			isEscapeClicked = !isEscapeClicked;
		}


	}

	void OnGUI ()
	{


		// For a 1920x1080 screen, rx = 1.5 and ry = 1.35, so a 1280x800 layout fills the screen,
		// stretched unevenly.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;

		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1.0f));

		if (loading) {
			GUI.DrawTexture (loadingRect, loadingTex);

		}
		if (!loading) {
			GUI.DrawTexture (BackGroundR, BackGroundTex);


			if (isEscapeClicked) {
				if (adBool && interstitial.IsLoaded ()) {
					interstitial.Show ();
					adBool = false;
				}

				// Music is silenced while the dialog is open; OnGUI runs after Update each frame,
				// so this overrides Update's re-enabling.
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					audio.enabled = false;
				}
				if (PlayerPrefs.GetString ("MusicOn") == "False") {
					audio.enabled = false;
				}

				// Pauses time-based play, but Update and OnGUI still run.
				Time.timeScale = 0;
				GUI.DrawTexture (EscapeR, EscapeBGText);
				if (GUI.Button (yesR, string.Empty, YesStyel)) {
					Application.Quit ();
				}
				if (GUI.Button (noR, string.Empty, noStyle)) {

					if (PlayerPrefs.GetString ("MusicOn") == "True") {
						audio.enabled = true;
					}
					if (PlayerPrefs.GetString ("MusicOn") == "False") {
						audio.enabled = false;
					}
					Time.timeScale = 1;
					// Reloading resets every field, so the timer restarts at eight seconds and the
					// interstitial may show again.
					Application.LoadLevel (Application.loadedLevel);

				}

			}

			if (!isEscapeClicked) {

				GUI.DrawTexture (titleR, titleText);

				if (GUI.Button (playR, string.Empty, playStyle)) {
					Application.LoadLevel (1);
				}
				// Only the button matching the current state is drawn, and pressing it flips the
				// stored string.
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					if (GUI.Button (soundOnR, string.Empty, soundOnStyle)) {
						PlayerPrefs.SetString ("SoundOn", "False");  
						PlayerPrefs.Save ();

					}
				}else if (PlayerPrefs.GetString ("SoundOn") == "False") {
					
					if (GUI.Button (soundOffR, string.Empty, soundOffStyle)) {
						PlayerPrefs.SetString ("SoundOn", "True");  
						PlayerPrefs.Save ();
					}
				}

				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					if (GUI.Button (musicOnR, string.Empty, musicOnStyle)) {
						PlayerPrefs.SetString ("MusicOn", "False");  
						PlayerPrefs.Save ();

					}
				}else if (PlayerPrefs.GetString ("MusicOn") == "False") {
					
					if (GUI.Button (musicOffR, string.Empty, musicOffStyle)) {
						PlayerPrefs.SetString ("MusicOn", "True");  
						PlayerPrefs.Save ();
					}

				}

				if (GUI.Button (moreR, string.Empty, moreStyle)) {
					Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");

				}

			}
		}
	}

}
