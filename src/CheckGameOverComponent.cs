/*
 * Flag component in the game-state context.
 */
using Entitas;

[GameState]
public sealed class CheckGameOverComponent : IComponent {}
