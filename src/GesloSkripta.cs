using UnityEngine;

public class GesloSkripta : MonoBehaviour
{
    public PrikazGeslaSkripta skripta;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Needs a collider on this object for OnMouseDown to fire.
    /// </summary>
    void OnMouseDown()
    {
        // The sixth character of the object name must be a digit; for example "geslo3" gives 3,
        // which shows sprite index 2.
        int indeks_slike= gameObject.name[5]-48;
        skripta.PrikaziSliko(indeks_slike-1);
    }
    
}
