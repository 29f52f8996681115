using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Types sentences one character at a time and plays a voice clip for sentences 1 to 9.
/// </summary>
public class Dialog : MonoBehaviour
{
    public TextMeshProUGUI textDisplay; // Text Display
    public string[] sentences; // Array of Sentences to Display
    private int index; // Keeps track of the index in the array
    public float typingSpeed; // Adjust this for faster/slower typing
    public AudioClip s1; // uvodna sporocila
    public AudioClip s2;
    public AudioClip s3;
    public AudioClip s4;
    public AudioClip s5;
    public AudioClip s6;
    public AudioClip s7;
    public AudioClip s8;
    public AudioClip s9;

    public GameObject continueButton; // Continue Button

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Type());
    }

    // Update is called once per frame
    void Update()
    {
        // The button appears only once the displayed text equals the whole current sentence.
        if (textDisplay.text == sentences[index]) // textDisplay.text; je TMPro component, ki sledi procentu besedila, ki je je bilo prikazanih, tu se ko je izpisano celo besedilo, aktivira gumb za naprej
        {
            continueButton.SetActive(true);
        }
    }

    /// <summary>
    /// Appends each letter after a delay of typingSpeed seconds; the text must be empty first.
    /// </summary>
    IEnumerator Type() // Display one character at a time by iterating over the letters of the words in the array
    {
        foreach (char letter in sentences[index].ToCharArray()) // Iterate over letters in the word at position "[index]"
        {
            textDisplay.text += letter;
            yield return new WaitForSeconds(typingSpeed);
        }
    }

    public void NextSentence() // Function to move to the next sentence
    {
        // Hiding the button first keeps a second click from skipping during typing.
        continueButton.SetActive(false);

        // On the last sentence the next click loads the Animation scene instead.
        if (index < sentences.Length - 1) // Body runs only if there exists another sentence to display
        {
            index++;
            // Clearing first is required, or the typed text never matches the sentence.
            textDisplay.text = "";
            StartCoroutine(Type());
            // Sentence index 1 plays s1, index 2 plays s2 and so on; index 0 and indices above 9
            // get no clip.
            if (index == 1)
            {
                // S1
                continueButton.SetActive(false);
                // Needs an AudioSource on this object; each new clip cuts off the one still
                // playing.
                AudioSource au1 = GetComponent<AudioSource>();
                au1.clip = s1;
                au1.Play();
            }

            if (index == 2)
            {
                AudioSource au2 = GetComponent<AudioSource>();
                au2.clip = s2;
                au2.Play();
            }

            if (index == 3)
            {
                AudioSource au3 = GetComponent<AudioSource>();
                au3.clip = s3;
                au3.Play();
            }

            if (index == 4)
            {
                AudioSource au4 = GetComponent<AudioSource>();
                au4.clip = s4;
                au4.Play();
            }

            if (index == 5)
            {
                AudioSource au5 = GetComponent<AudioSource>();
                au5.clip = s5;
                au5.Play();
            }
            if (index == 6)
            {
                AudioSource au6 = GetComponent<AudioSource>();
                au6.clip = s6;
                au6.Play();
            }
            if (index == 7)
            {
                AudioSource au7 = GetComponent<AudioSource>();
                au7.clip = s7;
                au7.Play();
            }
            if (index == 8)
            {
                AudioSource au8 = GetComponent<AudioSource>();
                au8.clip = s8;
                au8.Play();
            }
            if (index == 9)
            {
                AudioSource au9 = GetComponent<AudioSource>();
                au9.clip = s9;
                au9.Play();
            }




        }
        else
        {
            SceneManager.LoadScene("Animation"); // Load Scene
        }
    }
}
