/*
 * Checks the cubic and quadratic Bezier helpers against hand-worked points, then runs a
 * BezierCurve component frame by frame and compares each flying copy's position with the helper's
 * point at the expected parameter. Both tests use the same four control points, an arch from the
 * origin up to y = 4 and down to (4, 0, 0).
 */
using UnityEngine;
using UnityEngine.Host;
using Xunit;

public class CurveTests : GameTest
{
    static readonly Vector3 P0 = Vector3.zero, P1 = new Vector3(0, 4, 0), P2 = new Vector3(4, 4, 0), P3 = new Vector3(4, 0, 0);

    [Fact]
    public void BezierGivesPointsAndDerivativesAtKnownT()
    {
        // Cubic at t = 0.5 is (P0 + 3·P1 + 3·P2 + P3) / 8 = (16, 24, 0) / 8 = (2, 3, 0).
        Assert.Equal(new Vector3(2, 3, 0), Bezier.GetPoint(P0, P1, P2, P3, 0.5f));
        // At t = 0 the tangent is 3·(P1 − P0) = (0, 12, 0).
        Assert.Equal(new Vector3(0, 12, 0), Bezier.GetFirstDerivative(P0, P1, P2, P3, 0f));
        Assert.Equal(new Vector3(6, 0, 0), Bezier.GetFirstDerivative(P0, P1, P2, P3, 0.5f));
        // A t of 1.5 lands on P3, the same point as t = 1.
        Assert.Equal(P3, Bezier.GetPoint(P0, P1, P2, P3, 1.5f));
        // The three-point overload is quadratic: 0.25·P0 + 0.5·(0, 8, 0) + 0.25·P3 = (1, 4, 0).
        Assert.Equal(new Vector3(1, 4, 0), Bezier.GetPoint(P0, P1 * 2, P3, 0.5f));
    }

    /// <summary>Each control pair flies one copy of effect1; copy i starts i*waveDelay later and the loop restarts after 1 + waveDelay*count.</summary>
    [Fact]
    public void BezierCurveFliesOneObjectPerPairAlongItsCurve()
    {
        var go = new GameObject("curve");
        GameObject start = new GameObject("start"), end = new GameObject("end");
        start.transform.SetParent(go.transform);
        end.transform.SetParent(go.transform);
        end.transform.position = P3;
        var curve = go.AddComponent<BezierCurve>();
        curve.startPoint = start.transform;
        curve.endPoint = end.transform;
        curve.effect1 = new GameObject("fly");
        // The second pair mirrors the first below the x axis, so the two copies follow different
        // curves between the same ends.
        curve.points = new[] { new BezierPair { points = new[] { P1, P2 } }, new BezierPair { points = new[] { -P1, P3 - P1 } } };
        curve.stepPerFrame = 0.25f;
        curve.waveDelay = 0.5f;

        Engine.PlayFrames(4);
        // Copies are made as children of the start point, in pair order.
        Transform fly0 = start.transform.GetChild(0), fly1 = start.transform.GetChild(1);
        Assert.Equal(2, start.transform.childCount);
        Assert.Equal(Bezier.GetPoint(P0, P1, P2, P3, 0.75f), fly0.position);
        // Copy 1 trails copy 0 by waveDelay, so it sits at 0.75 − 0.5 = 0.25 on its own curve.
        Assert.Equal(Bezier.GetPoint(P0, -P1, P3 - P1, P3, 0.25f), fly1.position);
        // GetPoint with a pair index evaluates that pair's curve between the start and end
        // transforms.
        Assert.Equal(curve.GetPoint(0.25f, 1), fly1.position);
        Assert.Equal(fly0.forward.normalized, curve.GetDirection(0.75f));

        // Seven more frames run past the loop length 1 + 0.5·2 = 2, so copy 0 is back early on its
        // curve.
        Engine.PlayFrames(7);
        Assert.Equal(Bezier.GetPoint(P0, P1, P2, P3, 0.25f), fly0.position);
    }
}
