/*
 * Places the level's keys when the scene starts. One random key from livingrookKeys is shown, and
 * one from StearlivingrookKeys is shown at an index different from the first pick. doorkey1 to
 * doorkey3 are spawned at three distinct main-hall points. Keys whose doors are saved as open in
 * PlayerPrefs are then hidden, through the keys array or by tag lookup.
 */
using System.Collections.Generic;
using UnityEngine;

public class Keymanager1 : MonoBehaviour
{
    public GameObject[] keys, livingrookKeys, StearlivingrookKeys,mainhall;
    public GameObject doorkey1, doorkey2, doorkey3;


    int Rand;
    int i, j;
    /// <summary>
    /// The number of main-hall points and of shuffle slots, so mainhall needs at least this many.
    /// </summary>
    const int Length = 10;
    List<int> list = new List<int>();

    /// <summary>
    /// Shuffles slot indices into list and spawns the three door keys at mainhall[list[1]],
    /// mainhall[list[2]] and mainhall[list[3]]. The list starts as ten zeros, so 0 always counts as
    /// taken. Slots 1 to 9 therefore receive a shuffle of 1 to 9 and slot 0 stays 0. For example, a
    /// list of 0,7,2,9,... puts doorkey1 at mainhall[7].
    /// </summary>
    void manhall()
    {

        list = new List<int>(new int[Length]);
        for (int s = 1; s < Length; s++)
        {
            Rand = UnityEngine.Random.Range(0, Length);
            while (list.Contains(Rand))
            {
                Rand = UnityEngine.Random.Range(0, Length);

            } list[s] = Rand;

        }

        Instantiate(doorkey1, mainhall[list[1]].transform.position, mainhall[list[1]].transform.rotation);
        Instantiate(doorkey2, mainhall[list[2]].transform.position, mainhall[list[2]].transform.rotation);
        Instantiate(doorkey3, mainhall[list[3]].transform.position, mainhall[list[3]].transform.rotation);
    }
    // Start is called before the first frame update
    void Start()
    {
        livingroomkeysRandom();

            if (PlayerPrefs.GetInt("door1") == 1)
            {
                keys[0].SetActive(false);
            }
            if (PlayerPrefs.GetInt("door4") == 1)
            {
                keys[1].SetActive(false);
            }
            if (PlayerPrefs.GetInt("door3") == 1)
            {
                keys[2].SetActive(false);
            }

            if (PlayerPrefs.GetInt("door5") == 1)
            {
                // Uses the same tag that raycasthit treats as a pickable key, with door5 paired to
                // Key4 as in raycasthit.
                GameObject.FindWithTag("Key4").SetActive(false);
            }
            if (PlayerPrefs.GetInt("door6") == 1)
            {
                GameObject.FindWithTag("Key5").SetActive(false);
            }
            if (PlayerPrefs.GetInt("door7") == 1)
            {
                GameObject.FindWithTag("Key6").SetActive(false);
            }
            if (PlayerPrefs.GetInt("door8") == 1)
            {
                GameObject.FindWithTag("Key7").SetActive(false);
            }
            if (PlayerPrefs.GetInt("door9") == 1)
            {
                GameObject.FindWithTag("Key8").SetActive(false);
            }
            if (PlayerPrefs.GetInt("door10") == 1)
            {
                GameObject.FindWithTag("Key9").SetActive(false);
            }

            if (PlayerPrefs.GetInt("door11") == 1)
            {
                GameObject.FindWithTag("Key10").SetActive(false);
            }

            if (PlayerPrefs.GetInt("door12") == 1)
            {
                GameObject.FindWithTag("Key11").SetActive(false);
            }

            if (PlayerPrefs.GetInt("door13") == 1)
            {
                GameObject.FindWithTag("Key12").SetActive(false);
            }

            // The door keys are placed after the checks, so a key hidden above is spawned hidden.
            manhall();

        }


    /// <summary>
    /// Draws j again until it differs from i, the index chosen in livingrookKeys. Because j is a
    /// field, every retry that returns activates the same final choice.
    /// </summary>
    void stearkeyrandom()
    {
        j = Random.Range(0, StearlivingrookKeys.Length);

        if(i == j)
        {
            stearkeyrandom();
        }
        StearlivingrookKeys[j].SetActive(true);
    }
    void livingroomkeysRandom()
    {
        
 
         i= UnityEngine.Random.Range(0, livingrookKeys.Length);

        livingrookKeys[i].SetActive(true);

        stearkeyrandom();



    }

    // Update is called once per frame
    void Update()
    {

    }
}
