/*
 * Sets global water shader keywords so vertex displacement is on only while this component is
 * enabled.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
	[ExecuteInEditMode]
	[RequireComponent(typeof(WaterBase))]
	public class Displace : MonoBehaviour
	{
		public void Awake ()
		{
			// A disabled component gets no OnEnable or OnDisable call at load, so Awake applies
			// the off state itself.
			if(enabled)
			{
				OnEnable();			
			}
			else
			{
				OnDisable();				
			}
		}

		public void OnEnable ()
		{
			Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
			Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
		}
		
		public void OnDisable ()
		{
			Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
			Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
		}
	}
}
