using UnityEngine;

/* 玩家存档
 * */
public class UserData
{
	// Whether the level is saved as cleared (1 under "levelClear" + id).
	public static bool isLevelClear (int id)
	{
		return PlayerPrefs.GetInt ("levelClear" + id, 0) == 1;
	}
}
