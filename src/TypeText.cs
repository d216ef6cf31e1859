/*
 * Shows the Text component's authored text one character at a time as soon as the component wakes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TypeText : MonoBehaviour
{
    Text label;
    string story = string.Empty;
    float typeSpeed = 0.02f;

    void Awake()
    {
        label = this.GetComponent<Text>();
        story = label.text;
        label.text = string.Empty;
        StartCoroutine(TypeStory());
    }

    IEnumerator TypeStory()
    {
        foreach (char letter in story)
        {
            label.text += letter;
            // At 0.02 s per character, a 50-character story takes about one second.
            yield return new WaitForSeconds(typeSpeed);
        }
    }
}
