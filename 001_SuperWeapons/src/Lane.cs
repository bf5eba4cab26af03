/*
 * Each Lane stores one lane's vertical position. The position is a screen-pixel y taken from a
 * fixed table of screen-height fractions, chosen by the level's lane count (3, 4 or 6) and the
 * lane number. The lane also keeps a world-space y computed through the main camera. Initialize
 * must run before the getters are useful.
 */
using UnityEngine;


  public class Lane
  {
    enum E_LANE_TYPE
    {
      DEFAULT=0,
      NORMAL,
      COOL,
      AWESOME
    }

    int _length;
    E_LANE_TYPE _laneType;
    int _width;
    float _YCoord;
    float _WorldYCoord;
    int _laneNo;
    public Lane()
    {
      _length=0;
      _width=0;
      _YCoord=0;
      _WorldYCoord=0;
      // -150 marks a lane that has not been initialized yet.
      _laneNo = -150;
      _laneType = E_LANE_TYPE.DEFAULT;
    }

	public void Initialize (int __laneNo)
	{

		// If the lane count or lane number has no matching case, _YCoord keeps its previous value,
		// which is 0 after construction.
		if (Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL == 3) {
			
			if (__laneNo == 1) {
				// Screen.height is an int, so this is integer division; at 1080 pixels it gives 0
				// + 154.
				_YCoord = 0+(Screen.height / 7);
				
			}
			else if (__laneNo == 2) 
			{
				_YCoord = Screen.height / 4;
				
			}
			else if (__laneNo == 3) 
			{
				_YCoord = (Screen.height / 2)+(Screen.height / 7);
				
			}
			
		}

		// setting the lane positions for 4 lanes
		if (Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL == 4) {

			
			if (__laneNo == 1) {
				 // The float cast keeps the fraction; at 1080 pixels, lane 2 below gives 1080 /
				 // 2.3 ≈ 469.6.
				 _YCoord = (float)Screen.height / 3.7f;
				
			}
			else if (__laneNo == 2) 
			{
				_YCoord = (float)Screen.height / 2.3f;
				
			}
			else if (__laneNo == 3) 
			{
				_YCoord = (float)Screen.height / 1.67f;
				
			}
			else if (__laneNo == 4) 
			{
				_YCoord = (float)Screen.height / 1.3f;
				
			}
			
		}

        // setting lane positions for 6 lanes
		if (Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL == 6) {
		
			if (__laneNo == 1) {
				_YCoord = (float)Screen.height / 6.6f;
				
			}
			else if (__laneNo == 2) 
			{
				_YCoord = (float)Screen.height / 3.85f;
				
			}
			else if (__laneNo == 3) 
			{
				_YCoord = (float)Screen.height / 2.6f;
				
			}
			else if (__laneNo == 4) 
			{
				_YCoord = (float)Screen.height / 2f;
				
			}
			else if (__laneNo == 5) 
			{
				_YCoord = (float)Screen.height / 1.6f;
				
			}
			else if (__laneNo == 6) 
			{
				_YCoord = (float)Screen.height / 1.39f;
				
			}
			
		}
		
      _laneNo = __laneNo;
      // Camera.main must exist when this runs.
      _WorldYCoord = (Camera.main.ScreenToWorldPoint(new Vector3(0,_YCoord,Camera.main.nearClipPlane))).y;
    }
    public int GetYCoord()
    {
      // The cast truncates toward zero, so 469.6 becomes 469.
      int temp = (int)_YCoord;
      return temp;
    }
    public float GetWorldYCoord()
    {
      // Recomputed on each call through Utility rather than read from the cached _WorldYCoord.
      return (Utility.PixelSpaceToWorldSpaceXY(new Vector2(0,_YCoord))).y;
    }
    public int getLaneNo()
	{
		return _laneNo;
	}
  }
