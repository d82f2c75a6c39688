/*
 * Consumable product whose id is the application identifier plus ".Boost1", lowercased and
 * computed once. Activate adds 3 to the game-state purchased boosts and stores the new total in
 * the user data service.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// A consumable pack adding 3 purchased boosts.
/// </summary>
public class Boost1BoostIapProduct : IIAPProduct
{
    public static readonly string productId = $"{Application.identifier}.Boost1".ToLower();

    static UserDataService userDataService => AppServices.userDataService;

    public string id => productId;
    public ProductType type => ProductType.Consumable;

    public void Activate()
    {
        var gameState = Contexts.sharedInstance.gameState;
        gameState.ReplacePurchasedBoosts(gameState.purchasedBoosts.value + 3);
        userDataService.purchasedBoosts = gameState.purchasedBoosts.value;
    }
}
