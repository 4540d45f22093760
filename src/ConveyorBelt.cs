/*
 * Spins the belt about z at _Speed degrees per second, but only while its city's CityManager is
 * unlocked and MainCamera names that city as current or next.
 */
using UnityEngine;

public class ConveyorBelt : MonoBehaviour
{
    public CityManager cityManager;
    public float _Speed;
    public int m_iSpeedIndex = 0;

    // Start is called before the first frame update
    void Start()
    {
        // The CityManager is found by path as a sibling under the same city parent.
        cityManager = GameObject.Find(this.transform.parent.name + "/CityManager").GetComponent<CityManager>();     
    }
    
    // Update is called once per frame
    void Update()
    {
        if(GameObject.FindGameObjectWithTag("MainCanvas") == null)
        {
            return;
        }

        MainCamera objMainCamera = Camera.main.GetComponent<MainCamera>();
        if (cityManager._bUnlocked)
        {
            if(objMainCamera._CurrentCityName == this.transform.parent.name || objMainCamera._NextCityName == this.transform.parent.name)
            {
                this.transform.Rotate(0, 0, Time.deltaTime * _Speed);
            }            
        }        
    }
}
