/*
 * Forwards time, delta time and the current date-time to an injected provider such as
 * UnityTimeProvider.
 */
using System;

public class TimeService : ITimeProvider
{
    readonly ITimeProvider _timeProvider;

    public TimeService(ITimeProvider timeProvider)
    {
        _timeProvider = timeProvider;
    }

    public float time => _timeProvider.time;
    public float deltaTime => _timeProvider.deltaTime;
    public DateTime now => _timeProvider.now;
}
