/*
 * Game entity's asset name; changes notify that entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Event(EventTarget.Self)]
public sealed class AssetComponent : IComponent {
    public string value;
}
