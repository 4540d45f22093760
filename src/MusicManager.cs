/*
 * Picks which of the main camera's AudioSources play, using the camera's mute flags and the
 * current city's CityManager. Sources 0 to 2 are alternatives chosen by the number of unlocked
 * chairs and follow the sound flag. Sources from 3 up follow the music flag, and only source 3
 * plays when the city is unlocked.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {
    MainCamera m_mainCamera;

    // Use this for initialization
    void Start () {
        m_mainCamera = GameObject.Find("Main Camera").GetComponent<MainCamera>();

        PlayMusic();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void PlayMusic() {
        AudioSource[] allMusics = GameObject.Find("Main Camera").GetComponents<AudioSource>();
        CityManager cityManager = GameObject.Find(m_mainCamera._CurrentCityName + "/CityManager").GetComponent<CityManager>();

        if (m_mainCamera._bMuteSound) {
            allMusics[0].mute = true;
            allMusics[1].mute = true;
            allMusics[2].mute = true;
        } else {
            int iCount = 0;
            for (int i = 0; i < cityManager.m_listChairPoint.Count; i++) {
                if (cityManager.m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked) {
                    iCount++;
                }
            }
            // 16 or fewer unlocked chairs use source 0, 17 to 22 use source 1, and 23 to 32 use
            // source 2, so 20 chairs play source 1. Above 32 none of these branches runs.
            if (iCount <= 16) {
                allMusics[0].mute = false;
                allMusics[1].mute = true;
                allMusics[2].mute = true;
            }
            if (iCount <= 22 && iCount > 16) {
                allMusics[1].mute = false;
                allMusics[0].mute = true;
                allMusics[2].mute = true;
            }
            if (iCount <= 32 && iCount > 22) {
                allMusics[2].mute = false;
                allMusics[0].mute = true;
                allMusics[1].mute = true;
            }
        }

        if (m_mainCamera._bMuteMusic) {
            for (int i = 3; i < allMusics.Length; i++) {
                allMusics[i].mute = true;
            }
        } else {
            // A locked city silences every source, including 0 to 2, and returns.
            if (!cityManager._bUnlocked) {
                foreach (AudioSource a in allMusics) {
                    a.mute = true;
                }
                return;
            }
            for (int i = 3; i < allMusics.Length; i++) {
                allMusics[i].mute = true;
            }
            allMusics[3].mute = false;
        }
    }
}
