/*
 * Loads the saved purchased-boost count into game state, then saves each change through a listener
 * held on a newly created game-state entity.
 */
using Entitas;

public sealed class SyncPurchasedBoostsSystem : IInitializeSystem, IPurchasedBoostsListener
{
    private readonly Contexts _contexts;
    private static UserDataService userDataService => AppServices.userDataService;
    
    public SyncPurchasedBoostsSystem(Contexts contexts)
    {
        _contexts = contexts;
    }
    
    public void Initialize()
    {
        _contexts.gameState.SetPurchasedBoosts(userDataService.purchasedBoosts);
        var entity = _contexts.gameState.CreateEntity();
        entity.AddPurchasedBoostsListener(this);
    }

    public void OnPurchasedBoosts(GameStateEntity entity, int value)
    {
        // Writes the new count straight to user data on each change.
        userDataService.purchasedBoosts = value;
    }
}
