/*
 * Holds a serialisable colour value with its speed and maximum.
 */
using System;

[Serializable]
public class ColorValues
{
    public float colorVal;
    public float speed = 2f;
    public float colorMax = 1f;
}
