/*
 * Runs an endless coroutine that advances the economy of the countries in listCountryCode round by
 * round. It reads each country's status, fully simulates status 0 countries, applies only damage
 * and budget to status 2 countries, and skips every other status. A status 0 country turns its law
 * flags from dicLawTF into population, GDP and stability masses using dicLawMass. It then turns
 * those into growth rates, applies pending damage, recomputes taxes and budgets, refreshes markers
 * and UI, and may collapse, merge or perish. The index i is used directly as the country code for
 * every getter, setter, array and scene child. Each processed country is followed by a short wait,
 * and each round is padded out to five seconds from its start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Administrator : CustomStructure
{
    /// <summary>
    /// Runs as a coroutine and never finishes on its own because the outer loop is while (true); it
    /// only ends when it is stopped. WaitForSeconds and Time.time both follow scaled game time, so
    /// a Time.timeScale of 0 freezes the whole round.
    /// </summary>
    private IEnumerator UpdateCountryCo()
    {
        int c = 0;
        // Pause after each processed country. A round with N status 0 or status 2 countries
        // therefore lasts at least N × 0.02 s; 100 such countries take at least 2 s before the
        // round padding starts.
        float waitingTime = 0.02f;

        float gdpRate = 0;
        float popRate = 0;
        double new_gdp = 0;
        double gdppc = 0;
        double new_gdppc = 0;
        double population = 0;
        double new_population = 0;

        // The three masses are reused across countries and are zeroed at the start of each status
        // 0 country; without that reset, one country's law tally would leak into the next.
        int popMass = 0;
        int gdpMass = 0;
        int sMass = 0;
        float timer1 = 0;
        float timer2 = 0;
        float timediff = 0;
        // Scale applied to both growth rates and to the military budget share, which keeps each
        // per-step change small. For example, a raw gdpRate of 0.6 becomes 0.6 × 0.01 ×
        // 0.006849315 ≈ 0.0000411.
        float dayFactor = 0.006849315f;
        // Subtracted from the five-second round length in the padding loop; it stays 0 here, so
        // each round targets exactly 5 s.
        float timeMiss = 0;

        while (true)
        {
            // Start time of the round, read again by the padding loop at the end.
            timer1 = Time.time;
            int tempCountryStatus = 0;
            // Count is read on every iteration and the loop yields between countries, so a list
            // that grows or shrinks mid-round changes how far this round goes.
            for (int i = 0; i < listCountryCode.Count; i++)
            {
                // Only statuses 0 and 2 are processed. Any other status, such as 1, 3 or 4 set
                // further down, is skipped without a yield, so skipped countries cost no waiting
                // time.
                tempCountryStatus = GetCountryStatus(i);
                if (tempCountryStatus == 0)
                {
                    // Records the index being simulated. This branch is the only place here that
                    // sets it; the status 2 branch leaves it as it was.
                    currentUpdatingCode = i;
                    popMass = 0;
                    gdpMass = 0;
                    sMass = 0;

                    // Each law k from 4 to 57 is read from dicLawTF under the key country + "_" +
                    // k, e.g. "3_4" for country 3. When the law is on, the "p_pop_k" and "p_gdp_k"
                    // masses are added; when it is off, the "n_" masses are added. The mass keys
                    // carry no country index, so every country shares the same values; only the
                    // on/off flags are per country. sMass gets a fixed step per law, here +1 when
                    // on and -1 when off.
                    if (dicLawTF[i + "_" + 4])
                    {
                        popMass += dicLawMass["p_pop_" + 4];
                        gdpMass += dicLawMass["p_gdp_" + 4];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 4];
                        gdpMass += dicLawMass["n_gdp_" + 4];
                        sMass -= 1;
                    }

                    if (dicLawTF[i + "_" + 5])
                    {
                        popMass += dicLawMass["p_pop_" + 5];
                        gdpMass += dicLawMass["p_gdp_" + 5];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 5];
                        gdpMass += dicLawMass["n_gdp_" + 5];
                        sMass -= 1;
                    }

                    if (dicLawTF[i + "_" + 6])
                    {
                        popMass += dicLawMass["p_pop_" + 6];
                        gdpMass += dicLawMass["p_gdp_" + 6];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 6];
                        gdpMass += dicLawMass["n_gdp_" + 6];
                        sMass -= 1;
                    }

                    if (dicLawTF[i + "_" + 7])
                    {
                        popMass += dicLawMass["p_pop_" + 7];
                        gdpMass += dicLawMass["p_gdp_" + 7];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 7];
                        gdpMass += dicLawMass["n_gdp_" + 7];
                        sMass -= 1;
                    }

                    if (dicLawTF[i + "_" + 8])
                    {
                        popMass += dicLawMass["p_pop_" + 8];
                        gdpMass += dicLawMass["p_gdp_" + 8];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 8];
                        gdpMass += dicLawMass["n_gdp_" + 8];
                        sMass -= 1;
                    }

                    // Law 9 inverts the stability step: on costs 1, off gains 1. Laws 10, 17 to
                    // 20, 22 and 23 follow the same inverted pattern.
                    if (dicLawTF[i + "_" + 9])
                    {
                        popMass += dicLawMass["p_pop_" + 9];
                        gdpMass += dicLawMass["p_gdp_" + 9];
                        sMass -= 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 9];
                        gdpMass += dicLawMass["n_gdp_" + 9];
                        sMass += 1;
                    }

                    if (dicLawTF[i + "_" + 10])
                    {
                        popMass += dicLawMass["p_pop_" + 10];
                        gdpMass += dicLawMass["p_gdp_" + 10];
                        sMass -= 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 10];
                        gdpMass += dicLawMass["n_gdp_" + 10];
                        sMass += 1;
                    }

                    // Law 11 is lopsided, giving +3 when on and -2 when off; law 16 uses the same
                    // +3/-2 steps.
                    if (dicLawTF[i + "_" + 11])
                    {
                        popMass += dicLawMass["p_pop_" + 11];
                        gdpMass += dicLawMass["p_gdp_" + 11];
                        sMass += 3;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 11];
                        gdpMass += dicLawMass["n_gdp_" + 11];
                        sMass -= 2;
                    }

                    if (dicLawTF[i + "_" + 12])
                    {
                        popMass += dicLawMass["p_pop_" + 12];
                        gdpMass += dicLawMass["p_gdp_" + 12];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 12];
                        gdpMass += dicLawMass["n_gdp_" + 12];
                        sMass -= 1;
                    }

                    // Laws 13 and 14 add only to stability, not to the population or GDP masses.
                    // They come back as ×3 population multipliers in popRate below.
                    if (dicLawTF[i + "_" + 13])
                    {
                        sMass += 2;
                    }
                    else
                    {
                        sMass -= 2;
                    }

                    if (dicLawTF[i + "_" + 14])
                    {
                        sMass += 1;
                    }
                    else
                    {
                        sMass -= 1;
                    }

                    if (dicLawTF[i + "_" + 15])
                    {
                        popMass += dicLawMass["p_pop_" + 15];
                        gdpMass += dicLawMass["p_gdp_" + 15];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 15];
                        gdpMass += dicLawMass["n_gdp_" + 15];
                        sMass -= 1;
                    }

                    if (dicLawTF[i + "_" + 16])
                    {
                        popMass += dicLawMass["p_pop_" + 16];
                        gdpMass += dicLawMass["p_gdp_" + 16];
                        sMass += 3;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 16];
                        gdpMass += dicLawMass["n_gdp_" + 16];
                        sMass -= 2;
                    }

                    if (dicLawTF[i + "_" + 17])
                    {
                        popMass += dicLawMass["p_pop_" + 17];
                        gdpMass += dicLawMass["p_gdp_" + 17];
                        sMass -= 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 17];
                        gdpMass += dicLawMass["n_gdp_" + 17];
                        sMass += 1;
                    }

                    if (dicLawTF[i + "_" + 18])
                    {
                        popMass += dicLawMass["p_pop_" + 18];
                        gdpMass += dicLawMass["p_gdp_" + 18];
                        sMass -= 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 18];
                        gdpMass += dicLawMass["n_gdp_" + 18];
                        sMass += 1;
                    }

                    if (dicLawTF[i + "_" + 19])
                    {
                        popMass += dicLawMass["p_pop_" + 19];
                        gdpMass += dicLawMass["p_gdp_" + 19];
                        sMass -= 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 19];
                        gdpMass += dicLawMass["n_gdp_" + 19];
                        sMass += 1;
                    }
                    if (dicLawTF[i + "_" + 20])
                    {
                        popMass += dicLawMass["p_pop_" + 20];
                        gdpMass += dicLawMass["p_gdp_" + 20];
                        sMass -= 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 20];
                        gdpMass += dicLawMass["n_gdp_" + 20];
                        sMass += 1;
                    }

                    if (dicLawTF[i + "_" + 21])
                    {
                        popMass += dicLawMass["p_pop_" + 21];
                        gdpMass += dicLawMass["p_gdp_" + 21];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 21];
                        gdpMass += dicLawMass["n_gdp_" + 21];
                        sMass -= 1;
                    }
                    if (dicLawTF[i + "_" + 22])
                    {
                        popMass += dicLawMass["p_pop_" + 22];
                        gdpMass += dicLawMass["p_gdp_" + 22];
                        sMass -= 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 22];
                        gdpMass += dicLawMass["n_gdp_" + 22];
                        sMass += 1;
                    }
                    if (dicLawTF[i + "_" + 23])
                    {
                        popMass += dicLawMass["p_pop_" + 23];
                        gdpMass += dicLawMass["p_gdp_" + 23];
                        sMass -= 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 23];
                        gdpMass += dicLawMass["n_gdp_" + 23];
                        sMass += 1;
                    }

                    // Law 24 gives -2 when on and +3 when off; law 30 repeats this pattern.
                    if (dicLawTF[i + "_" + 24])
                    {
                        popMass += dicLawMass["p_pop_" + 24];
                        gdpMass += dicLawMass["p_gdp_" + 24];
                        sMass -= 2;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 24];
                        gdpMass += dicLawMass["n_gdp_" + 24];
                        sMass += 3;
                    }

                    // Law 25 changes only the population and GDP masses. Laws 27, 31, 33, 34, 36,
                    // 37, 39 to 41, 43 and 45 to 48 likewise leave sMass alone.
                    if (dicLawTF[i + "_" + 25])
                    {
                        popMass += dicLawMass["p_pop_" + 25];
                        gdpMass += dicLawMass["p_gdp_" + 25];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 25];
                        gdpMass += dicLawMass["n_gdp_" + 25];
                    }

                    if (dicLawTF[i + "_" + 26])
                    {
                        popMass += dicLawMass["p_pop_" + 26];
                        gdpMass += dicLawMass["p_gdp_" + 26];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 26];
                        gdpMass += dicLawMass["n_gdp_" + 26];
                        sMass -= 1;
                    }

                    if (dicLawTF[i + "_" + 27])
                    {
                        popMass += dicLawMass["p_pop_" + 27];
                        gdpMass += dicLawMass["p_gdp_" + 27];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 27];
                        gdpMass += dicLawMass["n_gdp_" + 27];
                    }

                    // Law 28 costs 2 stability when on and is neutral when off. It is also the
                    // third ×3 population multiplier in popRate.
                    if (dicLawTF[i + "_" + 28])
                    {
                        popMass += dicLawMass["p_pop_" + 28];
                        gdpMass += dicLawMass["p_gdp_" + 28];
                        sMass -= 2;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 28];
                        gdpMass += dicLawMass["n_gdp_" + 28];
                    }

                    // Law 29 gives +1 when on and -2 when off.
                    if (dicLawTF[i + "_" + 29])
                    {
                        popMass += dicLawMass["p_pop_" + 29];
                        gdpMass += dicLawMass["p_gdp_" + 29];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 29];
                        gdpMass += dicLawMass["n_gdp_" + 29];
                        sMass -= 2;
                    }

                    if (dicLawTF[i + "_" + 30])
                    {
                        popMass += dicLawMass["p_pop_" + 30];
                        gdpMass += dicLawMass["p_gdp_" + 30];
                        sMass -= 2;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 30];
                        gdpMass += dicLawMass["n_gdp_" + 30];
                        sMass += 3;
                    }

                    if (dicLawTF[i + "_" + 31])
                    {
                        popMass += dicLawMass["p_pop_" + 31];
                        gdpMass += dicLawMass["p_gdp_" + 31];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 31];
                        gdpMass += dicLawMass["n_gdp_" + 31];
                    }

                    // Law 32 moves stability by 2 in either direction, as law 52 does.
                    if (dicLawTF[i + "_" + 32])
                    {
                        popMass += dicLawMass["p_pop_" + 32];
                        gdpMass += dicLawMass["p_gdp_" + 32];
                        sMass += 2;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 32];
                        gdpMass += dicLawMass["n_gdp_" + 32];
                        sMass -= 2;
                    }

                    if (dicLawTF[i + "_" + 33])
                    {
                        popMass += dicLawMass["p_pop_" + 33];
                        gdpMass += dicLawMass["p_gdp_" + 33];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 33];
                        gdpMass += dicLawMass["n_gdp_" + 33];
                    }

                    if (dicLawTF[i + "_" + 34])
                    {
                        popMass += dicLawMass["p_pop_" + 34];
                        gdpMass += dicLawMass["p_gdp_" + 34];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 34];
                        gdpMass += dicLawMass["n_gdp_" + 34];
                    }

                    // Law 35 is the reverse of the one-sided laws: neutral when on, -1 when off.
                    if (dicLawTF[i + "_" + 35])
                    {
                        popMass += dicLawMass["p_pop_" + 35];
                        gdpMass += dicLawMass["p_gdp_" + 35];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 35];
                        gdpMass += dicLawMass["n_gdp_" + 35];
                        sMass -= 1;
                    }

                    if (dicLawTF[i + "_" + 36])
                    {
                        popMass += dicLawMass["p_pop_" + 36];
                        gdpMass += dicLawMass["p_gdp_" + 36];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 36];
                        gdpMass += dicLawMass["n_gdp_" + 36];
                    }

                    if (dicLawTF[i + "_" + 37])
                    {
                        popMass += dicLawMass["p_pop_" + 37];
                        gdpMass += dicLawMass["p_gdp_" + 37];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 37];
                        gdpMass += dicLawMass["n_gdp_" + 37];
                    }


                    if (dicLawTF[i + "_" + 38])
                    {
                        popMass += dicLawMass["p_pop_" + 38];
                        gdpMass += dicLawMass["p_gdp_" + 38];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 38];
                        gdpMass += dicLawMass["n_gdp_" + 38];
                        sMass -= 1;
                    }

                    if (dicLawTF[i + "_" + 39])
                    {
                        popMass += dicLawMass["p_pop_" + 39];
                        gdpMass += dicLawMass["p_gdp_" + 39];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 39];
                        gdpMass += dicLawMass["n_gdp_" + 39];
                    }

                    if (dicLawTF[i + "_" + 40])
                    {
                        popMass += dicLawMass["p_pop_" + 40];
                        gdpMass += dicLawMass["p_gdp_" + 40];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 40];
                        gdpMass += dicLawMass["n_gdp_" + 40];
                    }

                    if (dicLawTF[i + "_" + 41])
                    {
                        popMass += dicLawMass["p_pop_" + 41];
                        gdpMass += dicLawMass["p_gdp_" + 41];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 41];
                        gdpMass += dicLawMass["n_gdp_" + 41];
                    }

                    // Law 42 gives -2 when on and +2 when off.
                    if (dicLawTF[i + "_" + 42])
                    {
                        popMass += dicLawMass["p_pop_" + 42];
                        gdpMass += dicLawMass["p_gdp_" + 42];
                        sMass -= 2;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 42];
                        gdpMass += dicLawMass["n_gdp_" + 42];
                        sMass += 2;
                    }

                    if (dicLawTF[i + "_" + 43])
                    {
                        popMass += dicLawMass["p_pop_" + 43];
                        gdpMass += dicLawMass["p_gdp_" + 43];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 43];
                        gdpMass += dicLawMass["n_gdp_" + 43];
                    }

                    if (dicLawTF[i + "_" + 44])
                    {
                        popMass += dicLawMass["p_pop_" + 44];
                        gdpMass += dicLawMass["p_gdp_" + 44];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 44];
                        gdpMass += dicLawMass["n_gdp_" + 44];
                        sMass -= 1;
                    }

                    if (dicLawTF[i + "_" + 45])
                    {
                        popMass += dicLawMass["p_pop_" + 45];
                        gdpMass += dicLawMass["p_gdp_" + 45];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 45];
                        gdpMass += dicLawMass["n_gdp_" + 45];
                    }

                    if (dicLawTF[i + "_" + 46])
                    {
                        popMass += dicLawMass["p_pop_" + 46];
                        gdpMass += dicLawMass["p_gdp_" + 46];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 46];
                        gdpMass += dicLawMass["n_gdp_" + 46];
                    }

                    if (dicLawTF[i + "_" + 47])
                    {
                        popMass += dicLawMass["p_pop_" + 47];
                        gdpMass += dicLawMass["p_gdp_" + 47];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 47];
                        gdpMass += dicLawMass["n_gdp_" + 47];
                    }

                    if (dicLawTF[i + "_" + 48])
                    {
                        popMass += dicLawMass["p_pop_" + 48];
                        gdpMass += dicLawMass["p_gdp_" + 48];
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 48];
                        gdpMass += dicLawMass["n_gdp_" + 48];
                    }

                    // Laws 49, 50, 51 and 53 each cost 2 stability when on and nothing when off.
                    if (dicLawTF[i + "_" + 49])
                    {
                        popMass += dicLawMass["p_pop_" + 49];
                        gdpMass += dicLawMass["p_gdp_" + 49];
                        sMass -= 2;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 49];
                        gdpMass += dicLawMass["n_gdp_" + 49];
                    }

                    if (dicLawTF[i + "_" + 50])
                    {
                        popMass += dicLawMass["p_pop_" + 50];
                        gdpMass += dicLawMass["p_gdp_" + 50];
                        sMass -= 2;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 50];
                        gdpMass += dicLawMass["n_gdp_" + 50];
                    }

                    if (dicLawTF[i + "_" + 51])
                    {
                        popMass += dicLawMass["p_pop_" + 51];
                        gdpMass += dicLawMass["p_gdp_" + 51];
                        sMass -= 2;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 51];
                        gdpMass += dicLawMass["n_gdp_" + 51];
                    }

                    if (dicLawTF[i + "_" + 52])
                    {
                        popMass += dicLawMass["p_pop_" + 52];
                        gdpMass += dicLawMass["p_gdp_" + 52];
                        sMass += 2;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 52];
                        gdpMass += dicLawMass["n_gdp_" + 52];
                        sMass -= 2;
                    }

                    if (dicLawTF[i + "_" + 53])
                    {
                        popMass += dicLawMass["p_pop_" + 53];
                        gdpMass += dicLawMass["p_gdp_" + 53];
                        sMass -= 2;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 53];
                        gdpMass += dicLawMass["n_gdp_" + 53];
                    }

                    // Laws 54, 55 and 56 each give +1 when on and nothing when off.
                    if (dicLawTF[i + "_" + 54])
                    {
                        popMass += dicLawMass["p_pop_" + 54];
                        gdpMass += dicLawMass["p_gdp_" + 54];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 54];
                        gdpMass += dicLawMass["n_gdp_" + 54];
                    }

                    if (dicLawTF[i + "_" + 55])
                    {
                        popMass += dicLawMass["p_pop_" + 55];
                        gdpMass += dicLawMass["p_gdp_" + 55];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 55];
                        gdpMass += dicLawMass["n_gdp_" + 55];
                    }

                    if (dicLawTF[i + "_" + 56])
                    {
                        popMass += dicLawMass["p_pop_" + 56];
                        gdpMass += dicLawMass["p_gdp_" + 56];
                        sMass += 1;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 56];
                        gdpMass += dicLawMass["n_gdp_" + 56];
                    }

                    // Law 57 costs 3 stability when on and nothing when off. It is the last law
                    // tallied, so sMass is final after this block.
                    if (dicLawTF[i + "_" + 57])
                    {
                        popMass += dicLawMass["p_pop_" + 57];
                        gdpMass += dicLawMass["p_gdp_" + 57];
                        sMass -= 3;
                    }
                    else
                    {
                        popMass += dicLawMass["n_pop_" + 57];
                        gdpMass += dicLawMass["n_gdp_" + 57];
                    }
                    // GDP growth is a law term minus a tax drag: 0.003 per GDP mass point, less 12
                    // × (income tax + VAT). With gdpMass 1000, income tax 0.1 and VAT 0.1, this
                    // gives 3.0 - 2.4 = 0.6, or about 0.0000411 per step after the next line's
                    // scaling. Heavy taxes or a negative mass make the rate negative, and
                    // per-capita GDP shrinks.
                    gdpRate = gdpMass * 0.0030f - 12.0f * (GetIncomeTaxRate(i) + GetVAT(i));
                    gdpRate *= 0.01f * dayFactor;
                    // Population growth is popMass × 0.0001, tripled for each of laws 13, 14 and
                    // 28 that is on, so up to ×27. With popMass 500 and laws 13 and 14 on: 500 × 9
                    // × 0.0001 = 0.45, about 0.0000308 after scaling. The multipliers amplify a
                    // negative mass just as much.
                    popRate = popMass *(dicLawTF[i + "_" + 13] ? 3.0f : 1.0f) * (dicLawTF[i + "_" + 14] ? 3.0f : 1.0f) * (dicLawTF[i + "_" + 28] ? 3.0f : 1.0f) * 0.0001f;
                    popRate *= 0.01f * dayFactor;
                    
                    // Stored growth rates are the per-step fractions times 10000, so the 0.0000411
                    // example is stored as about 0.411.
                    SetGDPGrowthRate(i, gdpRate * 10000.0f);
                    SetPopGrowthRate(i, popRate * 10000.0f);

                    // Growth compounds: per-capita GDP and population are each multiplied by (1 +
                    // rate) on every pass.
                    gdppc = GetCountryGDPPC(i);
                    new_gdppc = gdppc + gdppc * gdpRate;
                    population = GetCountryPopulation(i);
                    new_population = population + population * popRate;
                    // Pending population damage is subtracted once and then cleared to 0, so the
                    // same damage is not applied again on the next pass. The result never drops
                    // below 1.
                    double popDamage = GetAmountDamagePop(i);
                    if(popDamage > 0)
                    {
                        new_population -= popDamage;
                        if(new_population < 1)
                        {
                            new_population = 1;
                        }
                        SetAmountDamagePop(i, 0);
                    }
                    double GDPDamage = GetAmountDamageGDP(i);
                    if(GDPDamage > 0)
                    {
                        // The divisor is the population still stored from before this step,
                        // because SetCountryPopulation runs only later. For example, 1,000,000 GDP
                        // damage on a stored population of 1000 cuts per-capita GDP by 1000, with
                        // the result floored at 1.
                        new_gdppc -= GDPDamage / GetCountryPopulation(i);
                        if(new_gdppc < 1)
                        {
                            new_gdppc = 1;
                        }
                        SetAmountDamageGDP(i, 0);
                    }
                    // The total economy is rebuilt from the two new factors rather than grown
                    // separately, so after this step it equals per-capita GDP × population.
                    new_gdp = new_gdppc * new_population;

                    SetCountryGDPPC(i, new_gdppc);
                    SetCountryPopulation(i, new_population);
                    SetEconomySize(i, new_gdp);
                    // VAT is taken from the whole economy, and income tax only from the part left
                    // after VAT. With an economy of 1,000,000, VAT 0.1 and income tax 0.2: 100,000
                    // + 900,000 × 0.2 = 280,000. The government budget is overwritten with this
                    // value, not added to.
                    double taxFromVAT = new_gdp * GetVAT(i);
                    double taxFromIT = new_gdp * (1.0f - GetVAT(i)) * GetIncomeTaxRate(i);
                    double Gbudget = taxFromVAT + taxFromIT;
                    SetGovernmentBudget(i, Gbudget);

                    // A tenth of the government budget, scaled by dayFactor, feeds the military
                    // each step; a budget of 280,000 gives about 191.8.
                    double Mbudget = Gbudget * 0.1f * dayFactor;
                    double totalMaintenance = 0;
                    // Only the player's country pays missile maintenance: the 30 entries of its
                    // row in arMissileMaintAll are summed and then halved.
                    if (myCountryCode == i)
                    {
                        for (int j = 0; j < 30; j++)
                            totalMaintenance += arMissileMaintAll[myCountryCode, j];
                        totalMaintenance /= 2;
                    }

                    // Maintenance comes off first, then listScienceInvestmentRate[i] percent of
                    // what remains is held back, and the rest is added. With Mbudget 1000,
                    // maintenance 200 and a rate of 25: 800 - 200 = 600 is added. If maintenance
                    // exceeds Mbudget, the amount is negative and the military budget falls.
                    AddMilitaryBudget(i, Mbudget - totalMaintenance - (Mbudget - totalMaintenance) * listScienceInvestmentRate[i] * 0.01);

                    // The top bar is refreshed for the player's country on every pass; the
                    // military panel is refreshed only while its window is active in the
                    // hierarchy.
                    if (myCountryCode == i)
                    {
                        UpperBarUpdate(i);
                        if (OBJmilitaryWindow.activeInHierarchy)
                            UpdateMilitaryBudget(i);
                    }

                    // Other countries' markers are colored by mutual friendship: the two
                    // directional scores are summed, and a total of -70 or lower selects
                    // Mat_StarBase[4], otherwise Mat_StarBase[5]. For example, -40 and -35 sum to
                    // -75, which selects [4]. Child i of OBJcountry is taken as country i's
                    // object.
                    if (myCountryCode != i)
                    {
                        int tempi;
                        tempi = GetCountryStatus(i);
                        // The status is read again here rather than reused; the marker is skipped
                        // for statuses 3 and 2.
                        if (tempi != 3 && tempi != 2)
                        {

                            if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] <= -70)
                            {
                                // Comparing sharedMaterial before assigning leaves a marker that
                                // already shows the right material untouched.
                                if (OBJcountry.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Renderer>().sharedMaterial != Mat_StarBase[4])
                                {
                                    OBJcountry.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Renderer>().sharedMaterial = Mat_StarBase[4];
                                }
                            }
                            else if (OBJcountry.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Renderer>().sharedMaterial != Mat_StarBase[5])
                            {
                                OBJcountry.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Renderer>().sharedMaterial = Mat_StarBase[5];
                            }
                        }
                    }

                    // The bottom bar and detail UI follow the selected country, so they refresh
                    // once per round when its index comes up.
                    if (selectedCountryCode == i)
                    {
                        BottomBarUpdate(i);
                        UpdateOnUI(i);
                    }
                    
                    // Stability from the law tally is applied to every country in this pass.
                    UpdateCountryStability(i, sMass);
                    // A population under 2 sets status 3 and switches the country's base material
                    // to match.
                    if (GetCountryPopulation(i) < 2 && GetCountryStatus(i) != 3)
                    {
                        SetCountryStatus(i, 3);
                        ChangeCityBaseMaterial(i, 3);
                    }
                    // Collapse check: stability at or below 0.75, not the player's country, and a
                    // status other than 1 to 4. Testing status 3 here also keeps a country that
                    // just fell to status 3 above from being merged in the same pass.
                    if(GetCountryStability(i) <= 0.75f && i != myCountryCode && GetCountryStatus(i) != 4 && GetCountryStatus(i) != 3 &&GetCountryStatus(i) != 2 && GetCountryStatus(i) != 1)
                    {// 합병 혹은 방랑정부
                        // GetMaxAttackCountry picks the country that absorbs this one. Any country
                        // other than the player's takes it over: the status becomes 1, the group
                        // code is set, and the index is appended to that country's
                        // listHaveMergence. If the player's country is returned, the country
                        // becomes status 4 and goes through AddPerishCountry instead.
                        int firstCode = GetMaxAttackCountry(i);
                        if (firstCode != myCountryCode)
                        {
                            MakeNews(i, GetCountryName(i) + " has been merged into " + GetCountryName(firstCode) + ".");
                            SetCountryStatus(i, 1);
                            SetGroupCode(i, firstCode);
                            listHaveCountry[firstCode].listHaveMergence.Add(i);
                        }
                        else
                        {
                            SetCountryStatus(i, 4);
                            AddPerishCountry(i);
                        }
                    }

                    c++;
                    // Yields only after a fully processed country, so the UI changes above show
                    // before the next country starts.
                    yield return new WaitForSeconds(waitingTime);
                }
                else if (tempCountryStatus == 2)
                {
                    // Status 2 countries get no growth and no law tally. masterCode holds the
                    // group code, which also receives part of this country's military share below.
                    int masterCode = GetGroupCode(i);

                    gdppc = GetCountryGDPPC(i);
                    new_gdppc = gdppc;
                    population = GetCountryPopulation(i);
                    new_population = population;
                    // Damage handling matches the status 0 branch: pending damage is applied once,
                    // cleared and floored at 1. Per-capita GDP damage is divided by the population
                    // stored before this step.
                    double popDamage = GetAmountDamagePop(i);
                    if (popDamage > 0)
                    {
                        new_population -= popDamage;
                        if (new_population < 1)
                        {
                            new_population = 1;
                        }
                        SetAmountDamagePop(i, 0);
                    }
                    double GDPDamage = GetAmountDamageGDP(i);
                    if (GDPDamage > 0)
                    {
                        new_gdppc -= GDPDamage / GetCountryPopulation(i);
                        if (new_gdppc < 1)
                        {
                            new_gdppc = 1;
                        }
                        SetAmountDamageGDP(i, 0);
                    }
                    new_gdp = new_gdppc * new_population;
                    SetCountryGDPPC(i, new_gdppc);
                    SetCountryPopulation(i, new_population);
                    SetEconomySize(i, new_gdp);
                    // Same VAT-then-income-tax split as in the status 0 branch.
                    double taxFromVAT = new_gdp * GetVAT(i);
                    double taxFromIT = new_gdp * (1.0f - GetVAT(i)) * GetIncomeTaxRate(i);
                    double Gbudget = taxFromVAT + taxFromIT;
                    SetGovernmentBudget(i, Gbudget);

                    double Mbudget = Gbudget * 0.1f * dayFactor;
                    // This reads the budget stored two lines up, so the 0.75 factor applies when
                    // that budget came out negative and shrinks the negative amount; -1000 becomes
                    // -750.
                    if (GetGovernmentBudget(i) < 0)
                    {
                        Mbudget *= 0.75;
                    }
                    double totalMaintenance = 0;

                    // 70 % of the military share goes to the group code's budget, and the country
                    // itself receives none. No maintenance or science share is taken here. With an
                    // Mbudget of 190, the group gains 133.
                    AddMilitaryBudget(GetGroupCode(i), Mbudget * 0.7f);

                    // Same friendship coloring rule as in the status 0 branch; the marker is only
                    // touched when the status read here is neither 3 nor 2.
                    if (myCountryCode != i)
                    {
                        int tempi;

                        tempi = GetCountryStatus(i);
                        if (tempi != 3 && tempi != 2)
                        {
                            if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] <= -70)
                            {
                                if (OBJcountry.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Renderer>().sharedMaterial != Mat_StarBase[4])
                                {
                                    OBJcountry.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Renderer>().sharedMaterial = Mat_StarBase[4];
                                }
                            }
                            else if (OBJcountry.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Renderer>().sharedMaterial != Mat_StarBase[5])
                            {
                                OBJcountry.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Renderer>().sharedMaterial = Mat_StarBase[5];
                            }
                        }
                    }

                    if (selectedCountryCode == i)
                    {
                        BottomBarUpdate(i);
                        UpdateOnUI(i);
                    }

                    // Stability is written directly as 1.0 rather than through
                    // UpdateCountryStability, so a status 2 country's stability is reset to 1.0 on
                    // each pass.
                    listCountryStability[i] = 1.0f;

                    // A population under 2 also sets status 3 here, but this branch registers the
                    // country with AddPerishCountry instead of changing its base material.
                    if (GetCountryPopulation(i) < 2 && GetCountryStatus(i) != 3)
                    {
                        SetCountryStatus(i, 3);
                        AddPerishCountry(i);
                    }
                    c++;
                    yield return new WaitForSeconds(waitingTime);
                }
            }
            // Padding: once all countries are done, the coroutine polls every 0.01 s until 5 s
            // have passed since timer1. A round that took 2.3 s waits about 2.7 s more; a round
            // that took 6 s starts the next round at once.
            timer2 = Time.time;
            timediff = timer2 - timer1;
            while (timediff < 5.0f - timeMiss)
            {
                timer2 = Time.time;
                timediff = timer2 - timer1;
                yield return new WaitForSeconds(0.01f);
            }
        }
    }
}
