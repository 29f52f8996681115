/*
 * Checks the clickable item scripts: password cards that show a picture on a board, a pickup that
 * moves into an inventory slot, objects kept across scene loads and the background music. Each
 * test builds its objects and runs a frame so that their Start methods can run, then sends the
 * click or loads a scene. Kept objects survive the Test scene that every test starts with, so the
 * tests that make them destroy them at the end.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ItemTests : SceneTest
{
    [Fact]
    public void EachPasswordCardShowsItsPicture()
    {
        var display = new GameObject("Prikaz").AddComponent<SpriteRenderer>();
        var board = new GameObject("Tabla").AddComponent<PrikazGeslaSkripta>();
        board.prikaz_slike = display;
        board.tabela_slik = new[] { new Sprite { name = "koda1" }, new Sprite { name = "koda2" }, new Sprite { name = "koda3" } };
        // Card geslo3 must show the third sprite and geslo1 the first; the second card is clicked
        // after the first, so the display has to change.
        foreach (var (card, picture) in new[] { ("geslo3", 2), ("geslo1", 0) })
        {
            var cardObject = new GameObject(card);
            cardObject.AddComponent<Collider2D>();
            cardObject.AddComponent<GesloSkripta>().skripta = board;
            Engine.RunFrame(0.1f);
            cardObject.SendMessage("OnMouseDown");
            Assert.Same(board.tabela_slik[picture], display.sprite);
        }
    }

    /// <summary>The cursor's inventory with its slots filled as given, and a pickup tagged "pickup".</summary>
    static (inven inventory, poberi pickup) MakeInventory(params bool[] isFull)
    {
        // After the frame below, the pickup's inventory field holds this component, as the first
        // pickup test checks.
        var inventory = new GameObject("Miska") { tag = "miska" }.AddComponent<inven>();
        inventory.isFull = isFull;
        inventory.slots = new GameObject[isFull.Length];
        for (var i = 0; i < isFull.Length; i++) inventory.slots[i] = new GameObject("Slot" + i);
        var pickup = new GameObject("Kabel") { tag = "pickup" };
        pickup.AddComponent<Collider2D>();
        var take = pickup.AddComponent<poberi>();
        take.itemButton = new GameObject("KabelGumb");
        // IventoryValues.Inventar is static and outlives each test, so it is cleared here for the
        // null check when every slot is full.
        IventoryValues.Inventar = null;
        Engine.RunFrame(0.1f);
        return (inventory, take);
    }

    [Fact]
    public void PickupGoesIntoTheFirstFreeSlot()
    {
        var (inventory, pickup) = MakeInventory(true, false, false);
        Assert.Same(inventory, pickup.inventory);
        pickup.gameObject.SendMessage("OnMouseDown");
        // Slot 0 is full, so slot 1 is the first free one: it is marked full and gets a copy of
        // itemButton, named with the (Clone) suffix that Instantiate adds.
        Assert.Equal(new[] { true, true, false }, inventory.isFull);
        Assert.Equal(0, inventory.slots[0].transform.childCount);
        Assert.Equal("KabelGumb(Clone)", inventory.slots[1].transform.GetChild(0).gameObject.name);
        Assert.Equal(0, inventory.slots[2].transform.childCount);
        Assert.Same(inventory.slots, IventoryValues.Inventar);
        // The pickup is gone after the click, so no active object carries the pickup tag.
        Assert.Null(GameObject.FindGameObjectWithTag("pickup"));
    }

    [Fact]
    public void PickupStaysWhenEverySlotIsFull()
    {
        var (inventory, pickup) = MakeInventory(true, true);
        pickup.gameObject.SendMessage("OnMouseDown");
        Assert.All(inventory.slots, slot => Assert.Equal(0, slot.transform.childCount));
        Assert.Null(IventoryValues.Inventar);
        Assert.Same(pickup.gameObject, GameObject.FindGameObjectWithTag("pickup"));
    }

    [Fact]
    public void InventoryAndCursorOutliveASceneLoad()
    {
        var panel = new GameObject("Panel").AddComponent<PanelHandler>();
        panel.inv = new GameObject("Inventar") { tag = "inv" };
        new GameObject("Slot") { tag = "slot" }.transform.parent = panel.inv.transform;
        panel.miska = new GameObject("Miska") { tag = "kurzor" };
        new GameObject("Miza") { tag = "scena" };
        Engine.RunFrame(0.1f);
        SceneManager.LoadScene("Soba");
        Assert.Same(panel.inv, GameObject.FindGameObjectWithTag("inv"));
        Assert.Same(panel.inv.transform.GetChild(0).gameObject, GameObject.FindGameObjectWithTag("slot"));
        Assert.Same(panel.miska, GameObject.FindGameObjectWithTag("kurzor"));
        Assert.Null(GameObject.FindGameObjectWithTag("scena"));
        Object.Destroy(panel.inv);
        Object.Destroy(panel.miska);
    }

    [Fact]
    public void MusicOutlivesASceneLoadAndPlaysWithoutRestarting()
    {
        var player = new GameObject("Glasba") { tag = "glasba" };
        var audio = player.AddComponent<AudioSource>();
        var music = player.AddComponent<BGmusic>();
        SceneManager.LoadScene("Soba");
        Assert.Same(player, GameObject.FindGameObjectWithTag("glasba"));
        music.PlayMusic();
        Assert.True(audio.isPlaying);
        Engine.RunFrame(1);
        // A second PlayMusic after a one-second frame leaves time at 1; Play resets time to 0, so
        // the music was not restarted.
        music.PlayMusic();
        Assert.Equal(1, audio.time);
        music.StopMusic();
        Assert.False(audio.isPlaying);
        Object.Destroy(player);
    }
}
