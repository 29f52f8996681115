using UnityEngine;

public class PrikazGeslaSkripta : MonoBehaviour
{
    public SpriteRenderer prikaz_slike; // GameObject iz hierarhije
    public Sprite[] tabela_slik; // kode, ki prikazujemo

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The index must lie within tabela_slik, or this throws.
    /// </summary>
    public void PrikaziSliko(int indeks_slike)
    {
        prikaz_slike.sprite=tabela_slik[indeks_slike]; // nastavitev tabele spritov(slik) na prikazano sliko
    }
}
