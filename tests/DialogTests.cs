/*
 * Checks the dialog script by building a speaker with an AudioSource, a text component and a
 * hidden continue button, then stepping frames by hand and reading the text. One test traces the
 * typing pace, the button appearing after each sentence and the scene load after the last. The
 * other walks ten sentences and checks which clip each one starts. Time.time is shared and only
 * grows, so every wait is measured by the deltaTime passed to each frame.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class DialogTests : SceneTest
{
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
        // With typingSpeed 0.5 a letter takes half a second of frame time: this 0.25 adds nothing,
        // and the next 0.25 brings the b.
        Engine.RunFrame(0.25f);
        Assert.Equal("A", dialog.textDisplay.text);
        Engine.RunFrame(0.25f);
        Assert.Equal("Ab", dialog.textDisplay.text);
        Assert.False(dialog.continueButton.activeSelf);
        // The button shows one frame after the last letter, not together with it.
        Engine.RunFrame(0.5f);
        Assert.True(dialog.continueButton.activeSelf);

        dialog.NextSentence();
        Assert.False(dialog.continueButton.activeSelf);
        Assert.Equal("C", dialog.textDisplay.text);
        Engine.RunFrame(0.5f);
        Engine.RunFrame(0.5f);
        Assert.Equal("Cd", dialog.textDisplay.text);
        Assert.True(dialog.continueButton.activeSelf);
        Assert.Equal("Test", ActiveScene);

        // Past the last sentence NextSentence loads Animation instead of typing.
        dialog.NextSentence();
        Assert.Equal("Animation", ActiveScene);
    }

    [Fact]
    public void SentenceZeroPlaysNoClipAndSentencesOneToNinePlayTheirOwn()
    {
        var dialog = MakeDialog("0", "1", "2", "3", "4", "5", "6", "7", "8", "9");
        var clips = typeof(Dialog).GetFields().Where(f => f.FieldType == typeof(AudioClip)).ToList();
        clips.ForEach(f => f.SetValue(dialog, new AudioClip { name = f.Name }));
        var audio = dialog.GetComponent<AudioSource>();
        Engine.RunFrame(0.5f);
        Assert.False(audio.isPlaying);
        Assert.Null(audio.clip);

        for (var index = 1; index <= 9; index++)
        {
            dialog.NextSentence();
            Assert.True(audio.isPlaying);
            Assert.Equal("s" + index, audio.clip.name);
            // Stopping lets the next isPlaying check see only the play started by the following
            // sentence.
            audio.Stop();
            Engine.RunFrame(0.5f);
        }
    }
}
