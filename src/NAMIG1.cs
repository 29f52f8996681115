using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class NAMIG1 : MonoBehaviour, IPointerClickHandler
{
    private bool klik;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Any click on this object's UI graphic loads the Namig_1 scene, replacing the current one.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        Debug.Log("hit");
        SceneManager.LoadScene("Namig_1");

    }

    // Update is called once per frame
    void Update()
    {
        

    }

}
