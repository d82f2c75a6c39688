/*
 * Consumable product whose id is the application identifier plus ".Boost3", lowercased and
 * computed once. Activate adds 25 to the game-state purchased boosts and stores the new total in
 * the user data service.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// A consumable pack adding 25 purchased boosts.
/// </summary>
public class Boost3BoostIapProduct : IIAPProduct
{
    public static readonly string productId = $"{Application.identifier}.Boost3".ToLower();

    static UserDataService userDataService => AppServices.userDataService;

    public string id => productId;
    public ProductType type => ProductType.Consumable;

    public void Activate()
    {
        var gameState = Contexts.sharedInstance.gameState;
        gameState.ReplacePurchasedBoosts(gameState.purchasedBoosts.value + 25);
        userDataService.purchasedBoosts = gameState.purchasedBoosts.value;
    }
}
