/*
 * Seeded wrapper over System.Random offering bools, ints, floats and list picks; every method is
 * virtual and can be overridden in a subclass.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A random number generator yielding the same sequence of random number for the same seed.
/// </summary>
public class RandomService
{
    private readonly Random _random;

    public RandomService(int seed)
    {
        _random = new System.Random(seed);
    }

    public virtual bool Bool(float chance)
    {
        // Float is at least 0, so a chance of 0 is never true; a chance of 0.25 is true about a
        // quarter of the time.
        return Float() < chance;
    }

    public virtual int Int()
    {
        return _random.Next();
    }

    public virtual int Int(int maxValue)
    {
        return _random.Next(maxValue);
    }

    public virtual int Int(int minValue, int maxValue)
    {
        return _random.Next(minValue, maxValue);
    }

    public virtual float Float()
    {
        return (float)_random.NextDouble();
    }

    public virtual float Float(float minValue, float maxValue)
    {
        return minValue + (maxValue - minValue) * Float();
    }

    public virtual T Element<T>(IList<T> elements)
    {
        // The upper bound of Next is exclusive, so indices run 0..Count-1; an empty list throws on
        // the index.
        return elements[Int(0, elements.Count)];
    }
}
