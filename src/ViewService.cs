using Entitas;

/// <summary>
/// Makes a view from the named prefab for every game entity that gets an Asset, and links each
/// IView on it to the entity.
/// </summary>
public class ViewService
{
    readonly IViewInstantiator _viewInstantiator;

    static AssetService assetService => GameServices.assetService;

    public ViewService(Contexts contexts, IViewInstantiator viewInstantiator)
    {
        _viewInstantiator = viewInstantiator;
        contexts.game.GetGroup(GameMatcher.Asset).OnEntityAdded += onAssetAdded;
    }

    void onAssetAdded(IGroup<GameEntity> group, GameEntity entity, int index, IComponent component)
    {
        var view = _viewInstantiator.Instantiate(assetService.GetAsset(entity.asset.value));
        foreach (var linkable in view.GetComponentsInChildren<IView>())
            linkable.Link(entity);
    }
}
