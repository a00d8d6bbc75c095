/*
 * Decides each frame whether the current level's goal is met, by comparing the hit counters in
 * GameController against a fixed requirement for each of levels 1 to 25. Most levels need exact
 * numbers of targets and/or jars; when these are met, the time bonus is written and LEVELCOMPLETE
 * is set. Levels 4, 8, 12 and 16 are timed and complete once timer reaches 50, without writing a
 * bonus. Nothing here clears LEVELCOMPLETE or resets the counters, and a level outside 1 to 25
 * never completes here.
 */
using UnityEngine;

public class StatusCheck : MonoBehaviour
{
    void Start()
    { }

    /// <summary>
    /// Because this runs every frame, once a condition holds the bonus is recomputed each frame
    /// from the current timer, for as long as the counts stay at the required values.
    /// </summary>
    void Update()
    {
        // Counts are tested with ==, so a level completes only while a counter sits exactly on its
        // required value; a count that goes past it no longer matches.
        if (GameController.currentLevel == 1
            && GameController.num_targets == 2
            && GameController.num_jars == 1)
        {
            // The bonus is 20 points per unit between time_to_complete and timer: time_to_complete
            // 60 and timer 45 give (60 - 45) * 20 = 300, and a timer past time_to_complete gives a
            // negative bonus.
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 2
            && GameController.num_targets == 4
            && GameController.num_jars == 1)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        // Timed level: the timer is the only condition, so hits don't count and bonusscore keeps
        // whatever value it already had.
        if (GameController.currentLevel == 4 && GameController.timer >= 50)
        {
            GameController.LEVELCOMPLETE = true;
        }

        // Level 3 is checked after level 4; the order has no effect, since currentLevel matches
        // only one block.
        if (GameController.currentLevel == 3
            && GameController.num_targets == 2
            && GameController.num_jars == 3)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 5
            && GameController.num_targets == 2
            && GameController.num_jars == 5)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 6
            && GameController.num_targets == 2
            && GameController.num_jars == 6)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 7
            && GameController.num_targets == 2
            && GameController.num_jars == 5)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 8 && GameController.timer >= 50)
        {
            GameController.LEVELCOMPLETE = true;
        }

        // Levels 9, 10, 11, 13, 14, 15, 17, 19, 24 and 25 test jars alone, so target hits don't
        // matter for them.
        if (GameController.currentLevel == 9
            && GameController.num_jars == 8)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 10
           && GameController.num_jars == 8)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 11
           && GameController.num_jars == 4)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 12 && GameController.timer >= 50)
        {
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 13
            && GameController.num_jars == 8)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 14
            && GameController.num_jars == 10)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 15
            && GameController.num_jars == 12)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 16 && GameController.timer >= 50)
        {
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 17
            && GameController.num_jars == 8)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        // Level 18 lists jars before targets, which changes nothing; it still needs exactly 6 of
        // each.
        if (GameController.currentLevel == 18
            && GameController.num_jars == 6
            && GameController.num_targets == 6)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 19
            && GameController.num_jars == 15)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        // Levels 20 and 21 share the same requirement: 9 jars and a single target.
        if (GameController.currentLevel == 20
            && GameController.num_jars == 9
            && GameController.num_targets == 1)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 21
         && GameController.num_jars == 9
         && GameController.num_targets == 1)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 22
            && GameController.num_jars == 4
            && GameController.num_targets == 2)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 23
        && GameController.num_jars == 3
        && GameController.num_targets == 3)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 24
        && GameController.num_jars == 3)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }

        if (GameController.currentLevel == 25
        && GameController.num_jars == 5)
        {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }
    }
}
