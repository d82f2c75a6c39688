/*
 * Draws the current link as a line. On each link-head event it walks the chain from the link
 * origin through nextLink entities, collects their positions and tints the line by the head's
 * piece score. Removing the link origin hides the line.
 */
using System.Collections.Generic;
using UnityEngine;

public class LinkView : MonoBehaviour, ILinkHeadListener, ILinkOriginRemovedListener
{
    public LineRenderer link;

    Contexts _contexts;

    readonly List<Vector3> _linkPositions = new List<Vector3>();

    static ThemeService themeService
    {
        get { return AppServices.themeService; }
    }

    void Start()
    {
        _contexts = Contexts.sharedInstance;
        // A separate game entity carries this view's listeners for both events.
        var entity = _contexts.game.CreateEntity();
        entity.AddLinkHeadListener(this);
        entity.AddLinkOriginRemovedListener(this);
        link.gameObject.SetActive(false);
    }

    public void OnLinkHead(GameEntity entity)
    {
        link.gameObject.SetActive(true);
        link.material.color = themeService.GetPieceColor(entity.pieceScore.value);

        _linkPositions.Clear();
        var current = _contexts.game.linkOriginEntity;
        while (current != null)
        {
            // The next entity is read before the position is added, so the walk ends at the first
            // entity without a nextLink.
            var nextLink = current.hasNextLink ? current.nextLink.value : null;
            _linkPositions.Add(new Vector3(current.positionX.value,
                                           current.positionY.value));
            current = nextLink;
        }

        // positionCount is set first so that SetPositions fills exactly the collected points.
        link.positionCount = _linkPositions.Count;
        link.SetPositions(_linkPositions.ToArray());
    }

    public void OnLinkOriginRemoved(GameEntity entity)
    {
        link.gameObject.SetActive(false);
    }
}
