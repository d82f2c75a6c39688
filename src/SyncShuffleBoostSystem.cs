/*
 * Mirrors the shuffle boost's unlocked and info-seen flags between saved user data and game state.
 * Initialize loads both flags, then registers listeners that save true when either flag is set
 * later.
 */
using Entitas;

public sealed class SyncShuffleBoostSystem : IInitializeSystem, IShuffleBoostUnlockedListener, IShuffleBoostInfoSeenListener
{
    private readonly Contexts _contexts;
    private static UserDataService userDataService => AppServices.userDataService;
    
    public SyncShuffleBoostSystem(Contexts contexts)
    {
        _contexts = contexts;
    }
    
    public void Initialize()
    {
        _contexts.gameState.isShuffleBoostUnlocked = userDataService.shuffleBoostUnlocked;
        _contexts.gameState.isShuffleBoostInfoSeen = userDataService.shuffleBoostInfoSeen;
        // The listener entity carries the two write-back listeners.
        var entity = _contexts.gameState.CreateEntity();
        entity.AddShuffleBoostUnlockedListener(this);
        entity.AddShuffleBoostInfoSeenListener(this);
    }

    public void OnShuffleBoostUnlocked(GameStateEntity entity)
    {
        userDataService.shuffleBoostUnlocked = true;
    }

    public void OnShuffleBoostInfoSeen(GameStateEntity entity)
    {
        userDataService.shuffleBoostInfoSeen = true;
    }
}
