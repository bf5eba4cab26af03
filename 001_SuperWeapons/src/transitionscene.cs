/*
 * Prepares the loading screen shown between scenes. Start reads the play count, target level, mode
 * and level number from the save. It fills four tip slots with random tips for the current mode,
 * sets the objective line, and describes the controls according to the swipe setting. Any touch
 * hides pop-up messages and fades into the saved level.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class transitionscene : MonoBehaviour {
    private string levelToLoad;
    private string mode;
    private int level;
    private int totalTimesPlayed;
    public GameObject tips;
    public GameObject objective;
    public GameObject controls;
    /// <summary>
    /// Holds indices into the current mode's tip array. The helpers shuffle these indices so that
    /// four distinct tips are picked.
    /// </summary>
    private List<int> tips_total;
	// Use this for initialization
	void Start () {
		DataSave _dataSave = Utility.getDataSave();
		        totalTimesPlayed= _dataSave.getTotalTimesPlayed();
		        levelToLoad = _dataSave.getLevelToload();
		        mode =  _dataSave.getGameMode();
		        level = _dataSave.getActiveLevelNo();

		        tips_total = new List<int> ();
        tips.SetActive(true);
     
        // A mode matching none of these branches leaves the tip and objective texts as authored.
        if (mode == Constants.C_GAME_CONSTANTS.MODES.INFINITE)
        {
            infiniteTips();
        }
        else if(mode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE)
        {
            challengeHelpTips();
        }
        else if(mode == Constants.C_GAME_CONSTANTS.MODES.HARCORE)
        {
            hardcoreHelpTips();
        }
        else if(mode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
        {
            partyHelpTips();
        }
        else if(mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
        {
            partyMutiplayerHelpTips();
        }

        // The controls text is optional, but tips and objective are used by every tip helper
        // without a null check.
        if (controls != null) {
            if (Utility.getDataSave().isSwipeOn()) {
                controls.GetComponent<Text>().text = "Swipe  Up/Down  to move, tap to shoot.";
            }
            else {
                controls.GetComponent<Text>().text = "Tap in the first half of the screen to move.";
            }
        }

	}
    private void infiniteTips()
    {
     
        int _totalTips = Constants.C_TIPS.infiniteTips.Length;
        for (int i = 0; i < _totalTips; i++) {
            tips_total.Add(i);

        }
     
        // Shuffles the indices, not the strings, and the first four shuffled indices are then used
        // to pick tips.
        int[] _shuffledTips = RandomIntArrayShuffle.RandomizeInts(tips_total.ToArray());
      
        // Slots are children 1 to 4 of the tips object, with child 0 left alone. The array needs
        // at least four tips and the object at least five children.
        for (int i = 1; i < 5; i++) {
            // Slot i gets shuffled entry i - 1. For example, shuffled indices [3, 0, 2, 1] put tip
            // 3 in child 1 and tip 1 in child 4.
            string te = Constants.C_TIPS.infiniteTips[_shuffledTips[i - 1]];
          tips.GetComponent<RectTransform>().GetChild(i).GetComponent<Text>().text = te ;
        }
        objective.GetComponent<Text>().text = "Protect the sheeps from monsters.";
    }
    private void challengeHelpTips()
    {
     
        int _totalTips = Constants.C_TIPS.challengeTips.Length;
        for (int i = 0; i < _totalTips; i++) {
            tips_total.Add(i);

        }
     
        // The same pattern as infiniteTips, drawing from the challenge tip array.
        int[] _shuffledTips = RandomIntArrayShuffle.RandomizeInts(tips_total.ToArray());
      
        for (int i = 1; i < 5; i++) {
            string te = Constants.C_TIPS.challengeTips[_shuffledTips[i - 1]];
        tips.GetComponent<RectTransform>().GetChild(i).GetComponent<Text>().text = te ;
        }
        objective.GetComponent<Text>().text = "Protect the sheeps from monsters.";
    }
    private void hardcoreHelpTips()
    {
    
        int _totalTips = Constants.C_TIPS.hardcoreTips.Length;
        for (int i = 0; i < _totalTips; i++) {
            tips_total.Add(i);

        }
     
        // The same pattern as infiniteTips, drawing from the hardcore tip array.
        int[] _shuffledTips = RandomIntArrayShuffle.RandomizeInts(tips_total.ToArray());
      
        for (int i = 1; i < 5; i++) {
            string te = Constants.C_TIPS.hardcoreTips[_shuffledTips[i - 1]];
          tips.GetComponent<RectTransform>().GetChild(i).GetComponent<Text>().text = te ;
        }
        objective.GetComponent<Text>().text = "Protect the sheeps from monsters.";
    }
    private void partyHelpTips()
    {
     
        int _totalTips = Constants.C_TIPS.partyTips.Length;
        for (int i = 0; i < _totalTips; i++) {
            tips_total.Add(i);

        }
     
        // The same pattern as infiniteTips, drawing from the party tip array.
        int[] _shuffledTips = RandomIntArrayShuffle.RandomizeInts(tips_total.ToArray());

        for (int i = 1; i < 5; i++) {
            string te = Constants.C_TIPS.partyTips[_shuffledTips[i - 1]];
           tips.GetComponent<RectTransform>().GetChild(i).GetComponent<Text>().text = te ;
        }
        objective.GetComponent<Text>().text = "Protect the sheeps from monsters.";
    }
    private void partyMutiplayerHelpTips()
    {
      
        int _totalTips = Constants.C_TIPS.multiplayerTips.Length;
        for (int i = 0; i < _totalTips; i++) {
            tips_total.Add(i);

        }
     
        // The same pattern as infiniteTips, drawing from the multiplayer tip array, with its own
        // objective text.
        int[] _shuffledTips = RandomIntArrayShuffle.RandomizeInts(tips_total.ToArray());
       
        for (int i = 1; i < 5; i++) {
            string te = Constants.C_TIPS.multiplayerTips[_shuffledTips[i - 1]];
           tips.GetComponent<RectTransform>().GetChild(i).GetComponent<Text>().text = te ;
        }
        objective.GetComponent<Text>().text = "Its simple, beat the other player.";
    }

    /// <summary>
    /// Listening only while enabled means a touch can start the level load only while this screen
    /// is active.
    /// </summary>
    private void OnEnable()
    {
        EasyTouch.On_TouchStart += On_TouchStart;
    }

    void OnDisable()
    {
        UnsubscribeEvent();
    }
    /// <summary>
    /// The level name is read again at touch time instead of reusing the value cached in Start.
    /// Pop-ups are hidden first so none carry over into the next scene.
    /// </summary>
    private void On_TouchStart(Gesture _gesture)
    {
        Utility.getDataSave().hideAllMessageFromAnywhere();
        string _name = Utility.getDataSave().getLevelToload();
        AutoFade.LoadLevel(_name, 0.01f, 0.05f, new Color(0, 0, 0, 0.3f)); 
    }
    void UnsubscribeEvent()
    {
        EasyTouch.On_TouchStart -= On_TouchStart;
    }

}
