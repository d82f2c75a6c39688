public enum SelectionFeedback
{
    None,
    Medium
}
