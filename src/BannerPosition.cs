/// <summary>
/// Top or bottom placement choice for a banner.
/// </summary>
public enum BannerPosition {
	Top,
	Bottom,
}
