public enum Reachability
{
    None,
    Offline,
    Online
}
