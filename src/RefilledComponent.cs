using Entitas;

[Game]
public sealed class RefilledComponent : IComponent {}
