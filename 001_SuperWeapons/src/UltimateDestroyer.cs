/*
 * A tall, thin trigger near the left of the screen that ends or scores a run when an enemy reaches
 * it. Start sets its position, angle and size from the screen's world-space extents, using a
 * different position and angle in party multiplayer. OnTriggerEnter2D picks the outcome from the
 * saved game mode, but only while the game is not already over. It then destroys whatever entered,
 * along with that object's parent.
 */
using UnityEngine;
using Constants;

public class UltimateDestroyer : MonoBehaviour
{
    private Game _game;

    void Start()
    {
        _game = Utility.getGame();
        Vector2 screen_height_in_world_space = Utility.PixelSpaceToWorldSpaceXY(new Vector2(0, Screen.height));
        // Screen.width/12 is integer division, so a 1280-pixel-wide screen gives pixel x 106
        // before it is converted to world x.
        Vector2 screen_width_in_world_space = Utility.PixelSpaceToWorldSpaceXY(new Vector2((Screen.width/12), 0));
        transform.position = new Vector3(screen_width_in_world_space.x,0, 0);
        transform.rotation = Quaternion.AngleAxis(162f, 
            transform.forward);
        // In party multiplayer this overwrites the earlier placement: x comes from
        // Screen.width/100 (12 pixels on a 1280-wide screen) and the angle is 180 degrees.
        if (Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
        {
            Vector2 screen_width_in_world_space2 = Utility.PixelSpaceToWorldSpaceXY(new Vector2((Screen.width / 100), 0));
            transform.position = new Vector3(screen_width_in_world_space2.x,0, 0);
            transform.rotation = Quaternion.AngleAxis(180f,
                transform.forward);
        }
        // The height is four times the world y of the screen's top edge, so the trigger reaches
        // well past the visible area.
        transform.localScale = new Vector3(0.2f, screen_height_in_world_space.y * 4, 1);
    }

    public void OnTriggerEnter2D(Collider2D _coll)
    {
        
        if (Utility.isTagEnemy(_coll))
        {
            string _gameMode = Utility.getDataSave().getGameMode();
            if (!_game.isGameOver() && (_gameMode == C_GAME_CONSTANTS.MODES.INFINITE))
            {
                _game.gameOver();
            }
            else
            if (!_game.isGameOver() && (_gameMode == C_GAME_CONSTANTS.MODES.PARTY))
            {
                _game.setPartyOver();
            }
            else
            if (!_game.isGameOver() && (_gameMode == C_GAME_CONSTANTS.MODES.HARCORE))
            {
                _game.gameOver();
            }
            else
            if (!_game.isGameOver() && (_gameMode == C_GAME_CONSTANTS.MODES.CHALLENGE))
            {
                // In challenge mode, boss waves do not end the game when an enemy crosses, but the
                // enemy is still destroyed below.
                if (_game.getChallengeWaveType() != "boss")
                {
                    _game.gameOverCha();
                }

            }
            else
            if (!_game.isGameOver() && (_gameMode != C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER))
            {
                _coll.gameObject.transform.parent.SendMessage("crossedFTW");
                _coll.gameObject.transform.parent.SendMessage("enemyCrossedInto");
            }
            else
            if (!_game.isGameOver() && (_gameMode == C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER))
            {
                _game.gameObject.SendMessage("enemyCrossed", SendMessageOptions.DontRequireReceiver);
            }
        }
        // This runs for every collider, enemy or not, so anything that enters the trigger is
        // removed.
        Destroy(_coll.gameObject);
        if (_coll.transform.parent != null)
        {
            Destroy(_coll.gameObject.transform.parent.gameObject);
        }
    }
}
