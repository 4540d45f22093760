/*
 * Scrolls the main camera vertically through a stack of ten cities using touch or mouse input, and
 * keeps the title bar and per-city UI in step with the camera's position. Update samples the
 * pointer: while it is held, MoveCamera drags the camera with it. A quick release with enough
 * vertical travel starts a fixed-speed glide that stops at a neighbouring city's conveyor belt,
 * found by GetStopYForUp or GetStopYForDown, or after a fixed distance. Ten separator objects
 * found in Start split the world into y bands, and every lookup here maps the camera's y to one
 * band, so the separators must ascend in y from City1Spe to City10Spe. Each camera move ends in
 * SetCityName, which writes the current and next city names onto MainCamera and toggles lock,
 * unlock and upgrade UI for that city.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchLayer : MonoBehaviour {

    /// <summary>
    /// Overlays on the food, speed and seat upgrade controls; SetCityName activates them while the
    /// current city is locked and hides them on the first call from Start.
    /// </summary>
    public GameObject _FoodUpDis;
    public GameObject _SpeedUpDis;
    public GameObject _SeatUpDis;

    //触屏
    Vector3 m_startPos; //首触位置  
    Vector3 m_endPos; //终触位置
    /// <summary>
    /// True from a press until its release; while true, Update samples the pointer and calls
    /// MoveCamera every frame.
    /// </summary>
    public bool m_bDown = false;
    /// <summary>
    /// True while a post-release glide runs; cleared when the glide reaches its stop y, travels its
    /// fixed distance or hits a y bound, and on each new press.
    /// </summary>
    public bool m_bCanMove = false;
    /// <summary>
    /// Glide distance in world units from m_fPrevCameraY, used when no neighbouring stop was found.
    /// </summary>
    float m_fInertia = 40;  //惯性
    /// <summary>
    /// Glide speed in world units per unscaled second; at 60 fps that is about 0.58 units per
    /// frame.
    /// </summary>
    float m_fSpeed = 35;    //移速
    /// <summary>
    /// Camera y at the moment of release, the base for the fixed-distance glide.
    /// </summary>
    float m_fPrevCameraY = 0;
    //sperator  
    GameObject m_objCity1Spe;
    GameObject m_objCity2Spe;
    GameObject m_objCity3Spe;
    GameObject m_objCity4Spe;
    GameObject m_objCity5Spe;
    GameObject m_objCity6Spe;
    GameObject m_objCity7Spe;
    GameObject m_objCity8Spe;
    GameObject m_objCity9Spe;
    GameObject m_objCity10Spe;
    ValueConfig m_valueConfig;
    GameObject m_objCityName; //显示城市名字
    GameObject m_objCityIcon; //显示城市图标

    float m_fDifferent;
    /// <summary>
    /// Gates the stop-target lookup so it runs once per glide; set again on each press and when a
    /// glide ends.
    /// </summary>
    public bool m_bCanChangeName = true;
    bool m_bCameraUp = false;
    /// <summary>
    /// Stop y of the current glide, where 0 means no target was found.
    /// </summary>
    float m_fY;
    /// <summary>
    /// Seconds the current press has been held, measured in unscaled time.
    /// </summary>
    public float m_fTimeCount = 0;

    private void Start()
	{
        // The separators must be found before SetCityName(true) below, because it reads their
        // positions.
        m_valueConfig = GameManager._Instance.m_valueConfig;
        m_objCityName = GameObject.Find("Canvas/Titlebar/CityName/TxtName");
        m_objCityIcon = GameObject.Find("Canvas/Titlebar/CityName/Icon");

 		m_objCity1Spe = GameObject.Find("SperatorBg/City1Spe");
        m_objCity2Spe = GameObject.Find("SperatorBg/City2Spe");
        m_objCity3Spe = GameObject.Find("SperatorBg/City3Spe");
        m_objCity4Spe = GameObject.Find("SperatorBg/City4Spe");
        m_objCity5Spe = GameObject.Find("SperatorBg/City5Spe");
        m_objCity6Spe = GameObject.Find("SperatorBg/City6Spe");
        m_objCity7Spe = GameObject.Find("SperatorBg/City7Spe");
        m_objCity8Spe = GameObject.Find("SperatorBg/City8Spe");
        m_objCity9Spe = GameObject.Find("SperatorBg/City9Spe");
        m_objCity10Spe = GameObject.Find("SperatorBg/City10Spe");

        // Passing true only sets the name, icon and next city and hides the three overlays; the
        // lock, money and music work is skipped.
        SetCityName(true);
	}

	void Update()
	{
        if (Input.GetMouseButtonDown(0)) {

            // When UIManager refuses clicks, the return ends this Update early, so a running glide
            // also pauses for that frame.
            bool bCanClick = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>()
                .CanClick();
            if (!bCanClick) {
                return;
            }
        // A second down event while already held is ignored; a new press cancels any running
        // glide.
        if (!m_bDown) {
            m_fTimeCount = 0;
            m_bCanMove = false;
            m_bDown = true;
                m_startPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                m_bCanChangeName = true;
            }
        }
        if (Input.GetMouseButtonUp(0)) {
            // m_endPos still holds the last held frame's sample, because m_bDown is cleared here
            // before the sampling block below runs. For example, a 0.2 s press whose sample
            // differs by 0.5 units starts a glide, but a 0.4 s press never does.
            if(m_fTimeCount < 0.3f && Mathf.Abs(m_endPos.y - m_startPos.y) > 0.2f){
                m_bCanMove = true;
            }
            if(m_fTimeCount >= 0.3){
                m_bCanMove = false;
            }
            m_bDown = false;
            m_fPrevCameraY = Camera.main.transform.position.y;      
        }

        if (m_bDown) {
            // Unscaled time keeps the 0.3 s flick window working even when Time.timeScale is 0.
            m_fTimeCount += Time.unscaledDeltaTime;
            m_endPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            MoveCamera();
        }  

        if (m_bCanMove) {
            UIManager script = GameObject.Find("UIManager").GetComponent<UIManager>();
            // With the seat or speed panel open, the glide is paused rather than cancelled, since
            // m_bCanMove stays true.
            if (script.m_bSeatShown || script.m_bSpeedShown) {
                return;
            }
            //up
            if (m_endPos.y - m_startPos.y > 0) {
                Camera.main.transform.Translate(0,-Time.unscaledDeltaTime*m_fSpeed , 0);
                if (m_bCanChangeName) {
                     m_fY = GetStopYForUp();
                    m_bCanChangeName = false;
                }
                // No target: for a release at y 120, the glide stops once the camera is at or
                // below 80.
                if (m_fY == 0) {
                    if(m_fPrevCameraY - m_fInertia >= Camera.main.transform.position.y){
                            m_bCanMove = false;
                            m_bCanChangeName = true;
                        }
                }else{
                    // The glide stops on the first frame at or past the target, so it may
                    // overshoot by up to one frame's step without snapping back.
                    if (m_fY >= Camera.main.transform.position.y){
                            m_bCanChangeName = true;
                            m_bCanMove = false;
                        }
                }
                
            }
            if (m_endPos.y - m_startPos.y < 0) {
                // The finger moved down, so the camera rises toward higher cities using
                // GetStopYForDown.
                Camera.main.transform.Translate(0,Time.unscaledDeltaTime*m_fSpeed, 0);
                if(m_bCanChangeName){
                    m_fY = GetStopYForDown();
                    m_bCanChangeName = false;
                }
                if (m_fY == 0) {
                    if(m_fPrevCameraY + m_fInertia <= Camera.main.transform.position.y){
                            m_bCanMove = false;
                            m_bCanChangeName = true;
                        }
                }else{
                    if (m_fY <= Camera.main.transform.position.y){
                        m_bCanChangeName = true;
                        m_bCanMove = false;

                    }
                }
            }

            // The scrollable range is y -2 to 331; reaching either bound clamps the camera and
            // ends the glide.
            if(Camera.main.transform.position.y < -2){
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,-2,Camera.main.transform.position.z);
                m_bCanMove = false;
            }
            if(Camera.main.transform.position.y > 331){
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,331,Camera.main.transform.position.z);
                m_bCanMove = false;
            }
            // This runs every glide frame, so all of SetCityName's work repeats each frame.
            SetCityName(false);
        }
	}

    /// <summary>
    /// Moves the camera opposite to the finger's world offset from the press point. Because
    /// m_startPos stays fixed while m_endPos is re-projected through the moved camera each frame,
    /// the offset shrinks as the camera catches up instead of accumulating.
    /// </summary>
    void MoveCamera() {
        
        //前屏滑后十数帧屏幕移动对应的场景位置 
        float fMove = m_endPos.y - m_startPos.y ;       
        // Any nonzero drag closes the side panels through ResumeRightBtns.
        if (fMove > 0) {
            Camera.main.transform.position -= new Vector3(0, fMove, 0);
            ResumeRightBtns();

        }
        if (fMove < 0) {
            Camera.main.transform.position -= new Vector3(0, fMove, 0);
            ResumeRightBtns();
           
        }
        // Dragging is clamped to the same -2 to 331 range as the glide.
        if(Camera.main.transform.position.y < -2){
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,-2,Camera.main.transform.position.z);
        }
        if(Camera.main.transform.position.y > 331){
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,331,Camera.main.transform.position.z);
            m_bCanMove = false;
        }
        SetCityName(false);
    }

    /// <summary>
    /// Returns the conveyor belt y of the city one band above the camera, the stop for an upward
    /// glide. A camera between City3Spe and City4Spe is in city4 and gets city5's belt. Returns 0
    /// in the top band or above it.
    /// </summary>
    float GetStopYForDown() {

        float fY = Camera.main.transform.position.y;
        float fCity1SpeY = m_objCity1Spe.transform.position.y;
        float fCity2SpeY = m_objCity2Spe.transform.position.y;
        float fCity3SpeY = m_objCity3Spe.transform.position.y;
        float fCity4SpeY = m_objCity4Spe.transform.position.y;
        float fCity5SpeY = m_objCity5Spe.transform.position.y;
        float fCity6SpeY = m_objCity6Spe.transform.position.y;
        float fCity7SpeY = m_objCity7Spe.transform.position.y;
        float fCity8SpeY = m_objCity8Spe.transform.position.y;
        float fCity9SpeY = m_objCity9Spe.transform.position.y;
        float fCity10SpeY = m_objCity10Spe.transform.position.y;
        string strCurStop = "";

        // These are independent ifs, so if separators were out of order the last matching band
        // would win; below City1Spe the target is city2.
        if(fY <= fCity1SpeY){
            strCurStop = "city2";
        }
        if(fY <= fCity2SpeY && fY > fCity1SpeY){
            strCurStop = "city3";
        }
        if(fY <= fCity3SpeY && fY > fCity2SpeY){
            strCurStop = "city4";
        }
        if(fY <= fCity4SpeY && fY > fCity3SpeY){
            strCurStop = "city5";
        }
        if(fY <= fCity5SpeY && fY > fCity4SpeY){
            strCurStop = "city6";
        }
        if(fY <= fCity6SpeY && fY > fCity5SpeY){
            strCurStop = "city7";
        }
        if(fY <= fCity7SpeY && fY > fCity6SpeY){
            strCurStop = "city8";
        }
        if(fY <= fCity8SpeY && fY > fCity7SpeY){
            strCurStop = "city9";
        }
        if(fY <= fCity9SpeY && fY > fCity8SpeY){
            strCurStop = "city10";
        }
        // The top band has no higher city, so no target is set.
        if(fY <= fCity10SpeY && fY > fCity9SpeY){
            strCurStop = "" ;
        }
        float fReturnY = 0;

        if(strCurStop != ""){
            // The belt is looked up by path under the city object on every call.
            fReturnY = GameObject.Find(strCurStop+"/conveyor_belt").GetComponent<ConveyorBelt>().transform.position.y;
        }
        return fReturnY;
    }

    /// <summary>
    /// Mirror of GetStopYForDown for a downward glide: returns the belt y of the city one band
    /// below, so a camera in city2's band gets city1's belt. Returns 0 in city1's band or above
    /// City10Spe.
    /// </summary>
    float GetStopYForUp() {
        float fY = Camera.main.transform.position.y;
        float fCity1SpeY = m_objCity1Spe.transform.position.y;
        float fCity2SpeY = m_objCity2Spe.transform.position.y;
        float fCity3SpeY = m_objCity3Spe.transform.position.y;
        float fCity4SpeY = m_objCity4Spe.transform.position.y;
        float fCity5SpeY = m_objCity5Spe.transform.position.y;
        float fCity6SpeY = m_objCity6Spe.transform.position.y;
        float fCity7SpeY = m_objCity7Spe.transform.position.y;
        float fCity8SpeY = m_objCity8Spe.transform.position.y;
        float fCity9SpeY = m_objCity9Spe.transform.position.y;
        float fCity10SpeY = m_objCity10Spe.transform.position.y;
        string strCurStop = "";

        if(fY <= fCity1SpeY){
            strCurStop = "" ;
        }
        if(fY <= fCity2SpeY && fY > fCity1SpeY){
            strCurStop = "city1";
        }
        if(fY <= fCity3SpeY && fY > fCity2SpeY){
            strCurStop = "city2";
        }
        if(fY <= fCity4SpeY && fY > fCity3SpeY){
            strCurStop = "city3";
        }
        if(fY <= fCity5SpeY && fY > fCity4SpeY){
            strCurStop = "city4";
        }
        if(fY <= fCity6SpeY && fY > fCity5SpeY){
            strCurStop = "city5";
        }
        if(fY <= fCity7SpeY && fY > fCity6SpeY){
            strCurStop = "city6";
        }
        if(fY <= fCity8SpeY && fY > fCity7SpeY){
            strCurStop = "city7";
        }
        if(fY <= fCity9SpeY && fY > fCity8SpeY){
            strCurStop = "city8";
        }
        if(fY <= fCity10SpeY && fY > fCity9SpeY){
            strCurStop = "city9";
        }

        float fReturnY = 0;

        if(strCurStop != ""){
            fReturnY = GameObject.Find(strCurStop+"/conveyor_belt").GetComponent<ConveyorBelt>().transform.position.y;
        }
        return fReturnY;

    }
    
    /// <summary>
    /// Stores in _NextCityName the neighbour the camera leans toward. For "city3" with its belt at
    /// y 100 and the camera at 90, the result is "city2"; with the camera at 110 it is "city4".
    /// </summary>
    void SetCloserCity() {
        string strCurCity = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
        // Remove(0, 4) strips the four-character prefix of names like "city10"; int.Parse throws
        // if the name has another form.
        int iCityNum = int.Parse(strCurCity.Remove(0, 4));
        string strNextCity = "city";

		if (GameObject.Find (strCurCity + "/conveyor_belt").GetComponent<ConveyorBelt> ().transform.position.y >= Camera.main.transform.position.y) {
			iCityNum --;
		} else {
			iCityNum ++;
		}
        strNextCity = strNextCity + iCityNum;
        Camera.main.GetComponent<MainCamera>()._NextCityName = strNextCity;
    }

    void SetCityIcon() {
        int iCityNum = int.Parse(Camera.main.GetComponent<MainCamera>()._CurrentCityName.Remove(0, 4));

        // If the sprite cannot be loaded, the message is logged and the previous icon stays.
        Sprite spRes = Resources.Load<Sprite>("Images/City"+iCityNum+"/Env/top");
        if (spRes != null) {
            m_objCityIcon.GetComponent<Image>().sprite = spRes;
        }else {
            Debug.Log("SetCityIcon:spRes is null");
        }
    }

    /// <summary>
    /// Maps the camera y to a city band and updates MainCamera and the title bar. When bFirst is
    /// false it also refreshes lock, unlock and upgrade state for that city. MoveCamera and the
    /// glide call it every frame.
    /// </summary>
    void SetCityName(bool bFirst) {
        float fCameraY = Camera.main.transform.position.y;
        float fCity1SpeY = m_objCity1Spe.transform.position.y;
        float fCity2SpeY = m_objCity2Spe.transform.position.y;
        float fCity3SpeY = m_objCity3Spe.transform.position.y;
        float fCity4SpeY = m_objCity4Spe.transform.position.y;
        float fCity5SpeY = m_objCity5Spe.transform.position.y;
        float fCity6SpeY = m_objCity6Spe.transform.position.y;
        float fCity7SpeY = m_objCity7Spe.transform.position.y;
        float fCity8SpeY = m_objCity8Spe.transform.position.y;
        float fCity9SpeY = m_objCity9Spe.transform.position.y;
        float fCity10SpeY = m_objCity10Spe.transform.position.y;

        // listCityName is indexed by city number minus one; above City10Spe no band matches, so
        // the previous name and city stay.
        if(fCameraY <= fCity1SpeY){
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city1";
            m_objCityName.GetComponent<Text>().text = m_valueConfig.listCityName[0];
        }
        if(fCameraY <= fCity2SpeY && fCameraY > fCity1SpeY){
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city2";
            m_objCityName.GetComponent<Text>().text = m_valueConfig.listCityName[1];
        }
        if(fCameraY <= fCity3SpeY && fCameraY > fCity2SpeY){
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city3";
            m_objCityName.GetComponent<Text>().text = m_valueConfig.listCityName[2];
        }
        if(fCameraY <= fCity4SpeY && fCameraY > fCity3SpeY){
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city4";
            m_objCityName.GetComponent<Text>().text = m_valueConfig.listCityName[3];
        }
        if(fCameraY <= fCity5SpeY && fCameraY > fCity4SpeY){
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city5";
            m_objCityName.GetComponent<Text>().text = m_valueConfig.listCityName[4];
        }
        if(fCameraY <= fCity6SpeY && fCameraY > fCity5SpeY){
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city6";
            m_objCityName.GetComponent<Text>().text = m_valueConfig.listCityName[5];
        }
        if(fCameraY <= fCity7SpeY && fCameraY > fCity6SpeY){
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city7";
            m_objCityName.GetComponent<Text>().text = m_valueConfig.listCityName[6];
        }
        if(fCameraY <= fCity8SpeY && fCameraY > fCity7SpeY){
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city8";
            m_objCityName.GetComponent<Text>().text = m_valueConfig.listCityName[7];
        }
        if(fCameraY <= fCity9SpeY && fCameraY > fCity8SpeY){
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city9";
            m_objCityName.GetComponent<Text>().text = m_valueConfig.listCityName[8];
        }
        if(fCameraY <= fCity10SpeY && fCameraY > fCity9SpeY){
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city10";
            m_objCityName.GetComponent<Text>().text = m_valueConfig.listCityName[9];
        }
        // Both helpers read the _CurrentCityName just written above, so they must come after the
        // band checks.
        SetCityIcon();
        SetCloserCity();
        if (!bFirst) {
            string strCurCity = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
            
            bool bUnlocked = GameObject.Find(strCurCity+"/CityManager").GetComponent<CityManager>()._bUnlocked;
            // The overlays are shown exactly when the current city is still locked.
            _FoodUpDis.SetActive(!bUnlocked);
            _SeatUpDis.SetActive(!bUnlocked);
            _SpeedUpDis.SetActive(!bUnlocked);
            
            GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
            // For a locked city, the locked chefs' lock colliders are disabled, and the unlock
            // control is enabled only if total money covers the city's price in dtLockCity.
            if (!bUnlocked) {
                GameObject.Find(strCurCity + "/LockedChefWhite/lock").GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find(strCurCity + "/LockedChefRed/lock").GetComponent<BoxCollider2D>().enabled = false;

                GameManager _script = GameObject.Find("GameManager").GetComponent<GameManager>();
                CityManager citymanager = GameObject.Find(strCurCity+"/CityManager").GetComponent<CityManager>();
                ulong ultotalmoney = _script.m_ulTotalMoney;
                if(strCurCity != "city1"){
                    double dNeedMoney = _script.m_valueConfig.dtLockCity[strCurCity];
                    // The ulong total is converted to double for this comparison.
                    if(ultotalmoney < dNeedMoney){
                        citymanager.m_objUnlockCityDis.SetActive(true);
                        citymanager.m_objUnlockCity.GetComponent<BoxCollider2D>().enabled = false;
                    }else{
                        citymanager.m_objUnlockCityDis.SetActive(false);
                        citymanager.m_objUnlockCity.GetComponent<BoxCollider2D>().enabled = true;
                    }
                }else{
                    // When the current city is city1, it is city2's unlock control that is
                    // disabled and its overlay shown.
                    GameObject.Find("city2/CityManager").GetComponent<CityManager>().m_objUnlockCityDis.SetActive(true);
                    GameObject.Find("city2/CityManager").GetComponent<CityManager>().m_objUnlockCity.GetComponent<BoxCollider2D>().enabled = false;
                }

                GameManager._Instance._SeatWaring.SetActive(false);
                GameManager._Instance._SpeedWarning.SetActive(false);
                GameManager._Instance._FoodWaring.SetActive(false);
               
            } else {
                // An unlocked city gets its seat and speed upgrades rebuilt and its chefs' food
                // checked.
                string strCityName = GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName;
                GameObject.Find("SeatContainer").GetComponent<SeatContainer>().InitSeatUpgrade(strCityName, true);

                GameObject.Find("SpeedContainer").GetComponent<SpeedContainer>().InitSpeedUpgrade(strCityName, true);

                GameManager._Instance.CheckFoodForAllChef();
            }
        } else {
            _FoodUpDis.SetActive(false);
            _SeatUpDis.SetActive(false);
            _SpeedUpDis.SetActive(false);
        }

		// Reaching city2 or city4 triggers LoadScenesImmediately for three further scene numbers
		// each; this repeats on every frame spent in those bands while moving.
		switch (int.Parse(Camera.main.GetComponent<MainCamera>()._CurrentCityName.Remove(0, 4))) {
		case 2:
			GameManager._Instance.LoadScenesImmediately (false, 5);
			GameManager._Instance.LoadScenesImmediately (false, 6);
			GameManager._Instance.LoadScenesImmediately (false, 7);
			break;
		case 4:
			GameManager._Instance.LoadScenesImmediately (false, 8);
			GameManager._Instance.LoadScenesImmediately (false, 9);
			GameManager._Instance.LoadScenesImmediately (false, 10);
			break;
		}
    }

    /// <summary>
    /// Closes the seat, speed and food panels by clearing their flags and animator bools, then
    /// refreshes upgrades if the current city is unlocked.
    /// </summary>
    void ResumeRightBtns() {
        UIManager script = GameObject.Find("UIManager").GetComponent<UIManager>();
        
        if (script.m_bSeatShown) {
            script.m_bSeatShown = false;
            script.m_aniSeat.SetBool("bShowSeatContainer", script.m_bSeatShown);
        }
        if (script.m_bSpeedShown) {
            script.m_bSpeedShown = false;
            script.m_aniSpeed.SetBool("bShowSpeedContainer", script.m_bSpeedShown);
        }
        if (script.m_bFoodShown) {
            script.m_bFoodShown = false;
            script.m_aniFood.SetBool("bFoodShow", script.m_bFoodShown);
        }

        // Called from MoveCamera before SetCityName, so this is the city from the previous frame's
        // position.
        string strCityName = GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName;

        bool bUnlocked = GameObject.Find(strCityName+"/CityManager").GetComponent<CityManager>()._bUnlocked;

        if(bUnlocked){
            GameObject.Find("SeatContainer").GetComponent<SeatContainer>().InitSeatUpgrade(strCityName, true);

            GameObject.Find("SpeedContainer").GetComponent<SpeedContainer>().InitSpeedUpgrade(strCityName, true);

            GameManager._Instance.CheckFoodForAllChef();
        }
    }
}
