/*
 * Reacts to a start-round command by resetting the game-state context for a new round and trimming
 * XP events to the count XpLevelHelper keeps. It also loads the level-up interval from the config
 * and drops any current link score. While the tutorial is incomplete, only the tutorial step is
 * reset. Otherwise a board is built, either from a save or filled with new pieces.
 */
using System.Collections.Generic;
using Entitas;
using Match_n_Tile;
using UnityEngine;

public sealed class StartRoundCommandSystem : ReactiveSystem<CommandEntity> {
    readonly Contexts _contexts;

    public StartRoundCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.StartRound);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isStartRound;
    }
    
    static ConfigService configService { get { return AppServices.configService; } }
    static EntityService entityService { get { return GameServices.entityService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }

    protected override void Execute(List<CommandEntity> entities) {
        _contexts.gameState.isRoundStartedFrame = true;
        // Fresh sets each round, so nothing pending from the previous round carries over.
        _contexts.gameState.ReplacePendingMerge(new HashSet<GameEntity>());
        _contexts.gameState.ReplacePendingMove(new HashSet<GameEntity>());
        _contexts.gameState.ReplacePendingDisappear(new HashSet<GameEntity>());
        _contexts.gameState.ReplaceMovesCount(0);
        _contexts.gameState.ReplaceScore(0);
        _contexts.gameState.isRoundStarted = true;
        _contexts.gameState.isWaitingForUserInput = true;

        var xpLevelHelper = XpLevelHelper.instance;
        var keptEvents = xpLevelHelper.GetTotalEventsWithLostProgress(_contexts.gameState.totalXpEvents.value);
        _contexts.gameState.ReplaceTotalXpEvents(keptEvents);
        
        _contexts.gameState.ReplaceLevelUpTimeInterval(configService.gameConfig.levelUpForcedTimeInterval);

        // Entitas throws when removing a component that is absent, so removal is guarded.
        if (_contexts.gameState.hasCurrentLinkScore) {
            _contexts.gameState.RemoveCurrentLinkScore();
        }

        if (!_contexts.gameState.isTutorialComplete)
        {
            _contexts.gameState.ReplaceCurrentTutorialStep(0);
        }
        else
        {
            createBoard();
        }
        
        var commandEntity = entities.SingleEntity();
        commandEntity.isProcessed = true;
    }

    void createBoard() {
        var width = configService.gameConfig.boardWidth;
        var height = configService.gameConfig.boardHeight;
        _contexts.gameState.ReplaceBoard(width, height);
        // New pieces are created only when SaveGame.Load returns false. For example, a width of 3
        // and a height of 2 gives six pieces, made row by row from y 0, each flagged as refilled.
        if (!SaveGame.Load()) {
            for (var y = 0; y < height; y++) {
                for (var x = 0; x < width; x++) {
                    entityService.CreatePiece(x, y).isRefilled = true;
                }
            }
        }
    }
}
