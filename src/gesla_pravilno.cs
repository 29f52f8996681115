/*
 * Holds six public GameObject references, and its per-frame Update does nothing with them.
 */
using UnityEngine;
using TMPro;

public class gesla_pravilno : MonoBehaviour
{

    public GameObject geslo_1;
    public GameObject geslo_2;
    public GameObject geslo_3;
    public GameObject geslo_4;
    public GameObject geslo_5;
    public GameObject geslo_6;
    

    // Update is called once per frame
    void Update()
    {
        

    }
}
