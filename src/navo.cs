using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class navo : MonoBehaviour, IPointerClickHandler
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    

    /// <summary>
    /// Any click on this object's UI graphic loads the Navodila scene.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        SceneManager.LoadScene("Navodila");
    }

    // Update is called once per frame
    void Update()
    {
        

    }

}
