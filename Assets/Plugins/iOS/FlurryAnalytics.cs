/// <summary>
/// Ad placements: banner at bottom, banner at top, or full screen.
/// </summary>
public enum FlurryAdPlacement {
	BannerBottom,
	BannerTop,
	FullScreen,
}
