using UnityEngine;

/// <summary>
/// Copies the parent's sorting layer and order once in Start, so this renderer draws at the same
/// depth as the parent; later parent changes are not followed.
/// </summary>
public class CustomerPriceOrder : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        var parentRenderer = transform.parent.GetComponent<Renderer>();
        var thisRenderer = GetComponent<Renderer>();
        thisRenderer.sortingOrder = parentRenderer.sortingOrder;
        thisRenderer.sortingLayerID = parentRenderer.sortingLayerID;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
