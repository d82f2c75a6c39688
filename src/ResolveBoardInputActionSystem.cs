/*
 * Turns ResolveBoard requests into a single ResolveBoard command, but only while the game
 * context's LinkOrigin flag is set.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ResolveBoardInputActionSystem : AbstractInputActionSystem {

    public ResolveBoardInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.ResolveBoard);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isResolveBoard;
    }

    /// <summary>
    /// Without a link origin the request yields no command. The flag is read from the game context,
    /// not from the request.
    /// </summary>
    protected override bool validate(List<InputActionEntity> entities) {
        return _contexts.game.isLinkOrigin;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateResolveBoard();
    }
}
