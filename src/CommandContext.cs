/// <summary>
/// Defines the Command context's component indices plus name and type tables, which CommandContext
/// uses to build itself. Each constant is a position in componentNames and componentTypes, and
/// TotalComponents sizes every entity's component storage, so the three must stay in step.
/// </summary>
public static class CommandComponentsLookup {
    public const int BoostPieceScore = 0;
    public const int BoostScoreMultiplier = 1;
    public const int BoostShuffle = 2;
    public const int CleanupPreviousRound = 3;
    public const int Command = 4;
    public const int CommandLinkListener = 5;
    public const int Link = 6;
    public const int PauseGame = 7;
    public const int Processed = 8;
    public const int ResolveBoard = 9;
    public const int ResolveTutorial = 10;
    public const int RestartRound = 11;
    public const int ResumeGame = 12;
    public const int StartRound = 13;

    /// <summary>
    /// One more than the highest index, 13; adding a component means raising this and extending
    /// both arrays.
    /// </summary>
    public const int TotalComponents = 14;

    public static readonly string[] componentNames = {
        "BoostPieceScore",
        "BoostScoreMultiplier",
        "BoostShuffle",
        "CleanupPreviousRound",
        "Command",
        "CommandLinkListener",
        "Link",
        "PauseGame",
        "Processed",
        "ResolveBoard",
        "ResolveTutorial",
        "RestartRound",
        "ResumeGame",
        "StartRound"
    };

    /// <summary>
    /// Same order as componentNames: position 4 holds CommandComponent, matching Command = 4.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(BoostPieceScoreComponent),
        typeof(BoostScoreMultiplierComponent),
        typeof(BoostShuffleComponent),
        typeof(CleanupPreviousRoundComponent),
        typeof(CommandComponent),
        typeof(CommandLinkListenerComponent),
        typeof(LinkComponent),
        typeof(PauseGameComponent),
        typeof(ProcessedComponent),
        typeof(ResolveBoardComponent),
        typeof(ResolveTutorialComponent),
        typeof(RestartRoundComponent),
        typeof(ResumeGameComponent),
        typeof(StartRoundComponent)
    };
}

public sealed class CommandContext : Entitas.Context<CommandEntity> {
    /// <summary>
    /// Arguments: component count, first entity creation index 0, the context info built from the
    /// tables, and a factory giving each entity its own SafeAERC.
    /// </summary>
    public CommandContext() : base(
        CommandComponentsLookup.TotalComponents,
        0,
        new Entitas.ContextInfo(
            "Command",
            CommandComponentsLookup.componentNames,
            CommandComponentsLookup.componentTypes
        ),
        entity => new Entitas.SafeAERC(entity)
    ) {
    }
}
