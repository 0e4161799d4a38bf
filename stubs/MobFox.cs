// Stand-in for the MobFox ad SDK (an ad service, not rebuilt): prints the banner it would show; no ad is fetched.
using UnityEngine;

public static class MobFox {
	public enum BannerAlignment { TopLeft, Top, TopRight, BottomLeft, Bottom, BottomRight }

	public static void createBanner(string adUnitId, BannerAlignment alignment) =>
		Host.Print($"ad banner: {adUnitId} {alignment} full size");

	public static void createBanner(string adUnitId, BannerAlignment alignment, int width, int height) =>
		Host.Print($"ad banner: {adUnitId} {alignment} {width}x{height}");

	public static void setBannerVisibility(bool visible) => Host.Print("ad banner visible: " + visible);
}
