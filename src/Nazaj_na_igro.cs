using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Nazaj_na_igro : MonoBehaviour, IPointerClickHandler
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void LoadMyScene()
    {

    }

    /// <summary>
    /// Any click on this object's UI graphic loads the Animation scene.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        
        SceneManager.LoadScene("Animation");
    }

    // Update is called once per frame
    void Update()
    {
        

    }

}
