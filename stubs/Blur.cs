/* Stand-in for Unity's standard Blur image effect: it holds its settings and draws nothing.
 * */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class Blur : MonoBehaviour
	{
		public int iterations;
		public float blurSpread;
	}
}
