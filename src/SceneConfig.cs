/*
 * Asset listing scene paths to preload, which of them activate first, plus a priority and a search
 * path.
 */
using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu(menuName = "GameKit/Configs/Scene Config")]
public class SceneConfig : ScriptableObject
{
    public const string ASSET_LABEL = "GameKit.SceneConfig";

    public int priority;
    public string[] prioritizedScenesPaths;
    public string[] scenePaths;
    public string sceneSearchPath = "Assets/Scenes/Preloaded";
}
