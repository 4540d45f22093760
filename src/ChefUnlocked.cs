using UnityEngine;

/// <summary>
/// Tap target that opens the chef unlock popup for this object.
/// </summary>
public class ChefUnlocked : MonoBehaviour
{
    private UIManager uiManager;

    // Start is called before the first frame update
    void Start()
    {
        uiManager = GameObject.Find("UIManager").GetComponent<UIManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    
    /// <summary>
    /// 引导结束后点击打开解锁厨师窗口
    /// </summary>
    private void OnMouseDown()
    {
        // Taps are ignored until the guide index passes the total guide count.
        if (GameManager._Instance.m_iGuide > GameManager._Instance.m_iTotalGuide)
        {
            //如果预设成功弹窗无法点击
            if (!GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>().CanClick())
            {
                return;
            }
            // Passes its own GameObject so the popup knows which chef to unlock.
            uiManager.OnOpenChefUnlocked(transform.gameObject);
        }
    }
}
