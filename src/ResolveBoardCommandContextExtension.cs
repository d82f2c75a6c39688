/*
 * Creates a command entity tagged with the ResolveBoard flag and the Command marker, and returns
 * it.
 */
using Entitas;

public static class ResolveBoardCommandContextExtension
{
    public static CommandEntity CreateResolveBoard(this CommandContext context)
    {
        var entity = context.CreateEntity();
        entity.isResolveBoard = true;
        entity.isCommand = true;
        return entity;
    }
}
