/*
 * Handles look-and-press interaction. Each frame a ray along this object's forward direction finds
 * the target, and within 4 units its tag decides whether it is a key to pick up, a door to open,
 * or nothing. Only one key is held at a time, recorded as a number in PicItemsNoCheck, and each
 * locked door opens only while its matching number is held. A press arrives through the static
 * handcheck, which this class clears after acting on it or whenever the target is lost. Opened
 * doors are saved as 1 under their tag in PlayerPrefs and replayed in Start, and opening door2
 * sets doortwocheck, which jasonEnemy watches.
 */
using UnityEngine;


public class raycasthit : MonoBehaviour
{

    /// <summary>
    /// Set in Start; jasonEnemy reads doortwocheck through it.
    /// </summary>
    public static raycasthit instance;
    public GameObject Hand;
    /// <summary>
    /// The press flag. This class only ever sets it to false, after acting on a press or when the
    /// ray loses its target, so a true value must come from outside.
    /// </summary>
    public static bool handcheck;
    /// <summary>
    /// Held-key objects, shown when the matching world key is picked up and hidden when its door
    /// opens. Key pairs with door1, and KeyN pairs with door(N+1) for N from 2 to 12.
    /// </summary>
    public GameObject  Key,Key2,Key3,Key4,Key5,Key6,Key7,Key8,Key9,Key10,Key11,Key12;

    /// <summary>
    /// Which key is held: 0 for none, N after picking up KeyN, with Key counting as 1. Picking up
    /// requires 0, so a second key can't be taken until the first is used on its door.
    /// </summary>
    public int PicItemsNoCheck;

    /// <summary>
    /// Hint text shown together with a keysimage entry when a locked door is faced without its key.
    /// </summary>
    public GameObject textss;
    /// <summary>
    /// Doors replayed from PlayerPrefs in Start, each keyed by its own tag; entries 0 to 7 need an
    /// Animator with a dooropen bool.
    /// </summary>
    public GameObject[] Door;
    /// <summary>
    /// Becomes true when door2 is first opened and starts jasonEnemy's chase; it is not saved, so
    /// it starts false on every load.
    /// </summary>
    public bool doortwocheck;

    /// <summary>
    /// Per-door key hints in door order: door1, door3, door4, then door5 to door13 at indices 3 to
    /// 11. The reset loops touch indices 0 to 11, so at least twelve entries are needed.
    /// </summary>
    public GameObject[] keysimage;
    public GameObject churail;
    public GameObject[] floatingObj;
    public GameObject thundersound;
    public GameObject jasonroomopensound;

    /// <summary>
    /// Lets the hand prompt turn on once per target; the reset clears it so the next target can
    /// show the prompt again.
    /// </summary>
    bool Onhandcheck;

    void Start()
    {
        instance = this;

        // The held key is not saved, so every load starts with empty hands.
        PicItemsNoCheck = 0;
        for(int a =0;a<Door.Length;a++)
        {
            // Each door's tag doubles as its PlayerPrefs key, the same names the Update branches
            // write, such as door3.
            if(PlayerPrefs.GetInt(Door[a].gameObject.tag)==1)
            {
                // Saved doors from index 8 on are switched off, and earlier ones are animated
                // open. For example, a saved door at index 2 gets dooropen true, while one at
                // index 9 is deactivated.
                if(a>7)
                {
                    Door[a].gameObject.SetActive(false);
                }
                if(a<8)
                {
                    Door[a].gameObject.transform.GetComponent<Animator>().SetBool("dooropen", true);
                }
            }
        }
    }

    void offchurail()
    {
        churail.SetActive(false);

    }

    /// <summary>
    /// Shows churail for 2 seconds. Combined with the 3-second delay set when door4 opens, it
    /// appears 3 s after the door opens and is gone at 5 s.
    /// </summary>
    void waitforchurail()
    {
        churail.SetActive(true);
        Invoke("offchurail", 2f);
    }



    /// <summary>
    /// Runs 2 seconds after door3 opens, shows floatingObj[0], and schedules dropfloatingobj 3
    /// seconds later, 5 s after the door opened.
    /// </summary>
    void waitforfloating()
    {
        floatingObj[0].SetActive(true);
        Invoke("dropfloatingobj", 3f);
    }
    void dropfloatingobj()
    {
    }


