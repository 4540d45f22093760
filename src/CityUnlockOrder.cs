using UnityEngine;

/// <summary>
/// Copies the parent's sorting layer and order so this sprite draws at the same depth as the
/// parent.
/// </summary>
public class CityUnlockOrder : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Renderer rdParent = this.transform.parent.GetComponent<Renderer>();        
        Renderer rdThis = this.transform.GetComponent<Renderer>();        
        rdThis.sortingOrder = rdParent.sortingOrder;
        rdThis.sortingLayerID = rdParent.sortingLayerID;
    }    

    // Update is called once per frame
    void Update()
    {
    }
}
