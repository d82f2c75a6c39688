using System;
using UnityEngine;
using DesperateDevs.Logging;

public class FacebookService : IAsyncService
{
    readonly Logger _logger = fabl.GetLogger(typeof(FacebookService).FullName);
    Action<IAsyncService> _onInitialized;

    /// <summary>
    /// The SDK is asked to initialize only when it is not initialized yet; otherwise the callback
    /// fires at once.
    /// </summary>
    public void Initialize(Action<IAsyncService> onInitialized)
    {
        _onInitialized = onInitialized;

        if (!Facebook.Unity.FB.IsInitialized)
        {
            // Initialize the Facebook SDK
            Facebook.Unity.FB.Init(onInitComplete, onHideUnity);
        }
        else
        {
            onInitComplete();
        }
    }

    private void onInitComplete()
    {
        if (Facebook.Unity.FB.IsInitialized)
        {
            _logger.Debug("Initialized: " + Facebook.Unity.FB.IsInitialized);
        }
        else
        {
            _logger.Warn("Failed to initialize the Facebook SDK");
        }

        // The callback fires whether or not initialization succeeded, so startup continues even
        // when the SDK fails.
        _onInitialized?.Invoke(this);
    }

    private void onHideUnity(bool isGameShown)
    {
    }
}
