/*
 * Creates an entity in the command context with the BoostScoreMultiplier flag and the shared
 * Command marker, and returns it.
 */
using Entitas;

public static class BoostScoreMultiplierCommandContextExtension
{
    public static CommandEntity CreateBoostScoreMultiplier(this CommandContext context)
    {
        var entity = context.CreateEntity();
        entity.isBoostScoreMultiplier = true;
        entity.isCommand = true;
        return entity;
    }
}
