using UnityEngine;
using UnityEngine.SceneManagement;

public class Prehodvdnevnosobo : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only colliders tagged Player trigger the scene change.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) // ko se dotakne objekta Vrata
    {
        if(other.CompareTag("Player"))
        {
            SceneManager.LoadScene("DnevnaSoba");
        }
    }
}
