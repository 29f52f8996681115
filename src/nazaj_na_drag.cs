/*
 * Loads Priblizantvscena when this object's collider receives a mouse click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class nazaj_na_drag : MonoBehaviour
{
    void OnMouseDown()
    {
        SceneManager.LoadScene("Priblizantvscena");
    }
}
