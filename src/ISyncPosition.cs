/// <summary>
/// Empty marker interface; it declares no members.
/// </summary>
public interface ISyncPosition
{
}
