/*
 * Plays one pooled sound effect. Uesd_EffectSound loads the clip by index from the SoundManger
 * found by tag, and a coroutine plays it, waits for the clip's length frame by frame and then
 * returns the object to that manager's pool.
 */
using UnityEngine;
using System.Collections;

public class Sound_Effect : MonoBehaviour // 사운드 이펙트
{
    private AudioSource audio_obj;
    SoundManger CS_soundMaster;

    private void Awake()
    {
        if (audio_obj == null)
        {
            audio_obj = GetComponent<AudioSource>();
        }
    }

    public void Uesd_EffectSound(int i_effectSoundIndex)
    {
        if (audio_obj == null)
        {
            audio_obj = GetComponent<AudioSource>();
        }
        audio_obj.volume = 1f;

        if (CS_soundMaster == null)
        {
            CS_soundMaster = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
        }

        audio_obj.clip = CS_soundMaster.Get_EffectSound(i_effectSoundIndex); // Sound Clip 가져와서 재생
        StartCoroutine(EffectSoundPlay());
    }

    IEnumerator EffectSoundPlay()
    {
        GetComponent<AudioSource>().Play();
        float _f_time = GetComponent<AudioSource>().clip.length;
        // The loop ends once the clip's length has passed, which is at least one frame after the
        // clip ends.
        while (_f_time >= 0f)
        {
            _f_time -= Time.deltaTime;
            yield return null;
        }
        CS_soundMaster.Rest_EffectSound(gameObject);
    }
}
