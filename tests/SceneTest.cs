using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is one shared world: the tests take turns in it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts in a fresh scene with no key or axis held.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        SceneManager.LoadScene("Test");
        Input.axes.Clear();
        Input.heldKeys.Clear();
    }

    protected static string ActiveScene => SceneManager.GetActiveScene().name;
}
