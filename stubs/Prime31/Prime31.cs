// Stand-in for the Prime31 plugin base class that the game's emptied StoreKit and ChartBoost
// shells derive from (Prime31.MonoBehaviourGUI); the game calls nothing of it.
namespace Prime31
{
	public class MonoBehaviourGUI : UnityEngine.MonoBehaviour { }
}
