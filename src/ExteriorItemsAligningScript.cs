/*
 * Copies the transform values stored in the myChild entries onto this object's direct children,
 * matching each entry to a child by its name.
 */
using System;
using UnityEngine;

public class ExteriorItemsAligningScript : MonoBehaviour
{
    public ExteriorItemsChild[] myChild;

    public void OnAlignmentChild()
    {
        // Trims every direct child's name first, so an entry still matches a child whose scene
        // name has extra spaces at either end.
        foreach (Transform child in transform)
            child.name = child.name.Trim();
        for (int i = 0; i < myChild.Length; i++)
        {
            print("childNames [" + i + "] " + myChild[i]);
            string name = myChild[i].childNames.Trim();
            // Entries whose name matches no child are skipped without any error.
            if (transform.Find(name))
            {
                transform.Find(name).transform.localPosition = myChild[i].childPos;
                transform.Find(name).transform.localScale = myChild[i].chilScale;
                // chilRot holds Euler angles in degrees and is turned into a quaternion here.
                transform.Find(name).transform.localRotation = Quaternion.Euler(myChild[i].chilRot);
            }
            else if (transform.Find(name + " "))
            {
                transform.Find(name + " ").transform.localPosition = myChild[i].childPos;
                transform.Find(name + " ").transform.localScale = myChild[i].chilScale;
                transform.Find(name + " ").transform.localRotation = Quaternion.Euler(myChild[i].chilRot);
            }
        }
    }
}
