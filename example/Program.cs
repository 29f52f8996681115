// The start: builds the intro dialog's objects as its scene would hold them and plays the engine's part.
using System;
using System.Linq;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

if (args.Length == 0)
{
    Console.WriteLine("usage: dotnet run --project example -- \"first sentence\" \"second sentence\" ...");
    return 1;
}

var speaker = new GameObject("Dialog");
var audio = speaker.AddComponent<AudioSource>();
var dialog = speaker.AddComponent<Dialog>();
dialog.sentences = args;
dialog.typingSpeed = 0.03f;
dialog.textDisplay = new GameObject("Text").AddComponent<TextMeshProUGUI>();
dialog.continueButton = new GameObject("Continue");
dialog.continueButton.SetActive(false);
// Each AudioClip field of Dialog gets a clip named after the field, so the line printed below
// names the field a sentence used.
foreach (var field in typeof(Dialog).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
    field.SetValue(dialog, new AudioClip { name = field.Name });

var shown = "";
// Dialog loads the Animation scene once NextSentence passes the last sentence, which ends the
// loop.
while (SceneManager.GetActiveScene().name != "Animation")
{
    Engine.RunFrame(dialog.typingSpeed);
    Thread.Sleep(30);
    var text = dialog.textDisplay.text;
    // If the text still begins with what was printed, only its new letters are written; otherwise
    // a new sentence began, and it goes on a new line.
    Console.Write(text.StartsWith(shown) ? text[shown.Length..] : "\n" + text);
    shown = text;
    if (!dialog.continueButton.activeSelf) continue;
    Console.WriteLine();
    dialog.NextSentence();
    if (audio.isPlaying) Console.WriteLine($"[plays {audio.clip.name}]");
    audio.Stop();
    shown = "";
}
Console.WriteLine($"[scene loaded: {SceneManager.GetActiveScene().name}]");
return 0;
