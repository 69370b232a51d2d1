/*
 * Two SKU sets and three pack kinds, each numbered from zero in declaration order.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using SimpleJSON;

public enum StarterPackSkuSet
{
	var_escalating_combo_pack,
	var_large_combo_pack
};

public enum StarterPackType
{
	var_no_starter_pack,
	var_old_starter_pack,
	var_new_starter_pack
}
