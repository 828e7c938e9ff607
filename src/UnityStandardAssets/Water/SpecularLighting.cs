/*
 * Each frame, copies the assigned light's forward direction into the water material's
 * _WorldLightDir vector, which the material uses for specular highlights.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
	[RequireComponent(typeof(WaterBase))]
	[ExecuteInEditMode]
	public class SpecularLighting : MonoBehaviour 
	{
		public Transform specularLight;
		private WaterBase m_WaterBase;
		
		public void Start () 
		{
			m_WaterBase = (WaterBase) gameObject.GetComponent(typeof(WaterBase));
		}
		
		public void Update () 
		{
			// The reference is looked up again whenever it is missing or destroyed.
			if (!m_WaterBase)
			{
				m_WaterBase = (WaterBase) gameObject.GetComponent(typeof(WaterBase));
			}
			
			if(specularLight && m_WaterBase.sharedMaterial)
			{
				m_WaterBase.sharedMaterial.SetVector( "_WorldLightDir", specularLight.transform.forward );
			}

			
		}
	}
}
