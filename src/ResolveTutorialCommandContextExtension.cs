/*
 * Creates a command entity tagged with the ResolveTutorial flag and the Command marker, and
 * returns it.
 */
using Entitas;

public static class ResolveTutorialCommandContextExtension
{
    public static CommandEntity CreateResolveTutorial(this CommandContext context)
    {
        var entity = context.CreateEntity();
        entity.isResolveTutorial = true;
        entity.isCommand = true;
        return entity;
    }
}
