/*
 * Types a Text's starting contents back in one character at a time after a one-second pause, then
 * shows a button and nearly freezes game time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LetterTyping : MonoBehaviour
{
    public Text MyText;
    public GameObject OkBtn;
    
    void Start()
    {
        // The text is read before it is cleared. The coroutine first yields at its wait, so the
        // clear runs before any typing.
        startPrinting(MyText.text);
        MyText.text = string.Empty;
    }
    public void startPrinting(string str)
    {
        StartCoroutine(StartTextAnimation(str));

    }

    private IEnumerator StartTextAnimation(string str)
    {
        yield return (new WaitForSeconds(1f));
        for (int i = 0; i < str.Length; i++)
        {
            MyText.text += str[i];
            yield return (new WaitForSeconds(.02f));
        }

        OkBtn.SetActive(true);
        Time.timeScale = 0.00001f;
    }
}
