/*
 * Loads the Priblizantvscena scene when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class kliknatvpriblizaj : MonoBehaviour
{
    void OnMouseDown()
    {
        SceneManager.LoadScene("Priblizantvscena");
    }
}
