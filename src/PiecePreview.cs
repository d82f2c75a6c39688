/*
 * Shows a preview piece while a link is being built. Each link-head event shows it with a score
 * from the theme service, computed from the current link score and the number of Linked entities.
 * Round start and removal of the current link score hide it again.
 */
using Entitas;
using UnityEngine;

public class PiecePreview : MonoBehaviour,
    IRoundStartedListener, ILinkHeadListener, ICurrentLinkScoreRemovedListener
{
    public PieceView piecePreview;

    Contexts _contexts;
    /// <summary>
    /// Group of Linked entities; its count is the link length passed to the score calculation.
    /// </summary>
    IGroup<GameEntity> _linked;

    static ThemeService themeService
    {
        get { return AppServices.themeService; }
    }

    void Start()
    {
        _contexts = Contexts.sharedInstance;
        _linked = _contexts.game.GetGroup(GameMatcher.Linked);

        var entity = _contexts.game.CreateEntity();
        entity.AddLinkHeadListener(this);

        var gameState = _contexts.gameState.CreateEntity();
        gameState.AddRoundStartedListener(this);
        gameState.AddCurrentLinkScoreRemovedListener(this);

        piecePreview.gameObject.SetActive(false);
    }

    public void OnRoundStarted(GameStateEntity entity)
    {
        piecePreview.gameObject.SetActive(false);
    }

    public void OnLinkHead(GameEntity entity)
    {
        piecePreview.gameObject.SetActive(true);
        var score = themeService.GetScoreWithLinkCount(_contexts.gameState.currentLinkScore.value,
                                                       _linked.count);
        piecePreview.OnPieceScore(null, score);
    }

    public void OnCurrentLinkScoreRemoved(GameStateEntity entity)
    {
        piecePreview.gameObject.SetActive(false);
    }
}
