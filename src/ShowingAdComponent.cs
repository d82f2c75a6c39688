using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique with no Event attribute, so changes to it notify no listeners.
/// </summary>
[GameState, Unique]
public sealed class ShowingAdComponent : IComponent {}
