/*
 * MonoBehaviour that mirrors one piece entity and turns touches into input actions. Link registers
 * the view for score, position, link, hint and destroy events and for theme changes, then applies
 * the current values once, since listeners hear only later changes. Pointer down, and pointer
 * enter while pressed, create link actions at the piece's cell; pointer up clears the press and
 * asks to resolve the board, or the tutorial while it is incomplete. OnDestroyed unsubscribes from
 * the theme service before destroying the object.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// One piece on the board: score, theme colours, cell position, link and hint markers. Turns the
/// player's finger into link and resolve requests.
/// </summary>
public class PieceView : MonoBehaviour, IView, IPieceScoreListener, IPositionXListener, IPositionYListener,
    ILinkedListener, ILinkedRemovedListener, IHintListener, IHintRemovedListener, IGameDestroyedListener,
    IPointerDownHandler, IPointerEnterHandler, IPointerUpHandler
{
    public Image background;
    public TextMeshProUGUI label;
    public GameObject linkedMarker;
    public GameObject hintMarker;

    // Enter links only while a finger is down.
    static bool _pressed;

    public GameEntity entity { get; private set; }
    public bool isLinked { get; private set; }
    public bool isHinted { get; private set; }

    static ThemeService themeService => AppServices.themeService;
    static Contexts contexts => Contexts.sharedInstance;

    public void Link(GameEntity entity)
    {
        this.entity = entity;
        entity.AddPieceScoreListener(this);
        entity.AddPositionXListener(this);
        entity.AddPositionYListener(this);
        entity.AddLinkedListener(this);
        entity.AddLinkedRemovedListener(this);
        entity.AddHintListener(this);
        entity.AddHintRemovedListener(this);
        entity.AddGameDestroyedListener(this);

        themeService.OnThemeChanged += onThemeChanged;

        OnPieceScore(entity, entity.pieceScore.value);
        // One call places both axes, so no separate Y call is needed.
        OnPositionX(entity, entity.positionX.value);
        setLinked(entity.isLinked);
        setHinted(entity.isHint);
    }

    /// <summary>
    /// Uses only the value; PiecePreview passes a null entity.
    /// </summary>
    public void OnPieceScore(GameEntity entity, System.Numerics.BigInteger value)
    {
        label.text = value.ToBigNumberStringBase10(true);
        label.color = themeService.GetScoreColor(value);
        background.color = themeService.GetPieceColor(value);
    }

    public void OnPositionX(GameEntity entity, int value)
    {
        // Both coordinates come from the entity and the value argument is ignored, so the X and Y
        // handlers share this body; cell (2,3) sits at local position (2,3,0).
        transform.localPosition = new Vector3(entity.positionX.value, entity.positionY.value);
    }

    public void OnPositionY(GameEntity entity, int value)
    {
        OnPositionX(entity, value);
    }

    public void OnLinked(GameEntity entity)
    {
        setLinked(true);
    }

    public void OnLinkedRemoved(GameEntity entity)
    {
        setLinked(false);
    }

    public void OnHint(GameEntity entity)
    {
        setHinted(true);
    }

    public void OnHintRemoved(GameEntity entity)
    {
        setHinted(false);
    }

    public void OnDestroyed(GameEntity entity)
    {
        // Unsubscribing first stops the theme service from calling back into a destroyed view.
        themeService.OnThemeChanged -= onThemeChanged;
        Destroy(gameObject);
    }

    /// <summary>
    /// Reapplies the label and background colours for the new theme from the current score.
    /// </summary>
    void onThemeChanged(ITheme theme)
    {
        OnPieceScore(entity, entity.pieceScore.value);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        _pressed = true;
        link();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (_pressed)
        {
            link();
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // The press flag is shared by all pieces, so clearing it here stops enter events on every
        // piece from linking.
        _pressed = false;
        if (contexts.gameState.isTutorialComplete)
        {
            contexts.inputAction.CreateResolveBoard();
        }
        else
        {
            contexts.inputAction.CreateResolveTutorial();
        }
    }

    void link()
    {
        // The piece is identified by its cell coordinates rather than by the entity.
        contexts.inputAction.CreateLink(entity.positionX.value, entity.positionY.value);
    }

    void setLinked(bool value)
    {
        isLinked = value;
        linkedMarker.SetActive(value);
    }

    void setHinted(bool value)
    {
        isHinted = value;
        hintMarker.SetActive(value);
    }
}
