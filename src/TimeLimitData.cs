/*
 * Pairs an arbitrary payload with a point in time.
 */
using System;
using UnityEngine;

public class TimeLimitData
{
    public object Data;
    public DateTime Time;
}
