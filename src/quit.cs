/*
 * Logs a message, then asks the application to quit when doquit runs.
 */
using UnityEngine;

public class quit : MonoBehaviour
{
    public void doquit() {

        Debug.Log("Ugasnjena igra");
        Application.Quit();
    }
}
