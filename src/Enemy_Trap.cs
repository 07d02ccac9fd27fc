/*
 * Damages the player on contact with the trap, at most once per animation cycle. Awake finds the
 * managers by tag and stops the animation. A player entering while is_hit is false sets it,
 * reports trap damage to the UI, and starts a coroutine that plays the clip and a sound, then
 * clears is_hit after the clip's length.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Trap : Root_Common
{
		public Animation Ani_this;	// 애니메이션 캐싱

		public bool is_hit;			// 함정 데미지
		UIManager CS_uiManager;
		PlayerControl CS_player;
		SoundManger CS_soundManager;
		
		// 게임 초기 설정
		void Awake()
		{
			if ( CS_uiManager == null )
			{
				CS_uiManager = GameObject.FindWithTag( "UIManager" ).GetComponent<UIManager>();
			}
			
			if ( CS_player == null )
			{
				CS_player = GameObject.FindWithTag( "Player_" ).GetComponent<PlayerControl>();
			}
			if (CS_soundManager == null)
			{
				CS_soundManager = GameObject.FindWithTag( "SoundCenter" ).GetComponent<SoundManger>();
			}
			
		
			Ani_this = GetComponent<Animation>();
			Ani_this.Stop();
		}

		/// <summary>
		/// Clears the hit guard and stops the animation; a coroutine already running still waits
		/// out the clip and clears is_hit again.
		/// </summary>
		public void Order()
		{
			is_hit = false;
			Ani_this.Stop();
		}
		
		// 트랩 애니메이션
		IEnumerator Trap_Animation()
		{
			if ( !Ani_this.isPlaying )
			{
				Ani_this.Play();
			}

			CS_soundManager.SoundCenter( AudioStateType.Effect_E_Trap );
			
			yield return new WaitForSeconds( Ani_this.clip.length );
			
			Ani_this.Stop();		
			is_hit = false;
		}

		// 트리거 충돌 시
		void OnTriggerEnter( Collider other )
		{
			if ( !is_hit && other.CompareTag( "Player_" ) )
			{
				is_hit = true;
				StartCoroutine( Trap_Animation() );
				CS_uiManager.EnemyDamage( SpawnList.Enemy_Trap_UpDown, EnemyClass.EClass_Null );
			}
		}
}
