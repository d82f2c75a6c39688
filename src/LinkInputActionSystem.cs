/*
 * Turns a Link request into a Link command only when the cell holds a piece that may extend the
 * current link.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LinkInputActionSystem : AbstractInputActionSystem {

    public LinkInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.Link);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.hasLink;
    }

    private static EntityService entityService { get { return GameServices.entityService; } }

    protected override bool validate(List<InputActionEntity> entities) {
        // Accepts exactly one request per batch; an empty batch or two Link requests at once are
        // rejected.
        if (entities.Count == 1) {
            var linkComponent = entities.SingleEntity().link;
            var gameEntityLink = _contexts.game.GetEntityWithPosition(linkComponent.x, linkComponent.y);

            if (gameEntityLink != null) {
                // With no link score yet, any piece is allowed. Otherwise the piece's score must
                // equal it; for example, a current score of 4 rejects a piece scoring 2.
                if (!_contexts.gameState.hasCurrentLinkScore ||
                    _contexts.gameState.currentLinkScore.value == gameEntityLink.pieceScore.value) {
                    // Without a link head, a matching piece is accepted with no adjacency check.
                    if (!_contexts.game.isLinkHead) {
                        return true;
                    }
                    // Otherwise the piece must appear among the GetConnections8 entities of the
                    // link head.
                    var connections = entityService.GetConnections8(_contexts.game.linkHeadEntity);
                    foreach (var entity in connections.entities) {
                        if (entity == gameEntityLink) {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        var linkComponent = entities.SingleEntity().link;
        _contexts.command.CreateLink(linkComponent.x, linkComponent.y);
    }
}
