/*
 * Flag GameOverSystem sets on every remaining piece when a round ends.
 */
using Entitas;

[Game]
public sealed class GameOverExplodeComponent : IComponent {}
