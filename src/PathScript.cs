using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the spline list and exposes it through a static instance.
/// </summary>
public class PathScript : MonoBehaviour
{
    public List<Spline> Interfaces;
    public static PathScript Instance;

    void Awake()
    {
        Instance = this;
    }
    void Start()
    {
    }

    /// <summary>
    /// Flags edited in the Inspector; no code reads them.
    /// </summary>
    public bool AddSpline;
    public bool AddSplineItem;
}
