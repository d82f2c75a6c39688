/*
 * Keeps the game-state tutorial-complete flag in step with saved user data. The flag is loaded
 * from user data on Initialize and saved when it is set.
 */
using Entitas;

public sealed class SyncTutorialCompleteSystem : IInitializeSystem, ITutorialCompleteListener {
    private readonly Contexts _contexts;
    public SyncTutorialCompleteSystem(Contexts contexts) {
        _contexts = contexts;
    }

    private static UserDataService userDataService {
        get { return AppServices.userDataService;}
    }

    public void Initialize() {
        _contexts.gameState.isTutorialComplete = userDataService.tutorialComplete;
        
        var e = _contexts.gameState.CreateEntity();
        e.AddTutorialCompleteListener(this);
    }

    public void OnTutorialComplete(GameStateEntity entity) {
        // Only ever writes true, so clearing the flag in game state is never saved back.
        userDataService.tutorialComplete = true;
    }
}
