/// <summary>
/// Serializable cell coordinates and score of a piece, with the score held as text.
/// </summary>
[System.Serializable]
public struct PieceNode
{
    public int x;
    public int y;
    public string score;
}
