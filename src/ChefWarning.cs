using UnityEngine;

/// <summary>
/// Forwards press and release to the NewChefUp under the same parent, so tapping the warning acts
/// like tapping the upgrade target.
/// </summary>
public class ChefWarning : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnMouseDown()
    {
        //如果预设成功弹窗无法点击
        if (!GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>().CanClick())
        {
            return;
        }
        // Returns early on both press and release, keeping the pair in step while popups block
        // clicks.
        transform.parent.GetComponentInChildren<NewChefUp>().OnMouseDown();
    }
    private void OnMouseUp()
    {
        //如果预设成功弹窗无法点击
        if (!GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>().CanClick())
        {
            return;
        }
        transform.parent.GetComponentInChildren<NewChefUp>().OnMouseUp();
    }
}
