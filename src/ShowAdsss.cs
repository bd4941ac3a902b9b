/*
 * Shows ads when the scene starts. A top-centre banner is always shown, then one more banner call
 * is chosen by the first set position flag. If no position flag is set but hide is, the banner is
 * hidden instead.
 */
using UnityEngine;

public class ShowAdsss : MonoBehaviour {
	public bool left_top;
	public bool left_bottom;
	public bool top_center;
	public bool bottom_center;
	public bool right_top;
	public bool right_bottom;
	public bool hide;
	public bool android;
	public bool unity;

	// Use this for initialization
	void Start () {
		Invoke("ShowAdssss",0f);
		// Show Banner
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_CENTER);
		
		if(left_top){
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
		}else if(left_bottom){
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_LEFT);
		}else if(top_center){
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_CENTER);
		}else if(bottom_center){
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
		}else if(right_top){
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_RIGHT);
		}else if(right_bottom){
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_RIGHT);
		}else if(hide){
			DorbeVan.HideAddBanner();
		}
	}
	
	void ShowAdssss(){
			if(unity){
			DorbeVan.ShowUnityAd();
			}
			if(android){
			AdmobScript.instance.showInterstitial();
			}
			// The interstitial request runs 2 s later whatever the flags are, so
			// AdmobScript.instance must exist even when android is false.
			Invoke("ShowAdssss1",2f);
	}
	void ShowAdssss1(){
			AdmobScript.instance.RequestInterstitial();
			}
			
	// Update is called once per frame
	void Update () {
	
	}
}
