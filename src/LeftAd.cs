using UnityEngine;

public class LeftAd : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Forwards the request to UIManager so the ad reminder state lives in one place.
    /// </summary>
    public void StopLeftAdReminder()
    {
        GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>().StopLeftAdReminder();
    }
}
