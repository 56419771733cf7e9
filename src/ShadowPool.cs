using System.Collections.Generic;
using UnityEngine;

// Keeps every object that casts a shadow with the size of its shadow
public static class ShadowPool
{
    public static readonly Dictionary<Transform, float> shadows = new Dictionary<Transform, float>();

    public static void Add(Transform target, float size)
    {
        shadows[target] = size;
    }
}
