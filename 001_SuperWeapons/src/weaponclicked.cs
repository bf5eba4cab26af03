/*
 * Shows a large model of the clicked weapon by loading the prefab named after this object from
 * prefabs/gunsbig. Because lastOBJ is static, every instance shares it, so each new display
 * destroys the previous one. bazookabig is shown only when the secret weapon is unlocked;
 * otherwise a Locked message appears.
 */
using UnityEngine;
public class weaponclicked : MonoBehaviour {
    #region Private Data;
    GameObject currentOBJ;
    static GameObject lastOBJ = null;
    #endregion
    #region Public Member Functions
    void showMain() {
        string fName = "prefabs/gunsbig/" + gameObject.name;
        Vector3 screenWidth = Utility.getScreenWidthFromWorldZero();
        currentOBJ = Utility.loadResource(fName);
        // If loading fails, the previous model stays on screen.
        if (currentOBJ) {
            if (lastOBJ != null) {
                Destroy(lastOBJ);
            }
            currentOBJ = Instantiate(currentOBJ, new Vector3(screenWidth.x / (5.5f), -screenWidth.y / 7, 0), Quaternion.identity) as GameObject;
            lastOBJ = currentOBJ;
        }
    }
    public void onWeaponClicked() {
        if (gameObject.name == "bazookabig") {
            if (Utility.getDataSave().isSecretweaponUnlocked()) {
                showMain();
            }else {
                Utility.getDataSave().showOKMsgBox("Locked", null, string.Empty);
            }
        }else {
            showMain();
        }
    }
    #endregion
}
