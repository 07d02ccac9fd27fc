/*
 * Plays a three-page story, then continues by pressing the select button at the given index. Each
 * page swaps the text sprite on image 2 and waits on f_delayTime, which clicks shorten.
 */
using UnityEngine;
using System.Collections;

public class Title_Story : MonoBehaviour {

    public UISprite[]               UI_image;

    public bool is_click;

    public Title_selectBtn[] CS_charWindowPlay;

    public float                    f_delayTime = 1.0f;

	// Use this for initialization

    public void Init(int i_index)
    {
        StartCoroutine(StoryMode_Animation(i_index));
    }


    void OnClick()
    {
        if (!is_click)
        {
            // A click is accepted at most once per 0.3 seconds, and each accepted click takes a
            // whole second off the current page's remaining wait.
            is_click = true;
            StartCoroutine(ClickDelay());
        }
    }


    IEnumerator ClickDelay()
    {
        f_delayTime--;
        yield return new WaitForSeconds(0.3f);
        is_click = false;
    }

    IEnumerator StoryMode_Animation(int i_index)
    {
        ImageView(0, false);
        ImageView(1, false);
        // Timeline: 7 s with text 1 and both pictures hidden, 7 s with picture 0 and text 2, then
        // 5 s with picture 1 and text 3.
        f_delayTime = 7.0f;
        if (!UI_image[2].enabled)
        {
            UI_image[2].enabled = true;
        }
        UI_image[2].spriteName = "txt_story_1";
        yield return StartCoroutine(TimeDelay());

        ImageView(0, true);
        f_delayTime = 7.0f;
        if (!UI_image[2].enabled)
        {
            UI_image[2].enabled = true;
        }
        UI_image[2].spriteName = "txt_story_2";
        yield return StartCoroutine(TimeDelay());

        ImageView(1, true);
        f_delayTime = 5.0f;
        if (!UI_image[2].enabled)
        {
            UI_image[2].enabled = true;
        }
        UI_image[2].spriteName = "txt_story_3";
        yield return StartCoroutine(TimeDelay());
        CS_charWindowPlay[i_index].OnClick();
    }

    IEnumerator TimeDelay()
    {
        while (f_delayTime >= 0.0f)
        {
            f_delayTime -= Time.deltaTime;
            yield return null;
        }
    }


    void ImageView(int i_index, bool is_enable)
    {
        UI_image[i_index].enabled = is_enable;
    }

}
