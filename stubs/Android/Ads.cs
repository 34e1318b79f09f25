// Stand-in for the ad classes of the game's Android plugin, which can't be had: no ad network is
// reached. What the game asks is printed, as each Java call is:
//   BeldenixAndroidADActivity: showBanner, hiddenBanner, showInterstitial, showGMG, and activeGMG,
//     which answers readGMGConfig(the setting GMG_CONFIG, "No" when unset) as the plugin's remote flag;
//   BeldenixBurstlyActivity: showInterstitial, showOfferWall, and validateOfferWallBalance, which pays
//     the offer wall's balance out through increasePlayerDiamonds. The balance is 0: nothing is earned
//     here unless a test's own call sets one.
using System.Runtime.CompilerServices;

namespace UnityStandIn
{
	public static class Ads
	{
		public static int OfferWallBalance;

		[ModuleInitializer]
		internal static void Register()
		{
			JavaSide.Define("BeldenixAndroidADActivity.activeGMG", a =>
			{
				JavaSide.UnitySendMessage("readGMGConfig", JavaSide.Setting("GMG_CONFIG", "No"));
				return null;
			});
			JavaSide.Define("BeldenixBurstlyActivity.validateOfferWallBalance", a =>
			{
				if (OfferWallBalance > 0) JavaSide.UnitySendMessage("increasePlayerDiamonds", OfferWallBalance.ToString());
				OfferWallBalance = 0;
				return null;
			});
		}
	}
}
