// Stand-in for the namespace of the ex2D plugin (2D sprites for Unity), which can't be had: three of
// the game's scripts import it and use nothing of it; the plugin's classes that the game calls stand
// in the global namespace, as in ex2D 1.x.
namespace ex2D
{
	static class Namespace { }
}
