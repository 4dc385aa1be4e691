// Stand-in for the ad service: it shows no ad, it only says that one is shown.
public static class UtilityAds
{
    public static void ShowAds() => Console.WriteLine("Ad shown");
}
