/*
 * Describes one grid cell. It is parsed from a "key=value;key=value" string and given its position
 * index by GameLevel.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/*
 * 关卡格子信息
 * */
public class GameLevelItem
{
	// 序号
	public int mIndex;
	// 正常显示时的位置
	public int mX;
	public int mY;
	// 是否可用
	public bool mEnable;
	// 颜色
	public int mColor = 10;
	// 方向
	public List<int> mDirections = new List<int>();
	 

	public GameLevelItem ()
	{
	}

	public void ParseFromString (string strjson)
	{
		string[] arr = strjson.Split(new char[]{';'});
		Dictionary<string, string> dic = new Dictionary<string, string>();
		foreach (var item in arr) {
			var _item = item.Split (new char[]{ '=' });
			// An entry without '=' maps to an empty string, and a repeated key keeps its last
			// value.
			dic [_item [0]] = _item.Length < 2 ? string.Empty : _item [1];
		}
		// All five keys are required; a missing one throws KeyNotFoundException, so mColor's
		// default of 10 is always overwritten.
		mX = int.Parse (dic ["mX"]);
		mY = int.Parse (dic ["mY"]);
		mEnable = bool.Parse (dic ["mEnable"]);
		mColor = int.Parse (dic ["mColor"]);
		mDirections = StringTools.StringToIntList (dic ["mDirections"]);
	}

	public void SetIndex(int index){
		mIndex = index;
	}
}
