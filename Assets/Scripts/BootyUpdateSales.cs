/*
 * Each time the object is enabled, refreshes prices through the freemium or premium handler chosen
 * by Config.isFreemiumVersion, then runs the achievement checks.
 */
using UnityEngine;

[System.Serializable]
public class BootyUpdateSales : MonoBehaviour
{
	public void OnEnable()
	{
		if(Config.isFreemiumVersion)
		{
			ItemsValueHandler.UpdatePrices();
		}
		else {
			ItemsValueHandlerPremium.UpdatePrices();
		}
		AchievementsHandler.HandleAchievements();
	}
}
