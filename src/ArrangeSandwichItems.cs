/*
 * Each time the object is enabled, lays out its first eight children as a stack, placing only the
 * active ones.
 */
using UnityEngine;

public class ArrangeSandwichItems : MonoBehaviour {

    float newY;
    float newX;

	// Use this for initialization
	void OnEnable () {
        newY = 0;
        int count = 0;
        for (int i = 7; i >= 0; i--)
        {
            if(this.transform.GetChild(i).gameObject.activeInHierarchy)
            {
                count += 1;
            }
        }

        // Start height grows with the active count, then each active child from index 7 down adds
        // its own offset, and child 4 also shifts 0.06 on X.
        newY = count * SandwichKitchenManager.instance.sandwich_Item_CountOffSet;
        for (int i = 7; i >= 0; i--)
        {
            if (this.transform.GetChild(i).gameObject.activeInHierarchy)
            {
                newX = 0;
                newY = newY + SandwichKitchenManager.instance.sandwich_Item_OffsetForY[i];

                if(i==4)
                    this.transform.GetChild(i).transform.localPosition = new Vector3(newX+0.06f, newY, 0);
                else
                    this.transform.GetChild(i).transform.localPosition = new Vector3(newX, newY, 0);
            }
        }
	}
}
