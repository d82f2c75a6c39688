/*
 * Buckets pieces into one list per board column by PositionX, each list kept sorted by PositionY.
 * The group admits entities with Piece, PositionX and PositionY but not Destroyed, and the base
 * index calls addEntity and removeEntity as entities enter or leave it. Each stored entity is
 * retained with this index as owner and released on removal or clear.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public class PiecePositionXEntityIndex : AbstractEntityIndex<GameEntity, int> {

    readonly System.Collections.Generic.List<GameEntity>[] _index;
    
    private static ConfigService configService { get { return AppServices.configService; } }

    public PiecePositionXEntityIndex(GameContext context) : base(
        "PiecePositionXEntityIndex",
        context.GetGroup(GameMatcher.AllOf(GameMatcher.Piece, GameMatcher.PositionX, GameMatcher.PositionY).NoneOf(GameMatcher.Destroyed)),
        (e, c) => {
            // On a component event, c is the affected component, so the key uses its X rather than
            // the entity's current X; for example, moving a piece from X 2 to 3 removes it from
            // list 2 and adds it to list 3.
            var newPositionXComponent = c as PositionXComponent;
            var positionXComponent = newPositionXComponent != null ? newPositionXComponent : e.positionX;
            return positionXComponent.value;
        })
    {
        // Lists are preallocated from config; height sets only an initial capacity, not a limit.
        int width = configService.gameConfig.boardWidth;
        int height = configService.gameConfig.boardHeight;
        _index = new System.Collections.Generic.List<GameEntity>[width];
        
        for (int i = 0; i < width; ++i)
        {
            _index[i] = new System.Collections.Generic.List<GameEntity>(height);
        }
        Activate();
    }

    public override void Activate()
    {
        base.Activate();
        // Adds every entity already in the group, so pieces created before activation are indexed
        // too.
        indexEntities(_group);
    }

	[EntityIndexGetMethod]
	public System.Collections.Generic.List<GameEntity> GetPiecesWithPositionX(int x) {
		return GetEntities(x);
	}

    public System.Collections.Generic.List<GameEntity> GetEntities(int key)
    {
        return _index[key];
    }

    public override string ToString()
    {
        return "EntityIndex(" + name + ")";
    }

    /// <summary>
    /// Releases only where this index is a recorded owner, then empties the lists. The release pass
    /// must come first because it walks those lists.
    /// </summary>
    protected override void clear()
    {
        foreach (var list in _index)
        {
            foreach (var entity in list)
            {
                var safeAerc = entity.aerc as SafeAERC;
                if (safeAerc != null)
                {
                    if (safeAerc.owners.Contains(this))
                    {
                        entity.Release(this);
                    }
                }
                else
                {
                    entity.Release(this);
                }
            }
        }

        foreach (var list in _index)
        {
            list.Clear();
        }
    }

    protected override void addEntity(int key, GameEntity entity)
    {
        var list = GetEntities(key);
        // Each add re-sorts the column, so Y values 3, 0, 5 come back as 0, 3, 5.
        list.Add(entity);
        list.Sort(sortByPositionY);
        
        var safeAerc = entity.aerc as SafeAERC;
        if (safeAerc != null)
        {
            // The owner check keeps this index at one retain per entity under SafeAERC.
            if (!safeAerc.owners.Contains(this))
            {
                entity.Retain(this);
            }
        }
        else
        {
            entity.Retain(this);
        }
    }

    protected override void removeEntity(int key, GameEntity entity)
    {
        var list = GetEntities(key);
        list.Remove(entity);
        
        var safeAerc = entity.aerc as SafeAERC;
        if (safeAerc != null)
        {
            if (safeAerc.owners.Contains(this))
            {
                entity.Release(this);
            }
        }
        else
        {
            entity.Release(this);
        }
    }

    private int sortByPositionY(GameEntity e1, GameEntity e2)
    {
        return e1.positionY.value.CompareTo(e2.positionY.value);
    }
}
