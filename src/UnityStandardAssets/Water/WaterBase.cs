using UnityEngine;

namespace UnityStandardAssets.Water
{
	public class WaterBase : MonoBehaviour
	{
		public Material sharedMaterial;
	}
}
