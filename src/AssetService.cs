/*
 * Finds a prefab by exact name: null if none matches, the first if names repeat.
 */
using System;
using UnityEngine;

public class AssetService
{
    readonly GameObject[] _assets;

    public AssetService(GameObject[] assets)
    {
        _assets = assets;
    }

    public GameObject GetAsset(string name)
    {
        return Array.Find(_assets, asset => asset.name == name);
    }
}
