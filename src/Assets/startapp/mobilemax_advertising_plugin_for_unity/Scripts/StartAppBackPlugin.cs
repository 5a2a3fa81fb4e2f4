/*
 * On start, requests an ad through StartAppWrapper. When Escape is released, the wrapper handles
 * the back press first, and the app quits only if it returns false.
 */
using UnityEngine;
using StartApp;
public class StartAppBackPlugin : MonoBehaviour {

    // Use this for initialization
    void Start () {
            StartAppWrapper.loadAd();
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!StartAppWrapper.onBackPressed(this.gameObject.name))
            {
                exit();
            }
        }
    }

    void exit()
    {
        Application.Quit();
    }
}
