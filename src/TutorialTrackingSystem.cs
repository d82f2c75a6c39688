/*
 * Reports tutorial completion to tracking. Initialize registers a listener on a new game-state
 * entity, and each tutorial-complete event calls TrackTutorialComplete.
 */
using Entitas;

public class TutorialTrackingSystem : IInitializeSystem, ITutorialCompleteListener {
    private readonly Contexts _contexts;
    public TutorialTrackingSystem(Contexts contexts) {
        _contexts = contexts;
    }

    private static TrackingService trackingService {
        get { return AppServices.trackingService;}
    }

    public void Initialize() {
        var e = _contexts.gameState.CreateEntity();
        e.AddTutorialCompleteListener(this);
    }

    public void OnTutorialComplete(GameStateEntity entity) {
        trackingService.TrackTutorialComplete();
    }
}
