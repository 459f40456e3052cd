/* Stand-in for the LowPolyWater effect: it holds its material and draws nothing.
 * */
using UnityEngine;

public class LowPolyWater : MonoBehaviour
{
	public Material material;
}
