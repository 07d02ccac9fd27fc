using UnityEngine;

public class GateWayList : Root_Common {
	// 게이트 출력 위치
	public Transform Trans_items;
	// 게이트 메모리풀
	public Memory_Pool Pool_items;
	// 게이트 CS
	public GateWayItem[] CS_items;
	// 보여지는 X Size
	public int i_gatewaySizeX;
	// 보여지는 Y Size
	public int i_gatewaySizeY;
	// 기본 위치
	private float[] f_basePosXY;
	// 변경 위치
	private float[] f_posXY;
	// 게이트 List 위치 
	public Vector3[] Vec3_pos;

	// this
	private Transform Trans_this;

	// Awake
	private void Awake()
	{
		Trans_this = this.transform;

		// 게이트 띄우기
		f_basePosXY = new float[2];
		// 초기값
		f_basePosXY[0] = 124f;
		f_basePosXY[1] = 280f;
		// 맵을 띄우기 위한 좌표
		f_posXY = new float[2];
		// 초기값
		f_posXY[0]=0f;
		f_posXY[1]=-100f;

		// 게이트 Size
		Vec3_pos = new Vector3[GateWayListMaxSize()];

		// Vec에 넣기
		for (int i=0; i<i_gatewaySizeY; i++)
		{
			for (int j=0; j< i_gatewaySizeX; j++) {
				// Only the row changes the position, so every item in one row gets the same spot.
				// Row 2 gives Y = 280 + (-100 * 2) = 80.
				Vec3_pos[i * i_gatewaySizeX + j] = XYZ(f_basePosXY[0], f_basePosXY[1] + (f_posXY[1] * i), -10f);
			}
		}

		Pool_items = new Memory_Pool ();
		Pool_items.Create (
			Trans_items.gameObject,
			GateWayListMaxSize(),
			Trans_this);

		CS_items = new GateWayItem[GateWayListMaxSize()];

		GameObject item = null;

		// If Newitem returns null, that slot stays null and Init_GateWayList will throw on it.
		for (int i=0; i<GateWayListMaxSize(); ++i) {
			item = Pool_items.Newitem();

			if(item != null)
			{
				CS_items[i] = item.GetComponent<GateWayItem>();
				// Floor numbers start at 1, while slots start at 0.
				CS_items[i].FloorIndex = i+1;
				CS_items[i].View_CurFloor(false);
				item.transform.localPosition = Vec3_pos[i];
				item.transform.localScale = Vector3.one;
			}
		}
	}

	// 게이트 Size
	public int GateWayListMaxSize()
	{
		return i_gatewaySizeX * i_gatewaySizeY;
	}

	// 마지막 층 Index 
	public void Init_GateWayList(int i_index)
	{
		// i_index is the 0-based last floor, so floors 0 to i_index are shown. It must be less
		// than GateWayListMaxSize.
		i_index++;

		for (int i=0; i<i_index; ++i) {
			CS_items[i].View_CurFloor(true);
		}
	}
}
