/*
 * Asks the running application to close whenever QuitGame is invoked.
 */
using UnityEngine;

public class ExitGumb : MonoBehaviour
{
    public void QuitGame()
    {
        Application.Quit();
    }
}
