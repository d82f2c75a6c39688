/*
 * Polls a host with an HTTP GET every five seconds through a coroutine and records the result in
 * the app context's reachability component, starting from None and switching between Online and
 * Offline. The component is replaced, and a message logged, only when the state changes, so
 * listeners see transitions rather than every poll.
 */
using System.Collections;
using DesperateDevs.Logging;
using DesperateDevs.Unity;
using UnityEngine;
using UnityEngine.Networking;

public class ReachabilityService
{
    private readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(ReachabilityService).FullName);
    private readonly Contexts _contexts;
    private readonly string _host;

    public ReachabilityService(Contexts contexts, string host)
    {
        _contexts = contexts;
        _host = host;
    }


    public void StartCheckingReachability()
    {
        _contexts.app.SetReachability(Reachability.None);

        CoroutineRunner.Run(checkReachability());
    }

    private IEnumerator checkReachability()
    {
        while (true)
        {
            // using disposes each request after its result has been read.
            using (UnityWebRequest www = UnityWebRequest.Get(_host))
            {
                yield return www.SendWebRequest();

                // Any network failure or HTTP error status counts as offline.
                if (www.isNetworkError || www.isHttpError)
                {
                    if (_contexts.app.reachability.value != Reachability.Offline)
                    {
                        _logger.Info("Offline");
                        _contexts.app.ReplaceReachability(Reachability.Offline);
                    }
                }
                else
                {
                    if (_contexts.app.reachability.value != Reachability.Online)
                    {
                        _logger.Info("Online");
                        _contexts.app.ReplaceReachability(Reachability.Online);
                    }
                }
            }

            yield return new WaitForSeconds(5f);
        }
    }
}
