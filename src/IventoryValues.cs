using UnityEngine;


/// <summary>
/// Static storage outlives scene loads, holding the slot array after pickups.
/// </summary>
public static class IventoryValues
{
    // torba je pomembna zato, da ob prehodu med scenami ne uniči torbe --> ko prehajaš med scenami se toba uniči, NE MORE SE UNIČIT KER JE JE VSE STATIC
    private static GameObject[] inventar;
    public static GameObject[] Inventar {
        get { return inventar; }
        set { inventar = value; }
    }
}
