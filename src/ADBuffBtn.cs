/*
 * Handles a click on an ad-buff button: it plays the click sound, then Yes/No buttons settle the
 * pending choice and every other type opens the confirmation for that buff on the ADBuffManager
 * above it.
 */
using UnityEngine;

public class ADBuffBtn : Root_Common {

    public BuffList Type = BuffList.Exp100;

    public ADBuffManager CS_adBuffManager;
    SoundManger CS_soundManager;

    void OnClick()
    {
        if (CS_soundManager == null)
        {
            CS_soundManager = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
        }
        CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);

        switch (Type)
        {
            // Yes/No buttons sit two levels below the manager and menu buttons three; the
            // reference is looked up once and then kept.
            case BuffList.Btn_Yes:
            case BuffList.Btn_No:
                if (CS_adBuffManager == null)
                {
                    CS_adBuffManager = transform.parent.parent.GetComponent<ADBuffManager>();
                }
                CS_adBuffManager.SelectBuff_Result(Type);
                break;

            default:
                if (CS_adBuffManager == null)
                {
                    CS_adBuffManager = transform.parent.parent.parent.GetComponent<ADBuffManager>();
                }
                CS_adBuffManager.SelectBuffMenu(Type);
                break;
        }
    }
}
