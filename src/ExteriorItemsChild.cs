/*
 * Holds serializable values for one named child: position, Euler rotation, and a scale that
 * defaults to one.
 */
using System;
using UnityEngine;

[Serializable]
public class ExteriorItemsChild
{
    public string childNames;

    public Vector3 childPos;

    public Vector3 chilRot;

    public Vector3 chilScale = Vector3.one;
}
