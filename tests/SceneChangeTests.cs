/*
 * Checks the scripts that change scene or end play: UI buttons clicked through
 * IPointerClickHandler, objects clicked through OnMouseDown, two doors driven by trigger messages,
 * and three quit methods. Each case starts from the Test scene, so its assertion sees only the
 * load made by its own script. Messages are sent by name through SendMessage, with the collider
 * passed as the single argument.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneChangeTests : SceneTest
{
    [Fact]
    public void EachUiButtonLoadsItsScene()
    {
        var buttons = new (Type script, string scene)[]
        {
            (typeof(igraj), "Igra 1"), (typeof(navo), "Navodila"), (typeof(info), "Informacije"),
            (typeof(nazaj_na_meni), "Menu izdelava"), (typeof(Gumb_vmes), "Vmes"), (typeof(Nadaljuj_igro), "dialog_SM"),
            (typeof(Nazaj_na_igro), "Animation"), (typeof(nazaj_na_animacijo), "Animation"), (typeof(NAMIG1), "Namig_1"),
            (typeof(namig2), "Namig_2"), (typeof(nazaj_na_soba), "Soba"), (typeof(prehod_na_igro), "pričetek_animacije"),
        };
        foreach (var (script, scene) in buttons)
        {
            // Loading Test again on each pass removes the previous button and resets the active
            // scene name.
            SceneManager.LoadScene("Test");
            var button = new GameObject(script.Name);
            button.AddComponent(script);
            // A frame runs the button's Start before the click, as it would in play.
            Engine.RunFrame(0.1f);
            button.GetComponent<IPointerClickHandler>().OnPointerClick(new PointerEventData());
            Assert.Equal(scene, ActiveScene);
        }
    }

    [Fact]
    public void EachClickableObjectLoadsItsScene()
    {
        var objects = new (Type script, string scene)[]
        {
            (typeof(kliknatvpriblizaj), "Priblizantvscena"), (typeof(nazaj_na_drag), "Priblizantvscena"),
            (typeof(na_tonijev_del), "svetla_soba"), (typeof(napreduj), "hodnik"), (typeof(nazajnadnevnoiztvja), "Listki_zdruzeni"),
        };
        foreach (var (script, scene) in objects)
        {
            SceneManager.LoadScene("Test");
            var clickable = new GameObject(script.Name);
            clickable.AddComponent<Collider2D>();
            clickable.AddComponent(script);
            // No frame is run here: these scripts load their scene from the click alone.
            clickable.SendMessage("OnMouseDown");
            Assert.Equal(scene, ActiveScene);
        }
    }

    static (GameObject door, Collider2D visitor) MakeDoor<T>(string visitorTag) where T : MonoBehaviour
    {
        var door = new GameObject("Vrata");
        door.AddComponent<Collider2D>();
        door.AddComponent<T>();
        var visitor = new GameObject("Igralec") { tag = visitorTag }.AddComponent<Collider2D>();
        Engine.RunFrame(0.1f);
        return (door, visitor);
    }

    [Fact]
    public void HouseDoorLoadsMainOnAClickWhileTouched()
    {
        var (door, visitor) = MakeDoor<HisaSkripta>("Untagged");
        // The door loads Main only on a click while something is in its trigger; the visitor is
        // Untagged, so no particular tag is needed.
        door.SendMessage("OnTriggerEnter2D", visitor);
        door.SendMessage("OnMouseDown");
        Assert.Equal("Main", ActiveScene);
    }

    [Fact]
    public void HouseDoorIgnoresAClickWithNothingInItsTrigger()
    {
        var (door, visitor) = MakeDoor<HisaSkripta>("Untagged");
        door.SendMessage("OnMouseDown");
        Assert.Equal("Test", ActiveScene);
        door.SendMessage("OnTriggerEnter2D", visitor);
        door.SendMessage("OnTriggerExit2D", visitor);
        door.SendMessage("OnMouseDown");
        Assert.Equal("Test", ActiveScene);
    }

    [Fact]
    public void PlayerAtTheDoorwayLoadsTheLivingRoom()
    {
        var (doorway, player) = MakeDoor<Prehodvdnevnosobo>("Player");
        doorway.SendMessage("OnTriggerEnter2D", player);
        Assert.Equal("DnevnaSoba", ActiveScene);
    }

    [Fact]
    public void DoorwayIgnoresAColliderNotTaggedPlayer()
    {
        // Only a collider tagged Player opens the doorway; one tagged miska leaves the scene as it
        // was.
        var (doorway, other) = MakeDoor<Prehodvdnevnosobo>("miska");
        doorway.SendMessage("OnTriggerEnter2D", other);
        Assert.Equal("Test", ActiveScene);
    }

    [Fact]
    public void EachQuitEndsPlayAfterItsLogLine()
    {
        var console = Console.Out;
        var log = new StringWriter();
        Action onQuit = () => log.WriteLine("[quit]");
        // Debug.Log writes to Console, and the quitting handler writes to the same writer, so log
        // lines and quit markers land in the order they happen.
        Console.SetOut(log);
        Application.quitting += onQuit;
        try
        {
            foreach (var (script, method) in new[] { (typeof(ExitGumb), "QuitGame"), (typeof(quit), "doquit"), (typeof(quitigra), "doquit") })
                new GameObject(script.Name).AddComponent(script).gameObject.SendMessage(method);
        }
        finally
        {
            // The handler and the console are restored even if a call throws, so later tests
            // neither raise the marker nor write into this log.
            Application.quitting -= onQuit;
            Console.SetOut(console);
        }
        var nl = Environment.NewLine;
        // The expected text fixes where each of the two log lines falls between the three quitting
        // events.
        Assert.Equal($"[quit]{nl}Ugasnjena igra{nl}[quit]{nl}Igra je koncana{nl}[quit]{nl}", log.ToString());
    }
}
