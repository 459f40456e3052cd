/*
 * Parses the levelData table into a static dictionary of GameLevel objects at Start. It also works
 * out the player's progress by walking the GameConstance scene ranges against UserData's clear
 * flags.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/* 总控制游戏的界面
 * */
public class GamePlay : MonoBehaviour
{
	public static GamePlay Instance;
	/// <summary>
	/// Static, so the parsed levels outlive this component.
	/// </summary>
	private static Dictionary<int , GameLevel> levels = new Dictionary<int, GameLevel> ();
	public TextAsset levelData;

	void Start ()
	{
		Instance = this;
		GameDataInit ();
	}

	void Update ()
	{
	}

	public void GameDataInit ()
	{
		ByteReader reader = new ByteReader (levelData);
		char[] oneSplit = new char[]{ ',' };
		char[] stepsSplit = new char[]{ ';' };
		// Each line reads "id,fileId,stepMax,s1;s2;…"; a line with fewer than four comma fields
		// throws IndexOutOfRangeException.
		foreach (string str in reader.ReadList ()) {
			string[] splitStr = str.Split (oneSplit);
			string idStr = splitStr [0];
			string fileId = splitStr [1];
			string stepMax = splitStr [2];
			string[] stepList = splitStr [3].Split (stepsSplit);

			int id = int.Parse (idStr);
			GameLevel level = new GameLevel (id); 
			level.fileId = fileId;
			level.stepMax = int.Parse (stepMax);
			level.steps = new List<int> ();
			foreach (string step in stepList) {
				level.steps.Add (int.Parse (step));
			}
			// If an id appears twice, the later line replaces the earlier one.
			levels [id] = level;
		}
	}

	public GameLevel GetLevel (int id)
	{
		return levels [id];
	}


	/// <summary>
	/// Returns the first uncleared level across the scene ranges. If every level is cleared, it
	/// returns one past the highest id: 97 with the current ranges.
	/// </summary>
	public int GetCurrentLevelId(){
		int maxId = 1;
		foreach (var item in GameConstance.sceneLevels.Values) {
			int start = (int)item.x;
			int end = (int)item.y;
			for(int i = start; i <= end; i++){
				if(i > maxId){
					maxId = i;
				}
				if(!UserData.isLevelClear(i)){
					return i;
				}
			}
		}
		return maxId + 1;
	}

	/// <summary>
	/// A level id outside every range, such as 97 after a full clear, falls back to the largest
	/// scene key, 4.
	/// </summary>
	public int GetCurrentSceneId(){
		int levelId = GetCurrentLevelId ();
		int maxKey = 1;

		foreach (var key in GameConstance.sceneLevels.Keys) {
			if(key > maxKey){
				maxKey = key;
			}
		}

		foreach (var key in GameConstance.sceneLevels.Keys) {
			var v = GameConstance.sceneLevels [key];
			int start = (int)v.x;
			int end = (int)v.y;
			if(levelId >= start && levelId <= end){
				return key;
			}
		}

		return maxKey;

	}

	public bool IsAllClear(){
		foreach (var item in GameConstance.sceneLevels.Values) {
			int start = (int)item.x;
			int end = (int)item.y;
			for(int i = start; i <= end; i++){
				if(!UserData.isLevelClear(i)){
					return false;
				}
			}
		}
		return true;
	}
}
