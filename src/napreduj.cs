/*
 * Clicking this object's collider replaces the current scene with hodnik.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class napreduj : MonoBehaviour
{
    void OnMouseDown()
    {
        SceneManager.LoadScene("hodnik");
    }

}
