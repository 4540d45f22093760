using UnityEngine;

/// <summary>
/// 钱包：引导完成后 UIManager 每 5 秒调用一次 ShakeWallet，摇晃钱包提示小费奖励（OnClickWallet）。
/// A shake swings the wallet's own transform about z for m_fShakeTime seconds and ends where it
/// began; unscaled time keeps it the same length while the speed-up ad runs.
/// </summary>
public class Wallet : MonoBehaviour
{
    // 摇晃时长
    private float m_fShakeTime = 0.6f;
    // 摇晃幅度（角度）
    private float m_fShakeAngle = 15f;
    // 摇晃速度
    private float m_fShakeSpeed = 10f;

    private bool m_bCanShake;
    private float m_tcShake;
    private Quaternion m_qOrigin;

    // Update is called once per frame
    void Update()
    {
        if (m_bCanShake)
        {
            m_tcShake += Time.unscaledDeltaTime;
            if (m_tcShake >= m_fShakeTime)
            {
                // 回到原位
                transform.localRotation = m_qOrigin;
                m_bCanShake = false;
            }
            else
            {
                // Starts at 0, swings to +angle, then -angle and back.
                float fAngle = (Mathf.PingPong(m_tcShake * m_fShakeSpeed + 1, 2) - 1) * m_fShakeAngle;
                transform.localRotation = m_qOrigin * Quaternion.Euler(0, 0, fAngle);
            }
        }
    }

    /// <summary>
    /// 摇晃钱包
    /// </summary>
    public void ShakeWallet()
    {
        // A shake that is still running starts again from the rest it began at.
        if (!m_bCanShake)
        {
            m_qOrigin = transform.localRotation;
        }
        m_tcShake = 0;
        m_bCanShake = true;
    }
}
