using UnityEngine;

/// <summary>
/// Editor asset listing the prefabs that views are made from; each is found by its name.
/// </summary>
[CreateAssetMenu(menuName = "GameKit/Configs/Asset Config")]
public class AssetConfig : ScriptableObject
{
    public GameObject[] objects;
}
