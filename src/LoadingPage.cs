using UnityEngine;
using System.Collections;

/* 로딩 화면 : 씬을 이름으로 불러옴 (타이틀의 페이지, 게임 중의 페이지) */
public class LoadingPage : Root_Common
{
    public GameObject GObj_page;                //로딩 화면

    //로딩 화면 끄기
    public void Init()
    {
        GObj_page.SetActive(false);
    }

    //로딩 화면을 띄우고 씬을 불러옴 , 다 불러오면 끝
    public IEnumerator Loading(string Str_sceneName)
    {
        GObj_page.SetActive(true);
        yield return Application.LoadLevelAsync(Str_sceneName);
    }

    //타이틀 : 선택한 슬롯으로 게임 시작 (슬롯 적용 후 마을로 이동)
    public void Order_Loading()
    {
        gameObject.SetActive(true);
        GObj_page.SetActive(true);
        GameObject.FindWithTag("SuperManager").GetComponent<PlayerInfo>().SettingData_Enable(true);
    }
}
