// Stand-in for UnityEngine.Serialization (namespace imported by src; no member used).
namespace UnityEngine.Serialization
{
    public sealed class FormerlySerializedAsAttribute : System.Attribute
    {
    }
}
