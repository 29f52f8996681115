using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Any click on this object's UI graphic loads the Vmes scene.
/// </summary>
public class Gumb_vmes : MonoBehaviour, IPointerClickHandler
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void LoadMyScene()
    {

    }

    public void OnPointerClick(PointerEventData eventData)
    {
        
        SceneManager.LoadScene("Vmes");
    }

    // Update is called once per frame
    void Update()
    {
        

    }

}
