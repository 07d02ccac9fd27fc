/*
 * Runs a timed enemy-wave event. After a 20-second preparation wait, EventDungeon_Play drives ten
 * main waves of five sub-waves each, then ends the run through the UI manager. For each sub-wave,
 * EventDungeon_Wave updates the shown wave number and SpawnCenter picks one of ten scripted tables
 * by main level. Each table picks its case by sub-wave level and spawns groups through Call_Sapwn
 * at points that Awake reads from the scene. The ThisPlay flag is shared by every wait and loop,
 * so clearing it stops the sequence at the next check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//mainWave (인덱스 번호 : 혼자가 아니라 1식 세게) LV1 ~ 10
//subWave (섯다 하는 패 : 조합을 다르게 함) LV1 ~ 5
public class EventDungeon : Root_Common {
	/// <summary>
	/// Assigned in the inspector. Awake reads each entry's first 15 children by index, so every
	/// area needs at least that many child transforms. The scripted tables address area indexes up
	/// to 8, and the reward boxes use area 4. With fewer than nine entries, some spawn calls index
	/// past the grid's first dimension.
	/// </summary>
	public Transform[] Trans_SpawnAreas;

	/// <summary>
	/// Spawn grid indexed [area, point], filled in Awake. Point index bb is the bb-th child of area
	/// aa, so reordering children in the hierarchy moves where every scripted spawn lands.
	/// </summary>
	private Transform[,] Trans_SpawnPoint;
	private int[,] i_ItemBoxPoint;
	/// <summary>
	/// Points per area, set to 15 in Awake. It sizes the grid's second dimension, so valid point
	/// indexes are 0 to 14. The two random-count SameEnemySpawnTool overloads pass it to iRand.
	/// </summary>
	private int i_spawnPointMax;

	/// <summary>
	/// Wait after every sub-wave (13 s). EventDungeon_Play also uses it once more after the tenth
	/// main wave, before the run is ended.
	/// </summary>
	private float f_subWaveDelayTime;
	/// <summary>
	/// Wait after each main wave's reward box (20 s), before the next main wave starts.
	/// </summary>
	private float f_mainWaveDelayTime;

	/// <summary>
	/// Backing field for ThisPlay; read only through the property elsewhere in this class.
	/// </summary>
	private bool is_play;

	/// <summary>
	/// Main wave counter. It is 0 while the first main wave runs and is incremented by
	/// EventDungeon_Wave only after all five sub-waves finish. As a result, SpawnCenter sees 0 to
	/// 9, and WaveRewardItemBox, which runs after the increment, sees 1 to 10.
	/// </summary>
	public int i_waveLV;
	/// <summary>
	/// Sub-wave counter inside the current main wave. EventDungeon_Wave resets it to 0 and
	/// increments it only after the sub-wave's spawns and its 13-second wait, so the spawn tables
	/// see 0 to 4.
	/// </summary>
	public int i_subWaveLV;

	/// <summary>
	/// Number of main waves; bounds the loop in EventDungeon_Play.
	/// </summary>
	private int i_waveLVMAX;
	/// <summary>
	/// Number of sub-waves per main wave; bounds the loop in EventDungeon_Wave and matches the five
	/// cases in each spawn table.
	/// </summary>
	private int i_subWaveLVMAX;

	/// <summary>
	/// Public, so it may be set in the inspector; Start looks it up by tag only when it is still
	/// null. Every spawn in this class goes through it.
	/// </summary>
	public SpawnManager CS_spawnManager;
	/// <summary>
	/// Private and not serialized, so it is null at Start and is always looked up by tag there.
	/// EventDungeon_Wave, SummonEnemyCount_view and the end of EventDungeon_Play call into it.
	/// </summary>
	private UIManager CS_uiManager;
	#region "테스트용"
	/// <summary>
	/// Count of successful spawns. In this class it is zeroed in Awake, raised by Call_Sapwn
	/// through SummonEnemyCount and pushed to the UI by SummonEnemyCount_view.
	/// </summary>
	public int i_spawnEnemyCount;
	/// <summary>
	/// Remaining time of the wait currently running in EventDungeon_Delay. Waits in this class are
	/// always yielded one after another, so only one writes here at a time.
	/// </summary>
	public float temp_timedelay;
	#endregion

	/// <summary>
	/// Run flag. Start sets it true, and EventDungeon_Play clears it after the last wave. If other
	/// code sets it false, running waits end at their next check, the counter display stops, and
	/// the wave loops quit at their next iteration. The end-of-run UI call is then skipped.
	/// </summary>
	public bool ThisPlay{
		get{
			return is_play;
		}set{
			is_play = value;
		}
	}

	/// <summary>
	/// Builds the spawn grid and sets all timing and level constants. It runs in Awake so the grid
	/// exists before Start launches the coroutine that reads it.
	/// </summary>
	void Awake(){
		//스폰 포인트 갯수
		i_spawnPointMax = 15;
		//스폰 포인트 설정
		Trans_SpawnPoint = new Transform[Trans_SpawnAreas.Length,i_spawnPointMax];
		// Outer index is the area and inner index the point. GetChild(bb) needs at least 15
		// children per area, or it fails for the missing index.
		for(int aa = 0; aa < Trans_SpawnAreas.Length; aa++){
			for(int bb = 0; bb < i_spawnPointMax; bb++){
				//스폰 포인트 점에 포지션 업데이트
				Trans_SpawnPoint[aa,bb] = Trans_SpawnAreas[aa].GetChild(bb).transform;
			}
		}
		//서브 웨이브 딜레이 타임 설정
		f_subWaveDelayTime = 13.0f;
		//메인 웨이브 딜레이 타임 설정
		f_mainWaveDelayTime = 20.0f;
		//레벨 설정
		i_waveLV = 0;
		// Both counters start at 0; EventDungeon_Play and EventDungeon_Wave reset them again when
		// they begin.
		i_subWaveLV = 0;
		//메인 웨이브 갯수
		i_waveLVMAX = 10;
		//서브 웨이브 갯수
		i_subWaveLVMAX = 5;
		//스폰 확인
		i_spawnEnemyCount = 0;
	}
	/// <summary>
	/// Marks the run as playing before starting the main coroutine; EventDungeon_Play's first wait
	/// depends on it. Without it, the 20-second preparation wait would return at once.
	/// </summary>
	void Start () {
		//플레이 하는지 확인
		ThisPlay = true;
		//스폰 매니저 찾기
		if(CS_spawnManager == null){
			// Requires a scene object tagged SpawnCenter that carries a SpawnManager. If either is
			// missing, the lookup chain fails here, before the event starts.
			CS_spawnManager = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
		}
		//UI 매니저 찾기
		if(CS_uiManager == null){
			// Requires a scene object tagged UIManager that carries a UIManager component; the
			// wave number, spawn count and end-of-run calls all go through it.
			CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
		}
		//이벤트 던전 시작
		StartCoroutine(EventDungeon_Play());
	}

	/// <summary>
	/// Waits f_time seconds of scaled game time. Each pass subtracts Time.deltaTime, yields one
	/// frame, then checks for zero. A call therefore always takes at least one frame, even for zero
	/// or negative input, unless ThisPlay is already false, when it returns at once. Example: at 60
	/// fps, with deltaTime about 0.0167, a 0.4 s wait takes about 24 frames.
	/// </summary>
	IEnumerator EventDungeon_Delay(float f_time){
		while(ThisPlay){
			//시간 --
			f_time -= Time.deltaTime;
			//테스트용 확인
			temp_timedelay = f_time;
			yield return null;
			// The check sits after the yield, so the frame on which the time runs out is still
			// waited. With a steady frame time, the real wait rounds up to whole frames.
			if(f_time <= 0f){
				break;
			}
		}
	}

	/// <summary>
	/// Top-level sequence. It waits 20 s of preparation, starts the counter display, then runs each
	/// main wave, its reward box and a 20 s pause, ten times over. After a final 13 s wait it ends
	/// the run. Each main wave lasts at least five times (spawn time + 13 s) plus 20 s, so the
	/// whole run takes at least 20 + 10 × 85 + 13 = 883 s.
	/// </summary>
	IEnumerator EventDungeon_Play(){
		//wave LV 활성화 (메인 웨이브)
		i_waveLV = 0;
		//약간의 딜레이(준비시간)
		yield return StartCoroutine(EventDungeon_Delay(20.0f));
		//소환 갯수 읽기
		StartCoroutine(SummonEnemyCount_view());
		// Uses its own loop variable; EventDungeon_Wave advances i_waveLV, and the shared field is
		// what the spawn tables and reward box read.
		for(int i = 0; i < i_waveLVMAX; i++){
			// Checked once per main wave. If the flag is cleared mid-wave, the inner calls finish
			// quickly because their waits return at once, and the loop exits here.
			if(!ThisPlay){
				yield break;
			}
			//메인 웨이브를 호출
			yield return StartCoroutine(EventDungeon_Wave());
			//웨이브 보상 아이템 박스
			yield return StartCoroutine(WaveRewardItemBox());
			//메인 웨이브 딜레이 타임만큼 딜레이
			yield return StartCoroutine(EventDungeon_Delay(f_mainWaveDelayTime));
		}
		//딜레이
		yield return StartCoroutine(EventDungeon_Delay(f_subWaveDelayTime));
		//플레이 종료
		if(ThisPlay){
			// Clearing the flag also ends SummonEnemyCount_view. The guard ensures the end call is
			// made only when the run was not already stopped from elsewhere.
			ThisPlay = false;
			// Reports the run's end to the UI with true. This is the only place in this class that
			// reports an end.
			CS_uiManager.EventDungeon_UI_WaveEnd(true);
		}
	}

	/// <summary>
	/// Runs one main wave of five sub-waves. Before each sub-wave it sends the overall wave number
	/// i_waveLV*5 + i_subWaveLV + 1, which runs from 1 to 50. For example, the third main wave's
	/// fourth sub-wave shows 2*5 + 4 = 14. It then yields the spawn table and the 13 s wait, and
	/// raises i_waveLV only at the end.
	/// </summary>
	IEnumerator EventDungeon_Wave(){
		//레벨 초기화
		i_subWaveLV = 0;
		//서브 웨이브 실행
		for(int i = 0; i < i_subWaveLVMAX; i++){
			// Checked before each sub-wave. An early exit here leaves i_waveLV unchanged, but the
			// caller stops too because the same flag is false.
			if(!ThisPlay){
				yield break;
			}
			//UI 변경
			CS_uiManager.EventDungeon_UI_WaveLV(i_waveLV*5+(i_subWaveLV+1));
			//스폰 데이터 코루틴을 호출
			yield return StartCoroutine(SpawnCenter());
			//서브 웨이브 딜레이 타임만큼 딜레이
			yield return StartCoroutine(EventDungeon_Delay(f_subWaveDelayTime));
			//레벨 증가
			i_subWaveLV++;
		}
		//레벨 증가
		i_waveLV++;
	}

	//메인 웨이브 보상 아이템 박스
	IEnumerator WaveRewardItemBox(){
		// Skips the reward when the run has been stopped. Without this check, a stopped run would
		// still drop a box for the wave it was cut off in.
		if(!ThisPlay){
			yield break;
		}
		// Called after EventDungeon_Wave has raised i_waveLV, so case 1 rewards the first main
		// wave. Cases 1 to 6 drop a normal box, 7 to 9 a rare box and 10 an epic box. Each drops
		// at a fixed point of area 4. Any other value drops nothing.
		switch(i_waveLV){
		case 1:
			CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Normal, Trans_SpawnPoint[4,6].position);
		break;
		case 2:
			CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Normal, Trans_SpawnPoint[4,4].position);
		break;
		case 3:
			CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Normal, Trans_SpawnPoint[4,8].position);
		break;
		case 4:
			CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Normal, Trans_SpawnPoint[4,13].position);
		break;
		case 5:
			CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Normal, Trans_SpawnPoint[4,1].position);
		break;
		case 6:
			CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Normal, Trans_SpawnPoint[4,12].position);
		break;
		case 7:
			CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Rare, Trans_SpawnPoint[4,5].position);
		break;
		case 8:
			CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Rare, Trans_SpawnPoint[4,3].position);
		break;
		case 9:
			CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Rare, Trans_SpawnPoint[4,10].position);
		break;
		case 10:
			CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Epic, Trans_SpawnPoint[4,7].position);
		break;
		}
		// Every path yields one frame, so the caller's yield return on this coroutine always
		// resolves through a normal iteration.
		yield return null;
	}

	/////////////////////////
	////스폰 데이터 ////
	/////////////////////////
	private void Call_Sapwn(SpawnList _spawnType, EnemyClass _EClassType, bool is_stealth, int i_spawnPosPartIndex, int i_posIndex, int i_speed){
		// Spawns one enemy at the grid point [area, point] with the given class, stealth flag and
		// speed. The last argument is always true. The counter rises by 1 only when
		// Spawn_return_BOOL returns true, so rejected spawns leave the displayed count unchanged.
		if(CS_spawnManager.Spawn_return_BOOL(	_spawnType, _EClassType,
			 									is_stealth,				//은신
												Trans_SpawnPoint[i_spawnPosPartIndex,i_posIndex].position,
												i_speed, true)){
			//스폰 갯수 카운트
			SummonEnemyCount(1);
		}
	}
	/// <summary>
	/// Adds i_index to the spawn counter; negative values lower it. The result is clamped at zero.
	/// For example, a count of 2 with an argument of -5 gives -3, which is stored as 0.
	/// </summary>
	public void SummonEnemyCount(int i_index){
		i_spawnEnemyCount += i_index;
		if(i_spawnEnemyCount < 0){
			i_spawnEnemyCount = 0;
		}
	}

	/// <summary>
	/// Pushes the spawn counter to the UI while the run is playing. Time accumulates each frame,
	/// and the push happens once the total passes 0.7 s. The timer then resets to 0, discarding any
	/// excess, so pushes come slightly more than 0.7 s apart, about every 43 frames at 60 fps.
	/// </summary>
	IEnumerator SummonEnemyCount_view(){
		float f_time = 0f;
		while(ThisPlay){
			f_time += Time.deltaTime;
			if(f_time > 0.7f){
				f_time = 0f;
				CS_uiManager.EventDungeon_UI_SpawnCount(i_spawnEnemyCount);
			}
			yield return null;
		}
	}

	/// <summary>
	/// Chooses the spawn table for the current main wave by casting i_waveLV to
	/// EVENT_DUNGEON_WAVE_MAIN_LV. The wave waits until that table's coroutine finishes, including
	/// its 0.4 s gaps. A value matching no case spawns nothing.
	/// </summary>
	IEnumerator SpawnCenter(){
		switch((EVENT_DUNGEON_WAVE_MAIN_LV)i_waveLV){
		case EVENT_DUNGEON_WAVE_MAIN_LV.DUNGEON_WAVE_MAIN_LV_0:
			yield return StartCoroutine(SpawnCenter_SubWave_0());
		break;
		case EVENT_DUNGEON_WAVE_MAIN_LV.DUNGEON_WAVE_MAIN_LV_1:
			yield return StartCoroutine(SpawnCenter_SubWave_1());
		break;
		case EVENT_DUNGEON_WAVE_MAIN_LV.DUNGEON_WAVE_MAIN_LV_2:
			yield return StartCoroutine(SpawnCenter_SubWave_2());
		break;
		case EVENT_DUNGEON_WAVE_MAIN_LV.DUNGEON_WAVE_MAIN_LV_3:
			yield return StartCoroutine(SpawnCenter_SubWave_3());
		break;
		case EVENT_DUNGEON_WAVE_MAIN_LV.DUNGEON_WAVE_MAIN_LV_4:
			yield return StartCoroutine(SpawnCenter_SubWave_4());
		break;
		case EVENT_DUNGEON_WAVE_MAIN_LV.DUNGEON_WAVE_MAIN_LV_5:
			yield return StartCoroutine(SpawnCenter_SubWave_5());
		break;
		case EVENT_DUNGEON_WAVE_MAIN_LV.DUNGEON_WAVE_MAIN_LV_6:
			yield return StartCoroutine(SpawnCenter_SubWave_6());
		break;
		case EVENT_DUNGEON_WAVE_MAIN_LV.DUNGEON_WAVE_MAIN_LV_7:
			yield return StartCoroutine(SpawnCenter_SubWave_7());
		break;
		case EVENT_DUNGEON_WAVE_MAIN_LV.DUNGEON_WAVE_MAIN_LV_8:
			yield return StartCoroutine(SpawnCenter_SubWave_8());
		break;
		case EVENT_DUNGEON_WAVE_MAIN_LV.DUNGEON_WAVE_MAIN_LV_9:
			yield return StartCoroutine(SpawnCenter_SubWave_9());
		break;
		}
		// One extra frame after the table finishes; the sub-wave's 13 s wait starts only after it.
		yield return null;
	}
//	같은 몹만 스폰하는 스크립트
	private void SameEnemySpawnTool(SpawnList _spawnType, EnemyClass _EClassType, bool is_stealth, int i_speed){
		//몇번 스폰질건지 확인(7 이상 스폰하게 한다)
		int _spawnPosPartIndex = iRand((Trans_SpawnAreas.Length-1));
		// The area comes from iRand with Trans_SpawnAreas.Length-1. A result of 4 is replaced with
		// 0, so this overload never spawns in area 4.
		if(_spawnPosPartIndex == 4) _spawnPosPartIndex = 0;
		// The group size is drawn with iRand(i_spawnPointMax) and raised to at least 7. For
		// example, 3 becomes 7 and 11 stays 11. Spawns fill points 0 up to the size minus 1 of the
		// chosen area.
		int _posCount = iRand(i_spawnPointMax);
		if(_posCount < 7) _posCount = 7;
		// One Call_Sapwn per point index, all in the same frame, so a group appears at once.
		for(int i = 0; i < _posCount; i++){
			Call_Sapwn(_spawnType,_EClassType,is_stealth, _spawnPosPartIndex, i, i_speed);
		}

	}
	/// <summary>
	/// Same random group size as the overload above, but with a caller-given area. No area-4
	/// replacement is made here, so area 4 can be passed.
	/// </summary>
	private void SameEnemySpawnTool(SpawnList _spawnType, EnemyClass _EClassType, bool is_stealth, int i_spawnPosPartIndex, int i_speed){
		//몇번 스폰질건지 확인(7 이상 스폰하게 한다)
		int _posCount = iRand(i_spawnPointMax);
		// A result below 7 is raised to 7, so a group is never smaller than seven enemies.
		if(_posCount < 7) _posCount = 7;
		for(int i = 0; i < _posCount; i++){
			Call_Sapwn(_spawnType,_EClassType,is_stealth, i_spawnPosPartIndex, i, i_speed);
		}

	}
	/// <summary>
	/// Spawns exactly i_spawnCount enemies at points 0 to i_spawnCount-1 of the given area, all in
	/// one frame. The count must not exceed 15, since the point index reaches count-1. Calls with
	/// six arguments resolve to this overload, read as (type, class, stealth, area, count, speed).
	/// </summary>
	private void SameEnemySpawnTool_Count(SpawnList _spawnType, EnemyClass _EClassType, bool is_stealth, int i_spawnPosPartIndex, int i_spawnCount, int i_speed){
		for(int i = 0; i < i_spawnCount; i++){
			Call_Sapwn(_spawnType,_EClassType,is_stealth, i_spawnPosPartIndex, i, i_speed);
		}
	}
	//몇번 스폰지정해서하는거
	private void SameEnemySpawnTool_Count(SpawnList _spawnType, EnemyClass _EClassType, bool is_stealth, int i_spawnCount, int i_speed){
		//몇번 스폰질건지 전체 스폰
		int _spawnPosPartIndex = iRand((Trans_SpawnAreas.Length-1));
		// Five-argument calls resolve to this overload, read as (type, class, stealth, count,
		// speed). A fresh area is drawn on every call, so two such calls in one sub-wave can land
		// in the same area.
		if(_spawnPosPartIndex == 4) _spawnPosPartIndex = 0; //5번째가 가운데라서 제외
		// Points 0 to i_spawnCount-1 are used in order, so the count must stay at or below 15 here
		// as well.
		for(int i = 0; i < i_spawnCount; i++){
			Call_Sapwn(_spawnType,_EClassType,is_stealth, _spawnPosPartIndex, i, i_speed);
		}
	}

	/// <summary>
	/// Spawn table for the first main wave. Like the later tables, it casts i_subWaveLV to
	/// EVENT_DUNGEON_WAVE_SUB_LV and runs one case. Groups separated by yielded 0.4 s waits appear
	/// in steps, and consecutive calls without a wait appear in the same frame. These tables do not
	/// check ThisPlay, so a stopped run still spawns the remaining groups of the current case, with
	/// no gaps.
	/// </summary>
	IEnumerator SpawnCenter_SubWave_0(){
		switch((EVENT_DUNGEON_WAVE_SUB_LV)i_subWaveLV){
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_0:
				// First sub-wave uses hand-placed single spawns instead of groups. Thirteen skulls
				// take points 0 to 9 and 11 to 14 of area 4, skipping point 10. In total, this
				// case makes 31 spawn attempts in one frame.
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,0,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,1,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,2,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,3,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,8,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,9,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,14,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,13,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,12,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,11,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,6,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,5,2);
				Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false,4,7,2);

				// Eight archers, four in area 1 (points 10, 12, 13, 14) and four in area 7 (points
				// 0, 1, 2, 4).
				Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false,1,12,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false,1,13,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false,1,14,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false,1,10,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false,7,0,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false,7,1,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false,7,2,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false,7,4,2);

				// Ten mages, five in area 3 and five in area 5, at differing point sets in each.
				Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false,3,2,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false,3,3,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false,3,8,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false,3,9,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false,3,14,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false,5,0,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false,5,5,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false,5,6,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false,5,11,2);
				Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false,5,12,2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_1:
				// Two groups of seven: area 0 first, then area 8 after a 0.4 s wait, for 14
				// attempts in total.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 0, 7, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 8, 7, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_2:
				// Three groups of ten in areas 2, 6 and 3, the last one archers, with two 0.4 s
				// gaps.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 2, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 6, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false, 3, 10, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_3:
				// Four fixed-area groups of ten in areas 1, 3, 5 and 7. A fifth group of archers
				// goes to a randomly drawn area, giving 50 attempts over four waits.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 1, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 3, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 5, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 7, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false, 10, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_4:
				// Each group of 15 fills every point, 0 to 14, of its area. Three of the five
				// groups use a random area drawn afresh per call. This is the only case in this
				// table that spawns Normal-class enemies.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 1, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 7, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false, 15, 2);
			break;
		}
		// Trailing frame; SpawnCenter waits for it before returning.
		yield return null;
	}
	/// <summary>
	/// Spawn table for the second main wave. Its first case passes area 4 explicitly through the
	/// six-argument overload. Only the random-area overload excludes that area, so this placement
	/// is valid.
	/// </summary>
	IEnumerator SpawnCenter_SubWave_1(){
		switch((EVENT_DUNGEON_WAVE_SUB_LV)i_subWaveLV){
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_0:
				// Area 4 group of ten, followed by three random-area groups of ten with speeds 2,
				// 3 and 2.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 4, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 10, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_1:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 0, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 7, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 2, 7, 2);
								// No wait precedes this call, so the area 3 group appears in the
								// same frame as the area 2 group above.
								SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 3, 10, 3);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_2:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 1, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 4, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 3, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				// Closing mage group of five in area 5, after four waits, which makes at least 1.6
				// s of gaps in this case.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 5, 5, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_3:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 7, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 8, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 0, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 2, 8, 3);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_4:
				// Every group in this case uses a randomly drawn area. Each group has ten enemies,
				// and this case is where Hard-class skulls and mummies first appear in the
				// sequence.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 10, 2);
			break;
		}
		yield return null;
	}
	/// <summary>
	/// Spawn table for the third main wave. Every call names its area, so placement is fixed
	/// throughout.
	/// </summary>
	IEnumerator SpawnCenter_SubWave_2(){
		switch((EVENT_DUNGEON_WAVE_SUB_LV)i_subWaveLV){
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_0:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 0, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 1, 8, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 3, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 2, 15, 3);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_1:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 6, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 8, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 1, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 3, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 7, 10, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_2:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 3, 12, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 5, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 0, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 8, 5, 3);
							// Runs in the same frame as the area 8 mage group above. The wait that
							// follows adds 0.4 s before the table returns.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 3, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_3:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 0, 13, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 3, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 5, 12, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 2, 5, 2);
							// Same pattern: this group shares a frame with the area 2 mummies, and
							// the trailing wait delays the table's return by 0.4 s.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 1, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_4:
				// Five groups totalling 15 + 15 + 12 + 5 + 10 = 57 attempts, with four waits
				// between them.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 0, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 6, 15, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 7, 12, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 3, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 5, 10, 2);
			break;
		}
		yield return null;
	}
	
	/// <summary>
	/// Spawn table for the fourth main wave; sword, poison and TypeB zombie enemies enter here. Its
	/// first case has seven groups and six waits, so it takes at least 2.4 s before returning.
	/// </summary>
	IEnumerator SpawnCenter_SubWave_3(){
		switch((EVENT_DUNGEON_WAVE_SUB_LV)i_subWaveLV){
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_0:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 0, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 1, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 2, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 5, 5, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				// Area 6 is used by this group of ten and again by the zombies 0.4 s later, which
				// reuse points 0 to 6 of the same area.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 6, 7, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Easy, false, 7, 7, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_1:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 1, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 3, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 8, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 6, 7, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_2:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 7, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 8, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 6, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 1, 8, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							// Follows a yielded wait, so it spawns 0.4 s after the area 6 skulls,
							// not in the same frame.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 2, 15, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_3:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Easy, false, 3, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 5, 5, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 0, 8, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 2, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 8, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							// Last of six groups; the area 0 and area 8 archer groups earlier in
							// this case are both Hard at speed 4.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 6, 5, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_4:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 1, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 7, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 0, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Normal, false, 8, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 3, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							// Six groups in areas 1, 7, 0, 8, 3 and 5, with five waits between
							// them.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 5, 5, 2);
			break;
		}
		yield return null;
	}
	/// <summary>
	/// Spawn table for the fifth main wave. Most cases reuse the same area order, 0, 1, 2, 5, 6 and
	/// 8, varying the enemy type, class and count.
	/// </summary>
	IEnumerator SpawnCenter_SubWave_4(){
		switch((EVENT_DUNGEON_WAVE_SUB_LV)i_subWaveLV){
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_0:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 0, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 1, 7, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 2, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 5, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 8, 10, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_1:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Normal, false, 0, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 1, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 2, 4, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 5, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 8, 10, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_2:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 0, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 1, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 2, 5, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 5, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 8, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Normal, false, 3, 5, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 6, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							// Closing pair of Hard skulls in area 7 at speed 4, after seven waits,
							// so this case spans at least 2.8 s.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 7, 2, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_3:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 0, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 1, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 2, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 5, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 8, 7, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							// Closing group of just two poison skulls in area 3; the earlier area
							// 6 group of 15 used every point of that area.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Normal, false, 3, 2, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_4:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 0, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 1, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 2, 7, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 5, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 8, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Normal, false, 3, 7, 4);
			break;
		}
		yield return null;
	}
	
	/// <summary>
	/// Spawn table for the sixth main wave; TypeC zombies enter here, mostly in small groups of two
	/// or three.
	/// </summary>
	IEnumerator SpawnCenter_SubWave_5(){
		switch((EVENT_DUNGEON_WAVE_SUB_LV)i_subWaveLV){
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_0:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Hard, false, 0, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 3, 3, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 6, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 2, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Hard, false, 5, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				// This area 8 pair and the three skulls on the next call spawn in the same frame.
				// Points 0 and 1 of area 8 are used by both groups.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Easy, false, 8, 2, 4);
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 8, 3, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_1:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 6, 2, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Hard, false, 7, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Easy, false, 8, 3, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 0, 13, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 1, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 3, 10, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_2:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Easy, false, 0, 3, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Easy, false, 6, 3, 5);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Easy, false, 5, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Hard, false, 1, 7, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 7, 10, 3);
							// Same frame and same area as the sword group above. Points 0 to 9 of
							// area 7 are requested twice, and this group also takes points 10 to
							// 14.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 7, 15, 3);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_3:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 1, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 7, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Easy, false, 3, 3, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 0, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 6, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 2, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 8, 5, 3);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_4:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Hard, false, 0, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 3, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 6, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 2, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 5, 2, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Easy, false, 8, 3, 4);
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 15, 2);
				// Trailing wait after the last two groups, so this case returns 0.4 s after its
				// final spawns.
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
			break;
		}
		yield return null;
	}
	
	/// <summary>
	/// Spawn table for the seventh main wave; orc types enter here, beginning in the first case.
	/// </summary>
	IEnumerator SpawnCenter_SubWave_6(){
		switch((EVENT_DUNGEON_WAVE_SUB_LV)i_subWaveLV){
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_0:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Hard, false, 0, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Easy, false, 1, 3, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 2, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Easy, false, 8, 5, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 6, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 7, 10, 4);
							// No wait between this area 6 skull group and the area 7 mage group,
							// so both appear in one frame.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 15, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_1:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Easy, false, 0, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Easy, false, 1, 3, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 2, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Easy, false, 8, 5, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 6, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 7, 10, 3);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_2:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Easy, false, 0, 5, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Easy, false, 1, 3, 5);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Easy, false, 8, 7, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Easy, false, 6, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 7, 15, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_3:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Easy, false, 0, 5, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Easy, false, 8, 7, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Easy, false, 6, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 7, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 2, 5, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_4:
				// Four orc groups in areas 0, 8, 2 and 6, then orc mages in area 3, then Normal
				// skulls in area 5 at speed 4.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Easy, false, 0, 7, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Easy, false, 8, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Easy, false, 2, 5, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Easy, false, 6, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Easy, false, 3, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 5, 7, 4);
			break;
		}
		yield return null;
	}
	
	/// <summary>
	/// Spawn table for the eighth main wave; mace and axe orc variants enter in its third case.
	/// </summary>
	IEnumerator SpawnCenter_SubWave_7(){
		switch((EVENT_DUNGEON_WAVE_SUB_LV)i_subWaveLV){
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_0:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Normal, false, 3, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Normal, false, 6, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 2, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Normal, false, 5, 3, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 6, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Normal, false, 0, 5, 3);
				// Runs in the same frame as the area 0 orc mages just above.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 6, 10, 3);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_1:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 0, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Hard, false, 7, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 1, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Normal, false, 5, 2, 5);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Normal, false, 8, 2, 4);
							// Shares a frame with the area 8 TypeC zombie pair above. This area 6
							// group is Normal class at speed 4.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 6, 10, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_2:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Normal, false, 3, 13, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 6, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 2, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Normal, false, 5, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Easy, false, 0, 5, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 6, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				// A wait separates this axe group from the area 6 skulls, so it is the last spawn
				// of the case, 0.4 s later.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Easy, false, 8, 5, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_3:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Easy, false, 0, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Easy, false, 8, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Normal, false, 3, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 6, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 1, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 5, 15, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_4:
				// Eight groups of ten each, 80 attempts in total, spread over seven waits. Area 6
				// receives swords and, later, Hard mages.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Easy, false, 0, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Easy, false, 8, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Normal, false, 3, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 6, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 1, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 5, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 6, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 7, 10, 4);
			break;
		}
		yield return null;
	}
	
	/// <summary>
	/// Spawn table for the ninth main wave. Its first case opens with three Hard TypeC zombie
	/// groups of three, in areas 0, 7 and 2, 0.4 s apart.
	/// </summary>
	IEnumerator SpawnCenter_SubWave_8(){
		switch((EVENT_DUNGEON_WAVE_SUB_LV)i_subWaveLV){
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_0:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Hard, false, 0, 3, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Hard, false, 7, 3, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Hard, false, 2, 3, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 3, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Hard, false, 6, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Normal, false, 5, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Easy, false, 8, 10, 3);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_1:
				// All five groups in this case are Hard class at speed 4.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Hard, false, 3, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Hard, false, 5, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 6, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 7, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 8, 10, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_2:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Hard, false, 2, 3, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 3, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Hard, false, 6, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 5, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 1, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							// Closing Hard skulls, five in area 7, after five waits.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull, EnemyClass.EClass_Hard, false, 7, 5, 4);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_3:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Hard, false, 5, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Normal, false, 0, 12, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Normal, false, 8, 3, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Hard, false, 1, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 7, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							// Area 3 gets Hard swords here, 15 of them covering every point.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 3, 15, 3);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_4:
				// Eight groups totalling 10 + 7 + 15 + 7 + 15 + 10 + 13 + 15 = 92 attempts, with
				// seven waits between them.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Normal, false, 0, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Hard, false, 1, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 7, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 3, 7, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Normal, false, 5, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Hard, false, 8, 10, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 2, 13, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							// Final group, 15 Hard swords covering all of area 6, after the area 2
							// group of 13 and one more wait.
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 6, 15, 3);
			break;
		}
		yield return null;
	}
	
	/// <summary>
	/// Spawn table for the tenth and last main wave. Every group in every case here is Hard class.
	/// </summary>
	IEnumerator SpawnCenter_SubWave_9(){
		switch((EVENT_DUNGEON_WAVE_SUB_LV)i_subWaveLV){
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_0:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Hard, false, 0, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Hard, false, 5, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Hard, false, 8, 7, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Hard, false, 1, 10, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 7, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 2, 3, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 6, 15, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_1:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Hard, false, 0, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Hard, false, 5, 15, 2);
				// No wait precedes this mummy group, so it shares a frame with the 15 axe orcs in
				// area 5.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 8, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 1, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Hard, false, 7, 3, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 3, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 2, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 6, 15, 3);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_2:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Hard, false, 0, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Hard, false, 5, 8, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Hard, false, 8, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 1, 5, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Hard, false, 7, 3, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 3, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 2, 13, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 6, 15, 2);
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_3:
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Hard, false, 0, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Hard, false, 5, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Hard, false, 8, 15, 2);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Hard, false, 1, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Zombie_TypeC, EnemyClass.EClass_Hard, false, 7, 3, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Hard, false, 3, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Hard, false, 2, 15, 4);
				// The case ends on a yielded wait, so it returns 0.4 s after the area 2 archers.
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
			break;
		case EVENT_DUNGEON_WAVE_SUB_LV.SUB_WAVE_LV_4:
				// Eight groups totalling 10 + 10 + 10 + 15 + 10 + 10 + 10 + 15 = 90 attempts, with
				// seven 0.4 s waits. Three consecutive orc mage groups go to areas 7, 3 and 2.
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeA_Mace, EnemyClass.EClass_Hard, false, 0, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Hard, false, 5, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Hard, false, 8, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_TypeB_Axe, EnemyClass.EClass_Hard, false, 1, 15, 3);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Hard, false, 7, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Hard, false, 3, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
				SameEnemySpawnTool_Count(SpawnList.Enemy_Orc_Mage, EnemyClass.EClass_Hard, false, 2, 10, 4);
				yield return StartCoroutine(EventDungeon_Delay(0.4f));
							SameEnemySpawnTool_Count(SpawnList.Enemy_Mummy, EnemyClass.EClass_Hard, false, 6, 15, 3);
			break;
		}
		// Trailing frame before SpawnCenter resumes; after this table's fifth case,
		// EventDungeon_Wave ends the tenth main wave.
		yield return null;
	}
}
