/*
 * Shows the sound and music toggle buttons matching MainCamera's mute flags, and copies those
 * flags into SceneParam. For each pair, SetBtns activates the on icon or the off icon.
 */
using UnityEngine;

public class Setting : MonoBehaviour
{
    public GameObject _Music;

    public GameObject _MusicClose;

    public GameObject _Sound;

    public GameObject _SoundClose;

    // Start is called before the first frame update
    void Start()
    {
        SetBtns();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetBtns() {
        // Hiding all four first lets SetBtns be called again after a flag changes without leaving
        // both icons of a pair visible.
        ResetBtns();

        MainCamera mainCamera = Camera.main.GetComponent<MainCamera>();

        if (mainCamera._bMuteSound) {
            _SoundClose.SetActive(true);
            SceneParam.bMuteSound = true;
        }
        else {
            _Sound.SetActive(true);
            SceneParam.bMuteSound = false;
        }

        if (mainCamera._bMuteMusic) {
            _MusicClose.SetActive(true);
            SceneParam.bMuteMusic = true;
        }
        else {
            _Music.SetActive(true);
            SceneParam.bMuteMusic = false;
        }
    }

    private void ResetBtns() {
        _Music.SetActive(false);

        _MusicClose.SetActive(false);

        _Sound.SetActive(false);

        _SoundClose.SetActive(false);
    }
}