    // Update is called once per frame
    void Update()
    {


        // The factor 30 only lengthens the debug line. Raycast gets no maximum distance, so it
        // reports the nearest collider at any range, and the 4-unit check below is what limits
        // reach.
        Vector3 forward = transform.TransformDirection(Vector3.forward) * 30;
        Debug.DrawRay(transform.position, forward, Color.green);
        RaycastHit hit;
        if (Physics.Raycast(transform.position, forward, out hit))
        {
           

            // A hit at 4 units or farther falls to the reset branch, exactly as if nothing were
            // hit.
            if (hit.distance < 4.0f)
            {
                // door0 needs no key and toggles on each press: it opens when closed and closes
                // when open.
                if (hit.collider.tag == "door0")
                {
                    if (!Onhandcheck)
                    {
                        // Turns the hand on only on the first frame a target is faced; Onhandcheck
                        // stops the repeat until a reset.
                        Hand.SetActive(true);
                        Onhandcheck = true;
                    }
                    // Acts on a press only while this target is in range in the current frame.
                    if (handcheck)
                    {
                        if (!hit.collider.gameObject.transform.GetComponent<Animator>().GetBool("dooropen"))
                        {
                            hit.collider.gameObject.transform.GetComponent<Animator>().SetBool("dooropen", true);
                            // Turning the AudioSource off and then on restarts it when it plays on
                            // enable, so the sound repeats on each toggle. The other doors only
                            // set enabled to true, which changes nothing once it is already on.
                            hit.collider.gameObject.transform.GetComponent<AudioSource>().enabled = false;
                            hit.collider.gameObject.transform.GetComponent<AudioSource>().enabled = true;
                            // Closing never resets this flag, so after a reload the saved value
                            // stays 1 and Start reopens door0 if it is in Door.
                            PlayerPrefs.SetInt("door0", 1);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.GetComponent<AudioSource>().enabled = false;
                            hit.collider.gameObject.transform.GetComponent<AudioSource>().enabled = true;
                          // Closing uses the same AudioSource, so opening and closing play the
                          // same clip.
                          hit.collider.gameObject.transform.GetComponent<Animator>().SetBool("dooropen", false);
                        }
                        // Consumes the press, so one press moves the door once rather than once
                        // per frame.
                        handcheck = false;


                    }

                }
                else if (hit.collider.tag == "door1")
                {

                    // Once door1 is saved as 1, this whole branch is skipped: no prompt, no hint,
                    // and no way to close the door again.
                    if (PlayerPrefs.GetInt("door1") == 0)
                    {



                        // Requires Key, held as 1. Holding nothing or any other key leads to the
                        // hint branch.
                        if (PicItemsNoCheck == 1)
                        {
                            
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {

                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    // Using the key empties the hand and saves the door before
                                    // hiding the HandDrop prompt that pickup showed.
                                    Key.SetActive(false);
                                        PicItemsNoCheck = 0;

                                    PlayerPrefs.SetInt("door1", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                }
                                else
                                {
                                    // Reached only when the Animator already reports open while
                                    // the saved flag is still 0; the press then closes the door.
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }
                                handcheck = false;


                            }
                        }
                        else
                        {
                            // door1's hint. It stays up while the door is faced and is hidden only
                            // by a reset branch once the ray leaves it.
                            keysimage[0].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }

                }
                else if (hit.collider.tag == "door2")
                {
                    // door2 needs no key and is not saved. It only opens, and later presses on an
                    // open door2 just clear handcheck.
                    if(!Onhandcheck)
                    {
                        Hand.SetActive(true);
                        Onhandcheck = true;
                    }
                    if (handcheck)
                    {
                        if(!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                        {
                            hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                            hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                            doortwocheck = true;
                            // jasonroomopensound is only ever switched on in this class, so it
                            // starts with the first opening of door2.
                            jasonroomopensound.SetActive(true);
                        }
                       
                        handcheck = false;


                    }
                }
                else if (hit.collider.tag == "door3")
                {

                    if (PlayerPrefs.GetInt("door3") == 0)
                    {



                        // door3 works like door1 but needs Key2, held as 2, and keysimage[1] is
                        // its hint.
                        if (PicItemsNoCheck ==2)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;

                                    Key2.SetActive(false);
                                        PicItemsNoCheck = 0;

                                    PlayerPrefs.SetInt("door3", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                    // Starts the floating-object sequence 2 s later; see
                                    // waitforfloating.
                                    Invoke("waitforfloating", 2f);
                                }
                                else
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }
                                handcheck = false;


                            }
                        }
                        else
                        {
                            keysimage[1].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }

                }


                else if (hit.collider.tag == "door4")
                {


                    if (PlayerPrefs.GetInt("door4") == 0)
                    {


                        // door4 needs Key3, held as 3, and keysimage[2] is its hint.
                        if (PicItemsNoCheck ==3)
                        {

                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key3.SetActive(false);
                                        PicItemsNoCheck = 0;

                                    PlayerPrefs.SetInt("door4", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                    // Schedules churail to appear 3 s after the door opens and
                                    // vanish 2 s after that.
                                    Invoke("waitforchurail", 3f);
                                }
                                else
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }
                                handcheck = false;


                            }
                        }
                        else
                        {
                            keysimage[2].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }
                }
                else if (hit.collider.tag == "door5")
                {


                    if (PlayerPrefs.GetInt("door5") == 0)
                    {
                        // door5 needs Key4, held as 4. From here on, door(N+1) needs KeyN held as
                        // N, with keysimage[N-1] as its hint.
                        if (PicItemsNoCheck ==4)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {

                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key4.SetActive(false);
                                        PicItemsNoCheck = 0;

                                    PlayerPrefs.SetInt("door5", 1);
                                    UIManager.instance.HandDrop.SetActive(false);

                                    // thundersound is only switched on, here, so it starts the
                                    // first time door5 opens.
                                    thundersound.SetActive(true);
                                }
                                else
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }
                                handcheck = false;


                            }
                        }
                        else
                        {
                            keysimage[3].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }


                }
                else if (hit.collider.tag == "door6")
                {


                    if (PlayerPrefs.GetInt("door6") == 0)
                    {


                        // door6 needs Key5, held as 5, and does nothing beyond opening.
                        if (PicItemsNoCheck == 5)
                        {

                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key5.SetActive(false);
                                        PicItemsNoCheck = 0;

                                    PlayerPrefs.SetInt("door6", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                }
                                else
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }
                                handcheck = false;


                            }
                        }
                        else
                        {
                            keysimage[4].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }



                }
                else if (hit.collider.tag == "door7")
                {


                    if (PlayerPrefs.GetInt("door7") == 0)
                    {


                        // door7 needs Key6, held as 6.
                        if (PicItemsNoCheck == 6)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key6.SetActive(false);
                                        PicItemsNoCheck = 0;

                                    PlayerPrefs.SetInt("door7", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                }
                                else
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }
                                handcheck = false;


                            }
                        }
                        else
                        {
                            keysimage[5].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }

                }
                else if (hit.collider.tag == "door8")
                {


                    if (PlayerPrefs.GetInt("door8") == 0)
                    {

                        // door8 needs Key7, held as 7.
                        if (PicItemsNoCheck == 7)
                        {

                            
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key7.SetActive(false);
                                        PicItemsNoCheck = 0;

                                    PlayerPrefs.SetInt("door8", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                }
                                else
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }
                                handcheck = false;


                            }
                        }
                        else
                        {
                            keysimage[6].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }
                }

                else if (hit.collider.tag == "door9")
                {


                    if (PlayerPrefs.GetInt("door9") == 0)
                    {

                        // door9 needs Key8, held as 8.
                        if (PicItemsNoCheck == 8)
                        {

                            
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key8.SetActive(false);
                                        PicItemsNoCheck = 0;

                                    PlayerPrefs.SetInt("door9", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                }
                                else
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }
                                handcheck = false;


                            }
                        }

                        else
                        {
                            keysimage[7].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }
                }
                else if (hit.collider.tag == "door10")
                {


                    if (PlayerPrefs.GetInt("door10") == 0)
                    {

                        // door10 needs Key9, held as 9. It is removed rather than animated, has no
                        // closing path, and counts toward level completion.
                        if (PicItemsNoCheck == 9)
                        {

                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {
                                // Switching the door off takes it out of the ray's path, so the
                                // next frame's ray reaches whatever lies behind it.
                                hit.collider.gameObject.SetActive(false);
                                Key9.SetActive(false);
                                    PicItemsNoCheck = 0;

                                PlayerPrefs.SetInt("door10", 1);
                                UIManager.instance.HandDrop.SetActive(false);

                                // levelcompletecheck is saved, so the count carries across
                                // reloads. door10 to door13 each add 1 at most once, because their
                                // own saved flag blocks the branch afterwards. Opened in any
                                // order, they raise the count to 1, 2, 3 and 4, and the fourth
                                // calls LevelComplete.
                                PlayerPrefs.SetInt("levelcompletecheck", PlayerPrefs.GetInt("levelcompletecheck") + 1);

                                // Matches exactly 4, so only the step that reaches 4 triggers
                                // completion.
                                if (PlayerPrefs.GetInt("levelcompletecheck") == 4)
                                {
                                    UIManager.instance.LevelComplete();
                                }

                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[8].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }
                }

                else if (hit.collider.tag == "door11")
                {


                    if (PlayerPrefs.GetInt("door11") == 0)
                    {

                        // door11 needs Key10, held as 10, and adds to the same completion count as
                        // door10.
                        if (PicItemsNoCheck == 10)
                        {

                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {
                                hit.collider.gameObject.SetActive(false);
                                Key10.SetActive(false);
                                PicItemsNoCheck = 0;

                                PlayerPrefs.SetInt("door11", 1);
                                UIManager.instance.HandDrop.SetActive(false);

                                PlayerPrefs.SetInt("levelcompletecheck", PlayerPrefs.GetInt("levelcompletecheck") + 1);

                                if (PlayerPrefs.GetInt("levelcompletecheck") == 4)
                                {
                                    UIManager.instance.LevelComplete();
                                }

                                handcheck = false;

                            }
                        }

                        else
                        {
                            keysimage[9].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }
                }

                else if (hit.collider.tag == "door12")
                {


                    if (PlayerPrefs.GetInt("door12") == 0)
                    {

                        // door12 needs Key11, held as 11, and follows the door10 pattern.
                        if (PicItemsNoCheck == 11)
                        {

                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {
                                hit.collider.gameObject.SetActive(false);
                                Key11.SetActive(false);
                                PicItemsNoCheck = 0;

                                PlayerPrefs.SetInt("door12", 1);
                                UIManager.instance.HandDrop.SetActive(false);

                                PlayerPrefs.SetInt("levelcompletecheck", PlayerPrefs.GetInt("levelcompletecheck") + 1);

                                if (PlayerPrefs.GetInt("levelcompletecheck") == 4)
                                {
                                    UIManager.instance.LevelComplete();
                                }

                                handcheck = false;

                            }
                        }

                        else
                        {
                            keysimage[10].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }
                }


                else if (hit.collider.tag == "door13")
                {


                    if (PlayerPrefs.GetInt("door13") == 0)
                    {

                        // door13 needs Key12, held as 12, and follows the door10 pattern.
                        if (PicItemsNoCheck == 12)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }
                            if (handcheck)
                            {
                                hit.collider.gameObject.SetActive(false);
                                Key12.SetActive(false);
                                PicItemsNoCheck = 0;

                                PlayerPrefs.SetInt("door13", 1);
                                UIManager.instance.HandDrop.SetActive(false);

                                PlayerPrefs.SetInt("levelcompletecheck", PlayerPrefs.GetInt("levelcompletecheck") + 1);

                                if (PlayerPrefs.GetInt("levelcompletecheck") == 4)
                                {
                                    UIManager.instance.LevelComplete();
                                }

                                handcheck = false;

                            }
                        }

                        else
                        {
                            keysimage[11].SetActive(true);
                            textss.SetActive(true);

                            return;
                        }
                    }
                }
                else if (hit.collider.tag == "Key")
                {
                    // A key can be taken only with empty hands; while another key is held, facing
                    // this one shows no prompt.
                    if (PicItemsNoCheck ==0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {

                            // Records 1, shows the HandDrop prompt, removes the world key, and
                            // shows the held Key object in its place.
                            PicItemsNoCheck = 1;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key.SetActive(true);
                            handcheck = false;

                        }
                    }
                }
                else if (hit.collider.tag == "Key2")
                {

                    if (PicItemsNoCheck ==0)
                    {

                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {

                            // Records 2, the value door3 asks for.
                            PicItemsNoCheck = 2;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key2.SetActive(true);
                            handcheck = false;

                        }
                    }

                }
                else if (hit.collider.tag == "Key3")
                {
                    if (PicItemsNoCheck ==0)
                    {


                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            // Records 3, the value door4 asks for.
                            PicItemsNoCheck = 3;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key3.SetActive(true);
                            handcheck = false;

                        }
                    }
                }
                else if (hit.collider.tag == "Key4")
                {
                    if (PicItemsNoCheck ==0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            // From here on KeyN records N, the value door(N+1) asks for; here that
                            // is 4, for door5.
                            PicItemsNoCheck = 4;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key4.SetActive(true);
                            handcheck = false;

                        }
                    }
                }
                else if (hit.collider.tag == "Key5")
                {
                    if (PicItemsNoCheck ==0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            // Records 5, for door6.
                            PicItemsNoCheck = 5;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key5.SetActive(true);
                            handcheck = false;

                        }
                    }
                }
                else if (hit.collider.tag == "Key6")
                {
                    if (PicItemsNoCheck ==0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 6;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key6.SetActive(true);
                            handcheck = false;

                        }
                    }
                }
                else if (hit.collider.tag == "Key7")
                {
                    if (PicItemsNoCheck ==0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 7;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key7.SetActive(true);
                            handcheck = false;

                        }
                    }
                }


                else if (hit.collider.tag == "Key8")
                {
                    if (PicItemsNoCheck ==0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 8;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key8.SetActive(true);
                            handcheck = false;

                        }
                    }

                }
                else if (hit.collider.tag == "Key9")
                {
                    if (PicItemsNoCheck ==0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 9;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key9.SetActive(true);
                            handcheck = false;

                        }
                    }
                }
                else if (hit.collider.tag == "Key10")
                {
                    if (PicItemsNoCheck ==0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            // Records 10, for door11, one of the four doors counted toward
                            // completion.
                            PicItemsNoCheck = 10;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key10.SetActive(true);
                            handcheck = false;

                        }
                    }
                }

                else if (hit.collider.tag == "Key11")
                {
                    if (PicItemsNoCheck ==0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 11;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key11.SetActive(true);
                            handcheck = false;

                        }
                    }
                }

                else if (hit.collider.tag == "Key12")
                {
                    if (PicItemsNoCheck ==0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 12;
                            UIManager.instance.HandDrop.SetActive(true);
                            hit.collider.gameObject.SetActive(false);
                            Key12.SetActive(true);
                            handcheck = false;

                        }
                    }

                }

                else
                {
                    // Reset for a target with no interaction tag. It hides every hint and the
                    // hand, lets the hand prompt show again on the next target, and drops any
                    // pending press so it cannot act on a later target.
                    for (int i = 0; i < 12; i++)
                    {
                        keysimage[i].SetActive(false);

                    }
                    textss.SetActive(false);

                    Hand.SetActive(false);
                    Onhandcheck = false;
                    handcheck = false;

                }


            }
            else
            {
                // The same reset when the hit is 4 units or farther away.
                for (int i = 0; i < 12; i++)
                {
                    keysimage[i].SetActive(false);

                }
                textss.SetActive(false);

                Hand.SetActive(false);
                Onhandcheck = false;
                handcheck = false;
            }
        }
        else
        {
            // Same reset again when the ray hits nothing.
            for (int i = 0; i < 12; i++)
            {
                keysimage[i].SetActive(false);

            }
            textss.SetActive(false);

            Hand.SetActive(false);
            Onhandcheck = false;
            handcheck = false;
        }
     
    }
}
