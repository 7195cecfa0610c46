using UnityEngine;

/// <summary>
/// The two control points between a curve's start and end (cubic Bezier p1 and p2).
/// </summary>
[System.Serializable]
public class BezierPair
{
    public Vector3[] points;
}
