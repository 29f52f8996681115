using UnityEngine;

public class PanelHandler : MonoBehaviour
{
    // torba je pomembna zato, da ob prehodu med scenami ne uniči torbe --> ko prehajaš med scenami se toba uniči
    public GameObject inv;
    public GameObject miska;
    // Start is called before the first frame update
    void Start()
    {
        // Both objects must be roots, since DontDestroyOnLoad only works on root objects.
        DontDestroyOnLoad(inv);
        DontDestroyOnLoad(miska);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
