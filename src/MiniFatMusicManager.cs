using UnityEngine;

/// <summary>
/// Effect sounds for the catch round, silenced by the global SceneParam.bMuteSound.
/// </summary>
public class MiniFatMusicManager : MonoBehaviour {
    public AudioClip _Click;
    public AudioClip _Calc;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void Play(AudioClip clip) {
        if (!SceneParam.bMuteSound) {
            AudioSource.PlayClipAtPoint(clip, transform.position);
        }
    }

    public void PlayClick() {
        Play(_Click);
    }

    public void PlayCalc() {
        Play(_Calc);
    }
}
