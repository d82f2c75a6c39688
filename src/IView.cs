/// <summary>
/// A view binds itself to one game entity; PieceView implements this.
/// </summary>
public interface IView
{
    void Link(GameEntity entity);
}
