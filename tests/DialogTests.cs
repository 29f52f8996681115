using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is one shared world: the tests take turns in it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DialogTests
{
    public DialogTests() => SceneManager.LoadScene("Test");

    static Dialog MakeDialog(params string[] sentences)
    {
        var speaker = new GameObject("Dialog");
        speaker.AddComponent<AudioSource>();
        var dialog = speaker.AddComponent<Dialog>();
        dialog.sentences = sentences;
        dialog.typingSpeed = 0.5f;
        dialog.textDisplay = new GameObject("Text").AddComponent<TextMeshProUGUI>();
        dialog.continueButton = new GameObject("Continue");
        dialog.continueButton.SetActive(false);
        return dialog;
    }

    [Fact]
    public void TypesEachSentenceShowsTheButtonAndLoadsAnimationAfterTheLast()
    {
        var dialog = MakeDialog("Ab", "Cd");
        Engine.RunFrame(0.5f);
        Assert.Equal("A", dialog.textDisplay.text);
        Engine.RunFrame(0.25f);
        Assert.Equal("A", dialog.textDisplay.text);
        Engine.RunFrame(0.25f);
        Assert.Equal("Ab", dialog.textDisplay.text);
        Assert.False(dialog.continueButton.activeSelf);
        Engine.RunFrame(0.5f);
        Assert.True(dialog.continueButton.activeSelf);

        dialog.NextSentence();
        Assert.False(dialog.continueButton.activeSelf);
        Assert.Equal("C", dialog.textDisplay.text);
        Engine.RunFrame(0.5f);
        Engine.RunFrame(0.5f);
        Assert.Equal("Cd", dialog.textDisplay.text);
        Assert.True(dialog.continueButton.activeSelf);
        Assert.Equal("Test", SceneManager.GetActiveScene().name);

        dialog.NextSentence();
        Assert.Equal("Animation", SceneManager.GetActiveScene().name);
    }
}
