using static Player.Build;

namespace Player
{
	// The way from the menu to My Booty.
	static partial class MenuScene
	{
		static partial void Booty(Parts m)
		{
			m.barBooty.Add<MenuBooty>().audioClip = Clip("click");
		}
	}
}
