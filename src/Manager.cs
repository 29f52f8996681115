using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Drag-and-drop puzzle: each device snaps to its own frame when dropped close enough, otherwise it
/// goes back to its start.
/// </summary>
public class Manager : MonoBehaviour
{
    public GameObject laptop_d;
    public GameObject modem_d;
    public GameObject ruter_d;

    public GameObject ruter_okvir;

    public GameObject laptop_okvir;
    public GameObject modem_okvir;

    public GameObject tiskalnik_d;
    public GameObject tiskalnik_okvir;

    public GameObject kabel_d;
    public GameObject kabel_okvir;

    public GameObject UTP1_d;

    public GameObject UTP1_okvir;

    public GameObject UTP2_d;

    public GameObject UTP2_okvir;

    public GameObject UTP3_d;

    public GameObject UTP3_okvir;
    

    Vector2 laptop_dInitialPos;
    Vector2 modem_dInitialPos;
    Vector2 tiskalnik_dInitialPos;
    Vector2 kabel_dInitialPos;
    Vector2 ruter_dInitialPos;
    Vector2 UTP1_dInitialPos;
    Vector2 UTP2_dInitialPos;
    Vector2 UTP3_dInitialPos;
    public AudioSource source; // Refers to the speaker
    public AudioClip incorrect; // Calls a sound file that was loaded into Unity

    bool laptop_dCorrect;
    bool modem_dCorrect;
    bool tiskalnik_dCorrect;
    bool ruter_dCorrect;
    bool UTP1_dCorrect;
    bool UTP2_dCorrect;
    bool UTP3_dCorrect;
    bool kabel_dCorrect;

    /// <summary>
    /// Start positions are saved so that a wrong drop can send an item back.
    /// </summary>
    void Start()
    {
        laptop_dInitialPos = laptop_d.transform.position;
        modem_dInitialPos = modem_d.transform.position;
        tiskalnik_dInitialPos = tiskalnik_d.transform.position;
        kabel_dInitialPos = kabel_d.transform.position;
        ruter_dInitialPos = ruter_d.transform.position;
        UTP1_dInitialPos = UTP1_d.transform.position;
        UTP2_dInitialPos = UTP2_d.transform.position;
        UTP3_dInitialPos = UTP3_d.transform.position;
    }

    /// <summary>
    /// Input.mousePosition is in screen pixels, so the items must be screen-space UI.
    /// </summary>
    public void DragLaptop(){ // sledi pozicija kurzorja
        laptop_d.transform.position = Input.mousePosition;
    }
    public void DragModem(){ // sledi pozicija kurzorja
        modem_d.transform.position = Input.mousePosition;
    }
    public void DragKabel(){ // sledi pozicija kurzorja
        kabel_d.transform.position = Input.mousePosition;
    }
    public void DragRuter(){ // sledi pozicija kurzorja
        ruter_d.transform.position = Input.mousePosition;
    }
    public void DragTiskalnik(){ // sledi pozicija kurzorja
        tiskalnik_d.transform.position = Input.mousePosition;
    }
    public void DragUTP1(){ // sledi pozicija kurzorja
        UTP1_d.transform.position = Input.mousePosition;
    }
    public void DragUTP2(){ // sledi pozicija kurzorja
        UTP2_d.transform.position = Input.mousePosition;
    }
    public void DragUTP3(){ // sledi pozicija kurzorja
        UTP3_d.transform.position = Input.mousePosition;
    }
    public void DropLaptop(){ // spusti

        // Snap radius is 50 pixels; a drop 49 away snaps and a drop 50 away goes back.
        if (Vector3.Distance(laptop_d.transform.position, laptop_okvir.transform.position) < 50){ // < 50 je območje, da bo na svoj pravi okvir
            laptop_d.transform.position = laptop_okvir.transform.position;
            laptop_dCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            // A miss resets the item, no longer counts it as placed and plays the incorrect clip on the
            // shared source.
            laptop_d.transform.position = laptop_dInitialPos;
            laptop_dCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropModem(){ // spusti

        if (Vector3.Distance(modem_d.transform.position, modem_okvir.transform.position) < 50){ // < 50 je območje, da bo na svoj pravi okvir
            modem_d.transform.position = modem_okvir.transform.position;
            modem_dCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            modem_d.transform.position = modem_dInitialPos;
            modem_dCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropRuter(){ // spusti

        if (Vector3.Distance(ruter_d.transform.position, ruter_okvir.transform.position) < 50){ // < 50 je območje, da bo na svoj pravi okvir
            ruter_d.transform.position = ruter_okvir.transform.position;
            ruter_dCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            ruter_d.transform.position = ruter_dInitialPos;
            ruter_dCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropKabel(){ // spusti

        if (Vector3.Distance(kabel_d.transform.position, kabel_okvir.transform.position) < 50){ // < 50 je območje, da bo na svoj pravi okvir
            kabel_d.transform.position = kabel_okvir.transform.position;
            kabel_dCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            kabel_d.transform.position = kabel_dInitialPos;
            kabel_dCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropTiskalnik(){ // spusti

        if (Vector3.Distance(tiskalnik_d.transform.position, tiskalnik_okvir.transform.position) < 50){ // < 50 je območje, da bo na svoj pravi okvir
            tiskalnik_d.transform.position = tiskalnik_okvir.transform.position;
            tiskalnik_dCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            tiskalnik_d.transform.position = tiskalnik_dInitialPos;
            tiskalnik_dCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropUTP1(){ // spusti

        if (Vector3.Distance(UTP1_d.transform.position, UTP1_okvir.transform.position) < 50){ // < 50 je območje, da bo na svoj pravi okvir
            UTP1_d.transform.position = UTP1_okvir.transform.position;
            UTP1_dCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            UTP1_d.transform.position = UTP1_dInitialPos;
            UTP1_dCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropUTP2(){ // spusti

        if (Vector3.Distance(UTP2_d.transform.position, UTP2_okvir.transform.position) < 50){ // < 50 je območje, da bo na svoj pravi okvir
            UTP2_d.transform.position = UTP2_okvir.transform.position;
            UTP2_dCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            UTP2_d.transform.position = UTP2_dInitialPos;
            UTP2_dCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropUTP3(){ // spusti

        if (Vector3.Distance(UTP3_d.transform.position, UTP3_okvir.transform.position) < 50){ // < 50 je območje, da bo na svoj pravi okvir
            UTP3_d.transform.position = UTP3_okvir.transform.position;
            UTP3_dCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            UTP3_d.transform.position = UTP3_dInitialPos;
            UTP3_dCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    /// <summary>
    /// The scene loads once all eight items are placed; every frame the flags are checked again.
    /// </summary>
    void Update()
    {
        if(laptop_dCorrect && modem_dCorrect && tiskalnik_dCorrect && ruter_dCorrect && UTP1_dCorrect && UTP2_dCorrect && UTP3_dCorrect && kabel_dCorrect)
        {
            SceneManager.LoadScene("dialog_MT");
        }
    }
}
