/*
 * Entitas component storing a Vector3 velocity, with self-targeted change events generated.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Event(EventTarget.Self)]
public sealed class VelocityComponent : IComponent {
    public Vector3 value;
}
