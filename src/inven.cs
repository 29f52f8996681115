using UnityEngine;

/// <summary>
/// isFull and slots are paired by index and must be the same length.
/// </summary>
public class inven : MonoBehaviour
{
    public bool[] isFull;
    public GameObject[] slots;

    // Start is called before the first frame update
    void Start()
    {
        
    }
}
