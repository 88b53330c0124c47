// Stand-in for the game's ad services: it shows no ad, it only prints which ad menuscript asked for.
using System;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public void ShowStartappStandardBannerAtTop()
    {
        Console.WriteLine("ad: banner at top");
    }

    public void ShowUnityStartapp()
    {
        Console.WriteLine("ad: interstitial");
    }
}
