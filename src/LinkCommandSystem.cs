/*
 * Handles a tap on a board cell by finding the game entity at the Link command's position. It then
 * grows, shortens or starts the link chain, kept as NextLink/PreviousLink pairs with one entity
 * flagged LinkHead. Starting a chain also stores the tapped piece's score as the current link
 * score.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LinkCommandSystem : ReactiveSystem<CommandEntity>
{

    readonly Contexts _contexts;

    public LinkCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.Link);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.hasLink;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        var commandEntity = entities.SingleEntity();
        var link = commandEntity.link;
        // A null lookup leaves the links unchanged, but the command is still marked Processed.
        process(_contexts.game.GetEntityWithPosition(link.x, link.y));
        commandEntity.isProcessed = true;
    }

    void process(GameEntity entity)
    {
        if (entity != null)
        {
            updateLinks(entity);
        }
    }


    void updateLinks(GameEntity entity)
    {
        if (_contexts.game.isLinkHead)
        {
            var linkHeadEntity = _contexts.game.linkHeadEntity;
            // Example: with chain A→B and head B, tapping A backs up, unlinking B and making A the
            // head. Tapping an unchained C instead makes B point to C and C the head.
            bool entityIs2ndLinkHead = linkHeadEntity.hasPreviousLink && linkHeadEntity.previousLink.value == entity;

            // IF it IS the second link head I want to drop it and make everything unlinked. Full stop.
            if (entityIs2ndLinkHead)
            {
                linkHeadEntity.isLinked = false;
                linkHeadEntity.RemovePreviousLink();
                entity.RemoveNextLink();
            }
            else if (!entity.hasNextLink)
            {
                linkHeadEntity.ReplaceNextLink(entity);
                entity.ReplacePreviousLink(linkHeadEntity);
            }
            else
            {
                // Tapping an entity already in the middle of the chain, one that has a NextLink,
                // is ignored.
                return;
            }

            linkHeadEntity.isLinkHead = false;

            entity.isLinked = true;
            entity.isLinkHead = true;

        }
        else
        {
            entity.isLinked = true;
            entity.isLinkOrigin = true;
            entity.isLinkHead = true;
            _contexts.gameState.ReplaceCurrentLinkScore(entity.pieceScore.value);
        }

    }

}
