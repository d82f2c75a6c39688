/*
 * Groups the tutorial systems; their Initialize and Execute calls run in the order they are added.
 */
using Entitas;

public sealed class TutorialSystems : Feature {

    public TutorialSystems(Contexts contexts) {
        Add(new SyncTutorialCompleteSystem(contexts));
        Add(new TutorialStepSystem(contexts));
        Add(new TutorialTrackingSystem(contexts));
    }
}
