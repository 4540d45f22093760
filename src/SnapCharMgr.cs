/*
 * Snaps a horizontal ScrollRect to whole pages, one page per child of content. OnEnable sizes
 * content to one viewport width per child, precomputes each page's normalized scroll position,
 * jumps to UIManager's stored food page and sets the arrows. After a drag, OnEndDrag picks the
 * nearest page and Update eases the scroll there. The arrow buttons jump straight to a page
 * through pageTo and also advance the guide step. currentPageIndex drives both the arrows and
 * OnPageChanged.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SnapCharMgr : MonoBehaviour, IBeginDragHandler,IEndDragHandler
{
    private ScrollRect rect;

    public System.Action<int> OnPageChanged;

    public RectTransform content;

    public float sensitivity;

    private float targethorizontal;

    private bool isDrag;

    private float startTime;

    private float startDragHorizontal;

    private List<float> posList = new List<float>();

    private int currentPageIndex = -1;

    private bool stopMove = true;

    public float smooting = 4;

    private GameObject m_imgLeft;

    private GameObject m_imgRight;

    void OnEnable()
    {
        rect = transform.GetComponent<ScrollRect>();

        RectTransform rectTransform = GetComponent<RectTransform>();

        //Calc content width
        float flWidth = content.transform.childCount * rectTransform.rect.width;

        content.sizeDelta = new Vector2(flWidth, rectTransform.rect.height);

        float flDis = content.rect.width - rectTransform.rect.width;

        posList.Clear();
        for (int nIndex = 0; nIndex < rect.content.transform.childCount; nIndex++) {
            // Page i sits at width*i divided by the scrollable distance; with three 400-wide
            // pages, content is 1200, flDis is 800, and positions are 0, 0.5 and 1.
            posList.Add(rectTransform.rect.width * nIndex / flDis);
        }

        // Opens on the page stored in UIManager.
        pageTo( GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>().m_iFoodPage);

        SetArrow();
    }

    private void ResetArrow() {
        if (m_imgRight == null) {
            m_imgLeft = GameObject.Find("DlgFoodUpgrade/ImgLeft");
        }

        if (m_imgRight == null) {
            m_imgRight = GameObject.Find("DlgFoodUpgrade/ImgRight");
        }

        m_imgLeft.SetActive(false);

        m_imgRight.SetActive(false);
    }

    private void SetArrow() {
        ResetArrow();

        // Arrows are laid out for three pages: page 0 shows only right, page 1 both, page 2 only
        // left, and any other index shows none.
        switch(currentPageIndex) {
            case 0:
                m_imgRight.SetActive(true);
                break;

            case 1:
                m_imgLeft.SetActive(true);

                m_imgRight.SetActive(true);
                break;

            case 2:
                m_imgLeft.SetActive(true);
                break;

            default:
                break;
        }
    }

    public void OnClickLeftArrow() {
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MainCamera>().PlaySwitchChef();

        if (currentPageIndex > 0) {
            int iIndex = currentPageIndex - 1;

            pageTo(iIndex);
        }

        SetArrow();

        UIManager uiManager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>();

        // The pre-increment stores the new guide step in GameManager before passing it to
        // SetGuide.
        uiManager.SetGuide(++GameManager._Instance.m_iGuide);
    }

    public void OnClickRightArrow() {
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MainCamera>().PlaySwitchChef();

        if (currentPageIndex < 3) {
            int iIndex = currentPageIndex + 1;

            // pageTo ignores an index past the last page, so this click can leave the page
            // unchanged but still advances the guide.
            pageTo(iIndex);
        }

        SetArrow();

        UIManager uiManager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>();

        uiManager.SetGuide(++GameManager._Instance.m_iGuide);
    }

    private void Update() {
        // The easing only runs after OnEndDrag clears stopMove, and it pauses while a drag is in
        // progress.
        if (isDrag || stopMove) {
            return;
        }

        startTime += Time.deltaTime;

        // With smooting 4, flT reaches 1 after 0.25 seconds and the lerp lands exactly on the
        // target; before that, lerping from the current position each frame eases it in.
        float flT = startTime * smooting;

        rect.horizontalNormalizedPosition = Mathf.Lerp(rect.horizontalNormalizedPosition, targethorizontal, flT);

        if (flT >= 1) {
            stopMove = true;
        }
    }

    public void pageTo(int index) {
        if (index >= 0 && index < posList.Count) {
            // This jump is immediate: it sets neither targethorizontal nor stopMove.
            this.rect.horizontalNormalizedPosition = posList[index];

            SetPageIndex(index);
        }
    }

    private void SetPageIndex(int index) {
        // OnPageChanged fires only when the page actually changes.
        if (currentPageIndex != index) {
            currentPageIndex = index;

            if (OnPageChanged != null) {
                OnPageChanged(index);
            }
        }
    }

    public void OnBeginDrag(PointerEventData eventData) {
        isDrag = true;

        startDragHorizontal = rect.horizontalNormalizedPosition;
    }

    public void OnEndDrag(PointerEventData eventData) {
        float flNormalPosition = rect.horizontalNormalizedPosition;

        // The drag is extrapolated by sensitivity: starting at 0.2 and releasing at 0.3 with
        // sensitivity 2 gives 0.3 + 0.1*2 = 0.5, then clamped to 0..1.
        flNormalPosition += (flNormalPosition - startDragHorizontal) * sensitivity;

        flNormalPosition = flNormalPosition < 1 ? flNormalPosition : 1;

        flNormalPosition = flNormalPosition > 0 ? flNormalPosition : 0;

        int iIndex = 0;

        float xDis = Mathf.Abs(this.posList[iIndex] - flNormalPosition);

        //Find nearest page index
        for (int nIndex = 1; nIndex < this.posList.Count; nIndex++) {
            float flD = Mathf.Abs(this.posList[nIndex] - flNormalPosition);

            // Strict less-than keeps the lower page on a tie.
            if (flD < xDis) {
                iIndex = nIndex;

                xDis = flD;
            }
        }

        this.SetPageIndex(iIndex);

        //Assign endtime pos
        this.targethorizontal = this.posList[iIndex];

        this.isDrag = false;

        // Resetting startTime restarts the easing from flT 0.
        this.startTime = 0;

        this.stopMove = false;

        SetArrow();
    }
}
