/*
 * Grants numbered achievements from progress values kept in PlayerPrefs. Each achievement has an
 * integer flag key, 0 while locked and set to 1 on grant. Granting also adds 1 to the shared
 * "Number Of Succes Unlocked" counter and, when "Under13" is 0, logs an event through
 * FlurryAndroid. HandleAchievements checks seventeen conditions in one pass and can grant several
 * at once, while achievement 11 is granted only by HandleAchievement11 from an alarm count passed
 * in. A block runs only while its flag is 0, so calling either method again never grants or counts
 * the same achievement twice.
 */
using System;
using UnityEngine;

[Serializable]
public class AchievementsHandler : MonoBehaviour
{
    /// <summary>
    /// Grants achievement 11 only when the given alarm count is exactly 0 and its flag is still 0;
    /// any other count, negatives included, changes nothing. It does not go through the early-exit
    /// gate in HandleAchievements.
    /// </summary>
    public static void HandleAchievement11(int numberOfAlarms)
    {
        if (UnityEngine.PlayerPrefs.GetInt("Succes 11 Unlocked") == 0 && numberOfAlarms == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Succes 11 Unlocked", 1);
            // Read-modify-write on the shared counter: a missing key reads as 0, so the first
            // grant stores 1.
            UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
            // The analytics event is sent only when Under13 is 0; a missing Under13 key also reads
            // as 0 and so logs.
            if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                FlurryAndroid.logEvent("achievement11Complete");
        }
    }

