/*
 * Builds the first scene. A Coppa object, which also carries FrameRate, holds the age popup, which
 * starts inactive under a new UI root. The OK and No buttons each get their own script, with the
 * button and its label as obj, the popup as PopupHelp, and the click clip.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The first scene: the age question (COPPA), asked once, on an English (US) device.
	static partial class BootScene
	{
		[Scene("Boot")]
		static void Build()
		{
			GameObject coppaObj = Obj("Coppa");
			Coppa coppa = coppaObj.Add<Coppa>();
			coppaObj.Add<FrameRate>();

			GameObject cam = UIRoot();
			GameObject popup = Obj("Popup", cam, false);
			coppa.popup = popup;
			Sprite("Background", popup, "Popup-Background").gameObject.Scaled(700, 450);
			CoppaLoca loca = popup.Add<CoppaLoca>();
			loca.labelTop_back = Label("Label Top Back", popup);
			loca.labelTop = Label("Label Top", popup);
			loca.labelPrivacyPolicy = Label("Label Privacy Policy", popup);

			GameObject ok = Button("Button OK", popup, "Button-Yes").Scaled(253, 75);
			loca.labelOk = Label("Label OK", ok);
			Coppa_Ok yes = ok.Add<Coppa_Ok>();
			yes.obj = new[] { ok, loca.labelOk.gameObject };
			yes.PopupHelp = popup;
			yes.audioClip = Clip("click");

			GameObject no = Button("Button No", popup, "Button-No").Scaled(253, 75);
			loca.labelNe = Label("Label No", no);
			Coppa_Ne ne = no.Add<Coppa_Ne>();
			ne.obj = new[] { no, loca.labelNe.gameObject };
			ne.PopupHelp = popup;
			ne.audioClip = Clip("click");

			// Must come after CoppaLoca's labels exist, because BootExtras reads
			// labelPrivacyPolicy from it to make that label tappable.
			Extras(cam, popup);
		}

		// What later parts put into this scene.
		static partial void Extras(GameObject cam, GameObject popup);
	}
}
