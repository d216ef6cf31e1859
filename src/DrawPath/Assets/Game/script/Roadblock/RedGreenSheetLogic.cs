/*
 * Animates a sprite by swapping two frames every 0.3 seconds. The red state uses sheet[2] and
 * sheet[3], and the green state uses sheet[0] and sheet[1]. Red and Green switch between the
 * loops, and each loop cancels the other's pending call.
 */
using UnityEngine;
public class RedGreenSheetLogic : MonoBehaviour {
    private float DELAY = .3f;
    public Sprite[] sheet;
    SpriteRenderer spriteRenderer;
    int COUNT;
    bool isRed;
    void Start () {
        isRed = true;
        spriteRenderer = transform.GetComponent<SpriteRenderer>();
        Red(); 
    }
	/// <summary>
	/// A true isRed here means the red loop is not yet running; the flag flips first, so repeat
	/// calls do nothing until Green is called.
	/// </summary>
	public void Red()
    {
        if (isRed)
        {
            isRed = false;
            RedLogic();
        }
    }
    public void Green()
    {
        if (!isRed)
        {
            isRed = true;
            GreenLogic();
        }
    }

    void RedLogic()
    {
        CancelInvoke("GreenLogic");
        // COUNT is shared by both loops, so which frame a switch starts on depends on how many
        // frames were shown before.
        if (COUNT % 2 == 0)
        {
            spriteRenderer.sprite = sheet[2];
        }
        else
        {
            spriteRenderer.sprite = sheet[3];
        }
        COUNT++;
        Invoke("RedLogic", DELAY);
    }
    void GreenLogic()
    {
        CancelInvoke("RedLogic");

        if (COUNT % 2 == 0)
        {
            spriteRenderer.sprite = sheet[0];
        }
        else
        {
            spriteRenderer.sprite = sheet[1];
        }
        COUNT++;
        Invoke("GreenLogic", DELAY);
    }
}
