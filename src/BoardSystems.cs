/// <summary>
/// Settles the board after a merge, ends the round when no link is left, and turns moves into
/// XP and levels. Runs after the command systems, so a merge settles in the frame it happens.
/// </summary>
public sealed class BoardSystems : Feature {

    public BoardSystems(Contexts contexts) {
        Add(new SyncXpLevelSystem(contexts));
        Add(new LevelUpTimeIntervalSystem(contexts));
        Add(new SettleBoardSystem(contexts));
        Add(new XpSystem(contexts));
        Add(new GameOverSystem(contexts));
    }
}
