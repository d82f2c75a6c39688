/*
 * Flag marking board pieces; the group in GameOverSystem requires it.
 */
using Entitas;

[Game]
public sealed class PieceComponent : IComponent {}
