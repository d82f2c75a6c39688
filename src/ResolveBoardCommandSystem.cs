/*
 * Resolves the player's link chain when a ResolveBoard command arrives. While a round is running,
 * it disables input, merges every chained piece into the link head, scores the merge, and then
 * strips all link state from the board. mergeAndKeep must run before cleanupLinks, because it
 * walks the NextLink chain that cleanupLinks removes. The three groups exclude Destroyed entities,
 * so pieces merged away in this pass keep their link components.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ResolveBoardCommandSystem : ReactiveSystem<CommandEntity>
{
    private readonly IGroup<GameEntity> _linked;
    private readonly IGroup<GameEntity> _nextLinks;
    private readonly IGroup<GameEntity> _previousLinks;

    private readonly Contexts _contexts;

    readonly List<GameEntity> _groupBuffer = new List<GameEntity>();
    readonly HashSet<GameEntity> _visited = new HashSet<GameEntity>();

    public ResolveBoardCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;

        _linked = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Linked).NoneOf(GameMatcher.Destroyed));
        _nextLinks = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.NextLink).NoneOf(GameMatcher.Destroyed));
        _previousLinks = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.PreviousLink).NoneOf(GameMatcher.Destroyed));
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.ResolveBoard);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isResolveBoard;
    }

    static ConfigService configService
    {
        get { return AppServices.configService; }
    }

    static ThemeService themeService
    {
        get { return AppServices.themeService; }
    }

	protected override void Execute(List<CommandEntity> entities)
	{
		// Don't do anything if round hasn't started
		if (!_contexts.gameState.isRoundStarted)
			return;

		// User can't select any more squares
		_contexts.gameState.isWaitingForUserInput = false;
        
        mergeAndKeep();
        cleanupLinks();
        
        var commandEntity = entities.SingleEntity();
        commandEntity.isProcessed = true;
	}
    
    private void mergeAndKeep()
    {
        // Requires a link origin and a head to exist, meaning at least one Link command has
        // started a chain.
        var originEntity = _contexts.game.linkOriginEntity;
        var headEntity = _contexts.game.linkHeadEntity;

        var nextLinkEntity = originEntity.hasNextLink ? originEntity.nextLink.value : null;
        // index counts the pieces in the chain, starting at 1 for the origin and increasing once
        // for each followed link.
        int index = 1;

        while (nextLinkEntity != null)
        {
            // The next link is read before this entity is merged and flagged Destroyed.
            var upcomingEntity = nextLinkEntity.hasNextLink ? nextLinkEntity.nextLink.value : null;
            // The head survives; every other chained piece gets MergeWith pointing at the head and
            // is flagged Destroyed.
            if (nextLinkEntity != headEntity)
            {
                nextLinkEntity.AddMergeWith(headEntity);
                nextLinkEntity.isDestroyed = true;
            }
            nextLinkEntity = upcomingEntity;       
            index++;
        }

        // Example: origin O→X→H gives index 3, so O and X merge into H, and H's score becomes
        // GetScoreWithLinkCount(currentLinkScore, 3). A lone origin leaves index 1, so nothing
        // merges and input is re-enabled.
        if (index > 1)
        {
            originEntity.AddMergeWith(headEntity);
            originEntity.isDestroyed = true;
            headEntity.isMerged = true;
            var newPieceScore = themeService.GetScoreWithLinkCount(_contexts.gameState.currentLinkScore.value, index);
            headEntity.ReplacePieceScore(newPieceScore);
            // After a merge, input stays disabled here; only the no-merge branch turns it back on.
            _contexts.gameState.AddScore(newPieceScore);
        }
        else
        {
            _contexts.gameState.isWaitingForUserInput = true;
        }
    }

    void cleanupLinks()
    {

        if (_contexts.gameState.hasCurrentLinkScore)
        {
            _contexts.gameState.RemoveCurrentLinkScore();
        }

        if (_contexts.game.isLinkHead) _contexts.game.linkHeadEntity.isLinkHead = false;
        if (_contexts.game.isLinkOrigin) _contexts.game.linkOriginEntity.isLinkOrigin = false;

        // The shared buffer is refilled by each GetEntities call. Iterating a copy matters,
        // because clearing the component drops the entity from the group.
        foreach (var entity in _linked.GetEntities(_groupBuffer))
        {
            entity.isLinked = false;
        }
        foreach (GameEntity entity in _nextLinks.GetEntities(_groupBuffer))
        {
            entity.RemoveNextLink();
        }
        foreach (GameEntity entity in _previousLinks.GetEntities(_groupBuffer))
        {
            entity.RemovePreviousLink();
        }
    }

}
