/*
 * Creates an entity in the command context with the BoostPieceScore flag and the shared Command
 * marker, and returns it.
 */
using Entitas;

public static class BoostPieceScoreCommandContextExtension
{
    public static CommandEntity CreateBoostPieceScore(this CommandContext context)
    {
        var entity = context.CreateEntity();
        entity.isBoostPieceScore = true;
        entity.isCommand = true;
        return entity;
    }
}
