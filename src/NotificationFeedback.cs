/// <summary>
/// Notification feedback kinds: none, success, warning or error.
/// </summary>
public enum NotificationFeedback
{
    None,
    Success,
    Warning,
    Error
}
