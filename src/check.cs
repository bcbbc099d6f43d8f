/*
 * Switches enemies on when a bullet hits the object carrying this script. On each contact with a
 * Bullet-tagged object, it reads the saved "Level" integer from PlayerPrefs and picks that level's
 * scene root. It then enables the EnemyAI component on a fixed list of that root's children.
 * Nothing is kept between collisions, so every hit repeats all lookups, and enabling an already
 * enabled EnemyAI leaves it enabled.
 */
using UnityEngine;

/// <summary>
/// Start and Update are empty, so all behaviour comes from the collision callback. That callback
/// needs a non-trigger Collider on this object and a Rigidbody on at least one side of the contact.
/// </summary>
public class check : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
      
        
    }

    // Update is called once per frame
    void Update()
    {
    }

   /// <summary>
   /// Unity raises this once when a contact begins, with col describing the other object. Every
   /// path ends in property assignments, so the only effect is EnemyAI components being switched
   /// on.
   /// </summary>
   void OnCollisionEnter(Collision col)
    {
        
        
        
       // The tag must equal "Bullet" exactly, case included. Any other collider leaves the method
       // with no effect.
       if(col.gameObject.tag=="Bullet")
        {
            // PlayerPrefs.GetInt returns 0 when the key was never saved, so a fresh install takes
            // this branch. Saved values 0 to 4 are one less than the root's suffix: 0 picks
            // Level_1, 4 picks Level_5. Values 6 to 10 equal the suffix. A value with no branch,
            // such as 5, 11 or a negative one, changes nothing.
            if (PlayerPrefs.GetInt("Level") == 0)
            {
                // Unlike the later branches, this one checks neither the root nor any Enemy-tagged
                // object. GameObject.Find returns only active objects, while transform.Find also
                // returns inactive direct children. So Level_1 must be active, but Human may be
                // inactive.
                GameObject.Find("Level_1").gameObject.transform.Find("Human").GetComponent<EnemyAI>().enabled = true;
                

            }
            else if (PlayerPrefs.GetInt("Level") == 1)
            {
                // GameObject.Find returns null for a missing or inactive root, and Unity's object
                // test treats that as false. This branch therefore does nothing unless Level_2 is
                // active.
                if (GameObject.Find("Level_2"))
                {
                    if(GameObject.FindWithTag("Enemy")==null)
                    {
                        GameObject.FindWithTag("Enemy")?.GetComponent<EnemyAI>().enabled = true;
                    }
                    else if(GameObject.FindWithTag("Enemy") != null)
                    {
                        // This is reached when any active Enemy-tagged object exists anywhere in
                        // the scene, not necessarily under Level_2. Human_1 must be a direct child
                        // with an EnemyAI, otherwise the chained call throws a
                        // NullReferenceException and handling of this hit stops.
                        GameObject.Find("Level_2").gameObject.transform.Find("Human_1").GetComponent<EnemyAI>().enabled = true;
                    }
                }
            }

            /*----------Level_2--------------*/

            else if (PlayerPrefs.GetInt("Level") == 2)
            {
                // This follows the Level_2 pattern: saved value 2 selects the Level_3 root, which
                // must be active.
                if (GameObject.Find("Level_3"))
                {
                    if (GameObject.FindWithTag("Enemy") == null)
                    {
                        GameObject.FindWithTag("Enemy")?.GetComponent<EnemyAI>().enabled = true;
                      
                    }
                    else if (GameObject.FindWithTag("Enemy") != null)
                    {
                        // Each line repeats GameObject.Find on the root. Both enemies are enabled
                        // within the same callback, so their order has no visible effect.
                        GameObject.Find("Level_3").gameObject.transform.Find("Human_1").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_3").gameObject.transform.Find("Human_2").GetComponent<EnemyAI>().enabled = true;
                    }
                }
            }
            /*----------Level_3--------------*/

            else if (PlayerPrefs.GetInt("Level") == 3)
            {
                if (GameObject.Find("Level_4"))
                {
                    if (GameObject.FindWithTag("Enemy") == null)
                    {
                        GameObject.FindWithTag("Enemy")?.GetComponent<EnemyAI>().enabled = true;
                    }
                    else if (GameObject.FindWithTag("Enemy") != null)
                    {
                        
                        // transform.Find matches direct child names exactly, so "Human" without a
                        // suffix is a separate child from Human_1 and Human_3.
                        GameObject.Find("Level_4").gameObject.transform.Find("Human_3").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_4").gameObject.transform.Find("Human_1").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_4").gameObject.transform.Find("Human").GetComponent<EnemyAI>().enabled = true;
                    }
                }
            }
            /*----------Level_4--------------*/

            else if (PlayerPrefs.GetInt("Level") == 4)
            {
                if (GameObject.Find("Level_5"))
                {
                    if (GameObject.FindWithTag("Enemy") == null)
                    {
                        GameObject.FindWithTag("Enemy")?.GetComponent<EnemyAI>().enabled = true;
                    }
                    else if (GameObject.FindWithTag("Enemy") != null)
                    {
                        // Saved value 4 selects Level_5, the last root reached with the offset of
                        // one.
                        GameObject.Find("Level_5").gameObject.transform.Find("Human_1").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_5").gameObject.transform.Find("Human_2").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_5").gameObject.transform.Find("Human_3").GetComponent<EnemyAI>().enabled = true;
                    }
                }
            }
            /*----------Level_6--------------*/
            else if (PlayerPrefs.GetInt("Level") == 6)
            {
                // From here on the saved value and the root suffix are the same number, so 6
                // selects Level_6.
                if (GameObject.Find("Level_6"))
                {
                    if (GameObject.FindWithTag("Enemy") == null)
                    {
                        GameObject.FindWithTag("Enemy")?.GetComponent<EnemyAI>().enabled = true;
                    }
                    else if (GameObject.FindWithTag("Enemy") != null)
                    {
                        GameObject.Find("Level_6").gameObject.transform.Find("Human_1").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_6").gameObject.transform.Find("Human_2").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_6").gameObject.transform.Find("Human_3").GetComponent<EnemyAI>().enabled = true;
                    }
                }
            }
            /*----------Level_7--------------*/
            else if (PlayerPrefs.GetInt("Level") == 7)
            {
                if (GameObject.Find("Level_7"))
                {
                    if (GameObject.FindWithTag("Enemy") == null)
                    {
                        GameObject.FindWithTag("Enemy")?.GetComponent<EnemyAI>().enabled = true;
                    }
                    else if (GameObject.FindWithTag("Enemy") != null)
                    {
                        // Level_7 has the longest list, six children Human_1 through Human_6. Each
                        // must exist with an EnemyAI for the later lines to run.
                        GameObject.Find("Level_7").gameObject.transform.Find("Human_1").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_7").gameObject.transform.Find("Human_2").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_7").gameObject.transform.Find("Human_3").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_7").gameObject.transform.Find("Human_4").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_7").gameObject.transform.Find("Human_5").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_7").gameObject.transform.Find("Human_6").GetComponent<EnemyAI>().enabled = true;
                    }
                }
            }
            /*----------Level_8--------------*/
            else if (PlayerPrefs.GetInt("Level") == 8)
            {
                if (GameObject.Find("Level_8"))
                {
                    if (GameObject.FindWithTag("Enemy") == null)
                    {
                        GameObject.FindWithTag("Enemy")?.GetComponent<EnemyAI>().enabled = true;
                    }
                    else if (GameObject.FindWithTag("Enemy") != null)
                    {
                        // If a lookup here throws, the children listed before it are already
                        // enabled and the ones after it are not.
                        GameObject.Find("Level_8").gameObject.transform.Find("Human_3").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_8").gameObject.transform.Find("Human_2").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_8").gameObject.transform.Find("Human_4").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_8").gameObject.transform.Find("Human_1").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_8").gameObject.transform.Find("Human").GetComponent<EnemyAI>().enabled = true;
                    }
                }
            }
            /*----------Level_9--------------*/
            else if (PlayerPrefs.GetInt("Level") == 9)
            {
                if (GameObject.Find("Level_9"))
                {
                    if (GameObject.FindWithTag("Enemy") == null)
                    {
                        GameObject.FindWithTag("Enemy")?.GetComponent<EnemyAI>().enabled = true;
                    }
                    else if (GameObject.FindWithTag("Enemy") != null)
                    {
                        // Human_1 is not in this list, so any child of Level_9 with that name
                        // keeps its current EnemyAI state.
                        GameObject.Find("Level_9").gameObject.transform.Find("Human_3").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_9").gameObject.transform.Find("Human_5").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_9").gameObject.transform.Find("Human").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_9").gameObject.transform.Find("Human_4").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_9").gameObject.transform.Find("Human_2").GetComponent<EnemyAI>().enabled = true;
                    }
                }
            }
            /*----------Level_10--------------*/
            else if (PlayerPrefs.GetInt("Level") == 10)
            {
                if (GameObject.Find("Level_10"))
                {
                    if (GameObject.FindWithTag("Enemy") == null)
                    {
                        GameObject.FindWithTag("Enemy")?.GetComponent<EnemyAI>().enabled = true;
                    }
                    else if (GameObject.FindWithTag("Enemy") != null)
                    {
                        // This writes to the Unity console on each bullet hit that reaches this
                        // branch, before the five enemies are enabled.
                        print("level 10");
                        GameObject.Find("Level_10").gameObject.transform.Find("Human_1").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_10").gameObject.transform.Find("Human_2").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_10").gameObject.transform.Find("Human_3").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_10").gameObject.transform.Find("Human_4").GetComponent<EnemyAI>().enabled = true;
                        GameObject.Find("Level_10").gameObject.transform.Find("Human").GetComponent<EnemyAI>().enabled = true;
                    }
                }
            }
        }
    }

}
