using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class prehod_na_igro : MonoBehaviour, IPointerClickHandler
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Any click on this object's UI graphic loads the pričetek_animacije scene.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        SceneManager.LoadScene("pričetek_animacije");
    }

    // Update is called once per frame
    void Update()
    {
        

    }

}
