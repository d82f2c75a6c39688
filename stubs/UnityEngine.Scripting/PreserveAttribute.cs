// Stand-in for UnityEngine.Scripting (namespace imported by src; no member used).
namespace UnityEngine.Scripting
{
    public sealed class PreserveAttribute : System.Attribute
    {
    }
}
