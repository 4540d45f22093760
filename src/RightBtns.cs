using UnityEngine;
using UnityEngine.EventSystems;

public class RightBtns : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // While the pointer is over UI, clears the touch layer's down flag so UI taps do not also
        // count as world touches.
        if (EventSystem.current.IsPointerOverGameObject()) {
            GameObject.Find("UIManager").GetComponent<UIManager>()._TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        }
    }
}
