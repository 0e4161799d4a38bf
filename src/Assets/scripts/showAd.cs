using UnityEngine;

public class showAd : MonoBehaviour {
	// set your ad unit id
	private string _bannerAdUnitId = "YOUR_MOBFOX_AD_UNIT_ID";
	// Use this for initialization
	void Start () {
		
		// Unity reports dpi as 0 when unknown, so that case uses the smallest banner.
		float dpi = Screen.dpi;
		if(dpi <= 0){
			// Alignment Options are TopLeft, Top, TopRight, BottomLeft, Bottom and BottomRight
			//create the banner for iPhone 4
			MobFox.createBanner(_bannerAdUnitId, MobFox.BannerAlignment.TopLeft, 168, 28);
		}else{
			// Physical width in inches, e.g. 640 px at 326 dpi is about 1.96.
			float inches = ((float)Screen.width)/dpi;
			if(inches < 3.5f){
				//this is iPhone 4
				MobFox.createBanner(_bannerAdUnitId, MobFox.BannerAlignment.TopLeft, 168, 28);
			}
			if(inches >= 3.5f && inches <= 5f){
				//iPhone5
				MobFox.createBanner(_bannerAdUnitId, MobFox.BannerAlignment.TopLeft, 216, 35);
			}
			// The three ranges never overlap; above 5 inches the banner keeps its default size.
			if(inches > 5f){
				//this is iPad
				MobFox.createBanner(_bannerAdUnitId, MobFox.BannerAlignment.TopLeft);
			}
		}
		
		MobFox.setBannerVisibility(true);
	}
}
