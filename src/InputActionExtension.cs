/*
 * Factory methods on the InputAction context, one per request kind. Each creates an entity, sets
 * its kind-specific flag or data component, and tags it with InputAction so it can be picked out
 * both as a request and by its kind. Link and PauseGame carry data; the others are flag-only.
 */
using Entitas;

public static class BoostPieceScoreInputActionContextExtension {

    public static InputActionEntity CreateBoostPieceScore(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isBoostPieceScore = true;
        // The InputAction tag is set after the kind flag, so a collector on the tag sees an entity
        // that already carries its kind.
        entity.isInputAction = true;
        return entity;
    }
}

public static class BoostScoreMultiplierInputActionContextExtension {

    public static InputActionEntity CreateBoostScoreMultiplier(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isBoostScoreMultiplier = true;
        entity.isInputAction = true;
        return entity;
    }
}

public static class BoostShuffleInputActionContextExtension {

    public static InputActionEntity CreateBoostShuffle(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isBoostShuffle = true;
        entity.isInputAction = true;
        return entity;
    }
}

public static class CleanupPreviousRoundInputActionContextExtension {

    public static InputActionEntity CreateCleanupPreviousRound(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isCleanupPreviousRound = true;
        entity.isInputAction = true;
        return entity;
    }
}

public static class LinkInputActionContextExtension {

    /// <summary>
    /// x and y are board cells. LinkInputActionSystem later resolves them with
    /// GetEntityWithPosition, which returns null when x is outside the board width.
    /// </summary>
    public static InputActionEntity CreateLink(this InputActionContext context, int x, int y) {
        var entity = context.CreateEntity();
        // AddLink throws if a Link is already present, which a freshly created entity never has.
        entity.AddLink(x, y);
        entity.isInputAction = true;
        return entity;
    }
}

public static class PauseGameInputActionContextExtension {

    /// <summary>
    /// silent is stored in the PauseGame component and later copied unchanged into the pause
    /// command.
    /// </summary>
    public static InputActionEntity CreatePauseGame(this InputActionContext context, bool silent) {
        var entity = context.CreateEntity();
        entity.AddPauseGame(silent);
        entity.isInputAction = true;
        return entity;
    }
}

public static class ProcessedInputActionContextExtension {

    /// <summary>
    /// An entity made here is destroyed by DestroyProcessedInputActionSystem at the next cleanup.
    /// </summary>
    public static InputActionEntity CreateProcessed(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isProcessed = true;
        entity.isInputAction = true;
        return entity;
    }
}

public static class ResolveBoardInputActionContextExtension {

    /// <summary>
    /// Becomes a command only while the game context's LinkOrigin flag is set.
    /// </summary>
    public static InputActionEntity CreateResolveBoard(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isResolveBoard = true;
        entity.isInputAction = true;
        return entity;
    }
}

public static class ResolveTutorialInputActionContextExtension {

    public static InputActionEntity CreateResolveTutorial(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isResolveTutorial = true;
        entity.isInputAction = true;
        return entity;
    }
}

public static class RestartRoundInputActionContextExtension {

    /// <summary>
    /// Becomes a command only while a round is started and the game is not paused.
    /// </summary>
    public static InputActionEntity CreateRestartRound(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isRestartRound = true;
        entity.isInputAction = true;
        return entity;
    }
}

public static class ResumeGameInputActionContextExtension {

    /// <summary>
    /// Becomes a command only when game state has a GamePaused component.
    /// </summary>
    public static InputActionEntity CreateResumeGame(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isResumeGame = true;
        entity.isInputAction = true;
        return entity;
    }
}

public static class StartRoundInputActionContextExtension {

    public static InputActionEntity CreateStartRound(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isStartRound = true;
        entity.isInputAction = true;
        return entity;
    }
}
