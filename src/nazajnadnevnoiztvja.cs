/*
 * Loads the Listki_zdruzeni scene when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class nazajnadnevnoiztvja : MonoBehaviour
{
    void OnMouseDown()
    {
        SceneManager.LoadScene("Listki_zdruzeni");
    }
}
