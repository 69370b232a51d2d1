/*
 * Drives the drag phase of a select-and-put kitchen interaction. On each drag frame it moves the
 * held object to follow the pointer and raises its sprite sorting order. It then casts rays
 * forward from the object to update the dustbin's open or closed look, to enlarge a bowl, plate or
 * gyoza plate that can take the held item, and to enlarge a customer whose order matches it.
 * Enlarged targets are kept in scaledPlatformPlate, scaledObj and customerScaledObj so a later
 * frame can shrink them back. The method relies on selectedObject and mousePositionPressed already
 * being set when the drag begins, and it writes the moved and shouldPlaySFX flags that other
 * handlers read.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class RamenStreetKitchenManager : MonoBehaviour
{
    #region Callbacks
    /// <summary>
    /// Runs once per drag frame. It does nothing while the result screen is showing, while
    /// GameManager.canGoInside is false, outside SelectAndPut input mode, or when no object is
    /// held. Following, layering and target highlighting all act on selectedObject. The raycasts
    /// use the object's new position, so the highlighted target is whatever sits under the item
    /// after it has moved.
    /// </summary>
    public void OnMouseDragCustom()
    {
        // Leaving early here also means no target or customer scale is restored on this frame. Any
        // highlight already applied stays until a later frame runs past this guard.
        if (resultScreen.activeSelf || !GameManager.canGoInside) return;
        if (inputType == InputType.SelectAndPut && selectedObject != null) {
            // Both branches move the object the same way. The isItemSelected branch also reorders
            // the sorting of the children of a composed "Item" object, such as a filled bowl or
            // plate, so its layers stay stacked in the right order while it is carried.
            if (!isItemSelected) {
                // Two screen positions are built. mousePositionMoved1 is the raw pointer, used
                // only to detect motion. mousePositionMoved adds offsetY, so the object sits above
                // the pointer instead of under it. Example: a pointer at (100, 200) with offsetY =
                // 50 puts the object at screen (100, 250). The z value scaleOffset is the depth
                // that ScreenToWorldPoint uses as the distance from the camera.
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
                // The raw position is compared with the press position, so a press that has not
                // moved is not counted as a drag. This keeps moved and shouldPlaySFX false for a
                // plain tap.
                if (mousePositionMoved1 != mousePositionPressed) {
                    moved = true; shouldPlaySFX = true;
                    Vector3 pos = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(pos.x, pos.y, pos.z);
                    // Sorting order 22 draws the dragged sprite above the scene items. The order
                    // is set only when a SpriteRenderer exists on the object.
                    if(selectedObject.GetComponent<SpriteRenderer>()) selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 22;
                }
            }
            else if (isItemSelected) {
                // Same position handling as the non-item branch above. Only the raw pointer
                // position is tested against mousePositionPressed.
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
                if (mousePositionMoved1 != mousePositionPressed) {
                    moved = true; shouldPlaySFX = true;
                    Vector3 pos = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(pos.x, pos.y, pos.z);
                    // The root sprite gets order 22. The children set below use 21 to 27, so in
                    // the bowl order the toppings draw over the root and the bowl image draws
                    // under it.
                    selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 22;


                    // The inner loop gives each active child a sorting order chosen by the child's
                    // name. The outer j loop runs that same pass once per child, and every pass
                    // produces the same orders.
                    if (selectedObject.transform.childCount != 0) {
                        for (int j = 0; j < selectedObject.transform.childCount; j++) {
                            // Child reordering applies only to objects named "Item" or
                            // "Item(Clone)", the name Unity gives an instantiated copy. Any other
                            // object keeps its children's current orders.
                            if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)")) {
                                // layer is declared outside the child loop, so a child whose name
                                // matches no case keeps the value left by the previous active
                                // child. Example: active children Noodles then an unknown name
                                // gives both of them 24. If no earlier child matched, the value is
                                // 21.
                                int layer = 21;
                                for (int i = 0; i < selectedObject.transform.childCount; i++) {
                                    if (selectedObject.transform.GetChild(i).gameObject.activeSelf) {
                                        Debug.Log("00000000000000000000000000000000000000 11111111111111" + !itemSelected.transform.parent.name.Contains("Tray"));
                                        // The name of itemSelected's parent picks the ordering.
                                        // Without "Plate" in that name the bowl ordering applies,
                                        // from bottom to top: BowlImage 21, Noodles 24, Nori 25,
                                        // BoiledEgg 26, Katsu 27.
                                        if (!itemSelected.transform.parent.name.Contains("Plate")) {
                                            switch (selectedObject.transform.GetChild(i).name) {
                                                case "Noodles":
                                                    layer = 24;
                                                    break;
                                                case "Nori":
                                                    layer = 25;
                                                    break;
                                                case "BoiledEgg":
                                                    layer = 26;
                                                    break;
                                                case "Katsu":
                                                    layer = 27;
                                                    break;
                                                case "BowlImage":
                                                    layer = 21;
                                                    break;
                                            }
                                        }
                                        else {
                                            // Plate ordering, from bottom to top: Onigiri 23,
                                            // EggRolls 24, Katsu 25, SoySauce 26. Katsu sits at a
                                            // different level here than in the bowl ordering.
                                            Debug.Log("00000000000000000000000000000000000000" + selectedObject.transform.GetChild(i).name);
                                            switch (selectedObject.transform.GetChild(i).name) {
                                                case "Onigiri":
                                                    layer = 23;
                                                    break;
                                                case "EggRolls":
                                                    layer = 24;
                                                    break;
                                                case "SoySauce":
                                                    layer = 26;
                                                    break;
                                                case "Katsu":
                                                    layer = 25;
                                                    break;
                                            }
                                        }

                                        // Every active child of an "Item" object is expected to
                                        // carry a SpriteRenderer, because the order is written
                                        // through GetComponent without a check.
                                        selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = layer;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Customer order highlights are cleared on every drag frame before any target check. A
            // customer order is enlarged only while this frame's checks say so.
            ResetCustomerOrderScale();
            // The ray starts at the held object and points along +Z into the scene, so it finds
            // the first collider behind the dragged sprite. If the ray hits nothing, the dustbin
            // keeps whatever state the last hit left it in.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out RaycastHit hitDustbin)) {
                // Over the collider named "DustBin", the "open" child is shown and "close" is
                // hidden. Over any other collider the two are swapped back.
                if (hitDustbin.collider.name.Equals("DustBin")) {
                    dustbin.transform.Find("open").gameObject.SetActive(true);
                    dustbin.transform.Find("close").gameObject.SetActive(false);
                }
                else {
                    dustbin.transform.Find("open").gameObject.SetActive(false);
                    dustbin.transform.Find("close").gameObject.SetActive(true);
                }
            }


            #region scaling the plates
            // Cooked noodles look for a bowl. Only the exact name "Noodles_Cooked" enters this
            // check.
            if (selectedObject.name.Equals("Noodles_Cooked")) {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out RaycastHit hit)) {
                    // A bowl is any collider whose name contains "Bowl", except gyoza and takoyaki
                    // plates.
                    if (hit.collider.gameObject.name.Contains("Bowl") && !hit.collider.gameObject.name.Contains("Gyoza_Plate") && !hit.collider.gameObject.name.Contains("Takoyaki_Plate")) {
                        // When the bowl's first child has no sprite yet, that child is given a
                        // sprite taken from GetComponentInParent, which checks the bowl's own
                        // renderer first. No highlight happens on this frame; the next drag frame
                        // takes the else path.
                        if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null) {
                            hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite
                                = hit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                        }
                        else {
                            if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                var sprite = hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (sprite != null) {
                                    if (!sprite.name.Contains("Noodles") || !sprite.name.Contains("Onigiri") || !sprite.name.Contains("Nori") ||
                                        !sprite.name.Contains("BoiledEgg") || !sprite.name.Contains("SoySauce") || !sprite.name.Contains("Katsu")) {
                                        // The first half of slab is reset to platesOriginalScale
                                        // before the hit bowl is enlarged. Example: with 6 slabs,
                                        // indices 0 to 2 are reset.
                                        for (int i = 0; i < slab.Length / 2; i++) {
                                            slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
                                        }

                                        Transform img = hit.collider.transform.GetChild(0);
                                        // The bowl is enlarged only while its "Noodles" child is
                                        // inactive, meaning the bowl has no noodles yet. Example:
                                        // platesOriginalScale 1 gives 1.125 on x and y, while z is
                                        // kept.
                                        if (!img.Find("Noodles").gameObject.activeSelf) {
                                            hit.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f, hit.collider.gameObject.transform.localScale.z);
                                        }

                                        // The bowl is remembered even when it was not enlarged. A
                                        // later restore then acts on this transform.
                                        scaledPlatformPlate = hit.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null) {
                                        // A remembered plate is restored with trayOriginalScale
                                        // and then forgotten, so the restore happens only once.
                                        scaledPlatformPlate.localScale = new Vector3(trayOriginalScale, trayOriginalScale, scaledPlatformPlate.localScale.z);
                                        scaledPlatformPlate = null;
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // The ray hit something other than a suitable bowl, so every slab is set
                        // back to platesOriginalScale.
                        for (int i = 0; i < slab.Length; i++) {
                            slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
                        }
                    }
                }
            }

            // Boiled egg pieces are matched by the "BoiledEgg_" prefix. Bowls whose name contains
            // "NoodlesChunk" are also excluded.
            if (selectedObject.name.Contains("BoiledEgg_")) {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out RaycastHit eggHit)) {
                    if (eggHit.collider.gameObject.name.Contains("Bowl") && !eggHit.collider.gameObject.name.Contains("NoodlesChunk") && !eggHit.collider.gameObject.name.Contains("Gyoza_Plate") && !eggHit.collider.gameObject.name.Contains("Takoyaki_Plate")) {
                        if (eggHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null) {
                            eggHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite
                                = eggHit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                        }
                        else {
                            if (eggHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                // The sprite is read from the first child of the bowl's first
                                // child. A bowl that reaches this line must have that grandchild.
                                var sprite = eggHit.collider.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (sprite != null) {
                                    if (!sprite.name.Contains("Noodles") || !sprite.name.Contains("Onigiri") || !sprite.name.Contains("Nori") ||
                                        !sprite.name.Equals("BoiledEgg") || !sprite.name.Contains("SoySauce") || !sprite.name.Contains("Katsu")) {
                                        for (int i = 0; i < slab.Length / 2; i++) {
                                            slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
                                        }

                                        Transform img = eggHit.collider.transform.GetChild(0);
                                        // The bowl is enlarged only while neither Nori nor
                                        // BoiledEgg is shown in it. Both of those children must
                                        // exist under the bowl's first child, or Find returns
                                        // null.
                                        if (!img.Find("Nori").gameObject.activeSelf 
                                            && !img.Find("BoiledEgg").gameObject.activeSelf) {
                                            eggHit.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f, eggHit.collider.gameObject.transform.localScale.z);
                                        }

                                        scaledPlatformPlate = eggHit.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null) {
                                        scaledPlatformPlate.localScale = new Vector3(trayOriginalScale, trayOriginalScale, scaledPlatformPlate.localScale.z);
                                        scaledPlatformPlate = null;
                                    }
                                }
                            }
                        }
                    }
                    else {
                        for (int i = 0; i < slab.Length; i++) {
                            slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
                        }
                    }
                }
            }

            // The object named "Main Beverage" targets gyoza plates. These use the gyozaPlate
            // array and gyozaOriginalScale instead of the slab scales.
            if (selectedObject.name.Equals("Main Beverage")) {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out RaycastHit gyozaHit)) {
                    if (gyozaHit.collider.gameObject.name.Contains("Gyoza_Plate")) {
                        GameObject go = gyozaHit.collider.gameObject;
                        if (gyozaHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null) {
                            gyozaHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite
                                = gyozaHit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                        }
                        else {
                            if (gyozaHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                var sprite = gyozaHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (sprite != null) {
                                    if (!sprite.name.Contains("Noodles") || !sprite.name.Equals("Onigiri") ||
                                        !sprite.name.Equals("Nori") || !sprite.name.Equals("BoiledEgg") ||
                                        !sprite.name.Contains("SoySauce") || !sprite.name.Contains("Katsu")) {
                                        // The first half of gyozaPlate is reset before the hit
                                        // plate is enlarged.
                                        for (int i = 0; i < gyozaPlate.Length / 2; i++) {
                                            gyozaPlate[i].localScale = new Vector3(gyozaOriginalScale, gyozaOriginalScale, 1);
                                        }

                                        // The gyoza plate grows by 0.15 instead of 0.125 and is
                                        // enlarged only while its GameObject is active. Example:
                                        // gyozaOriginalScale 0.8 gives 0.95.
                                        if (go.activeSelf) {
                                            go.gameObject.transform.localScale = new Vector3(gyozaOriginalScale + 0.15f, gyozaOriginalScale + 0.15f, gyozaHit.collider.gameObject.transform.localScale.z);
                                        }

                                        scaledPlatformPlate = gyozaHit.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null) {
                                        // A remembered gyoza plate is restored to
                                        // gyozaOriginalScale, not trayOriginalScale.
                                        scaledPlatformPlate.localScale = new Vector3(gyozaOriginalScale, gyozaOriginalScale, scaledPlatformPlate.localScale.z);
                                        scaledPlatformPlate = null;
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // Away from a gyoza plate, every entry in gyozaPlate is reset.
                        for (int i = 0; i < gyozaPlate.Length; i++) {
                            gyozaPlate[i].localScale = new Vector3(gyozaOriginalScale, gyozaOriginalScale, 1);
                        }
                    }
                }
            }


            // Nori pieces use the same bowl rules as the boiled egg. A bowl already holding Nori
            // or BoiledEgg is not enlarged.
            if (selectedObject.name.Contains("Nori_")) {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out RaycastHit sjHit)) {
                    if (sjHit.collider.gameObject.name.Contains("Bowl") && !sjHit.collider.gameObject.name.Contains("NoodlesChunk") && !sjHit.collider.gameObject.name.Contains("Gyoza_Plate") && !sjHit.collider.gameObject.name.Contains("Takoyaki_Plate")) {
                        if (sjHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null) {
                            sjHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite
                                = sjHit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                        }
                        else {
                            if (sjHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                // As with the egg, the sprite is read from the bowl's grandchild,
                                // not from its first child.
                                var sprite = sjHit.collider.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (sprite != null) {
                                    if (!sprite.name.Contains("Noodles") || !sprite.name.Contains("Onigiri") || !sprite.name.Contains("Nori") ||
                                        !sprite.name.Contains("BoiledEgg") || !sprite.name.Contains("SoySauce") || !sprite.name.Contains("Katsu")) {
                                        for (int i = 0; i < slab.Length / 2; i++) {
                                            slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
                                        }

                                        Transform img = sjHit.collider.transform.GetChild(0);
                                        if (!img.Find("Nori").gameObject.activeSelf && !img.Find("BoiledEgg").gameObject.activeSelf) {
                                            sjHit.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f, sjHit.collider.gameObject.transform.localScale.z);
                                        }

                                        scaledPlatformPlate = sjHit.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null) {
                                        scaledPlatformPlate.localScale = new Vector3(trayOriginalScale, trayOriginalScale, scaledPlatformPlate.localScale.z);
                                        scaledPlatformPlate = null;
                                    }
                                }
                            }
                        }
                    }
                    else {
                        for (int i = 0; i < slab.Length; i++) {
                            slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
                        }
                    }
                }
            }

            // Katsu can go onto a plate or into a bowl, so either name is accepted here.
            // NoodlesChunk bowls are excluded from the bowl case.
            if (selectedObject.name.Contains("Katsu_")) {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out RaycastHit jbHit)) {
                    if (jbHit.collider.gameObject.name.Contains("Plate") 
                        || (jbHit.collider.gameObject.name.Contains("Bowl") 
                            && !jbHit.collider.gameObject.name.Contains("NoodlesChunk") 
                            && !jbHit.collider.gameObject.name.Contains("Gyoza_Plate")) ) {
                        if (jbHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null) {
                            jbHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite 
                                = jbHit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                        }
                        else {
                            if (jbHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                var sprite = jbHit.collider.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (sprite != null) {
                                    if (!sprite.name.Contains("EggRolls") || !sprite.name.Contains("SoySauce") || !sprite.name.Contains("Onigiri") ||
                                        !sprite.name.Contains("Katsu")) {
                                        // The loop runs over half of slab.Length. Each index
                                        // resets tray when the hit object is a plate and slab
                                        // otherwise, so index i must also exist in tray.
                                        for (int i = 0; i < slab.Length / 2; i++) {
                                            if (jbHit.collider.gameObject.name.Contains("Plate")) {
                                                tray[i].localScale = new Vector3(trayOriginalScale, trayOriginalScale, 1);
                                            }
                                            else {
                                                slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
                                            }
                                        }

                                        Transform img = jbHit.collider.transform.GetChild(0);
                                        // The target grows only while its "Katsu" child is
                                        // inactive. It is scaled from platesOriginalScale even
                                        // when the target is a plate.
                                        if (!img.Find("Katsu").gameObject.activeSelf) {
                                            jbHit.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f, jbHit.collider.gameObject.transform.localScale.z);
                                        }
                                        scaledPlatformPlate = jbHit.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null) {
                                        scaledPlatformPlate.localScale = new Vector3(trayOriginalScale, trayOriginalScale, scaledPlatformPlate.localScale.z);
                                        scaledPlatformPlate = null;
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // Off any suitable target, both trays and slabs are reset, because Katsu
                        // can highlight either kind.
                        for (int i = 0; i < tray.Length; i++) {
                            tray[i].localScale = new Vector3(trayOriginalScale, trayOriginalScale, 1);
                        }
                        for (int i = 0; i < slab.Length; i++) {
                            slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
                        }
                    }
                }
            }

            // Onigiri, soy sauce and egg rolls go only onto plates, matched by these name
            // prefixes.
            if (selectedObject.name.Contains("Onigiri_") || selectedObject.name.Contains("SoySauce_") || selectedObject.name.Contains("EggRolls_")) {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out RaycastHit kyHit)) {
                    //check if it is a plate
                    if (kyHit.collider.gameObject.name.Contains("Plate")) {
                        if (kyHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null) {
                            kyHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite 
                                = kyHit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                        }
                        else {
                            if (kyHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                var sprite = kyHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (sprite != null) {
                                    if (!sprite.name.Contains("Noodles") || !sprite.name.Contains("Onigiri") || !sprite.name.Contains("Nori") ||
                                        !sprite.name.Contains("BoiledEgg") || !sprite.name.Contains("SoySauce") || !sprite.name.Contains("katsu")) {
                                        // The first half of tray is reset before the hit plate is
                                        // enlarged.
                                        for (int i = 0; i < tray.Length / 2; i++) {
                                            tray[i].localScale = new Vector3(trayOriginalScale, trayOriginalScale, 1);
                                        }

                                        Transform img = kyHit.collider.transform.GetChild(0);
                                        // The plate is enlarged only when the held kind is not
                                        // already present on it. Example: dragging "Onigiri_1"
                                        // over a plate whose Onigiri child is active leaves the
                                        // plate's scale unchanged.
                                        if ((selectedObject.name.Contains("Onigiri_") && !img.Find("Onigiri").gameObject.activeSelf
                                             || (selectedObject.name.Contains("SoySauce_") && !img.Find("SoySauce").gameObject.activeSelf
                                             || (selectedObject.name.Contains("EggRolls_") && !img.Find("EggRolls").gameObject.activeSelf)))) {
                                            // Plates are enlarged from trayOriginalScale by 0.125.
                                            // Example: trayOriginalScale 1 gives 1.125.
                                            kyHit.collider.gameObject.transform.localScale = new Vector3(trayOriginalScale + 0.125f, trayOriginalScale + 0.125f, kyHit.collider.gameObject.transform.localScale.z);
                                        }

                                        scaledPlatformPlate = kyHit.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null) {
                                        scaledPlatformPlate.localScale = new Vector3(trayOriginalScale, trayOriginalScale, scaledPlatformPlate.localScale.z);
                                        scaledPlatformPlate = null;
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // Off any plate, every tray is reset to trayOriginalScale.
                        for (int i = 0; i < tray.Length; i++) {
                            tray[i].localScale = new Vector3(trayOriginalScale, trayOriginalScale, 1);
                        }
                    }
                }
            }
            #endregion

            // A separate ray checks whether the held object is over a customer. It runs after the
            // plate checks, so a frame can highlight a plate and a customer together.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out RaycastHit hitObj)) {
                if (hitObj.collider.gameObject.name.Contains("Customer")) {
                    // Every customer is first returned to its stored original scale, so at most
                    // one customer is enlarged after this block.
                    ResetCustomerOrderScale();
                    for (int i = 0; i < scaleCustomers.Length; i++) {
                        scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                    }

                    // CheckProductDelivery compares the customer under the item with the held
                    // object. Its result is stored in scaledObj so a later frame can undo any
                    // scaling it applied.
                    scaledObj = CheckProductDelivery(hitObj.collider.gameObject.transform, selectedObject.transform);
                    if (scaledObj != null) {
                        if (scaledObj.isScaleCustomer) {
                            // The exact names "Customer1" to "Customer9" map to scaleCustomers
                            // indices 0 to 8. The customer grows by 0.035 on x and y. Example: an
                            // original of 0.5 by 0.5 becomes 0.535 by 0.535.
                            if (hitObj.collider.gameObject.name.Equals("Customer1")) {
                                scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.035f, scaleCustomers[0].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[0].customerobj;
                            }
                            else if (hitObj.collider.gameObject.name.Equals("Customer2")) {
                                scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.035f, scaleCustomers[1].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[1].customerobj;
                            }
                            else if (hitObj.collider.gameObject.name.Equals("Customer3")) {
                                scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.035f, scaleCustomers[2].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[2].customerobj;
                            }
                            else if (hitObj.collider.gameObject.name.Equals("Customer4")) {
                                scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.035f, scaleCustomers[3].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[3].customerobj;
                            }
                            else if (hitObj.collider.gameObject.name.Equals("Customer5")) {
                                scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.035f, scaleCustomers[4].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[4].customerobj;
                            }
                            else if (hitObj.collider.gameObject.name.Equals("Customer6")) {
                                scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.035f, scaleCustomers[5].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[5].customerobj;
                            }
                            else if (hitObj.collider.gameObject.name.Equals("Customer7")) {
                                scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.035f, scaleCustomers[6].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[6].customerobj;
                            }
                            else if (hitObj.collider.gameObject.name.Equals("Customer8")) {
                                scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.035f, scaleCustomers[7].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[7].customerobj;
                            }
                            else if (hitObj.collider.gameObject.name.Equals("Customer9")) {
                                scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.035f, scaleCustomers[8].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[8].customerobj;
                            }
                        }
                    }
                }
                else if (scaledObj != null && scaledObj.objTransform != null) {
                    scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                    ResetCustomerOrderScale();
                    if (customerScaledObj != null) {
                        for (int i = 0; i < scaleCustomers.Length; i++) {
                            scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                            customerScaledObj = null;
                        }
                    }

                    // Clearing scaledObj means this restore runs only once, until another customer
                    // match stores a new result.
                    scaledObj = null;
                }
            }
        }
    }
    #endregion
}
