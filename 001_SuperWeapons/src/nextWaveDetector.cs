/*
 * Trigger strip that fades the sprites of enemies entering it. When a "waveParticle" object leaves
 * it while the game is not over, it destroys that object and asks the game for the next wave,
 * using the party variant in both party modes.
 */
using UnityEngine;

public class nextWaveDetector : MonoBehaviour {
	
	private Game _game;


	void Start () {
	}
	private void Awake() {
		
				
				Vector2 wsLeftUpperCorner = Utility.PixelSpaceToWorldSpaceXY(new Vector2(0,Screen.height));
				// The strip sits at the world x of one sixth of the screen width. Its y scale is
				// three times the world y of the top edge, so its height follows the screen size.
				Vector2 wsright = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width/6f , 0));

				transform.position = new Vector3(wsright.x,0,0);
				transform.rotation = Quaternion.AngleAxis(164.0f, transform.forward);
				
				transform.localScale = new Vector3(0.15f , wsLeftUpperCorner.y * 3, 1);
				
				gameObject.layer = LayerMask.NameToLayer("nextWaveOBJ");
				

				
	}

	 public void OnTriggerEnter2D(Collider2D _coll) {
		
		if(_coll.gameObject.tag == "enemy") {
			
			GameObject target = _coll.gameObject;
			SpriteRenderer tcol = (SpriteRenderer) target.GetComponent<SpriteRenderer>();
			
			if(tcol) 
				Utility.Instance.fadeAlphaSprite(tcol);
			
		}
		
	}

	public void OnTriggerExit2D(Collider2D _coll) {
				if(_coll.gameObject.tag == "waveParticle" && !Utility.getGame().isGameOver())
				{
					Destroy(_coll.gameObject);
					if(Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY || Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
					Utility.getGame().activateNextPartyWave();
					else
					Utility.getGame().activateNextWave();
				}

	}


}
