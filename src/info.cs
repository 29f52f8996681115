/*
 * Switches to the "Informacije" scene when the object carrying this component receives a pointer
 * click.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class info : MonoBehaviour,IPointerClickHandler
{
    void Start()
    {

    }
    public void OnPointerClick(PointerEventData eventData)
    {
        // Loads by name in single mode, replacing the current scene; the scene must be in build
        // settings.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Informacije");
    }
    

    void Update()
    {
        
    }
}
