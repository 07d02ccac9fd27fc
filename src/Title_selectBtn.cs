/*
 * Handles every button on the save-slot and character-creation screens, dispatching by BtnName to
 * the slot it sits in or to the Title_select screen. When the targets are not set in the
 * inspector, Awake finds them from the hierarchy, so the button layout decides which parent levels
 * are searched.
 */
using UnityEngine;

public class Title_selectBtn : Root_Common {

    public Title_select CS_selectManager;
    public Title_selectSub CS_selectSub;

    private Transform Trans_this;

    public TitleBtnName BtnName = TitleBtnName.NewGame;

    void Awake()
    {
        Trans_this = transform;

        // Play and Delete buttons sit two levels under their slot and three under the screen;
        // other buttons check the parent first and then the grandparent for the screen.
        if (BtnName == TitleBtnName.Play || BtnName == TitleBtnName.Delete )
        {
            if (CS_selectSub == null)
            {
                CS_selectSub = Trans_this.parent.parent.GetComponent<Title_selectSub>();
            }
            if (CS_selectManager == null)
            {
                CS_selectManager = Trans_this.parent.parent.parent.GetComponent<Title_select>();
            }
        }
        else
        {
            if (CS_selectSub == null)
            {
                CS_selectSub = Trans_this.parent.GetComponent<Title_selectSub>();
            }
            if (CS_selectManager == null)
            {
                CS_selectManager = Trans_this.parent.GetComponent<Title_select>();
            }
            if (CS_selectManager == null)
            {
                CS_selectManager = Trans_this.parent.parent.GetComponent<Title_select>();
            }
        }

    }

    /// <summary>
    /// Public because Title_Story calls it directly on the chosen slot's button when the story
    /// ends.
    /// </summary>
    public void OnClick()
    {
        switch (BtnName)
        {
            case TitleBtnName.NewGame:
                CS_selectSub.Create_Char();
                break;
            case TitleBtnName.GenerateWindow_Prev:
                CS_selectManager.SelectCreateChar_Customizing(true);
                break;
            case TitleBtnName.GenerateWindow_Next:
                CS_selectManager.SelectCreateChar_Customizing(false);
                break;
            case TitleBtnName.Generate:
                CS_selectManager.CreateCharPlay();
                break;
            case TitleBtnName.GenerateWindow_Exit:
                CS_selectManager.SelectCreateCharWindow(false , 0);
                break;

            case TitleBtnName.Play:
                CS_selectSub.Play_GO();
                break;
            case TitleBtnName.Delete:
                CS_selectSub.DeleteMenu();
                break;

            // Confirms deletion of the slot chosen when the popup was opened.
            case TitleBtnName.Delete_YES:
                CS_selectManager.DeleteSelect(true);
                break;

            case TitleBtnName.Delete_NO:
                CS_selectManager.DeletePopUpWindow(false, 0);
                break;
        }
    }
}
