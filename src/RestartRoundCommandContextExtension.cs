/*
 * Creates a command entity tagged with the RestartRound flag and the Command marker, and returns
 * it.
 */
using Entitas;

public static class RestartRoundCommandContextExtension
{
    public static CommandEntity CreateRestartRound(this CommandContext context)
    {
        var entity = context.CreateEntity();
        entity.isRestartRound = true;
        entity.isCommand = true;
        return entity;
    }
}
