/*
 * Logs a closing message, then requests application shutdown through doquit.
 */
using UnityEngine;

public class quitigra : MonoBehaviour
{
    public void doquit() {

        Debug.Log("Igra je koncana");
        Application.Quit();
    }



}
