/*
 * Collects asynchronous services passed to Add, starts them all in Initialize and calls back once
 * every pending one has reported completion; it is itself an IAsyncService, so one initializer can
 * be added to another.
 */
using System.Collections.Generic;
using System.Linq;
using DesperateDevs.Logging;

public class ServiceInitializer : IAsyncService
{
    private readonly Logger _logger = fabl.GetLogger(typeof(ServiceInitializer).FullName);
    private readonly List<IAsyncService> _pendingServices = new List<IAsyncService>();

    private System.Action<IAsyncService> _onInitialized;

    /// <summary>
    /// Initializes all added services and calls back once all of them are initialized.
    /// </summary>
    public void Initialize(System.Action<IAsyncService> onInitialized)
    {
        _onInitialized = onInitialized;

        // Iterates a copy because services that finish synchronously remove themselves from the
        // list during the loop.
        foreach (IAsyncService service in _pendingServices.ToArray())
        {
            _logger.Debug("Initializing " + service + "...");
            service.Initialize(onServiceInitialized);
        }

        // Covers the case of no pending services, which completes immediately.
        checkComplete();
    }

    public T Add<T>(T service)
    {
        // Services that are not IAsyncService are returned untouched and not tracked.
        if (service is IAsyncService asyncService)
        {
            _pendingServices.Add(asyncService);
        }

        return service;
    }

    private void onServiceInitialized(IAsyncService service)
    {
        _logger.Debug(service + " initialized");

        _pendingServices.Remove(service);
        checkComplete();
    }

    private void checkComplete()
    {
        if (_pendingServices.Count == 0)
        {
            _logger.Debug("All services initialized");

            if (_onInitialized != null)
            {
                _pendingServices.Clear();

                // The callback is cleared before being invoked, so later completions cannot fire
                // it a second time.
                System.Action<IAsyncService> callback = _onInitialized;
                _onInitialized = null;
                callback(this);
            }
        }
    }
}
