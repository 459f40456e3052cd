/* 各场景的背景音乐, Resources 下的路径
 * */
public class GameBGMS
{
	/// <summary>
	/// Paths under Resources, without extension, as soundManager.playBGM passes them to
	/// Resources.Load.
	/// </summary>
	public const string Ocean = "music/Ocean";
	public const string Forest = "music/Forest";
	public const string Flower = "music/Flower";
	public const string Moon = "music/Moon";
}
