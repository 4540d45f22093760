/*
 * Animates a tip coin into the money total. A click detaches the coin and grows it. It then
 * shrinks while flying to the TotalMoney text, turns transparent and stops taking clicks, and the
 * text's font pulses before the tip is added to GameManager's total and the coin is destroyed.
 * Boolean flags chain these stages, and Update calls every stage each frame while a
 * MainCanvas-tagged object exists. Motion uses unscaled time, so it still plays when
 * Time.timeScale is zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Coin : MonoBehaviour
{
    public double m_dTip;

    float m_fEnlargeSpeed = 10f;
    float m_fLessenSpeed = 6f;
    float m_fMoveSpeed = 50f;

    bool m_bCanEnlarge;
    bool m_bCanLessen;
    bool m_bCanMove;
    bool m_bCanAni;

    Transform m_tfTotalMoney;
   
    Text m_text;
    bool m_bResume;

    // Start is called before the first frame update
    void Start()
    {
        m_tfTotalMoney = GameObject.Find("Titlebar/TotalMoney").transform;
        m_text = m_tfTotalMoney.GetComponent<Text>();
    }

    

    // Update is called once per frame
    void Update()
    {
        if(GameObject.FindGameObjectWithTag("MainCanvas") == null)
        {
            return;
        }

        Enlarge();
        AddToTotal();
        Lessen();
        AniTotalMoney();
    }

    private void OnMouseDown()
    {
        if (GameObject.FindGameObjectWithTag("MainCanvas") == null)
        {
            return;
        }

        // Detaching from the parent keeps the coin from following whatever it was attached to once
        // the animation starts.
        this.transform.parent = null;                
        m_bCanEnlarge = true;
    }

    /// <summary>
    /// 放大金币
    /// </summary>
    void Enlarge()
    {
        if (m_bCanEnlarge)
        {
            this.transform.localScale += new Vector3(Time.unscaledDeltaTime * m_fEnlargeSpeed, Time.unscaledDeltaTime * m_fEnlargeSpeed);
            // At 10 units per second, a coin at scale 1 reaches 3 in about 0.2 seconds. Then
            // moving and shrinking start together.
            if (this.transform.localScale.x >= 3)
            {
                m_bCanEnlarge = false;
                m_bCanMove = true;
                m_bCanLessen = true;
            }
        }        
    }

    /// <summary>
    /// 缩小金币
    /// </summary>
    void Lessen()
    {
        if (m_bCanLessen)
        {
            this.transform.localScale -= new Vector3(Time.unscaledDeltaTime * m_fLessenSpeed, Time.unscaledDeltaTime * m_fLessenSpeed);
            // Shrinking also stops as soon as the coin arrives, even if it is still above scale 1.
            if (this.transform.localScale.x <= 1 || m_bCanMove == false)
            {
                m_bCanLessen = false;
            }
        }        
    }

    /// <summary>
    /// 移动到总金额
    /// </summary>
    void AddToTotal()
    {
        if (m_bCanMove)
        {
            // TotalMoney's position is converted from screen to world space. The coin steps toward
            // it at a constant 50 units per second, whatever the distance.
            this.transform.Translate((Camera.main.ScreenToWorldPoint(m_tfTotalMoney.position) - this.transform.position).normalized * Time.unscaledDeltaTime * m_fMoveSpeed); 

            if(Vector3.Distance(Camera.main.ScreenToWorldPoint(m_tfTotalMoney.position), this.transform.position) <= 2)
            {
                m_bCanMove = false;
                SpriteRenderer spr = this.GetComponent<SpriteRenderer>();
                Color color = spr.material.color;                
                color.a = 0;
                spr.material.color = color;
                this.transform.GetComponent<BoxCollider2D>().enabled = false;

                Camera.main.GetComponent<MainCamera>().PlayTip();
                m_bCanAni = true;
            }
        }        
    }

    void AniTotalMoney()
    {
        if (m_bCanAni)
        {
            if (m_bResume)
            {
                // Font steps are per frame, not timed: the text drops by 5 until it is 15 or less,
                // then rises by 5 until it is capped at 30.
                m_text.fontSize += 5;

                if (m_text.fontSize >= 30)
                {
                    m_text.fontSize = 30;
                    m_bCanAni = false;
                    
                    // The cast to ulong discards any fraction of the tip.
                    GameManager._Instance.m_ulTotalMoney += (ulong)m_dTip;                                        
                    GameManager._Instance.ShowTotalMoney();
                    Destroy(this.gameObject);
                }
            }
            else
            {
                m_text.fontSize -= 5;

                if (m_text.fontSize <= 15)
                {
                    m_bResume = true;
                }
            }

            
        }
    }
}
