using UnityEngine;

public class MenuSceneLoader : MonoBehaviour {

   public GameObject menuUI;
   private GameObject m_Go;
   void Awake()
   {
        // If the prefab object hasn't been initialized
       if(m_Go==null) 
       {
            // Instantiate a prefab object to the scene
            m_Go = Instantiate(menuUI);
       }
         
   }
}
