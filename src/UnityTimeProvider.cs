/*
 * Time provider reading Unity's frame clock and the local system date-time.
 */
using System;
using UnityEngine;

public class UnityTimeProvider : ITimeProvider
{
    public float time => Time.time;
    public float deltaTime => Time.deltaTime;
    public DateTime now => DateTime.Now;
}
