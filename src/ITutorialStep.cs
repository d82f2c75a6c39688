/// <summary>
/// Tutorial step lifecycle: build its board, verify input, clean up with the pass result.
/// </summary>
public interface ITutorialStep
{
    void CreateBoard();
    bool VerifyCorrectInput();
    void Cleanup(bool didPass);
}
