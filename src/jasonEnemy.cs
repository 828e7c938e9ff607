/*
 * Drives an enemy that, once raycasthit reports the second door opened, steers its NavMeshAgent
 * toward the player every frame. Within 2 units it kills the player and ends the level after 2
 * seconds.
 */
using UnityEngine;
using UnityEngine.AI;

public class jasonEnemy : MonoBehaviour
{
    GameObject player;
    Transform playertrans;
    bool onetimecheck;
    bool followcheck;
    bool onetime;



    void Start()
    {

        player = GameObject.FindGameObjectWithTag("Player");
        playertrans = player.transform;
        if(!player)
        {
            Debug.Log("Make sure your player is tagged!!");
        }
    }

  



    void waitforfail()
    {
        if(!onetimecheck)
        {
            UIManager.instance.LevelFailed();
            onetimecheck = true;
        }
    }




    // Update is called once per frame
    void Update()
    {

        if(raycasthit.instance.doortwocheck)
        {

            float distance = 0;
            if (playertrans != null)
                distance = Vector3.Distance(playertrans.position, transform.position);


            // After the player is destroyed, playertrans compares equal to null, so distance stays
            // 0 and this branch repeats every frame. onetimecheck lets LevelFailed run only once
            // despite the repeated Invokes.
            if (distance < 2.0f)
            {

                // Detaching first keeps the camera alive if it sits under the player.
                GameObject.FindWithTag("MainCamera").transform.parent = null;
                Destroy(player.gameObject);

                GameObject.FindWithTag("MainCamera").transform.LookAt(GameObject.FindWithTag("hitpointtwo").transform);
                GetComponent<NavMeshAgent>().stoppingDistance = 2.0f;
                GetComponent<Animator>().SetTrigger("attack");

                gameObject.GetComponent<AudioSource>().enabled = true;
                Invoke("waitforfail", 2f);
                return;
            }

            GetComponent<NavMeshAgent>().destination = player.transform.position;
        }
    }
}
