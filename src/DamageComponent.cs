/*
 * Game component holding one int value.
 */
using Entitas;

[Game]
public sealed class DamageComponent : IComponent {
    public int value;
}
