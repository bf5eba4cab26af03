/*
 * Shows a large centred countdown number, advancing one step per showCountDown call: successive
 * calls display 3, 2, 1 and then 0. The call that displays 0 also runs Reset, which hides the text
 * and rearms the count at 3.
 */
using UnityEngine;

public class CountDown : tk2dUIBaseDemoController
{
    private tk2dTextMesh m_countDown;
    private int currCount;

    void Awake()
    {
        m_countDown = GetComponent<tk2dTextMesh>();
        m_countDown.text = "3";
        currCount = 3;
        m_countDown.scale = new Vector3(9f, 9f, 9f);
        m_countDown.transform.position =  Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width / 2, Screen.height / 2));
        m_countDown.gameObject.SetActive(false);
    }

    void Reset()
    {
        currCount = 3;
        m_countDown.text = "0";
        m_countDown.gameObject.SetActive(false);
    }
    public void showCountDown()
    {
        m_countDown.gameObject.SetActive(true);
        Debug.Log("STARTING COUNTDOWN");
        m_countDown.text = currCount.ToString();
        currCount--;
        if (currCount == -1)
        {
            Reset();
        }
    }
}