    /// <summary>
    /// Runs every condition except achievement 11 in one pass. Each block reads its own progress
    /// keys, so several achievements can unlock in one call and the counter rises once per grant.
    /// </summary>
    public static void HandleAchievements()
    {
        // The whole pass is skipped when the counter is 18, or when it is 17 with achievement 11
        // still locked; while the counter matches the flags, both cases mean every achievement
        // this method can grant is already held. Example: counter 17 with "Succes 11 Unlocked" at
        // 0 skips, but counter 17 with that flag at 1 still runs the checks.
        if (UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") != 18)
            if (UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") != 17 || UnityEngine.PlayerPrefs.GetInt("Succes 11 Unlocked") != 0)
            {
                // Needs "Total Score Diams" of 200 or more. Achievement 10 below needs 1000 from
                // the same key, so a value of 1200 with both locked grants both in one pass and
                // adds 2 to the counter.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 1 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Total Score Diams") >= 200)
                {
                    // Every block repeats the same three steps: set the flag, add 1 to the
                    // counter, log if allowed. A new achievement must do all three to keep the
                    // counter in step with the flags.
                    UnityEngine.PlayerPrefs.SetInt("Succes 1 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement1Complete");
                }
                // Requires each of nine bonus and gadget usage counters to be at least 1; a single
                // zero or missing key keeps it locked.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 2 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Bonus Oil Used") >= 1 && UnityEngine.PlayerPrefs.GetInt("Bonus Vaccum Used") >= 1 && UnityEngine.PlayerPrefs.GetInt("Bonus Elec Used") >= 1 && UnityEngine.PlayerPrefs.GetInt("Bonus Energy Used") >= 1 && UnityEngine.PlayerPrefs.GetInt("Bonus Score Used") >= 1 && UnityEngine.PlayerPrefs.GetInt("Gadget Smoke Used") >= 1 && UnityEngine.PlayerPrefs.GetInt("Gadget Small Boost Used") >= 1 && UnityEngine.PlayerPrefs.GetInt("Gadget Super Boost Used") >= 1 && UnityEngine.PlayerPrefs.GetInt("Gadget Giga Boost Used") >= 1)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 2 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement2Complete");
                }
                // Requires a positive time value for all fourteen outfits, seven M and seven F.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 3 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Outfit M Robber Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit M Santaclaus Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit M Student Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit M Hitech Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit M Robin Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit M Gangster Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit M Fox Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit F Robber Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit F Secret Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit F Davis Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit F Jogger Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit F Gothic Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit F School Time") > 0 && UnityEngine.PlayerPrefs.GetInt("Outfit F Sexy Time") > 0)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 3 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement3Complete");
                }
                // Unlocks once its helper counter reaches 5. The helper keys for 5, 13, 14, 16 and
                // 17 work the same way, with thresholds 10, 10, 20, 10 and 5.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 4 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Succes 4 Helper") >= 5)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 4 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement4Complete");
                }
                if (UnityEngine.PlayerPrefs.GetInt("Succes 5 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Succes 5 Helper") >= 10)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 5 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement5Complete");
                }
                // Uses the same "Bonus Oil Used" counter as achievement 2 but needs 50. At 50,
                // both can unlock in one pass if the other counters for achievement 2 are also
                // met.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 6 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Bonus Oil Used") >= 50)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 6 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement6Complete");
                }
                // Needs six M outfit unlock flags equal to exactly 1; the M Robber outfit is not
                // part of this check.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 7 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Outfit M Santaclaus Unlocked") == 1 && UnityEngine.PlayerPrefs.GetInt("Outfit M Student Unlocked") == 1 && UnityEngine.PlayerPrefs.GetInt("Outfit M Hitech Unlocked") == 1 && UnityEngine.PlayerPrefs.GetInt("Outfit M Robin Unlocked") == 1 && UnityEngine.PlayerPrefs.GetInt("Outfit M Gangster Unlocked") == 1 && UnityEngine.PlayerPrefs.GetInt("Outfit M Fox Unlocked") == 1)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 7 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement7Complete");
                }
                // Same rule for six F outfits; F Robber is not checked.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 8 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Outfit F Secret Unlocked") == 1 && UnityEngine.PlayerPrefs.GetInt("Outfit F Davis Unlocked") == 1 && UnityEngine.PlayerPrefs.GetInt("Outfit F Jogger Unlocked") == 1 && UnityEngine.PlayerPrefs.GetInt("Outfit F Gothic Unlocked") == 1 && UnityEngine.PlayerPrefs.GetInt("Outfit F School Unlocked") == 1 && UnityEngine.PlayerPrefs.GetInt("Outfit F Sexy Unlocked") == 1)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 8 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement8Complete");
                }
                // Needs all six collection "Once" flags to equal exactly 1.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 9 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Collection Ixmelix Once") == 1 && UnityEngine.PlayerPrefs.GetInt("Collection Vangogh Once") == 1 && UnityEngine.PlayerPrefs.GetInt("Collection Delacroix Once") == 1 && UnityEngine.PlayerPrefs.GetInt("Collection Delatour Once") == 1 && UnityEngine.PlayerPrefs.GetInt("Collection Picasso Once") == 1 && UnityEngine.PlayerPrefs.GetInt("Collection Bruegel Once") == 1)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 9 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement9Complete");
                }
                if (UnityEngine.PlayerPrefs.GetInt("Succes 10 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Total Score Diams") >= 1000)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 10 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement10Complete");
                }
                // Sums the three boost purchase counts; for example 2 Small + 2 Super + 1 Giga = 5
                // meets the threshold.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 12 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Gadget Small Boost Bought") + UnityEngine.PlayerPrefs.GetInt("Gadget Super Boost Bought") + UnityEngine.PlayerPrefs.GetInt("Gadget Giga Boost Bought") >= 5)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 12 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement12Complete");
                }
                if (UnityEngine.PlayerPrefs.GetInt("Succes 13 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Succes 13 Helper") >= 10)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 13 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement13Complete");
                }
                if (UnityEngine.PlayerPrefs.GetInt("Succes 14 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Succes 14 Helper") >= 20)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 14 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0) FlurryAndroid.logEvent("achievement14Complete");
                }
                // Counts how many of the seven F outfit times are at least 3600, with each term
                // adding 1 or 0, and needs 3 or more. Example: Robber 4000, Davis 3600, Gothic
                // 5000 and the rest below 3600 give 1+1+1 = 3, which unlocks.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 15 Unlocked") == 0)
                    if ((UnityEngine.PlayerPrefs.GetInt("Outfit F Robber Time") < 3600 ? 0 : 1) + (UnityEngine.PlayerPrefs.GetInt("Outfit F Secret Time") < 3600 ? 0 : 1) + (UnityEngine.PlayerPrefs.GetInt("Outfit F Davis Time") < 3600 ? 0 : 1) + (UnityEngine.PlayerPrefs.GetInt("Outfit F Jogger Time") < 3600 ? 0 : 1) + (UnityEngine.PlayerPrefs.GetInt("Outfit F Gothic Time") < 3600 ? 0 : 1) + (UnityEngine.PlayerPrefs.GetInt("Outfit F School Time") < 3600 ? 0 : 1) + (UnityEngine.PlayerPrefs.GetInt("Outfit F Sexy Time") < 3600 ? 0 : 1) >= 3)
                    {
                        UnityEngine.PlayerPrefs.SetInt("Succes 15 Unlocked", 1);
                        UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                        if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                            FlurryAndroid.logEvent("achievement15Complete");
                    }
                if (UnityEngine.PlayerPrefs.GetInt("Succes 16 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Succes 16 Helper") >= 10)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 16 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement16Complete");
                }
                if (UnityEngine.PlayerPrefs.GetInt("Succes 17 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Succes 17 Helper") >= 5)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 17 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement17Complete");
                }
                // Depends on a single outfit time, M Robin, reaching 7200.
                if (UnityEngine.PlayerPrefs.GetInt("Succes 18 Unlocked") == 0 && UnityEngine.PlayerPrefs.GetInt("Outfit M Robin Time") >= 7200)
                {
                    UnityEngine.PlayerPrefs.SetInt("Succes 18 Unlocked", 1);
                    UnityEngine.PlayerPrefs.SetInt("Number Of Succes Unlocked", UnityEngine.PlayerPrefs.GetInt("Number Of Succes Unlocked") + 1);
                    if (UnityEngine.PlayerPrefs.GetInt("Under13") == 0)
                        FlurryAndroid.logEvent("achievement18Complete");
                }
            }
    }
}
