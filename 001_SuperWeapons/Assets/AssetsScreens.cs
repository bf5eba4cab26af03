// The game's Assets table, entries for the message boxes (DataSave.show*MsgBox*, showEmergencyMsg) with their
// close buttons wired to emergencymsg's handlers, and the achievement banner of play.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public static partial class AssetsTable
{
	static readonly bool screenEntries = Register(() => {
		// A box: the panel (child 0) holds the message Text (child 0) and the "ok" button (child 1, its label
		// at child 0), so the button's handler destroys the box as transform.parent.parent.
		Add(Constants.C_Paths.okmsgbox, () => MessageBox(Constants.C_Paths.okmsgbox, e => e.emergencyMsgGotIt));
		Add(Constants.C_Paths.okmsgbox2, () => MessageBox(Constants.C_Paths.okmsgbox2, e => e.emergencyMsgGotIt));
		Add(Constants.C_Paths.emergencymsg, () => MessageBox(Constants.C_Paths.emergencymsg, e => e.emergencyMsgGotIt));
		Add(Constants.C_Paths.oknotogglemsgbox, () => MessageBox(Constants.C_Paths.oknotogglemsgbox, e => e.okMsgNoToggle));
		Add(Constants.C_Paths.storeokmsgbox, () => MessageBox(Constants.C_Paths.storeokmsgbox, e => e.storeMsgGotIt));
		Add(Constants.C_Paths.storeoknotogglemsgbox, () => MessageBox(Constants.C_Paths.storeoknotogglemsgbox, e => e.storeMsgGotItNoToggle));

		// The achievement banner of play (Game.showAchievementBlock): child 0 a canvas with the Text and the icon.
		AddPool("acheivementbargameplay", () => {
			GameObject g = Prefab("acheivementbargameplay");
			RectOf(g);
			GameObject canvas = UiChild(g, "achievementcanvas");
			GameObject text = UiChild(canvas, "achievementtext");
			AddText(text, string.Empty);
			GameObject icon = UiChild(canvas, "achievementicon");
			icon.AddComponent<Image>();
			return g;
		});
	});

	static GameObject MessageBox(string path, System.Func<emergencymsg, UnityAction> handler)
	{
		GameObject g = Prefab(path);
		RectOf(g);
		GameObject panel = UiChild(g, "panel");
		GameObject message = UiChild(panel, "message");
		AddText(message, string.Empty);
		GameObject ok = ButtonChild(panel, "ok", null);
		ok.GetComponent<Button>().onClick.AddListener(handler(ok.AddComponent<emergencymsg>()));
		GameObject label = UiChild(ok, "label");
		AddText(label, "OK");
		return g;
	}
}
