/*
 * Marks its game object in Awake so it survives later scene loads.
 */
using UnityEngine;

public class Dont_Destroy : MonoBehaviour
{
	// 초기 설정
	void Awake()
	{
		DontDestroyOnLoad( gameObject );
	}
}
