/*
 * Scores a timed food-catching round. Update drains a 21-second countdown into the Countdown
 * slider. Each trigger contact with an integer-named collider plays a click and a destroy
 * animation there, adds a scaled price to m_ulTotalPrice, flashes that food's unit price on the
 * first child's text and destroys the object. When time runs out, Update pays the total into
 * SceneParam and GameManager, shows the bonus dialog, stops food generation and destroys the
 * remaining clones.
 */
using DragonBones;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Fat : MonoBehaviour
{
    public GameObject _DlgBonus;
    public GameObject _BtnMask;
    private List<Food> m_listFood;
    public GameObject _objDestroyAni;
    private GameObject m_objCountdown;
    /// <summary>
    /// Seconds left in the round; Start resets it to 21, and the round ends on the first frame it
    /// falls below zero.
    /// </summary>
    private float m_tcCountdown = 21f;
    private bool m_bCanEmpty;
    private ulong m_ulTotalPrice;
    private bool m_bGameOver;
    private UnityArmatureComponent m_armDestroy;

    // Start is called before the first frame update
    void Start()
    {
        m_listFood = new FoodStore().m_listFoods;
        m_objCountdown = GameObject.Find("GameFat(Clone)/Canvas/Countdown");
        m_tcCountdown = 21f;
        m_objCountdown.GetComponent<Slider>().value = m_tcCountdown;
        GetComponent<AudioSource>().mute = SceneParam.bMuteMusic;
    }

    // Update is called once per frame
    void Update()
    {
        if (!m_bGameOver)
        {
            m_tcCountdown -= Time.deltaTime;
            if (m_tcCountdown >= 0)
            {
                m_objCountdown.GetComponent<Slider>().value = m_tcCountdown;
            }
            else
            {
                // This branch runs once, because m_bGameOver is set at its end and Update then
                // skips all countdown work.
                SceneParam.ulMiniTotalPrice = m_ulTotalPrice;
                GameManager._Instance.m_ulTotalMoney += m_ulTotalPrice;
                SceneParam.bFromScene = true;
                _DlgBonus.SetActive(true);
                GameObject.Find("GameFat(Clone)/MusicManager").GetComponent<MiniFatMusicManager>().PlayCalc();
                GameObject.Find("GameFat(Clone)/Canvas/DlgBonus/TxtTotalPrice").GetComponent<Text>().text = Comm.ConvertToUnit(m_ulTotalPrice);
                
                transform.GetChild(0).gameObject.SetActive(false);
                _BtnMask.SetActive(true);
                GameObject.Find("GameFat(Clone)/MiniUIManager").GetComponent<MiniUIManager>().m_bCanGenerate = false;

                // 清除食物
                List<GameObject> listFoodClone = GameObject.Find("GameFat(Clone)/MiniUIManager").GetComponent<MiniUIManager>().m_listFoodClone;
                for(int i = 0; i < listFoodClone.Count; i++)
                {
                    Destroy(listFoodClone[i]);
                }

                _objDestroyAni.SetActive(false);
                m_bGameOver = true;
            }

            if(m_bCanEmpty)
            {
                transform.GetChild(0).GetComponent<TextMeshPro>().text = "";
                m_bCanEmpty = false;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if("Ground" != collision.name)
        {
            int iFind = 0;
            // Only colliders whose object name parses as an integer count as food, and that
            // integer is the index into m_listFood, so names must stay within the list's range.
            bool b = int.TryParse(collision.name, out iFind);
            if( b == true )
            {
                GameObject.Find("GameFat(Clone)/MusicManager").GetComponent<MiniFatMusicManager>().PlayClick();

                _objDestroyAni.SetActive(true);
                m_armDestroy = _objDestroyAni.GetComponentInChildren<UnityArmatureComponent>();
                _objDestroyAni.transform.position = collision.transform.position;
                m_armDestroy.animation.Play("newAnimation", 1);

                double dPrice = m_listFood[iFind].m_dUnitPrice;
                // With a unit price of 1.5 and iUnlockCityNumber 2, this adds 1.5 × 2 × 2 × 100 =
                // 600; the cast drops any fraction.
                m_ulTotalPrice += (ulong) (dPrice * SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * 100);
                transform.GetChild(0).GetComponent<TextMeshPro>().text = Comm.ConvertToUnit(dPrice);
                // The price text is cleared in two steps: SetEmpty raises m_bCanEmpty after 0.2 s,
                // and the next Update empties the text and lowers the flag.
                Invoke("SetEmpty", 0.2f);

                // Dropping the object from the shared clone list means the end-of-round loop only
                // destroys food still on screen.
                GameObject.Find("MiniUIManager").GetComponent<MiniUIManager>().m_listFoodClone.Remove(collision.gameObject);
                Destroy(collision.gameObject);
            }
        }
    }

    void SetEmpty()
    {
        m_bCanEmpty = true;
    }

    private void OnAniDestroy(string type, EventObject eventObject)
    {
        _objDestroyAni.SetActive(false);
    }
}
