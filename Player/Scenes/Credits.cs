/*
 * Builds the credits page directly under the UI root's camera. A Credits script gets one label per
 * credit line plus the main-menu button's label, and the button gets a BackToMenu script.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The credits on a page of their own, with the way back to the menu.
	static class CreditsScene
	{
		[Scene("Credits")]
		static void Build()
		{
			GameObject cam = UIRoot();
			Credits c = cam.Add<Credits>();
			c.credits = Label("Label Credits", cam);
			c.robbers = Label("Label Robbers", cam);
			c.Created = Label("Label Created", cam);
			c.Ixmelix = Label("Label Ixmelix", cam);
			c.Produced = Label("Label Produced", cam);
			c.original = Label("Label Original", cam);
			c.Valbezo = Label("Label Valbezo", cam);
			c.Prokect = Label("Label Project", cam);
			c.Sysalin = Label("Label Sysalin", cam);
			c.assistant = Label("Label Assistant", cam);
			c.designer = Label("Label Designer", cam);
			c.Torrolio = Label("Label Torrolio", cam);
			c.artdirector = Label("Label Art Director", cam);
			c.Evdetix = Label("Label Evdetix", cam);
			c.Publish = Label("Label Publisher", cam);
			c.GARTARO = Label("Label GARTARO", cam);
			// With no sprite argument, Button names the sprite after the object, "Button Main
			// Menu".
			GameObject back = Button("Button Main Menu", cam);
			c.Retour = Label("Label Main Menu", back);
			back.Add<BackToMenu>();
			MenuScene.Fit(cam);
		}
	}
}
