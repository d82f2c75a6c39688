/*
 * Maps each InputAction component type to a fixed index, which entities and matchers use to store
 * and look up components. The names and types arrays run parallel to those indices.
 */
using Entitas;
using System;

public static class InputActionComponentsLookup {

    public const int BoostPieceScore = 0;
    public const int BoostScoreMultiplier = 1;
    public const int BoostShuffle = 2;
    public const int CleanupPreviousRound = 3;
    public const int InputAction = 4;
    public const int InputActionLinkListener = 5;
    public const int Link = 6;
    public const int PauseGame = 7;
    public const int Processed = 8;
    public const int ResolveBoard = 9;
    public const int ResolveTutorial = 10;
    public const int RestartRound = 11;
    public const int ResumeGame = 12;
    public const int StartRound = 13;

    /// <summary>
    /// Must equal the number of indices above (0 to 13), because the context sizes each entity's
    /// component storage from it.
    /// </summary>
    public const int TotalComponents = 14;

    /// <summary>
    /// Position i names the component whose index is i; for example, componentNames[8] is
    /// "Processed". Keep this order in step with the constants.
    /// </summary>
    public static readonly string[] componentNames = {
        "BoostPieceScore",
        "BoostScoreMultiplier",
        "BoostShuffle",
        "CleanupPreviousRound",
        "InputAction",
        "InputActionLinkListener",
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
    /// Follows the same ordering rule as componentNames; for example, componentTypes[3] is
    /// CleanupPreviousRoundComponent.
    /// </summary>
    public static readonly Type[] componentTypes = {
        typeof(BoostPieceScoreComponent),
        typeof(BoostScoreMultiplierComponent),
        typeof(BoostShuffleComponent),
        typeof(CleanupPreviousRoundComponent),
        typeof(InputActionComponent),
        typeof(InputActionLinkListenerComponent),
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
