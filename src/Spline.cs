using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A closed path of points, in order, that cars drive along.
/// </summary>
[System.Serializable]
public class Spline
{
    public List<Vector3> Points;

    /// <summary>
    /// Moves the car toward point index by step and returns the point it heads for next.
    /// </summary>
    public int Move(Transform car, int index, float step)
    {
        car.position = Vector3.MoveTowards(car.position, Points[index], step);
        return Vector3.Distance(car.position, Points[index]) == 0f ? (index + 1) % Points.Count : index;
    }
}
