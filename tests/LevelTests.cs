/*
 * Reads levels through GamePlay.Instance after a Scene is built. The cases are level 2's list
 * entry and its 3 by 2 grid, and a level file without a mode, which GetItems rejects with null and
 * an error line. They also cover the current level, the current scene and the all-clear state,
 * each derived from how many levels the saved game marks cleared. Standard error goes to a
 * StringWriter so that the logged message can be checked.
 */
using System;
using System.IO;
using Xunit;

// The scripts keep static state (levels, Instance, saved data): the tests run one after another.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class LevelTests
{
	[Fact]
	public void ReadsTheLevelListAndALevelGrid ()
	{
		new Scene (640);
		GameLevel level = GamePlay.Instance.GetLevel (2);
		Assert.Equal (("2", 14), (level.fileId, level.stepMax));
		Assert.Equal (new int[]{ 4, 7, 11 }, level.steps);

		var items = level.GetItems ();
		Assert.Equal ((3, 2, 6), (level.itemCol, level.itemRow, items.Count));
		GameLevelItem cell = items [5];
		Assert.Equal ((5, 2, 1, true, 4), (cell.mIndex, cell.mX, cell.mY, cell.mEnable, cell.mColor));
		Assert.Equal (new int[]{ 0, 2 }, cell.mDirections);
		Assert.Empty (items [4].mDirections);
	}

	[Fact]
	public void RejectsALevelFileWithoutMode ()
	{
		File.WriteAllText (Path.Combine (AppContext.BaseDirectory, "Resources", "levels", "nomode.json"), "{\"cols\":\"1\",\"rows\":\"1\"}");
		StringWriter error = new StringWriter ();
		Console.SetError (error);
		GameLevel level = new GameLevel (9) { fileId = "nomode" };
		Assert.Null (level.GetItems ());
		Assert.Contains ("wrong level nomode", error.ToString ());
	}

	[Theory]
	[InlineData (0, 1, 1, false)]
	[InlineData (24, 25, 2, false)]
	[InlineData (96, 97, 4, true)]
	public void TellsTheCurrentLevelAndSceneFromTheSavedGame (int cleared, int levelId, int sceneId, bool allClear)
	{
		// The count is saved before the scene is built, and GamePlay.Instance is read only after
		// that.
		Scene.SaveCleared (cleared);
		new Scene (640);
		GamePlay play = GamePlay.Instance;
		Assert.Equal ((levelId, sceneId, allClear), (play.GetCurrentLevelId (), play.GetCurrentSceneId (), play.IsAllClear ()));
	}
}
