/*
 * Loads every scene in a SceneConfig additively and in parallel, holding each short of activation,
 * then activates the prioritized scenes before the rest, reports overall progress, invokes the
 * completion callback a frame after the last activation and removes itself from its GameObject.
 * SceneLoaderExtension is the entry point: it adds a fresh SceneLoader component to a parent
 * object. Load coroutines fill path-keyed dictionaries of pending operations that the activation
 * phase later drains.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DesperateDevs.Logging;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public class SceneLoader : MonoBehaviour
{
    private SceneConfig _sceneConfig;
    private Action _onComplete;
    private Action<float> _onProgress;

    private readonly DesperateDevs.Logging.Logger _logger = DesperateDevs.Logging.fabl.GetLogger(typeof(SceneLoader).FullName);
    private readonly List<string> _scenesToLoad = new List<string>();
    /// <summary>
    /// Every load operation, summed to compute overall progress.
    /// </summary>
    private readonly List<AsyncOperation> _allAsyncOperations = new List<AsyncOperation>();

    /// <summary>
    /// Both dictionaries map a path to its AsyncOperation; entries are added with null before the
    /// coroutine stores the operation, and removed as each scene activates.
    /// </summary>
    private readonly Dictionary<string, AsyncOperation> _prioritizedScenesToActivate =
        new Dictionary<string, AsyncOperation>();

    private readonly Dictionary<string, AsyncOperation> _scenesToActivate = new Dictionary<string, AsyncOperation>();

    public void LoadAndActivateAllScenes(SceneConfig sceneConfig, Action onComplete, Action<float> onProgress)
    {
        _sceneConfig = sceneConfig;
        _onComplete = onComplete;
        _onProgress = onProgress;

        loadAllScenesAsync(activateAllScenes);
    }

    private void loadAllScenesAsync(Action onComplete)
    {
        // With no scenes, progress is reported as 1 and completion is signalled at once.
        if (_sceneConfig.scenePaths.Length > 0)
        {
            Action<string> loadCompleteCallback = (path) =>
            {
                _scenesToLoad.Remove(path);


                if (_scenesToLoad.Count == 0)
                {
                    onComplete();
                }
            };

            // A prioritized path not in scenePaths is ignored; a path listed twice in scenePaths
            // makes Dictionary.Add throw.
            var prioritizedScenesPaths = new HashSet<string>(_sceneConfig.prioritizedScenesPaths);

            foreach (string path in _sceneConfig.scenePaths)
            {
                _scenesToLoad.Add(path);

                if (prioritizedScenesPaths.Contains(path))
                {
                    _prioritizedScenesToActivate.Add(path, null);

                    StartCoroutine(loadSceneAsync(path, _prioritizedScenesToActivate, loadCompleteCallback));
                }
                else
                {
                    _scenesToActivate.Add(path, null);

                    StartCoroutine(loadSceneAsync(path, _scenesToActivate, loadCompleteCallback));
                }
            }
        }
        else
        {
            _logger.Info("No scenes to load");
            _onProgress(1f);
            _onComplete();
        }
    }

    private IEnumerator loadSceneAsync(string path, Dictionary<string, AsyncOperation> scenesToActivate,
        Action<string> onComplete)
    {
        _logger.Debug("Load scene: " + path);

        AsyncOperation asyncOperation = SceneManager.LoadSceneAsync(path, LoadSceneMode.Additive);

        // While activation is held, Unity stops the operation's progress at 0.9, which is what the
        // wait below relies on.
        asyncOperation.allowSceneActivation = false;

        scenesToActivate[path] = asyncOperation;
        _allAsyncOperations.Add(asyncOperation);


        while (asyncOperation.progress < 0.9f)
        {
            onProgress();

            yield return null;
        }

        onProgress();

        _logger.Debug("Preloaded " + path);

        // Called per scene; the last one to finish loading starts activation of all.
        onComplete(path);
    }

    private void activateAllScenes()
    {
        // The second group starts only after every prioritized scene has finished activating.
        activateScenes(_prioritizedScenesToActivate, () => { activateScenes(_scenesToActivate, onAllScenesActivated); });
    }

    private void activateScenes(Dictionary<string, AsyncOperation> scenesToActivate, Action onComplete)
    {
        if (scenesToActivate.Count > 0)
        {
            Action<string> activatedCallback = (path) =>
            {
                scenesToActivate.Remove(path);

                if (scenesToActivate.Count == 0)
                {
                    onComplete();
                }
            };


            // Keys are copied because the activated callback removes entries, possibly while this
            // loop is still running.
            foreach (string key in scenesToActivate.Keys.ToArray())
            {
                StartCoroutine(activateScene(key, scenesToActivate, activatedCallback));
            }
        }
        else
        {
            onComplete();
        }
    }

    private IEnumerator activateScene(string path, Dictionary<string, AsyncOperation> scenesToActivate,
        Action<string> onComplete)
    {
        _logger.Debug("Activating scene " + path);

        var asyncOperation = scenesToActivate[path];
        asyncOperation.allowSceneActivation = true;

        while (!asyncOperation.isDone)
        {
            yield return null;
        }

        onProgress();

        _logger.Debug("Activated scene " + path);

        onComplete(path);
    }

    private void onAllScenesActivated()
    {
        StartCoroutine(onComplete());
    }

    private IEnumerator onComplete()
    {
        yield return null;

        _allAsyncOperations.Clear();

        _logger.Info("onAllScenesActivated");

        _onComplete();
        // Removes only this component, not the GameObject it was added to.
        Destroy(this);
    }

    private void onProgress()
    {
        var progress = 0f;

        foreach (AsyncOperation asyncOperation in _allAsyncOperations)
        {
            progress += asyncOperation.progress;
        }

        // Sums each operation's progress and divides by the configured scene count; two scenes at
        // 0.9 and 0.45 give 0.675. Loading stops near 0.9, so 1 is reached only as scenes
        // activate.
        _onProgress(progress / _sceneConfig.scenePaths.Length);
    }
}

public static class SceneLoaderExtension
{
    /// <summary>
    /// Adds a new SceneLoader to parent and starts loading; that component destroys itself once
    /// done.
    /// </summary>
    public static void LoadAndActivateAllScenes(this SceneConfig sceneConfig, GameObject parent, Action onComplete,
        Action<float> onProgress)
    {
        SceneLoader sceneLoader = parent.AddComponent<SceneLoader>();
        sceneLoader.LoadAndActivateAllScenes(sceneConfig, onComplete, onProgress);
    }
}
