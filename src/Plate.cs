using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one plate's name, chef and food list; the fields are hidden from the Inspector and are
/// filled at runtime.
/// </summary>
public class Plate : MonoBehaviour
{
    [HideInInspector]
    public string m_strPlateName;
    [HideInInspector]
    public string m_strChef;
    [HideInInspector]
    public List<Food> m_listFoods = new List<Food>();
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
