/*
 * A floating damage number: Order shows the damage rounded to a whole number and restarts the
 * fade, which over f_viewTime lifts the label 0.3 units a second while its alpha falls from 1 to
 * 0, then hands the object back to the UIManager found by tag.
 */
using UnityEngine;
using System.Collections;

public class ViewDamageCenter : Root_Common
{
    public UILabel UI_damage;           // 데미지 숫자
    public float f_viewTime = 0.7f;     // 보여주는 시간

    UIManager CS_uiManager;

    public void Order(float f_damage)
    {
        UI_damage.text = Mathf.RoundToInt(f_damage).ToString();
        StopAllCoroutines();
        StartCoroutine(ViewDamage());
    }

    //위로 떠오르며 사라진 뒤 풀로 돌아감
    IEnumerator ViewDamage()
    {
        Color _color = UI_damage.color;
        float f_time = 0f;
        while (f_time < f_viewTime)
        {
            _color.a = 1f - f_time / f_viewTime;
            UI_damage.color = _color;
            transform.position += Y(0.3f * Time.deltaTime);

            yield return null;
            f_time += Time.deltaTime;
        }

        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }
        CS_uiManager.SkillDamageView_Rest(gameObject);
    }
}
