/*
 * Fits the mini-game camera so 10.8 world units stay visible across narrow screens, and mutes its
 * AudioSource when SceneParam.bMuteMusic is set. Both happen once in Start, so later changes to
 * the flag are not picked up here.
 */
using UnityEngine;

public class MiniGameMainCamera : MonoBehaviour {
    // Use this for initialization
    void Start () {
        MatchScreen();
        GetComponent<AudioSource>().mute = SceneParam.bMuteMusic;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    float devHeight = 19.2f;
    float devWidth = 10.8f;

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
