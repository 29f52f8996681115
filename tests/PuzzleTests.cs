/*
 * Checks the two drag-and-drop puzzles, one with eight devices and one with five settings, where
 * each item must be dropped on its own frame. The puzzle's GameObject fields are filled by
 * reflection, and each drag sets the mouse position and then sends the Drag and Drop messages by
 * name. Reach is strict: drops 49 and 29 units from a frame snap, while 50 and 30 do not.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PuzzleTests : SceneTest
{
    static readonly string[] Devices = { "Laptop", "Modem", "Ruter", "Kabel", "Tiskalnik", "UTP1", "UTP2", "UTP3" };
    static readonly string[] Settings = { "IPstevilka", "GESLO", "DNS1", "DNS2", "SUBnetmask" };

    /// <summary>The puzzle with every item and frame 200 px from any other, and its speaker.</summary>
    static T MakePuzzle<T>() where T : MonoBehaviour
    {
        var puzzle = new GameObject("Manager").AddComponent<T>();
        var fields = typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)).ToList();
        for (var i = 0; i < fields.Count; i++)
        {
            var part = new GameObject(fields[i].Name);
            // Parts sit 200 units apart along x, far beyond either reach, so a drop can only land
            // near the frame it aims at.
            part.transform.position = new Vector3(200 * i, 100, 0);
            fields[i].SetValue(puzzle, part);
        }
        typeof(T).GetField("source").SetValue(puzzle, puzzle.gameObject.AddComponent<AudioSource>());
        typeof(T).GetField("incorrect").SetValue(puzzle, new AudioClip { name = "incorrect" });
        Engine.RunFrame(0.1f);
        return puzzle;
    }

    /// <summary>
    /// The lookup ignores case, so a name built from an item and a suffix finds its field whatever
    /// its capitals.
    /// </summary>
    static GameObject Part(MonoBehaviour puzzle, string name) =>
        (GameObject)puzzle.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(puzzle);

    /// <summary>Drags the item to the given distance from its frame and drops it there.</summary>
    static GameObject DragAndDrop(MonoBehaviour puzzle, string item, string itemField, string frameField, float distance)
    {
        var part = Part(puzzle, itemField);
        // The mouse is put straight above the frame, so the distance between them is exactly the
        // given value.
        Input.mousePosition = Part(puzzle, frameField).transform.position + new Vector3(0, distance, 0);
        puzzle.gameObject.SendMessage("Drag" + item);
        Assert.Equal(Input.mousePosition, part.transform.position);
        puzzle.gameObject.SendMessage("Drop" + item);
        return part;
    }

    static void SolveInTurn(MonoBehaviour puzzle, string[] items, string itemSuffix, string frameSuffix, float distance, string nextScene)
    {
        foreach (var item in items)
        {
            var part = DragAndDrop(puzzle, item, item + itemSuffix, item + frameSuffix, distance);
            Assert.Equal(Part(puzzle, item + frameSuffix).transform.position, part.transform.position);
            Assert.Equal("Test", ActiveScene);
            // The scene is still Test after each drop; the next scene is expected only after the
            // frame that follows the last one.
            Engine.RunFrame(0.1f);
        }
        Assert.Equal(nextScene, ActiveScene);
    }

    [Fact]
    public void DevicesSnapToTheirFramesAndAllEightLoadTheNextDialog() =>
        SolveInTurn(MakePuzzle<Manager>(), Devices, "_d", "_okvir", 49, "dialog_MT");

    [Fact]
    public void SettingsSnapToTheirFramesAndAllFiveLoadTheLastScene() =>
        SolveInTurn(MakePuzzle<ManagerValdaza>(), Settings, "", "pravi", 29, "DnevnasobaKonec");

    [Fact]
    public void ADropOutsideTheReachGoesBackPlaysIncorrectAndUnplacesTheItem()
    {
        foreach (var (puzzle, items, itemSuffix, frameSuffix, reach) in new (MonoBehaviour, string[], string, string, float)[]
        {
            (MakePuzzle<Manager>(), Devices, "_d", "_okvir", 50),
            (MakePuzzle<ManagerValdaza>(), Settings, "", "pravi", 30),
        })
        {
            var start = Part(puzzle, items[0] + itemSuffix).transform.position;
            // Every item is first placed exactly on its frame. Then the first is dropped again at
            // the reach distance, so it goes back to where it started, the incorrect clip plays
            // and, after a frame, the scene stays Test, because that item no longer counts as
            // placed.
            foreach (var item in items) DragAndDrop(puzzle, item, item + itemSuffix, item + frameSuffix, 0);
            var part = DragAndDrop(puzzle, items[0], items[0] + itemSuffix, items[0] + frameSuffix, reach);
            Assert.Equal(start, part.transform.position);
            var source = puzzle.GetComponent<AudioSource>();
            Assert.True(source.isPlaying);
            Assert.Equal("incorrect", source.clip.name);
            Engine.RunFrame(0.1f);
            Assert.Equal("Test", ActiveScene);
        }
    }
}
