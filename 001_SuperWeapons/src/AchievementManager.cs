/*
 * Builds the achievements screen and drives its back button. Awake collects every object tagged
 * ach_in_scene, instantiates the header and back button at positions derived from the screen
 * extent Utility reports, colours each completed achievement's label and its parent image green,
 * and instantiates a counter showing how many are done. While the component is enabled it listens
 * to EasyTouch touch start and touch up. On both events it passes the back button and its first
 * child to exchangeRendererVisiblity, and on release it runs the button's action if the touch ends
 * inside it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class AchievementManager : MonoBehaviour {

    /// <summary>
    /// Holds every object tagged ach_in_scene at the moment Awake runs; objects spawned later are
    /// not included.
    /// </summary>
    List<GameObject> m_ach_list;
    GameObject m_backBtn;
    GameObject m_topHeader;
    Vector2 instPos;
    GameObject m_achCount;
    bool touchDisabled;
    /// <summary>
    /// Subscriptions are removed again in OnDisable, so a disabled or destroyed screen stops
    /// receiving EasyTouch events.
    /// </summary>
    void OnEnable()
    {
        EasyTouch.On_TouchUp += On_TouchUp;
        EasyTouch.On_TouchStart += On_TouchStart;
    }
    void OnDisable()
    {
        UnsubscribeEvent();
    }
    void UnsubscribeEvent()
    {
        EasyTouch.On_TouchUp -= On_TouchUp;
        EasyTouch.On_TouchStart -= On_TouchStart;
    }
    void On_TouchStart(Gesture gesture)
    {
        if (gesture.pickObject)
        {
            GameObject g = gesture.pickObject;
            if (Utility.isBackBtn(g.tag))
            {
                // The same call is made on touch up, so one full tap invokes it twice on the same
                // pair of objects.
                Utility.exchangeRendererVisiblity(g, g.transform.GetChild(0).gameObject);
            }
        }
    }
    void On_TouchUp(Gesture gesture)
    {
        if (gesture.pickObject)
        {
            GameObject g = gesture.pickObject;
            if (Utility.isBackBtn(g.tag))
            {
                Utility.exchangeRendererVisiblity(g, g.transform.GetChild(0).gameObject);
                
                // A release outside the button's rect still runs the visibility call above but
                // skips the action, so dragging off the button cancels the tap.
                if (Utility.withInRect(gesture.position, g))
                {
                    Utility.touchAction(g);
                }
            }
        }
    }
    
    void Awake()
    {
        m_ach_list = new List<GameObject>();
        GameObject[] ach_arr = GameObject.FindGameObjectsWithTag("ach_in_scene");
        for (int i =0; i<ach_arr.Length ; i++)
        {
            m_ach_list.Add(ach_arr[i]);
        }
        instPos = Utility.getScreenWidthFromWorldZero();
        achievementCenterLabelAndBackBtn();
        // Each entry is the scene name of a label GameObject; it is mapped through
        // ACH_ACTUAL_NAME_TO_NAME to the key that DataSave uses, and completion is tested as the
        // string "true".
        for (int _i = 0; _i < Constants.C_ACHIEVEMENTS.achievementTestNameList.Length; _i++)
        {
            string currTExtName = Constants.C_ACHIEVEMENTS.achievementTestNameList[_i];
            string currActualName = Constants.C_ACHIEVEMENTS.ACH_ACTUAL_NAME_TO_NAME[currTExtName];
            if (Utility.getDataSave().isAchievementDone(currActualName) == "true")
            {
                // Labels missing from the scene are skipped; otherwise both the Text and the Image
                // on the label's parent are tinted when present.
                GameObject _achievementText = GameObject.Find(currTExtName);
                if (_achievementText)
                {
                    UnityEngine.UI.Text t =  _achievementText.GetComponent<UnityEngine.UI.Text>();
                    if(t)
                    t.color = new Color(0f,1f,0f,1f);

                    UnityEngine.UI.Image i = _achievementText.GetComponent<RectTransform>().parent.GetComponent<Image>();
                    if(i)
                    i.color = new Color(0f, 1f, 0f, 1f);
                }
            }
        }
        // With instPos (16, 10) the counter goes to (8 - 2, 5 - 0.625) = (6, 4.375).
        Vector3 achCountInstPos = new Vector3(instPos.x/2 - instPos.x/8, instPos.y/2-instPos.y/16, 0f);
        int _arch_count = Utility.getDataSave().getTotalAchievementDone();
        m_achCount = Utility.loadResource(Constants.C_Paths.achievementsCount);
        m_achCount = Instantiate(m_achCount, achCountInstPos, Quaternion.identity) as GameObject;
        // The count Text must be two levels below the prefab root; a different hierarchy makes
        // GetChild throw.
        Text countText = m_achCount.GetComponent<RectTransform>().GetChild(0).GetChild(0).GetComponent<Text>();
        if (countText)
        {
            countText.text = _arch_count.ToString();
        }
    }

    /// <summary>
    /// With screenBounds (16, 10) and a back button of size (1, 1), the header is placed at y = 5 -
    /// 0.8 = 4.2. The back button is placed at x = -8 + 1 + 1 = -6 and y = 5 - 10/70 - 1, which is
    /// about 3.86.
    /// </summary>
    void achievementCenterLabelAndBackBtn()
    {
        Vector2 screenBounds = Utility.getScreenWidthFromWorldZero();
        m_backBtn = Utility.loadResource(Constants.C_NEW_UI.headerBackBtn);
        m_topHeader = Utility.loadResource(Constants.C_Paths.achievementsHeader);
        Vector3 topHeaderInstPos = new Vector3(0f, (screenBounds.y / 2) - (screenBounds.y * 0.08f), 0f);
        Vector3 backBtnPos = new Vector3(-screenBounds.x / 2 + screenBounds.x / 12, (screenBounds.y / 2), 0f);
        // The size is read from the loaded prefab before instantiation and offsets the button
        // inward from the left and top edges by its full width and height.
        Vector2 backBtnSize = Utility.getBounds(m_backBtn);

        m_topHeader = Instantiate(m_topHeader, topHeaderInstPos, Quaternion.identity) as GameObject;
        Vector3 backBtnInstPos = new Vector3(-screenBounds.x / 2 + (screenBounds.x / 16) +
            ( backBtnSize.x),
            backBtnPos.y - (screenBounds.y / 70) - ( backBtnSize.y), 0f);
        m_backBtn = Instantiate(m_backBtn, backBtnInstPos, Quaternion.identity) as GameObject;
    }
    
}
