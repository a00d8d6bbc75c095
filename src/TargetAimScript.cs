/*
 * Handles a target that an arrow sticks into. On the first arrow hit it scores by distance from
 * the centre, pins the arrow, starts the fall animation and arms the blast that Update later
 * carries out. Until it is hit, it also moves the main camera to a viewpoint near this target as a
 * flying arrow approaches.
 */
using UnityEngine;
using System.Collections;

public class TargetAimScript : MonoBehaviour
{
    float distance;
    GameObject innerobj;
    GameObject scoreobj;
    TextMesh textDisplay;
    bool iscoll;
    float dist_from_center;
    GameObject effect;
    bool blastready;
    int timer;
    float hittime;
    GameObject campoint;

    private Vector3 arrowCamDist = new Vector3(.1f, .25f, 6f);
    soundcontroller sc;

    // Use this for initialization
    void Start()
    {
        scoreobj = GameObject.Find("ScoreClip");
        textDisplay = scoreobj.transform.FindChild("Score").gameObject.GetComponent<TextMesh>();

        campoint = transform.parent.FindChild("campoint").gameObject;

        sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
    }

    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.name == "arr(Clone)")
        {
            blastready = true;
            hittime = Time.time;

            // Removing the rigidbody and parenting the arrow to the target keeps it stuck while
            // the target falls; disabling this collider stops a second arrow from scoring again.
            Destroy(coll.gameObject.rigidbody);
            GameController.Arrows.Remove(coll.gameObject);
            transform.parent.GetComponent<Animator>().SetBool("FallDown", true);
            coll.gameObject.transform.parent = transform;
            collider.enabled = false;
            Vector3 targetpos = new Vector3(transform.position.x, transform.position.y, transform.position.z - 1.5f);
            // The arrow and the centre point both sit 1.5 units in front of the target in z, so
            // the offset measures only the x-y distance from the centre.
            coll.gameObject.transform.position = new Vector3(coll.gameObject.transform.position.x, coll.gameObject.transform.position.y, transform.position.z - 1.5f);
            Vector3 offset = targetpos - coll.gameObject.transform.position;

            dist_from_center = offset.magnitude;

            textDisplay.text = calculateScore(dist_from_center);

            if (GameController.currentLevel == 2)
            {
                StartCoroutine("showcoin");
            }
            else
            {
                scoreobj.transform.position = transform.position;

                iTween.MoveTo(scoreobj, iTween.Hash("y", scoreobj.transform.position.y + 200f, "delay", 1f, "easeType", "easeInQuint"));
            }

            iscoll = true;

            GameController.num_targets++;
            GameController.num_targets_score += int.Parse(textDisplay.text);
            GameController.coinsearned++;
        }
    }

    IEnumerator showcoin()
    {
        yield return new WaitForSeconds(0.3f);
        // Subtracting (0, -30, 0) puts the popup 30 units above the target.
        scoreobj.transform.position = transform.position - new Vector3(0, -30, 0);
        iTween.MoveTo(scoreobj, iTween.Hash("y", scoreobj.transform.position.y + 200, "time", 1, "easeType", "easeInQuint"));
    }

    string calculateScore(float gotscore)
    {
        // Each unit from the centre costs 200 points, with a floor of 0: 1.2 units gives 1000 -
        // 240 = 760, and 5 units or more gives 0.
        gotscore = 1000 - (gotscore * 200);
        if (gotscore < 0)
        {
            gotscore = 0;
        }
        // The total gets the truncated value but the text shows the rounded one, so 975.6 adds 975
        // yet displays 976; num_targets_score later parses that displayed text.
        GameController.score += (int)gotscore;

        return Mathf.Round(gotscore).ToString();
    }

    // Update is called once per frame
    void Update()
    {
        if (blastready)
        {
            timer++;
            // About 20 frames after the hit, and no sooner than showcoin's 0.3 s wait, the target
            // is swapped for a blast effect and destroyed.
            if (timer > 20 && Time.time - hittime > 0.3f)
            {
                effect = Instantiate(Resources.Load("bottleBlast_brown")) as GameObject;
                effect.transform.position = transform.position;
                blastready = false;
                // Destroy takes effect at the end of the frame, so the sound below still plays.
                Destroy(gameObject);
                sc.playArrowHitSound();
            }
        }

        if (GameController.shootArrow != null && !iscoll && gameObject.name != "Goal_steady")
        {
            // Within 15 units of the flying arrow, the camera jumps to this target's campoint and
            // looks at the target; a target named Goal_steady, or one already hit, is skipped.
            Vector3 toArrow = transform.position - GameController.shootArrow.transform.position;
            distance = toArrow.magnitude;
            if (distance < 15)
            {
                Camera.main.transform.LookAt(transform.position);
                Camera.main.transform.position = campoint.transform.position;
            }
        }
    }
}
