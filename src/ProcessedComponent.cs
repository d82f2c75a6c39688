using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Entities marked with it are destroyed by the generated cleanup system.
/// </summary>
[InputAction, Command, Cleanup(CleanupMode.DestroyEntity)]
public sealed class ProcessedComponent : IComponent {}
