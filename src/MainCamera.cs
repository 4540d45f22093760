/*
 * Enlarges the orthographic camera on narrow screens so a design area 10.8 units wide stays fully
 * visible. It also plays one-shot sound effects at the camera's position unless _bMuteSound is
 * set. MusicManager reads the current city name and both mute flags from this component.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour {
    public string _CurrentCityName = "city1";

    public string _NextCityName;

    private float devHeight = 19.2f;
    private float devWidth = 10.8f;

    public AudioClip _Close;
    public AudioClip _DlgOpen;
    public AudioClip _SwitchChef;
    public AudioClip _Up;
    public AudioClip _Bo;
    public AudioClip _Belt;
    public AudioClip _Coin;
    public AudioClip _Chefup;
    public AudioClip _MakeFood;
    public AudioClip _Cityup;
    public AudioClip _Countdown;
    public AudioClip _Tip;

    public bool _bMuteSound = false;
    public bool _bMuteMusic = false;

    // Use this for initialization
    void Start() {
        MatchScreen();
    }
	
	// Update is called once per frame
	void Update() {
		
	}

    /// <summary>
    /// Orthographic size is half the visible height, so visible width is 2 * size * aspect. With
    /// size 9.6 on a 1080x2400 screen (aspect 0.45), the view is 8.64 units wide, below 10.8, so
    /// size becomes 10.8 / 0.9 = 12. Screens that are wide enough keep their size.
    /// </summary>
    void MatchScreen() {
        float devRatio = Screen.height / (float)devHeight;
        float screenViewWidth = GetComponent<Camera>().orthographicSize;
        float screenRatio = Screen.width * 1.0f / Screen.height;
        if (screenViewWidth * 2 * screenRatio < devWidth) {
            screenViewWidth = devWidth / (2 * screenRatio);
            GetComponent<Camera>().orthographicSize = screenViewWidth;
        }
    }

    void AudioPlay(AudioClip clip) {
        if (!_bMuteSound) {
            AudioSource.PlayClipAtPoint(clip, transform.position);
        }
    }

    public void PlayAngryMan(Vector3 pos) {
        if (!_bMuteSound) {
        }
    }

    public void PlayAngryWoman(Vector3 pos) {
        if (!_bMuteSound) {
        }
    }

    public void PlayFullWoman(Vector3 pos) {
        if (!_bMuteSound) {
        }
    }

    public void PlayFull() {
    }

    public void PlayCountdown() {
        AudioPlay(_Countdown);
    }

    public void PlayCityup() {
        AudioPlay(_Cityup);
    }

    /// <summary>
    /// Played at 0.1 volume. PlayCoin uses 0.5, and the clips played through AudioPlay use full
    /// volume.
    /// </summary>
    public void PlayMakeFood() {
        if (!_bMuteSound) {
            AudioSource.PlayClipAtPoint(_MakeFood, transform.position, 0.1f);
        }
    }

    public void PlayChefup() {
        AudioPlay(_Chefup);
    }

    public void PlayCoin() {
        if (!_bMuteSound) {
            AudioSource.PlayClipAtPoint(_Coin, transform.position, 0.5f);
        }
    }

    public void PlayBelt() {
        AudioPlay(_Belt);
    }

    public void PlayBo() {
        AudioPlay(_Bo);
    }

    public void PlayClose() {
        AudioPlay(_Close);
    }

    public void PlayDlgOpen() {
        AudioPlay(_DlgOpen);
    }

    public void PlaySwitchChef() {
        AudioPlay(_SwitchChef);
    }

    public void PlayUp() {
        AudioPlay(_Up);
    }

    public void PlayTip() {
        AudioPlay(_Tip);
    }
}
