/*
 * Access to a custom native template ad: its template id, its asset names, text or image bytes
 * looked up by key, and click and impression reporting.
 */
using GoogleMobileAds.Api;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        System.Collections.Generic.List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
