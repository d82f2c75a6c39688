/*
 * Mirrors score-multiplier boost state between saved user data and the game-state context.
 * Initialize copies the saved unlocked flag, boost count and info-seen flag into game state, then
 * registers write-back listeners on a new entity. Later unlock, count and info-seen events store
 * the new values back into user data.
 */
using Entitas;

public sealed class SyncScoreMultiplierBoostSystem : IInitializeSystem, IScoreMultiplierBoostUnlockedListener, IScoreMultiplierBoostsListener, IScoreMultiplierBoostInfoSeenListener
{
    private readonly Contexts _contexts;
    private static UserDataService userDataService => AppServices.userDataService;
    
    public SyncScoreMultiplierBoostSystem(Contexts contexts)
    {
        _contexts = contexts;
    }
    
    public void Initialize()
    {
        _contexts.gameState.isScoreMultiplierBoostUnlocked = userDataService.scoreMultiplierBoostUnlocked;
        _contexts.gameState.SetScoreMultiplierBoosts(userDataService.scoreMultiplierBoosts);
        _contexts.gameState.isScoreMultiplierBoostInfoSeen = userDataService.scoreMultiplierBoostInfoSeen;
        // This new entity exists to carry the three write-back listeners.
        var entity = _contexts.gameState.CreateEntity();
        entity.AddScoreMultiplierBoostUnlockedListener(this);
        entity.AddScoreMultiplierBoostsListener(this);
        entity.AddScoreMultiplierBoostInfoSeenListener(this);
    }

    public void OnScoreMultiplierBoostUnlocked(GameStateEntity entity)
    {
        // Writes true because this event fires when the flag is set.
        userDataService.scoreMultiplierBoostUnlocked = true;
    }

    public void OnScoreMultiplierBoosts(GameStateEntity entity, int value)
    {
        // Stores the new count, including a decrease to zero.
        userDataService.scoreMultiplierBoosts = value;
    }

    public void OnScoreMultiplierBoostInfoSeen(GameStateEntity entity)
    {
        userDataService.scoreMultiplierBoostInfoSeen = true;
    }
}
