/*
 * Applies the same fit to whatever camera it sits on. When 2 * orthographicSize * aspect is under
 * 10.8, the size is raised to 10.8 / (2 * aspect), once in Start.
 */
using UnityEngine;

public class MatchScreen : MonoBehaviour {
    float devHeight = 19.2f;
    float devWidth = 10.8f;

    // Use this for initialization
    void Start () {
        Match();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void Match() {
        float devRatio = Screen.height / (float)devHeight;
        float screenViewWidth = GetComponent<Camera>().orthographicSize;
        float screenRatio = Screen.width * 1.0f / Screen.height;
        if (screenViewWidth * 2 * screenRatio < devWidth) {
            screenViewWidth = devWidth / (2 * screenRatio);
            GetComponent<Camera>().orthographicSize = screenViewWidth;
        }
    }
}
