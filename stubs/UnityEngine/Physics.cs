// Stand-in of Unity's Physics: rays against the level's box colliders, as boxes along the axes.
using System;

namespace UnityEngine;

public static class Physics
{
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = new RaycastHit();
        var nearest = maxDistance;
        bool hit = false;
        foreach (var gameObject in Engine.objects)
        {
            var box = gameObject.GetComponent<BoxCollider>();
            if (box == null || !gameObject.activeInHierarchy)
            {
                continue;
            }
            var centre = gameObject.transform.position + box.center;
            float near = float.MinValue, far = float.MaxValue;
            for (int axis = 0; axis < 3; axis++)
            {
                float o = Axis(origin, axis), d = Axis(direction, axis);
                float low = Axis(centre, axis) - Axis(box.size, axis) / 2, high = low + Axis(box.size, axis);
                if (Math.Abs(d) < 1e-6f)
                {
                    if (o < low || o > high)
                    {
                        far = float.MinValue;
                    }
                    continue;
                }
                // Distances here are in multiples of the direction's length, as this stub never
                // normalises it; Unity normalises the direction and measures distance in world
                // units.
                float t1 = (low - o) / d, t2 = (high - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            // A ray that starts inside a box does not hit it, as in Unity.
            if (near > 0f && near <= far && near <= nearest)
            {
                nearest = near;
                hitInfo.distance = near;
                hit = true;
            }
        }
        return hit;
    }

    private static float Axis(Vector3 v, int axis)
    {
        return axis == 0 ? v.x : axis == 1 ? v.y : v.z;
    }
}
