/*
 * Breakable scene objects named "jar" or "fan": an arrow hit replaces the object with a blast
 * effect, consumes the arrow and awards 500 points, a coin and one num_jars count, which the level
 * checks read.
 */
using UnityEngine;

public class bottleBlastScript : MonoBehaviour
{
    GameObject blast;
    ParticleSystem pemit;
    GameObject scoreobj;
    TextMesh textDisplay;
    bool iscoll;
    float distance;
    soundcontroller sc;
    private Vector3 arrowCamDist = new Vector3(-.1f, -.25f, 10f);

    void Start()
    {
        scoreobj = GameObject.Find("ScoreClip");
        textDisplay = scoreobj.transform.FindChild("Score").gameObject.GetComponent<TextMesh>();
        sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
    }

    void OnCollisionEnter(Collision coll)
    {
        // For a jar, the hit sound plays on any collision, arrow or not; a fan plays it only for
        // an arrow.
        if (gameObject.transform.name == "jar")
        {
            sc.playArrowHitSound();
            if (coll.gameObject.name == "arr(Clone)")
            {
                GameObject brownblast = Instantiate(Resources.Load("bottleBlast_brown")) as GameObject;
                Destroy(brownblast, 3f);
                brownblast.transform.position = gameObject.transform.position;

                // Here the arrow is destroyed, while a target hit keeps its arrow stuck in place.
                Destroy(coll.gameObject);
                GameController.Arrows.Remove(coll.gameObject);

                // Destroy is deferred to the end of the frame, so the score updates below still
                // run and this object's position can still be read.
                Destroy(gameObject);

                scoreobj.transform.position = transform.position;
                textDisplay.text = 500.ToString();
                GameController.score += 500;
                GameController.coinsearned++;
                iTween.MoveTo(scoreobj, iTween.Hash("y", scoreobj.transform.position.y + 200, "delay", 1.5f, "easeType", "easeInQuint"));
                GameController.num_jars++;
                iscoll = true;
            }
        }

        // A fan hit adds to num_jars just as a jar does; its score popup starts rising after 0.5 s
        // instead of 1.5 s.
        if (gameObject.transform.name == "fan" && coll.gameObject.name == "arr(Clone)")
        {
            sc.playArrowHitSound();

            GameObject brownblast = Instantiate(Resources.Load("bottleBlast_brown")) as GameObject;
            Destroy(brownblast, 3f);
            brownblast.transform.position = gameObject.transform.position;

            Destroy(coll.gameObject);
            GameController.Arrows.Remove(coll.gameObject);

            Destroy(gameObject);

            scoreobj.transform.position = transform.position;
            iTween.MoveTo(scoreobj, iTween.Hash("y", scoreobj.transform.position.y + 200, "delay", 0.5f, "easeType", "easeInQuint"));
            textDisplay.text = 500.ToString();
            GameController.score += 500;
            GameController.coinsearned++;
            GameController.num_jars++;
            iscoll = true;
        }
    }

    /// <summary>
    /// Waits two seconds, then reactivates the score popup object.
    /// </summary>
    System.Collections.IEnumerator DisplayCoin()
    {
        yield return new WaitForSeconds(2.0f);
        scoreobj.SetActive(true);
    }

    void Update()
    { }
}
