// Stand-in for the ad classes of the game's Android plugin, which can't be had: no ad network is
// reached. What the game asks is recorded (and printed, as each Java call is):
//   BeldenixAndroidADActivity: showBanner, hiddenBanner, showInterstitial, showGMG, and activeGMG,
//     which answers readGMGConfig(the setting GMG_CONFIG, "No" when unset) as the plugin's remote flag;
//   BeldenixBurstlyActivity: showInterstitial, showOfferWall, and validateOfferWallBalance, which pays
//     the offer wall's balance out through increasePlayerDiamonds. The balance is 0: nothing is earned
//     here unless a test's own call sets one.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityStandIn
{
	public static class Ads
	{
		public static readonly List<string> Asked = new List<string>();
		public static int OfferWallBalance;

		[ModuleInitializer]
		internal static void Register()
		{
			foreach (string m in new[] { "BeldenixAndroidADActivity.showBanner", "BeldenixAndroidADActivity.hiddenBanner",
				"BeldenixAndroidADActivity.showInterstitial", "BeldenixAndroidADActivity.showGMG", "BeldenixAndroidADActivity.activeGMG",
				"BeldenixBurstlyActivity.showInterstitial", "BeldenixBurstlyActivity.showOfferWall", "BeldenixBurstlyActivity.validateOfferWallBalance" })
			{
				string asked = m;
				JavaSide.Define(m, a => { Asked.Add(asked); Answer(asked); return null; });
			}
		}

		static void Answer(string asked)
		{
			if (asked == "BeldenixAndroidADActivity.activeGMG") JavaSide.UnitySendMessage("readGMGConfig", JavaSide.Setting("GMG_CONFIG", "No"));
			if (asked == "BeldenixBurstlyActivity.validateOfferWallBalance" && OfferWallBalance > 0)
			{
				JavaSide.UnitySendMessage("increasePlayerDiamonds", OfferWallBalance.ToString());
				OfferWallBalance = 0;
			}
		}
	}
}
