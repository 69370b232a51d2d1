/*
 * Names three event variants, numbered 0, 1 and 2 in declaration order.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using SimpleJSON;

public enum StarCollectEventNumbers
{
	variant_a,
	variant_b,
	variant_c
}
