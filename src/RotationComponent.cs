/*
 * Entitas component storing a quaternion rotation, with self-targeted change events generated.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Event(EventTarget.Self)]
public sealed class RotationComponent : IComponent {
    public Quaternion value;
}
