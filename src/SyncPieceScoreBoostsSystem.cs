/*
 * Keeps the piece-score boost state in step with saved user data. Initialize copies the saved
 * unlock flag, boost count and info-seen flag into game state, then registers a new game-state
 * entity as listener so later changes are written back to user data.
 */
using Entitas;

public sealed class SyncPieceScoreBoostsSystem : IInitializeSystem, IPieceScoreBoostUnlockedListener, IPieceScoreBoostsListener, IPieceScoreBoostInfoSeenListener
{
    private readonly Contexts _contexts;
    private static UserDataService userDataService => AppServices.userDataService;
    
    public SyncPieceScoreBoostsSystem(Contexts contexts)
    {
        _contexts = contexts;
    }
    
    public void Initialize()
    {
        _contexts.gameState.isPieceScoreBoostUnlocked = userDataService.pieceScoreBoostUnlocked;
        _contexts.gameState.SetPieceScoreBoosts(userDataService.pieceScoreBoosts);
        _contexts.gameState.isPieceScoreBoostInfoSeen = userDataService.pieceScoreBoostInfoSeen;
        // This entity exists only to hold the three listener registrations.
        var entity = _contexts.gameState.CreateEntity();
        entity.AddPieceScoreBoostUnlockedListener(this);
        entity.AddPieceScoreBoostsListener(this);
        entity.AddPieceScoreBoostInfoSeenListener(this);
    }

    public void OnPieceScoreBoostUnlocked(GameStateEntity entity)
    {
        // The unlock handler writes only true; nothing here saves it as false.
        userDataService.pieceScoreBoostUnlocked = true;
    }

    public void OnPieceScoreBoosts(GameStateEntity entity, int value)
    {
        // Saves each new boost count as it changes.
        userDataService.pieceScoreBoosts = value;
    }

    public void OnPieceScoreBoostInfoSeen(GameStateEntity entity)
    {
        // The info-seen handler writes only true back to user data.
        userDataService.pieceScoreBoostInfoSeen = true;
    }
}
