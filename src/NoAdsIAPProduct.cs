/*
 * Describes the non-consumable purchase that turns ads off. Activating it stores the flag in user
 * data and hides the banner.
 */
using System;

using UnityEngine;
using UnityEngine.Purchasing;

public class NoAdsIAPProduct : IIAPProduct
{
    /// <summary>
    /// The id is the app identifier plus ".NoAds", lowercased, so "My.App" gives "my.app.noads".
    /// </summary>
    public static readonly string productId = $"{Application.identifier}.NoAds".ToLower();

    static UserDataService userDataService => AppServices.userDataService;
    static AdService adService => AppServices.adService;

    public string id => productId;
    public ProductType type => ProductType.NonConsumable;

    public void Activate()
    {
        userDataService.noAds = true;
        adService.HideBanner();
    }
}
