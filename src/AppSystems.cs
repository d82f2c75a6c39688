/*
 * Groups the safe-area system and the app event systems into one Entitas feature, added in that
 * order.
 */
using System.Runtime.CompilerServices;
using Entitas;
using Match_n_Tile;
using UnityEngine.Scripting;

public sealed class AppSystems : Feature
{
    public AppSystems(Contexts contexts)
    {
        Add(new SafeAreaSystem(contexts));
        Add(new AppEventSystems(contexts));
    }
}
