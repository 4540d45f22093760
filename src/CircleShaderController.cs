using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 新手引导遮罩：tutorial overlay (_Guide) whose round cut-out shows the control that the current
/// guide step points at. The centre and radius go to the overlay Image's material, whose shader
/// keeps that circle clear.
/// </summary>
public class CircleShaderController : MonoBehaviour
{
    private Material m_material;

    /// <summary>
    /// The circle is centred on the target and reaches its corners: the radius is half the
    /// diagonal of its rect at its world scale.
    /// </summary>
    public void SetGuideFocus(Image target)
    {
        if (m_material == null)
        {
            m_material = GetComponent<Image>().material;
        }
        RectTransform rtTarget = target.GetComponent<RectTransform>();
        Vector3 vScale = rtTarget.lossyScale;
        float fRadius = new Vector3(rtTarget.rect.width * vScale.x, rtTarget.rect.height * vScale.y, 0).magnitude / 2;

        m_material.SetFloat("_CenterX", target.transform.position.x);
        m_material.SetFloat("_CenterY", target.transform.position.y);
        m_material.SetFloat("_Radius", fRadius);
    }
}
