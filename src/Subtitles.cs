/*
 * Plays a fixed, timed sequence of subtitle lines in a UI Text as soon as the object starts. Each
 * public delay sets how long one step waits, and blankDelay is reused for every gap between lines.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
[Serializable]
public class Subtitles : MonoBehaviour
{

    public Text subtitles;
    
    public float radioDelay;
    public float capDelay;
    public float blankDelay;
    public float distDelay;
    public float lostDelay;
    public float replyDelay;

    /// <summary>
    /// The waits add up in order; with radioDelay 2 and capDelay 1.5, "Captain!" shows from 2 to
    /// 3.5 seconds after start.
    /// </summary>
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(radioDelay);
        subtitles.text = "Captain!";
        yield return new WaitForSeconds(capDelay);
        // Clearing the text between lines leaves a visible gap of blankDelay seconds.
        subtitles.text = System.String.Empty;
        yield return new WaitForSeconds(blankDelay);
        subtitles.text = "We are receiving the distress signal from the Arctic";
        yield return new WaitForSeconds(distDelay);
        subtitles.text = System.String.Empty;
        yield return new WaitForSeconds(blankDelay);
        subtitles.text = "We should look for the lost ship here";
        yield return new WaitForSeconds(lostDelay);
        subtitles.text = System.String.Empty;
        yield return new WaitForSeconds(blankDelay);
        // This wait follows the blank one, so with blankDelay 1 and radioDelay 2 the screen stays
        // empty for 3 seconds before "Go ahead!".
        yield return new WaitForSeconds(radioDelay);
        subtitles.text = "Go ahead!";
        yield return new WaitForSeconds(replyDelay);
        subtitles.text = System.String.Empty;
    }

}
