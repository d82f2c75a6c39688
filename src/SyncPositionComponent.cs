/*
 * Entitas component attaching an ISyncPosition object to an entity.
 */
using Entitas;

public class SyncPositionComponent : IComponent {
    public ISyncPosition value;

}
