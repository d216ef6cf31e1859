using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TypeText : MonoBehaviour
{
    Text temp;
    string story = string.Empty;
    float typeSpeed = 0.02f;

    void Awake()
    {
        temp = this.GetComponent<Text>();
        story = temp.text;
        temp.text = string.Empty;
        StartCoroutine(TypeStory());
    }

    IEnumerator TypeStory()
    {
        foreach (char readMyWords in story)
        {
            temp.text += readMyWords;
            yield return new WaitForSeconds(typeSpeed);
        }
    }
}
