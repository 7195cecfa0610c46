/*
 * Moves one instance of effect1 along a cubic Bezier from startPoint to endPoint for each entry in
 * points, and each entry's two control points bend its own curve. Start creates the instances
 * under startPoint. Update then advances one shared timer and places each instance at its own
 * delayed parameter, so the instances leave one after another as a wave. The cycle restarts once
 * the last one has arrived.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Marker attribute that is allowed only on properties and carries no data.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Property)]
public class ExposePropertyAttribute : System.Attribute
{
}
[System.Serializable]
public class BezierCurve : MonoBehaviour
{
    public int curveID;
    public Transform startPoint;
    public Transform endPoint;
    public BezierPair[] points;
    //扩散前的Prefab
    public GameObject effect1;
    //扩散后的Prefab
    public GameObject effect2;

    public float stepPerFrame = 0.01f;
    public float waveDelay = 0.5f;

    List<GameObject> flyObject;
    float timer;

    [SerializeField] Vector3 initPoint;
    [SerializeField] Vector3 destPoint;

    public Vector3 InitPoint { get { return initPoint; } }
    public Vector3 DestPoint { get { return destPoint; } }

    [ExposeProperty]
    public Transform StartPoint
    {
        get { return startPoint; }
        set { startPoint = value; }
    }

    [ExposeProperty]
    public Transform EndPoint
    {
        get { return endPoint; }
        set { endPoint = value; }
    }

    [ExposeProperty]
    public GameObject Prefab
    {
        get { return effect1; }
        set { effect1 = value; }
    }

    public Vector3 GetDirection(float t)
    {
        return GetVelocity(t).normalized;
    }

    /// <summary>
    /// The curve is built from the world positions of startPoint and endPoint plus the two control
    /// points of points[index], and the result is passed through this object's TransformPoint.
    /// </summary>
    public Vector3 GetPoint(float t, int index = 0)
    {
        return transform.TransformPoint(Bezier.GetPoint(startPoint.position, points[index].points[0], points[index].points[1], endPoint.position, t));
    }

    public Vector3 GetVelocity(float t, int index = 0)
    {
        // Subtracts the current position of flyObject[index], so Start must have created that
        // object; Update uses the result as that object's forward vector.
        return transform.TransformPoint(Bezier.GetFirstDerivative(startPoint.position, points[index].points[0], points[index].points[1], endPoint.position, t)) - flyObject[index].transform.position;
    }

    bool inited = false;
    void Start()
    {
        if (inited) return;
        // Without effect1, flyObject stays null, so isWorkAble fails and Update does nothing.
        if (effect1 == null) return;

        flyObject = new List<GameObject>();
        for (int i = 0; i < points.Length; i++)
        {
            GameObject g = Instantiate<GameObject>(effect1, startPoint);
            g.transform.localPosition = Vector3.zero;
            g.transform.localEulerAngles = Vector3.zero;
            flyObject.Add(g);
        }

        if (!inited)
            inited = true;
    }

    bool isWorkAble()
    {
        bool result = false;
        if (startPoint == null) return result;
        if (endPoint == null) return result;
        if (points == null) return result;
        if (flyObject == null) return result;
        result = true;
        return result;
    }

    void Update()
    {
         if (!isWorkAble()) return;
    

        int index = 0;
        foreach (GameObject obj in flyObject)
        {
            index = flyObject.IndexOf(obj);
            // Object i runs while its local parameter timer - i*waveDelay lies in (0, 1]; with
            // waveDelay 0.5, object 2 moves while timer is in (1.0, 2.0].
            if (timer > index * waveDelay && timer - index * waveDelay <= 1)
            {
                obj.transform.position = GetPoint(timer - index * waveDelay, index);
                obj.transform.forward = GetVelocity(timer - index * waveDelay, index);
            }
        }

        // The cycle ends after the last object's window, so with 3 objects and waveDelay 0.5 the
        // timer resets at 2.5. stepPerFrame is added once per frame and is not scaled by frame
        // time.
        if (timer < 1 + waveDelay * flyObject.Count)
        {
            timer += stepPerFrame;
        }
        else
        {
            timer = 0;
        }
    }
}

/// <summary>
/// Serializable settings for one curve, with the end points named by string rather than held as
/// references.
/// </summary>
[System.Serializable]
public class BezierInfo
{
    public int curveID;
    public string startPoint;
    public string endPoint;
    public float step;
    public float delay;
    public BezierPair[] bezierPoints;
}
