/*
 * Loads the svetla_soba scene when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class na_tonijev_del : MonoBehaviour
{
   void OnMouseDown()
    {
        SceneManager.LoadScene("svetla_soba");
    }
}
