using UnityEngine;

/// <summary>
/// Serving spot state; fields are set from elsewhere.
/// </summary>
public class FinishPoint : MonoBehaviour
{
    public bool m_bEmpty;
    public bool m_bHasCustomer;
    // Set while a chef's plate is on its way here, so that no other chef claims the point.
    public bool m_bClaimed;
    public string m_strPlateName;
    public string m_strChef;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
