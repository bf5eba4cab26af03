/*
 * Positions and moves one page of a sideways paged layout in world space. An init method places
 * the page and records m_startingPosX/Y as its rest point. move and moveY drag it by pixel deltas
 * turned into world units, while update shifts or snaps it relative to the rest x. reset and
 * resetToBottom jump to the rest or the saved bottom position.
 */
using UnityEngine;
using KGFUtils;

public class PageCenter : MonoBehaviour {

	int m_pageNo;
	
	
	float pixelToWorldZeroX;
	float pixelToWorldZeroY;
	
	float m_startingPosX;
	float m_startingPosY;
	Vector2 m_bottomPos;

	float intertiaVel;
	Vector3 instPos;

	bool intertiaOn;
	
	public void update(float _delta){

		// A nonzero delta moves the rest x too, so the shift persists. A zero delta snaps back to
		// the rest and drops any offset added by move: rest 5, update(2) sets x and rest to 7, and
		// after a move, update(0) returns x to 7.
		if(_delta != 0){
			transform.position = new Vector3(m_startingPosX + _delta,
			                                 transform.position.y,
			                                 transform.position.z);
			m_startingPosX += _delta;
		}else{
			transform.position = new Vector3(m_startingPosX,transform.position.y,transform.position.z);
		}
	}
	
	public void resetToBottom(){

		Debug.Log("reseting to bottomb");
		transform.position = new Vector3(0 ,
		                                 m_bottomPos.y,
		                                 transform.position.z);

	}

	public void reset(){
		transform.position = new Vector3(m_startingPosX,
		                                 m_startingPosY,
		                                 transform.position.z);
	}

	public float getX(){
			return transform.position.x;
	}

	public float getY(){
			return transform.position.y;
	}

	public void move(object deltaO){

		//delta0 comes in center pixel zero location

		float delta = (float)deltaO;

		// Subtracting the world x of pixel 0 leaves just the world length of the delta; the rest x
		// stays unchanged.
		delta = Utility.PixelSpaceToWorldSpaceXY(new Vector2(delta,0)).x - pixelToWorldZeroX;


		transform.position = 
			new Vector3(transform.position.x + delta,
			            transform.position.y,
			            transform.position.z);

	}

	public void moveIntertia(object o){
		instPos = Utility.getScreenWidthFromWorldZero();

		float val = (float)o;

		// Values within ±0.01 count as no fling and leave the stored velocity as it was.
		if(val > 0.01f || val < -0.01f){
			
			intertiaVel = val;
			intertiaOn = true;
		}

	
	}

	public void  moveY(object deltaO){
		float delta = (float)deltaO;
		delta = Utility.PixelSpaceToWorldSpaceXY(new Vector2(delta,0)).x - pixelToWorldZeroX;
		transform.position = 
			new Vector3(transform.position.x,
			            transform.position.y + delta,
			            transform.position.z);
	}

	public void setBottomPosNew(Vector2 pos){
		m_bottomPos = pos;
	}
	public void setBottomPos (){
		
		m_bottomPos = new Vector2 (transform.position.x,transform.position.y); 
		
	}
	
	public void initAt(Vector3 pos){
		
		pixelToWorldZeroX = Utility.PixelSpaceToWorldSpaceXY(new Vector2(0.0f,0.0f)).x;
		pixelToWorldZeroY = Utility.PixelSpaceToWorldSpaceXY(new Vector2(0.0f,0.0f)).y;


		Vector2 screenInWorldSpace = Utility.getScreenWidthFromWorldZero();

		transform.position = pos;
		transform.parent = gameObject.transform;
		
		m_startingPosX =transform.position.x;
		m_startingPosY =transform.position.y;
		

	}
	
	public void init_lanscape(int _pageNo){

		m_pageNo = _pageNo;
		
		pixelToWorldZeroX = Utility.PixelSpaceToWorldSpaceXY(new Vector2(0.0f,0.0f)).x;
		pixelToWorldZeroY = Utility.PixelSpaceToWorldSpaceXY(new Vector2(0.0f,0.0f)).y;
		
		Vector2 screenInWorldSpace = Utility.getScreenWidthFromWorldZero();

		// The half-screen terms cancel, so x is pageNo × width / 2.3 and y is 0. With width 10,
		// page 3 sits at 13.04, the same spacing LocationTile.init uses.
		transform.position = new Vector3(-screenInWorldSpace.x/2 + screenInWorldSpace.x/2  + (_pageNo)*screenInWorldSpace.x/2.3f,
		                                 -screenInWorldSpace.y/2 + screenInWorldSpace.y/2,
		                                 0
		                                 );
		transform.parent = gameObject.transform;
		
		m_startingPosX =transform.position.x;
		m_startingPosY =transform.position.y;
		
	}

	public void init(int _pageNo){

		m_pageNo = _pageNo;
		
		pixelToWorldZeroX = Utility.PixelSpaceToWorldSpaceXY(new Vector2(0.0f,0.0f)).x;
		pixelToWorldZeroY = Utility.PixelSpaceToWorldSpaceXY(new Vector2(0.0f,0.0f)).y;
		
		Vector2 screenInWorldSpace = Utility.getScreenWidthFromWorldZero();

		// One full screen width per page: page 3 sits at x 30 for a width of 10.
		transform.position = new Vector3(-screenInWorldSpace.x/2 + screenInWorldSpace.x/2  + (_pageNo)*screenInWorldSpace.x,
		                                 -screenInWorldSpace.y/2 + screenInWorldSpace.y/2,
		                                 0
		                                 );
		transform.parent = gameObject.transform;
		
		m_startingPosX =transform.position.x;
		m_startingPosY =transform.position.y;
		
	}

	public int getPageNo(){
		return m_pageNo;
	}
}
