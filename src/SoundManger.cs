/*
 * Plays background music and pooled sound effects from one clip list indexed by AudioStateType.
 * SoundCenter sends the BGM types to BGMCenter, which loops the clip on this object's AudioSource,
 * and all other types to EffectCenter, which takes a pooled Sound_Effect object unless sound is
 * muted. Each Sound_Effect gets its clip through Get_EffectSound and returns itself through
 * Rest_EffectSound.
 */
using UnityEngine;

public class SoundManger : Root_Common
{
    public Transform Trans_effect;
    public Memory_Pool effectPool; // 이펙트 풀링
    public AudioClip[] Audio_list;
    public AudioStateType Audio_curState;
    private bool is_soundMute;
    private Transform Trans_player;
    public int i_BGMPrevsave;

    private void Awake()
    {
        // -1 means no BGM has been saved yet.
        i_BGMPrevsave = -1;
        effectPool = new Memory_Pool();
        effectPool.Create(Trans_effect.gameObject, 100, transform); // 부모 SoundManager, 이펙트 100개로 시작
    }

    /// <summary>
    /// Resumes the last saved BGM, which is never the death track.
    /// </summary>
    public void RevivalSound()
    {
        BGMCenter(i_BGMPrevsave);
    }

    public void SoundCenter(AudioStateType audioType)
    {
        switch(audioType) // BGM
        {
            case AudioStateType.BGM_Town:
            case AudioStateType.BGM_Death:
            case AudioStateType.BGM_Ending:
            case AudioStateType.BGM_Boss:
            case AudioStateType.BGM_Cave:
            case AudioStateType.BGM_Catacomb:
            case AudioStateType.BGM_Dungeon:
                BGMCenter((int)audioType);
                break;
            default: // Effect
                if (is_soundMute == false)
                {
                    EffectCenter((int)audioType);
                }
                break;
        }
    }

    private void BGMCenter(int i_BGMIndex)
    {
        // The death track is not saved, so RevivalSound goes back to the music that was playing
        // before it.
        if (i_BGMIndex != (int)AudioStateType.BGM_Death)
        {            
            i_BGMPrevsave = i_BGMIndex;
        }
        AudioSource _audioSource = GetComponent<AudioSource>();
        _audioSource.volume = 0.3f; // 소리크기 조절

        // Asking for the track that is already playing does nothing, so that track is not
        // restarted.
        if (_audioSource.isPlaying && Audio_curState == (AudioStateType)i_BGMIndex)
        {
            return;
        }

        if (_audioSource.isPlaying) // 재생중
        {
            _audioSource.Stop();
        }
        if (_audioSource.loop == false)
        {
            _audioSource.loop = true;
        }

        _audioSource.clip = Audio_list[i_BGMIndex];
        _audioSource.Play();
        Audio_curState = (AudioStateType)i_BGMIndex;
    }

    private void EffectCenter(int i_EffectIndex)
    {
        GameObject _effectSound = effectPool.Newitem();
        if (_effectSound != null)
        {
            _effectSound.GetComponent<Sound_Effect>().Uesd_EffectSound(i_EffectIndex);
        }
    }

    public void Rest_EffectSound(GameObject GObj_ES) // 이펙트 사운드 제거
    {
        effectPool.RestItem(GObj_ES);
    }

    public AudioClip Get_EffectSound(int i_index)
    {
        return Audio_list[i_index];
    }

    /// <summary>
    /// Muting silences BGM through the AudioSource and blocks new effects by skipping EffectCenter;
    /// effects already playing keep playing.
    /// </summary>
    public void SettingOption(bool is_sound) // sound 세팅에서
    {
        is_soundMute = !is_sound;
        GetComponent<AudioSource>().mute = is_soundMute;
    }
}
