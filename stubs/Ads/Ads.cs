// Stand-ins for the ad plug-ins (DorbeVan, AdmobScript): they show nothing and write one line per
// call to the engine stand-in's log.
using UnityEngine;

public static class DorbeVan
{
	public enum TeldetixAdPostion { TOP_LEFT, TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT }

	public static void ShowChartboost () { Engine.Write ("DorbeVan.ShowChartboost"); }

	public static void ShowUnityAd () { Engine.Write ("DorbeVan.ShowUnityAd"); }

	public static void ShowAddBanner (TeldetixAdPostion position) { Engine.Write ("DorbeVan.ShowAddBanner " + position); }

	public static void HideAddBanner () { Engine.Write ("DorbeVan.HideAddBanner"); }
}

public class AdmobScript : MonoBehaviour
{
	public static AdmobScript instance;

	void Awake () { instance = this; }

	public void RequestInterstitial () { Engine.Write ("AdmobScript.RequestInterstitial"); }

	public void showInterstitial () { Engine.Write ("AdmobScript.showInterstitial"); }
}
