/*
 * Creates a command-context entity tagged with the StartRound flag and the Command marker, and
 * returns it.
 */
using Entitas;

public static class StartRoundCommandContextExtension
{
    public static CommandEntity CreateStartRound(this CommandContext context)
    {
        var entity = context.CreateEntity();
        entity.isStartRound = true;
        entity.isCommand = true;
        return entity;
    }
}
