using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class igraj : MonoBehaviour, IPointerClickHandler
{
    private bool klik;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Any click on this object's UI graphic loads the Igra 1 scene.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        Debug.Log("hit");
        SceneManager.LoadScene("Igra 1");

    }

    // Update is called once per frame
    void Update()
    {
        

    }

}
