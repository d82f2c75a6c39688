/*
 * Marker component with no fields, registered with both the InputAction and Command contexts.
 */
using Entitas;

[InputAction, Command]
public sealed class BoostPieceScoreComponent : IComponent { }
