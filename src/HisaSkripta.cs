using UnityEngine;
using UnityEngine.SceneManagement;

public class HisaSkripta : MonoBehaviour
{
    private bool ali_se_dotika_vrat;
    // Start is called before the first frame update
    void Start()
    {
        ali_se_dotika_vrat = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any collider counts here; no tag is checked.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        ali_se_dotika_vrat = true; // preveri če se dotika vrat
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        ali_se_dotika_vrat = false;
    }

    /// <summary>
    /// A click loads Main only while something touches this trigger.
    /// </summary>
    void OnMouseDown()
    {
        if(ali_se_dotika_vrat)
        {
            SceneManager.LoadScene("Main");
        }
    }
    
}
