using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class nazaj_na_meni : MonoBehaviour, IPointerClickHandler
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    

    /// <summary>
    /// Any click on this object's UI graphic loads the Menu izdelava scene.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        SceneManager.LoadScene("Menu izdelava");
    }

    // Update is called once per frame
    void Update()
    {
        

    }

}
