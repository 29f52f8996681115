/*
 * Clicking this pickup puts a copy of itemButton into the first free slot of the inven on the
 * object tagged miska, then destroys the pickup.
 */
using UnityEngine;

public class poberi : MonoBehaviour
{
    public inven inventory;
    public GameObject itemButton;

    void Start()
    {
        inventory = GameObject.FindGameObjectWithTag("miska").GetComponent<inven>();
    }
    void OnMouseDown()
    {
        for (int i = 0; i < inventory.slots.Length; i++){ // pregleda vsak slot
            if(inventory.isFull[i] == false){
                inventory.isFull[i] = true;
                Debug.Log(itemButton);
                Instantiate(itemButton, inventory.slots[i].transform, false); // instantiate tudi napiše, da je prazen slot poln
                IventoryValues.Inventar = inventory.slots; // klic konstante
                Destroy(gameObject);
                // The loop stops after filling one slot. When every slot is already full, the loop
                // ends without effect and the pickup remains.
                break;

            }
        }
    }
}
