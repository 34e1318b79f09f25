/*
 * Builds the "Score" scene: a panel with a banner, a background and the ScoreLoc that receives
 * every results label and sprite. The distance, the diamonds, the sentence, three mission rows and
 * the collections are each grouped under their own object. Four buttons carry their own click
 * scripts. A promo popup with GamePlayPromo sits above them.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The results of a run: the distance, the diamonds and the jail sentence, the three missions with
	// their rewards, the collections completed; Replay, Main menu, Menu and My Booty; the banner shows; over
	// them the promo, whose Yes opens the Booty hub and No closes it.
	static partial class ScoreScene
	{
		[Scene("Score")]
		static void Build()
		{
			GameObject cam = UIRoot();
			GameObject panel = Obj("Panel_Score", cam);
			panel.Add<showBanner>();
			Sprite("Background", panel, "Score-Background").gameObject.Scaled(960, 640);
			// The lines below fill score.LabelMissionNames and its five sibling arrays by index
			// without creating them, so ScoreLoc must already hold arrays of at least three, or
			// these writes throw.
			ScoreLoc score = panel.Add<ScoreLoc>();
			score.labelScore = Label("Label_Title", panel);
			score.labelScore.gameObject.At(0, 280);

			GameObject distance = Obj("Distance", panel).At(-250, 230);
			score.labelDistance = Label("Label", distance);
			score.labelmetresNumber = Label("Number", distance);
			score.labelmetres = Label("Unit", distance);
			GameObject diamonds = Obj("Diamonds", panel).At(250, 230);
			score.labelDiam = Label("Label", diamonds);
			score.labelDiamNumber = Label("Number", diamonds);

			score.labelSentence = Label("Label_Sentence", panel);
			score.labelSentence.gameObject.At(-250, 185);
			GameObject sentence = Obj("Sentence", panel);
			// SentenceFit sits on the group that holds the years, months and days labels, and the
			// group gets no At.
			sentence.Add<SentenceFit>();
			score.labelAnneesNumber = Label("Years Number", sentence);
			score.labelAnnees = Label("Years", sentence);
			score.LabelMoisNumber = Label("Months Number", sentence);
			score.labelMois = Label("Months", sentence);
			score.LabelSemNumber = Label("Days Number", sentence);
			score.labelSemaine = Label("Days", sentence);

			for (int i = 0; i < 3; i++)
			{
				// The rows step down by 60 from y 100: 100, 40, -20.
				GameObject mission = Obj("Mission " + (i + 1), panel).At(0, 100 - i * 60);
				score.LabelMissionNames[i] = Label("Label_Name", mission);
				score.SpriteMissionPasses[i] = Sprite("Sprite_Pass", mission, "Mission-Pass");
				score.SpriteMissionNotPasses[i] = Sprite("Sprite_NotPass", mission, "Mission-NotPass");
				score.LabelMissionPasses[i] = Label("Label_Reward", mission);
				score.SpriteDiamonds[i] = Sprite("Sprite_Diamond", mission, "Diamond");
				score.LabelMissionNotPasses[i] = Label("Label_NotCompleted", mission);
			}

			// The group is stored in score.Colle as well as used locally.
			GameObject colle = score.Colle = Obj("Collections", panel).At(0, -100);
			score.LableColle = Label("Label", colle);
			score.SpriteColleNot = Sprite("Sprite_Not", colle, "Collection-Not");
			score.SpriteColleYes = Sprite("Sprite_Yes", colle, "Collection-Yes");
			score.LabelColleNot = Label("Label_Not", colle);
			// Only the not-completed label and the number label get an Animation.
			score.LabelColleNot.gameObject.Add<Animation>();
			score.LabelColleYes_Num = Label("Label_Number", colle);
			score.LabelColleYes_Num.gameObject.Add<Animation>();
			score.LableColleYes_Complated = Label("Label_Completed", colle);

			GameObject replay = Button("Button_Replay", panel, "Button-Replay").At(250, -250);
			score.labelRejouer = Label("Label", replay);
			RePlay rePlay = replay.Add<RePlay>();
			rePlay.obj = replay;
			rePlay.audioClip = Clip("click");
			GameObject back = Button("Button_MainMenu", panel, "Button-Back").At(-250, -250);
			score.labelRetour = Label("Label", back);
			ReturnToMaincs toMenu = back.Add<ReturnToMaincs>();
			toMenu.obj = back;
			toMenu.audioClip = Clip("click");
			// The Menu and My Booty buttons keep no local reference, and their scripts only get
			// the click sound.
			Button("Button_Menu", panel, "Button-Menu").Scaled(64, 64).At(-420, 270).Add<ScoreGoMenu>().audioClip = Clip("click");
			Button("Button_MyBooty", panel, "Button-MyBooty").At(0, -250).Add<ScoreGoMoreDiamands>().audioClip = Clip("click");

			GameObject popup = Obj("GamePlayPromo", panel);
			Sprite("Background", popup, "Promo-Background").gameObject.Scaled(500, 300);
			GamePlayPromo promo = popup.Add<GamePlayPromo>();
			promo.labelTitle = Text("Title", popup, 0, 120);
			promo.labelName = Text("Name", popup, 0, 70);
			promo.labelContent = Text("Content", popup, 0, 10);
			// Tapped returns the added script, so No's GamePlayPromoNo gets the popup as
			// gamePromo, while Yes's script gets nothing set here.
			Tapped<GamePlayPromoYes>(Key("Yes", popup, -120, -100, out promo.labelYes));
			Tapped<GamePlayPromoNo>(Key("No", popup, 120, -100, out promo.labelNo)).gamePromo = popup;
		}
	}
}
