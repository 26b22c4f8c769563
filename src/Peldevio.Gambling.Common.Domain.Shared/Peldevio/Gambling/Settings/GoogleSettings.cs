/*
 * Builds setting-name constants by joining prefixes, so the Analytics names become
 * GoogleAnalyticsEnabled and GoogleAnalyticsTrackingId.
 */
namespace Peldevio.Gambling.Settings;

public static class GoogleSettings
{
    const string GooglePrefix = "Google";

    public class Analytics
    {
        const string Prefix = GooglePrefix + nameof(Analytics);

        public const string Enabled = Prefix + "Enabled";
        public const string TrackingId = Prefix + "TrackingId";
    }
}
