// Stand-in for the ad plugin Plugin.MauiMTAdmob, which no registry here serves. It is an ad
// service, so nothing is fetched or shown: it keeps what the app asks of it, and no more.
namespace Plugin.MauiMTAdmob
{
    public class CrossMauiMTAdmob
    {
        public static CrossMauiMTAdmob Current { get; } = new CrossMauiMTAdmob();

        public object Activity { get; private set; }
        public string AppId { get; private set; }
        /// <summary>The ad unit id of the interstitial that is loaded and not shown yet, or null.</summary>
        public string LoadedInterstitial { get; private set; }
        public int InterstitialsShown { get; private set; }

        public void Init(object activity, string appId)
        {
            Activity = activity;
            AppId = appId;
        }

        public void LoadInterstitial(string adUnitId) => LoadedInterstitial = adUnitId;

        /// <summary>A loaded interstitial is shown once; with none loaded nothing happens.</summary>
        public void ShowInterstitial()
        {
            if (LoadedInterstitial == null)
                return;
            LoadedInterstitial = null;
            InterstitialsShown++;
        }
    }
}

namespace Plugin.MauiMTAdmob.Controls
{
    /// <summary>The banner: a plain view that holds its ad unit id.</summary>
    public class MTAdView : View
    {
        public static readonly BindableProperty AdsIdProperty =
            BindableProperty.Create(nameof(AdsId), typeof(string), typeof(MTAdView));

        public string AdsId
        {
            get => (string)GetValue(AdsIdProperty);
            set => SetValue(AdsIdProperty, value);
        }
    }
}

namespace Plugin.MauiMTAdmob.Extensions
{
    public static class MauiMTAdmobExtensions
    {
        /// <summary>The plugin's registration: with no ad platform behind it there is nothing to add.</summary>
        public static MauiAppBuilder UseMauiMTAdmob(this MauiAppBuilder builder) => builder;
    }
}
