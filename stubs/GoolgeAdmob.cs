// Stand-in for the ad wrapper GoolgeAdmob (the mobile ad service): each call prints one line and
// shows no ad.
public static class GoolgeAdmob {

	public static void RequestInterstitial() { System.Console.WriteLine("GoolgeAdmob.RequestInterstitial: no ad"); }

	public static void HideBanner() { System.Console.WriteLine("GoolgeAdmob.HideBanner: no ad"); }

	public static void CallBigBanner() { System.Console.WriteLine("GoolgeAdmob.CallBigBanner: no ad"); }
}
