/*
 * Builds the outbound links that menu buttons open. The methods that branch on platform share one
 * shape: start from the Android link, replace it with the iOS link when Initializer.platformMode
 * is iOS, and reassign the Android link when it is Android. As a result, Auto and Editor also get
 * the Android link. The social and privacy-policy links are fixed strings for every platform.
 */
using UnityEngine;

public class URL {
    public static string GetStoreURL()
    {
        // This is the default for any mode that is neither iOS nor Android. It matches the Android
        // branch, so only iOS changes the result.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatOldSicknessHall";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1464459204?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatOldSicknessHall";
        }

        return storeURL;
    }

    public static string OtherAppURL()
    {
        // Points to a developer listing rather than one app, and the iOS branch uses a listing on
        // a different host.
        string storeURL = "https://www.taptap.com/developer/23888";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://apps.apple.com/cn/developer/example-developer/id1301127152";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://www.taptap.com/developer/23888";
        }

        return storeURL;
    }

    public static string GetTwitterURL()
    {
        // Returns the same link on every platform, with no mode check.
        return "https://social.example/developer";
    }

    public static string HelpTheCat10URL()
    {
        // With platformMode iOS the result is the iOS link from the branch below, while Auto or
        // Editor return this initial link.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatStrangeMuseum";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1457547058?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatStrangeMuseum";
        }

        return storeURL;
    }

    public static string HelpTheCat9URL()
    {
        // Each branch reassigns storeURL instead of returning, so the single return below serves
        // both platforms.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatDragonCastle";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1455724847?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatDragonCastle";
        }

        return storeURL;
    }

    public static string HelpTheCat8URL()
    {
        // Mode Android enters the else-if and assigns the link already held, which leaves the
        // result unchanged.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatIceCastle";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1450659328?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatIceCastle";
        }

        return storeURL;
    }

    public static string HelpTheCat7URL()
    {
        // The iOS test runs first, and the two conditions cannot both hold, so at most one branch
        // assigns.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyanderella";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1447952734?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyanderella";
        }

        return storeURL;
    }

    public static string HelpTheCat6URL()
    {
        // Changing this method's Android link means editing both this default and the Android
        // branch, which repeats it.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyalice";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1443689679?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyalice";
        }

        return storeURL;
    }

    public static string HelpTheCat5URL()
    {
        // Mode Editor matches neither branch and falls through with this Android link.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatMysteriousHouse";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1440705182?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatMysteriousHouse";
        }

        return storeURL;
    }

    public static string EscapeBakeryURL()
    {
        // Follows the same pattern as the numbered HelpTheCat methods, with its own pair of links.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeCatsBakery";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1435426893?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeCatsBakery";
        }

        return storeURL;
    }

    public static string HelpTheCat4URL()
    {
        // The iOS link exists only inside its branch, so no other mode can return it.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPyramid";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1423408500?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPyramid";
        }

        return storeURL;
    }

    public static string HelpTheCat3URL()
    {
        // Editing only the iOS branch changes the link for iOS alone; Android, Auto and Editor
        // keep this value.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatForest";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1414699512?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatForest";
        }

        return storeURL;
    }

    public static string HelpTheCat2URL()
    {
        // In mode iOS the first test is true, storeURL becomes the iOS link, and the else-if is
        // skipped.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPirate";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1410559618?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPirate";
        }

        return storeURL;
    }

    public static string HelpTheCat1URL()
    {
        // The title screen's banner button opens the link returned here.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1396907693?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat";
        }

        return storeURL;
    }

    public static string CatHouseURL()
    {
        // This value is returned unchanged unless the mode is iOS.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromSecretCatHouse";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1387701678?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromSecretCatHouse";
        }

        return storeURL;
    }

    public static string YandereURL()
    {
        // Returns a non-null link for every mode, since the default is set before any test.
        string storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromCrazyGirl2";

        if(Initializer.platformMode == Initializer.PlatformMode.iOS)
        {
            storeURL = "https://itunes.apple.com/jp/app/-/id1366842082?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android)
        {
            storeURL = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromCrazyGirl2";
        }

        return storeURL;
    }

    public static string PrivacyPolicyURL()
    {
        // The title screen's privacy button opens this fixed link on every platform.
        return "https://www.publisher.example/static/PrivacyPolicy.html";
    }
}
