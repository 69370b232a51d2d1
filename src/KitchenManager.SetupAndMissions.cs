/*
 * Part of the kitchen controller: it registers the shared instance and restores or discards the
 * selected item. It switches highlight particles on plates, storage slots and cola dispensers,
 * toggles the dustbin collider, and checks which plates hold a product. Plates (slab) and storage
 * slots pair by index with their particle arrays. Each plate's first child carries the
 * ProductManager whose productID and spriteName these methods read.
 */
using UnityEngine;

public partial class KitchenManager : MonoBehaviour {
    public static int selectedSlab = -1;

    public static float[] increaseWaitingTime = { 0f, 10f, 15f};

    void Awake()
    {
        // Set in Awake so other scripts can reach KitchenManager.instance from their Start.
        instance = this;
    }

    public void EnableItem()
    {
        if (itemSelected != null)
        {
            itemSelected.SetActive(true);
            // A child named "Item" is drawn by its parent's renderer, so the parent's
            // SpriteRenderer is the one re-enabled.
            if (itemSelected.transform.name.Equals("Item")) itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            else itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            itemSelected = null;
        }
        // Cleared even when nothing was selected.
        isItemSelected = false;
    }
    public void DestroySelected()
    {
        if (selectedObject != null)
        {

            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            // Destroy takes effect at the end of the frame, so the reference is also set to null
            // below.
            Destroy(selectedObject);
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;


            for (int i = 0; i < slab.Length; i++)
            {
                // Each plate goes back to platesOrignalScale on X and Y, keeping its Z.
                slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
            }
        }

    }
    void DisablePlateParticle()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            // A plate's particle goes off only when that plate's first child is inactive.
            if (!slab[i].GetChild(0).gameObject.activeSelf)
            {
                plateParticleObject[i].SetActive(false);
            }
        }
    }
    void EnablePlateParticle()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager slabProdMngr = slab[i].GetChild(0).GetComponent<ProductManager>();
            // Matches any sprite name containing the digit 0 or 4 anywhere, so "item10" and
            // "item4" both qualify.
            if (slabProdMngr.spriteName.Contains("" + 0) || slabProdMngr.spriteName.Contains("" + 4))
            {
                plateParticleObject[i].SetActive(true);
            }

        }
        for (int i = 0; i < storage.Length; i++)
        {
            if (!storage[i].GetComponent<BoxCollider>().enabled && !storage[i].GetChild(0).name.Equals("Cooked Ingredient"))
            {
                // Sauce sorts at 9, one above its ingredient, so it stays drawn on top.
                storage[i].GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 8;
                storage[i].GetChild(0).Find("Sauce").GetComponent<SpriteRenderer>().sortingOrder = 9;
                storageParticle[i].SetActive(true);
            }
        }
        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
        {
            // Steam shows only for a visible dispenser whose ProductDetails ID is 4.
            if (BeverageManager.instance.colaDispencer[i].GetComponent<ProductDetails>().ID == 4 && BeverageManager.instance.colaDispencer[i].GetComponent<SpriteRenderer>().enabled)
            {
                BeverageManager.instance.steamParticle[i].gameObject.SetActive(true);
            }
        }
    }
    public void DisableAllParticles()
    {
        // Sorting orders raised in EnablePlateParticle are not restored here.
        for (int i = 0; i < plateParticleObject.Length; i++)
        {
            plateParticleObject[i].SetActive(false);
        }
        for (int i = 0; i < storageParticle.Length; i++)
        {
            storageParticle[i].SetActive(false);
        }
        for (int i = 0; i < BeverageManager.instance.steamParticle.Length; i++)
        {
            BeverageManager.instance.steamParticle[i].gameObject.SetActive(false);
        }
    }
    public void EnableDustBinCollider()
    {
        dustbin.GetComponent<BoxCollider>().enabled = true;
    }
    public void DisableDustBinCollider()
    {
        dustbin.GetComponent<BoxCollider>().enabled = false;

    }
    bool CheckForAllPastaOnPlates()
    {
        // True only if every plate has a productID other than -1; with no plates it returns true.
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager prdcrmanager = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            if (prdcrmanager.productID == -1)
            {
                return false;
            }
        }
        return true;
    }
    bool CheckForMainDishMade()
    {
        // True as soon as any plate's productID is not -1; false with no plates.
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager prdcrmanager = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            if (prdcrmanager.productID != -1)
            {
                return true;

            }
        }
        return false;
    }
}
