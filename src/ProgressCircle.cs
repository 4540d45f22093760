/*
 * Runs a radial fill countdown that does not depend on Time.timeScale. StartCountdown, which Start
 * also calls, refills the Image, enables counting and plays its AudioSource unless MainCamera
 * mutes sound. Each frame Update drains the fill and pulses the parent's scale; once empty it
 * deactivates the object found by the parent's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressCircle : MonoBehaviour
{
    public float _Speed;

    private bool m_bCanCountdown = false;


    // Start is called before the first frame update
    void Start()
    {
        StartCountdown();
    }

    // Update is called once per frame
    void Update()
    {
        Countdown();
    }

    public void StartCountdown()  {
        GetComponent<Image>().fillAmount = 1f;
        m_bCanCountdown = true;
        if (!GameObject.Find("Main Camera").GetComponent<MainCamera>()._bMuteSound)  {
            GetComponent<AudioSource>().Play();
        }
    }

    private void Countdown() {
        if (m_bCanCountdown) {
            if (GetComponent<Image>().fillAmount > 0) {
                // Fill drops by _Speed per real second, so with _Speed 0.5 a full circle empties
                // in about 2 seconds; PingPong keeps the scale between 0.9 and 1.0.
                GetComponent<Image>().fillAmount -= (Time.unscaledDeltaTime * _Speed);

                float flScaleRatio = 0.9f + Mathf.PingPong(Time.unscaledTime, 0.1f);

                transform.parent.GetComponent<RectTransform>().localScale = new Vector3(flScaleRatio, flScaleRatio, 1);
            }
            else {
                GameObject.Find(transform.parent.name).SetActive(false);
                // Clearing the flag stops further updates until StartCountdown is called again.
                m_bCanCountdown = false;
            }
        }
    }
}
