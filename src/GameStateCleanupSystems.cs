/// <summary>
/// Bundles the six gameState cleanup systems into one Feature. Its Cleanup runs them in the order
/// they are added and destroys entities that carry any of those six markers.
/// </summary>
public sealed class GameStateCleanupSystems : Feature {
    public GameStateCleanupSystems(Contexts contexts) {
        Add(new DestroyPieceScoreBoostNoAdAvailableGameStateSystem(contexts));
        Add(new DestroyScoreMultiplierBoostNoAdAvailableGameStateSystem(contexts));
        Add(new DestroyShuffleBoostNoAdAvailableGameStateSystem(contexts));
        Add(new DestroyDestroyedGameStateSystem(contexts));
        Add(new DestroyMatchProxyGameStateSystem(contexts));
        Add(new DestroyRoundStartedFrameGameStateSystem(contexts));
    }
}
