/*
 * Describes one level. GamePlay fills in its id, fileId, step limit and steps, and GetItems loads
 * the grid of cells only when they are first requested. The file at Resources "levels/<fileId>" is
 * decoded into JSON that holds "cols", "rows" and one cell string per index.
 */
using System.Collections.Generic;
using UnityEngine;

/* 关卡数据
 * */
public class GameLevel
{
	//关卡的id
	public int id;
	//移动次数上限
	public int stepMax;
	//列数
	public int itemCol;
	//行数
	public int itemRow;
	//文件id
	public string fileId = string.Empty;

	public List<int> steps = new List<int> ();
	Dictionary<int, GameLevelItem> items;

	public GameLevel (int nid)
	{
		id = nid;
	}

	public void ReadLevelData ()
	{
		TextAsset binAsset = Resources.Load<TextAsset> ("levels/" + fileId);

		string jstr = StringTools.StringFromBytes (binAsset.bytes);
		string jstr_decode = NativeUtil.decodeString (jstr);

		JSONObject jo = new JSONObject (jstr_decode);
		//检查关卡数据
		if (jo ["cols"] == null || jo ["rows"] == null || jo ["mode"] == null) {
			Logs.Error ("wrong level ", fileId);
			return;
		}

		//获取行列
		itemCol = int.Parse (jo ["cols"].str);
		itemRow = int.Parse (jo ["rows"].str);

		int index = 0;
		items = new Dictionary <int, GameLevelItem> ();

		// Cells are read in row-major order with index = row * itemCol + col; with 3 columns, row
		// 1, column 2 reads key "5".
		for (int i = 0; i < itemRow; i++) {
			for (int j = 0; j < itemCol; j++) {
			
				GameLevelItem item = new GameLevelItem ();

				item.ParseFromString (jo [index.ToString ()].str);
				item.SetIndex (index);
				items [index] = item;
				index++;
			}
		}
	}

	public Dictionary<int, GameLevelItem> GetItems ()
	{
		if (items == null) {
			ReadLevelData ();
		}
		return items;
	}
}
