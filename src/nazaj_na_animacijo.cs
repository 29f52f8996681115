using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class nazaj_na_animacijo : MonoBehaviour, IPointerClickHandler
{
    private bool klik;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Any click on this object's UI graphic loads the Animation scene, replacing the current one.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        Debug.Log("hit");
        SceneManager.LoadScene("Animation");

    }

    // Update is called once per frame
    void Update()
    {
        

    }

}
