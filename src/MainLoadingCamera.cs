/*
 * Widens the loading scene's orthographic camera on narrow screens so at least 10.8 world units
 * stay visible across, letting the visible height grow. Screens already wide enough keep the
 * scene's size.
 */
using UnityEngine;

public class MainLoadingCamera : MonoBehaviour {
    float devHeight = 19.2f;
    float devWidth = 10.8f;

    // Use this for initialization
    void Start () {
        MatchScreen();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void MatchScreen() {
        float devRatio = Screen.height / (float)devHeight;
        float screenViewWidth = GetComponent<Camera>().orthographicSize;
        float screenRatio = Screen.width * 1.0f / Screen.height;
        if (screenViewWidth * 2 * screenRatio < devWidth) {
            screenViewWidth = devWidth / (2 * screenRatio);
            GetComponent<Camera>().orthographicSize = screenViewWidth;
        }
    }
}
