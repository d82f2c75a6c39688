/*
 * Creates a command entity already flagged Processed and Command, so DestroyProcessedCommandSystem
 * destroys it at its next Cleanup.
 */
using Entitas;

public static class ProcessedCommandContextExtension
{
    public static CommandEntity CreateProcessed(this CommandContext context)
    {
        var entity = context.CreateEntity();
        entity.isProcessed = true;
        entity.isCommand = true;
        return entity;
    }
}
