using UnityEngine;

/// <summary>
/// Serving spot state; fields are set from elsewhere.
/// </summary>
public class FinishPoint : MonoBehaviour
{
    public bool m_bEmpty;
    public bool m_bHasCustomer;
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
