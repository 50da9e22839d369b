/*
 * Mutable two-float point with truncated integer views of its coordinates and a log helper.
 */
using UnityEngine;

public struct Vec2D
{
    public float x, y;
    public Vec2D(float px, float py)
    {
        x = px;
        y = py;
    }
    /// <summary>
    /// The cast truncates toward zero: x = -1.7 gives X = -1.
    /// </summary>
    public int X { get { return (int)x; } }
    public int Y { get { return (int)y; } }
    public void Set(float px, float py)
    {
        x = px;
        y = py;
    }
    public void Copy(Vec2D v)
    {
        Set(v.x, v.y);
    }
    public void Dump()
    {
        Debug.LogFormat("Vec2D (x,y)=({0},{1})", x, y);
    }
}
