/*
 * Supplies frame time, frame delta and the current wall-clock date and time.
 */
using System;

public interface ITimeProvider
{
    float time { get; }
    float deltaTime { get; }
    DateTime now { get; }
}
