using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Network settings puzzle with the same snap rule, using a tighter radius of 30 pixels.
/// </summary>
public class ManagerValdaza : MonoBehaviour
{
    public GameObject dns1;
    public GameObject Ipstevilka;
    public GameObject dns2;
    public GameObject subnetmask;
    public GameObject geslo;

    public GameObject dns1pravi;
    public GameObject Ipstevilkapravi;
    public GameObject dns2pravi;
    public GameObject subnetmaskpravi;
    public GameObject geslopravi;
   

    Vector2 dns1InitialPos;
    Vector2 IpstevilkaInitialPos;
    Vector2 dns2InitialPos;
    Vector2 subnetmaskInitialPos;
    Vector2 gesloInitialPos;
    public AudioSource source; // Refers to the speaker
    public AudioClip incorrect; // Calls a sound file that was loaded into Unity

    bool dns1Correct;
    bool IpstevilkaCorrect;
    bool dns2Correct;
    bool subnetmaskCorrect;
    bool gesloCorrect;

    /// <summary>
    /// Start positions are saved so that a wrong drop can send an item back.
    /// </summary>
    void Start()
    {
        IpstevilkaInitialPos = Ipstevilka.transform.position;
        dns1InitialPos = dns1.transform.position;
        dns2InitialPos = dns2.transform.position;
        subnetmaskInitialPos = subnetmask.transform.position;
        gesloInitialPos = geslo.transform.position;
    }
    public void DragIPstevilka(){ // sledi pozicija kurzorja
        Ipstevilka.transform.position = Input.mousePosition;
    }
    public void DragGESLO(){ // sledi pozicija kurzorja
        geslo.transform.position = Input.mousePosition;
    }
    public void DragDNS1(){ // sledi pozicija kurzorja
        dns1.transform.position = Input.mousePosition;
    }
    public void DragDNS2(){ // sledi pozicija kurzorja
        dns2.transform.position = Input.mousePosition;
    }
    public void DragSUBnetmask(){ // sledi pozicija kurzorja
        subnetmask.transform.position = Input.mousePosition;
    }
    public void DropIPstevilka(){ // spusti

        // Snap radius is 30 pixels; a drop 29 away snaps and a drop 30 away goes back.
        if (Vector3.Distance(Ipstevilka.transform.position, Ipstevilkapravi.transform.position) < 30){ // < 30 je območje, da bo na svoj pravi okvir
            Ipstevilka.transform.position = Ipstevilkapravi.transform.position;
            IpstevilkaCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            Ipstevilka.transform.position = IpstevilkaInitialPos;
            IpstevilkaCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropGESLO(){ // spusti

        if (Vector3.Distance(geslo.transform.position, geslopravi.transform.position) < 30){ // < 30 je območje, da bo na svoj pravi okvir
            geslo.transform.position = geslopravi.transform.position;
            gesloCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            geslo.transform.position = gesloInitialPos;
            gesloCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropDNS1(){ // spusti

        if (Vector3.Distance(dns1.transform.position, dns1pravi.transform.position) < 30){ // < 30 je območje, da bo na svoj pravi okvir
            dns1.transform.position = dns1pravi.transform.position;
            dns1Correct = true; // true ga ne bo premaknilo nazaj
        }
        else {
            dns1.transform.position = dns1InitialPos;
            dns1Correct = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropDNS2(){ // spusti

        if (Vector3.Distance(dns2.transform.position, dns2pravi.transform.position) < 30){ // < 30 je območje, da bo na svoj pravi okvir
            dns2.transform.position = dns2pravi.transform.position;
            dns2Correct = true; // true ga ne bo premaknilo nazaj
        }
        else {
            dns2.transform.position = dns2InitialPos;
            dns2Correct = false;
            source.clip = incorrect;
            source.Play();
        }
    }

    public void DropSUBnetmask(){ // spusti

        if (Vector3.Distance(subnetmask.transform.position, subnetmaskpravi.transform.position) < 30){ // < 30 je območje, da bo na svoj pravi okvir
            subnetmask.transform.position = subnetmaskpravi.transform.position;
            subnetmaskCorrect = true; // true ga ne bo premaknilo nazaj
        }
        else {
            subnetmask.transform.position = subnetmaskInitialPos;
            subnetmaskCorrect = false;
            source.clip = incorrect;
            source.Play();
        }
    }
    /// <summary>
    /// Needs all five settings placed before the final scene loads.
    /// </summary>
    void Update()
    {
        if(gesloCorrect && IpstevilkaCorrect && dns1Correct && dns2Correct && subnetmaskCorrect)
        {
            SceneManager.LoadScene("DnevnasobaKonec");
        }
    }
}
