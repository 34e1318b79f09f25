using UnityEngine;
using static Player.Build;

namespace Player
{
	// The age popup's privacy policy link, and the screen fit of the scene.
	static partial class BootScene
	{
		static partial void Extras(GameObject cam, GameObject popup)
		{
			GameObject policy = popup.GetComponent<CoppaLoca>().labelPrivacyPolicy.gameObject;
			policy.Add<BoxCollider>();
			GoPolicy go = policy.Add<GoPolicy>();
			go.obj = policy;
			go.audioClip = Clip("click");
			MenuScene.Fit(cam);
		}
	}
}
