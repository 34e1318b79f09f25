using UnityEngine;
using static Player.Build;

namespace Player
{
	// The menu's ads (free version, not under 13): the banner, the interstitial and the payout of the offer
	// wall, whose scripts check the age themselves, on an object gone in the premium version; the offer wall
	// behind the diamonds button with its free-diamonds hint, the cross-promo button and the Facebook button,
	// hidden in the premium version or for under-13 players; the opening cover, over the menu for its first 3 s.
	static partial class MenuScene
	{
		static partial void Ads(Parts m)
		{
			GameObject cover = Obj("Advertisement", m.cam);
			Sprite("Background", cover, "Advertisement").gameObject.Scaled(960, 640);
			Advertisement a = cover.Add<Advertisement>();
			a.menuPanel = m.menuPanel;
			a.optionPanel = m.optionPanel;
			a.backPanel = m.backPanel;
			a.helpPanel = m.helpPanel;
			a.CreditsPanel = m.creditsPanel;

			GameObject ads = Obj("Ads", m.cam);
			ads.Add<DisableGOonPREMIUMbutNoChild>().go = ads;
			ads.Add<Burstly>();
			ads.Add<showBanner>();
			ads.Add<MainMenuAdsHandler>();
			ads.Add<ConvertCurrencies>();

			GameObject d = m.diamonds;
			d.Add<DisableGOonPREMIUM>().go = d;
			d.Add<OpenOfferWall>();
			Diamonds hint = d.Add<Diamonds>();
			hint.m_Diamonds_Yes_Backgruond = Sprite("Diamonds Yes", d, "Button-Diamonds-Yes").gameObject;
			hint.m_Diamonds_Yes_Backgruond.GetComponent<UISprite>().alpha = 0;
			hint.m_Diamonds_No_Backgruond = Sprite("Diamonds No", d, "Button-Diamonds-No").gameObject;
			UILabel free = Label("Label Free Diamonds", d);
			hint.labelGetFreeDiamands = free.gameObject;
			FontHandler fonts = m.loca.labelTips.GetComponent<FontHandler>(), f = free.gameObject.Add<FontHandler>();
			f.font = fonts.font;
			f.fontCN = fonts.fontCN;

			GameObject promo = Button("Button GMG", m.menuPanel, "Button-GMG").At(-420, 0);
			promo.Add<DisableGOonPREMIUM>().go = promo;
			promo.Add<LinkTest>().audioClip = Clip("click");

			GameObject fb = m.facebook;
			fb.Add<DisableGOonPREMIUM>().go = fb;
			fb.Add<Animation>();
			fb.Add<FacebookButtonHandler>();
			fb.Add<facebooksound>().audioClip = Clip("click");
		}
	}
}
