/// <summary>
/// Bundles the systems that turn input-action requests into commands. Systems are added in
/// execution order, so within one pass cleanup of the previous round is handled first, then start,
/// pause, resume, restart, the boosts, board and tutorial resolution, and links last.
/// </summary>
public sealed class InputActionSystems : Feature {

    public InputActionSystems(Contexts contexts) {
        Add(new CleanupPreviousRoundInputActionSystem(contexts));
        Add(new StartRoundInputActionSystem(contexts));
        Add(new PauseGameInputActionSystem(contexts));
        Add(new ResumeGameInputActionSystem(contexts));
        Add(new RestartRoundInputActionSystem(contexts));
        Add(new BoostShuffleInputActionSystem(contexts));
        Add(new BoostScoreMultiplierInputActionSystem(contexts));
        Add(new BoostPieceScoreInputActionSystem(contexts));
        Add(new ResolveBoardInputActionSystem(contexts));
        Add(new ResolveTutorialInputActionSystem(contexts));
        Add(new LinkInputActionSystem(contexts));
    }
}
