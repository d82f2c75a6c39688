/*
 * Groups the command-reacting systems into one Feature. Entitas runs them in the order they are
 * added, so cleanup, start-round and pause commands are handled before the boost, resolve and link
 * ones.
 */
using Entitas;

public sealed class CommandSystems : Feature
{
    public CommandSystems(Contexts contexts)
    {
        Add(new CleanupPreviousRoundCommandSystem(contexts));
        Add(new StartRoundCommandSystem(contexts));
        Add(new PauseGameCommandSystem(contexts));
        Add(new ResumeGameCommandSystem(contexts));
        Add(new RestartRoundCommandSystem(contexts));
        Add(new BoostShuffleCommandSystem(contexts));
        Add(new BoostScoreMultiplierCommandSystem(contexts));
        Add(new BoostPieceScoreCommandSystem(contexts));
        Add(new ResolveBoardCommandSystem(contexts));
        Add(new ResolveTutorialCommandSystem(contexts));
        Add(new LinkCommandSystem(contexts));
    }
}
