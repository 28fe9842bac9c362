/*
 * Runs the game-progress side of the administrator: achievement checks, win and loss checks,
 * periodic warnings, peace events, missile names, and the friendship table with its search panel.
 * Most of the work happens in long-running coroutines that wake on fixed intervals and read shared
 * state: mergedTimes, colonizedTimes, abandonedTimes, the economy and stability getters, and
 * arFriendship. Earned achievements are stored as PlayerPrefs keys, and each check tests HasKey
 * first, so an achievement is granted once, even across sessions. InitAchievement must run before
 * the normal checks, because it records the economy baseline they compare against. InitFriendship
 * must run before a friendship search, because the search reuses the 195 rows it creates.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
/// <summary>
/// 게임 데이터를 관리합니다.
/// [ CalenderCount ], [ arFriendship ] 매우 중요!
/// </summary>
public partial class Administrator : CustomStructure
{
    #region Achievement
    /// <summary>
    /// 코드명 : 게임,  이름 : google play games
    /// </summary>
    private void InitAchievement()
    {
        // The baseline is captured once, here. The Leader and Wise Leader checks compare the
        // current economy against it, so taking it later would move both goals. If the economy is
        // zero at this point, any positive economy later passes both checks.
        initialEconomySize = GetEconomySize(myCountryCode);

        // Dictionary.Add throws on a duplicate key, so calling this method twice without clearing
        // dicAchievements fails on the first entry.
        dicAchievements.Add("Beginner", "YOUR_ACHIEVEMENT_ID_BEGINNER");
        dicAchievements.Add("General", "YOUR_ACHIEVEMENT_ID_GENERAL");
        dicAchievements.Add("Conqueror", "YOUR_ACHIEVEMENT_ID_CONQUEROR");
        dicAchievements.Add("Emperor", "YOUR_ACHIEVEMENT_ID_EMPEROR");
        dicAchievements.Add("Destroyer", "YOUR_ACHIEVEMENT_ID_DESTROYER");
        dicAchievements.Add("Leader", "YOUR_ACHIEVEMENT_ID_LEADER");
        dicAchievements.Add("Wise Leader", "YOUR_ACHIEVEMENT_ID_WISE_LEADER");
        dicAchievements.Add("Strategist", "YOUR_ACHIEVEMENT_ID_STRATEGIST");
        dicAchievements.Add("Dictoator", "YOUR_ACHIEVEMENT_ID_DICTATOR");
        dicAchievements.Add("Onlooker", "YOUR_ACHIEVEMENT_ID_ONLOOKER");
        dicAchievements.Add("Butcherer", "YOUR_ACHIEVEMENT_ID_BUTCHERER");
    }

    private void AchievementGetPanelCome(string name)
    {
        // While the merge panel is visible, the banner is not shown over it. Instead, a coroutine
        // retries later, and the method returns without touching the label.
        if (OBJmergeGetPanel.activeInHierarchy)
        {
            StartCoroutine(AchievementGetPanelComeCo(name));
            return;
        }
        OBJacGetPanel.SetActive(true);
        // The label is set after the clip starts. A second call while the banner is still up
        // replaces the name shown.
        OBJacGetPanel.animation.Play("AchievementCome");
        L_AGName.text = name;
    }

    /// <summary>
    /// Waits 3.1 seconds, then calls back into AchievementGetPanelCome, which defers again if the
    /// merge panel is still active. The banner is therefore delayed in 3.1-second steps, and each
    /// pending name runs its own coroutine.
    /// </summary>
    private IEnumerator AchievementGetPanelComeCo(string name)
    {
        yield return new WaitForSeconds(3.1f);
        AchievementGetPanelCome(name);
    }


    /// <summary>
    /// 복잡한업적 체크는 따로 호출하도록 합니다.
    /// </summary>
    private void AchievementNormalChecks()
    {
        // conquestCount counts merges plus colonies. Because the tiers are an else-if chain, a pass
        // checks only the highest tier reached. For example, conquestCount = 120 checks Conqueror
        // alone, so a lower tier not yet held is not granted in that pass.
        int conquestCount = mergedTimes + colonizedTimes;
        // The thresholds are strict: 195 or more is Emperor, 100 to 194 Conqueror, 50 to 99
        // General, and 5 to 49 Beginner. Below 5, no conquest tier is checked.
        if (conquestCount > 194)
        {
            // Only the presence of the PlayerPrefs key is tested. The stored value is the ID
            // string registered for the achievement, and setting the key makes the grant happen
            // once.
            if (!PlayerPrefs.HasKey("Emperor"))
            {
                PlayerPrefs.SetString("Emperor", "YOUR_ACHIEVEMENT_ID_EMPEROR");
                // The banner text depends only on the device language: Korean shows the Korean
                // title, and every other language shows the English one. The same pattern repeats
                // for each achievement below.
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    AchievementGetPanelCome("제왕");
                }
                else
                {
                    AchievementGetPanelCome("Emperor");
                }
            }
        }
        else if (conquestCount > 99)
        {
            if (!PlayerPrefs.HasKey("Conqueror"))
            {
                PlayerPrefs.SetString("Conqueror", "YOUR_ACHIEVEMENT_ID_CONQUEROR");
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    AchievementGetPanelCome("정복자");
                }
                else
                {
                    AchievementGetPanelCome("Conqueror");
                }
            }
        }
        else if (conquestCount > 49)
        {
            if (!PlayerPrefs.HasKey("General"))
            {
                PlayerPrefs.SetString("General", "YOUR_ACHIEVEMENT_ID_GENERAL");
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    AchievementGetPanelCome("제네럴");
                }
                else
                {
                    AchievementGetPanelCome("General");
                }
            }
        }
        else if (conquestCount > 4)
        {
            if (!PlayerPrefs.HasKey("Beginner"))
            {
                PlayerPrefs.SetString("Beginner", "YOUR_ACHIEVEMENT_ID_BEGINNER");
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    AchievementGetPanelCome("초보자");
                }
                else
                {
                    AchievementGetPanelCome("Beginner");
                }
            }
        }
        // Destroyer
        if (abandonedTimes > 49)
        {
            // Destroyer needs 50 or more abandonments. It is independent of the conquest tiers, so
            // both can be granted in the same pass.
            if (!PlayerPrefs.HasKey("Destroyer"))
            {
                PlayerPrefs.SetString("Destroyer", "YOUR_ACHIEVEMENT_ID_DESTROYER");
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    AchievementGetPanelCome("파괴자");
                }
                else
                {
                    AchievementGetPanelCome("Destroyer");
                }
            }
        }
        // Leader
        double economySize = GetEconomySize(myCountryCode);
        // Leader needs the economy to exceed 1.5 times the baseline; for example, a baseline of
        // 200 billion requires more than 300 billion. Both economic checks use the same
        // economySize reading, so crossing twice the baseline in one interval grants Leader and
        // Wise Leader in the same pass.
        if (economySize > initialEconomySize * 1.5)
        {
            if (!PlayerPrefs.HasKey("Leader"))
            {
                PlayerPrefs.SetString("Leader", "YOUR_ACHIEVEMENT_ID_LEADER");
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    AchievementGetPanelCome("리더");
                }
                else
                {
                    AchievementGetPanelCome("Leader");
                }
            }
        }
        // Wise Leader
        if (economySize > initialEconomySize * 2)
        {
            if (!PlayerPrefs.HasKey("Wise Leader"))
            {
                PlayerPrefs.SetString("Wise Leader", "YOUR_ACHIEVEMENT_ID_WISE_LEADER");
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    AchievementGetPanelCome("현명한 리더");
                }
                else
                {
                    AchievementGetPanelCome("Wise Leader");
                }
            }
        }// Strategist
        // Strategist needs pincerMovementCounter to reach 50 or more.
        if (pincerMovementCounter > 49)
        {
            if (!PlayerPrefs.HasKey("Strategist"))
            {
                PlayerPrefs.SetString("Strategist", "YOUR_ACHIEVEMENT_ID_STRATEGIST");
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    AchievementGetPanelCome("전략가");
                }
                else
                {
                    AchievementGetPanelCome("Strategist");
                }
            }
        }
        // Dictator
        if (colonizedTimes > 29)
        {
            // Dictator needs 30 or more colonies. colonizedTimes also feeds conquestCount above,
            // so this grant can coincide with a conquest tier in the same pass.
            if (!PlayerPrefs.HasKey("Dictator"))
            {
                PlayerPrefs.SetString("Dictator", "YOUR_ACHIEVEMENT_ID_STRATEGIST");
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    AchievementGetPanelCome("독재자");
                }
                else
                {
                    AchievementGetPanelCome("Dictator");
                }
            }
        }
    }

    /// <summary>
    /// Scans a fixed set of the player's laws in dicLawTF, waiting 0.2 seconds between reads to
    /// spread the work over frames. For most law numbers a false entry counts, and for 28, 30, 42,
    /// 50, 51, 57 and 37 a true entry counts. Every key read must exist in dicLawTF; otherwise the
    /// indexer throws and the coroutine stops.
    /// </summary>
    IEnumerator AutoAchievementLawCheck()
    {
        while (true)
        {
            // Once the achievement is held, the loop only sleeps in 10000-second waits. It never
            // ends on its own.
            if (PlayerPrefs.HasKey("Onlooker"))
            {
                yield return new WaitForSeconds(10000f);
            }
            else
            {
                // The count resets on each pass, so it reflects only the reads made in this pass.
                // A pass has 20 waits of 0.2 seconds, about 4 seconds, and the next pass starts
                // right after it.
                int howmany = 0;
                // 선거관리를 제외한 윗칸등
                if (!dicLawTF[myCountryCode + "_" + 4]) { howmany++; }
                // Keys are the player's country code, an underscore and the law number; for
                // example, code 12 and law 4 give "12_4".
                yield return new WaitForSeconds(0.2f);
                if (!dicLawTF[myCountryCode + "_" + 5]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (!dicLawTF[myCountryCode + "_" + 6]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (!dicLawTF[myCountryCode + "_" + 7]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (!dicLawTF[myCountryCode + "_" + 11]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (!dicLawTF[myCountryCode + "_" + 13]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (!dicLawTF[myCountryCode + "_" + 16]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (!dicLawTF[myCountryCode + "_" + 21]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                // 사상규제 밑칸
                if (!dicLawTF[myCountryCode + "_" + 24]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                // 미디어 밑칸
                if (dicLawTF[myCountryCode + "_" + 28]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                // 컴유 밑칸
                if (dicLawTF[myCountryCode + "_" + 30]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                // 교육기회보장 위칸
                if (!dicLawTF[myCountryCode + "_" + 31]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (!dicLawTF[myCountryCode + "_" + 32]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (!dicLawTF[myCountryCode + "_" + 33]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (!dicLawTF[myCountryCode + "_" + 35]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                // 치안 밑칸
                if (dicLawTF[myCountryCode + "_" + 42]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                // 국경강화 위칸
                if (!dicLawTF[myCountryCode + "_" + 44]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                // 사법 밑칸
                if (dicLawTF[myCountryCode + "_" + 50]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (dicLawTF[myCountryCode + "_" + 51]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                if (dicLawTF[myCountryCode + "_" + 57]) { howmany++; }
                yield return new WaitForSeconds(0.2f);
                // 기타 밑칸
                if (dicLawTF[myCountryCode + "_" + 37]) { howmany++; }
                // 21 laws are read, so more than 18 means at least 19 must match, and at most two
                // may not. The reads span about 4 seconds, so laws can change between the first
                // and the last.
                if (howmany > 18)
                {
                    // Only HasKey is tested for this achievement, so from here on the branch above
                    // switches to the long wait.
                    PlayerPrefs.SetString("Onlooker", "on");
                    AchievementGetPanelCome("Onlooker");
                    
                }
                
            }

        }
    }
    /// <summary>
    /// Butcherer 이런 업적
    /// </summary>
    public void AchievementContinueCheck()
    {
        // The caller decides when the condition holds. This method only guards the grant with the
        // PlayerPrefs key, so repeated calls show the banner once.
        if (!PlayerPrefs.HasKey("Butcherer"))
        {
            PlayerPrefs.SetString("Butcherer", "YOUR_ACHIEVEMENT_ID_BUTCHERER");
            AchievementGetPanelCome("Butcherer");
            // 학살자
        }
    }

    /// <summary>
    /// Runs AchievementNormalChecks every 20 seconds. The first check comes 20 seconds after the
    /// coroutine starts, not immediately.
    /// </summary>
    IEnumerator AutoAchivementCheck()
    {
        while (true)
        {
            yield return new WaitForSeconds(20);
            AchievementNormalChecks();
        }
    }

    private void InitAchievementGetPanel()
    {
        // L_AGName must be assigned before any banner is shown, because AchievementGetPanelCome
        // writes to it. GameObject.Find returns only active objects, so AGName must be active when
        // this runs.
        L_AGName = GameObject.Find("AGName").GetComponent<UILabel>();
        OBJacGetPanel.SetActive(false);
    }
    #endregion

    /// <summary>
    /// Each call starts another watcher. Because every watcher checks the shared gameEndStatus, the
    /// game still ends only once.
    /// </summary>
    private void EndCondition()
    {
        StartCoroutine(EndConditionCo());
    }
    IEnumerator EndConditionCo()
    {
        while (true)
        {
            // Checks every 6 seconds. Once gameEndStatus is true, by this loop or elsewhere, the
            // loop keeps waking but does nothing.
            yield return new WaitForSeconds(6);
            if (!gameEndStatus)
            {
                // 게임 승리
                int takenCountryCount = mergedTimes + colonizedTimes + abandonedTimes;
                // Victory needs 98 or more countries taken by merging, colonising and abandoning
                // combined. The win check runs before the loss checks, so a pass that meets both
                // ends in a win.
                if (takenCountryCount > 97)
                {
                    gameEndStatus = true;
                    WinGame();
                    // continue skips the loss checks for this pass, and the next pass sees
                    // gameEndStatus set and does nothing.
                    continue;
                }
                // 게임 파멸 - 사회기반
                if (GetCountryStability(myCountryCode) < 0.75f || GetCountryPopulation(myCountryCode) <= 1)
                {
                    // Stability below 0.75, or a population of 1 or less, loses. A stability of
                    // exactly 0.75 survives, and the 0.775 warning in AutoDangerCheck sits just
                    // above this line.
                    gameEndStatus = true;
                    LoseGame();
                    continue;
                }
                // 게임 파멸 - 국가 파산
                double economySize = GetEconomySize(myCountryCode);
                // Bankruptcy compares the military budget with a negative multiple of the economy.
                // Larger economies get smaller multiples, so they tolerate relatively less debt.
                double militaryBudget = GetMilitaryBudget(myCountryCode);

                // Tiers are tested from the largest economy down, and the first match wins. For
                // example, an economy of 300 billion falls in the 200-billion tier and loses if
                // the budget is below -1.5 trillion. An economy of 800 million reaches the last
                // branch and loses below -56 billion.
                if (economySize > 500000000000)
                {
                    // The float multiplier is widened to double in the product, so the whole
                    // comparison is done in double.
                    if (militaryBudget < -economySize * 2.0f)
                    {
                        gameEndStatus = true;
                        // No continue is needed here, because the tier branches end the loop body.
                        LoseGame();
                    }
                }
                else if (economySize > 200000000000)
                {
                    if (militaryBudget < -economySize * 5.0f)
                    {
                        gameEndStatus = true;
                        LoseGame();
                    }
                }
                else if (economySize > 100000000000)
                {
                    if (militaryBudget < -economySize * 8.0f)
                    {
                        gameEndStatus = true;
                        LoseGame();
                    }
                }
                else if (economySize > 50000000000)
                {
                    if (militaryBudget < -economySize * 15.0f)
                    {
                        gameEndStatus = true;
                        LoseGame();
                    }
                }
                else if (economySize > 100000000000)
                {
                    if (militaryBudget < -economySize * 30.0f)
                    {
                        gameEndStatus = true;
                        LoseGame();
                    }
                }
                else if (economySize > 5000000000)
                {
                    if (militaryBudget < -economySize * 40.0f)
                    {
                        gameEndStatus = true;
                        LoseGame();
                    }
                }
                else if (economySize > 2500000000)
                {
                    if (militaryBudget < -economySize * 50.0f)
                    {
                        gameEndStatus = true;
                        LoseGame();
                    }
                }
                else if (economySize > 1000000000)
                {
                    if (militaryBudget < -economySize * 60.0f)
                    {
                        gameEndStatus = true;
                        LoseGame();
                    }
                }
                else 
                {
                    if (militaryBudget < -economySize * 70.0f)
                    {
                        gameEndStatus = true;
                        LoseGame();
                    }
                }
            }
        }
    }

    private IEnumerator PeaceTreaty()
    {
        while (true)
        {
            // The first peace event comes 180 seconds after start, and the next ones follow every
            // 180 seconds.
            yield return new WaitForSeconds(180f);
            EndWarByPeaceTreaty();
        }
    }
    private void EndWarByPeaceTreaty()
    {
        // Starts the attack pause and the friendship repair as separate coroutines that run side
        // by side. Neither waits for the other.
        StartCoroutine(AttackHalt());
        StartCoroutine(RecoverFriendship());
    }
    private IEnumerator AttackHalt()
    {
        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            // Random.Range with int arguments excludes the upper bound, so the news is credited to
            // a random country code from 0 to 194.
            MakeNews(UnityEngine.Random.Range(0, 195), "평화를 위한 회의가 개최되었습니다.");
        }
        else
        {
            MakeNews(UnityEngine.Random.Range(0, 195), "The meeting was held to promote world peace.");
        }

        // attackHalt is shared state. It is held true for 10 seconds, then cleared by this
        // coroutine.
        attackHalt = true;
        yield return new WaitForSeconds(10);
        attackHalt = false;
    }

    private IEnumerator RecoverFriendship()
    {
        // Random.Range(0, 115) yields 0 to 114, so start + 80 reaches at most 194, the last index
        // of the 195-wide table.
        int rowStart = UnityEngine.Random.Range(0, 115);
        int colStart = UnityEngine.Random.Range(0, 115);
        // This picks a random 80×80 block of country pairs. The start indices are 0–114, so for
        // rowStart = 100 the rows run from 100 to 179. Pairs below -35 are raised to -25 in both
        // directions, which keeps the table symmetric for the pairs it touches.
        for (int row = rowStart; row < rowStart + 80; row++)
        {
            // Yields once per row, so the 6400 cells are spread over 80 short waits instead of one
            // frame.
            yield return new WaitForSeconds(0.01f);
            for (int col = colStart; col < colStart + 80; col++)
            {
                if (arFriendship[row, col] < -35)
                {
                    arFriendship[row, col] = -25;
                    arFriendship[col, row] = -25;

                }
            }
        }
        // A separate pass repairs up to 80 of the player's own relations, starting at a random
        // column. A pair already set to -25 by the block above is unchanged, because -25 is not
        // below -35.
        int playerColStart = UnityEngine.Random.Range(0, 115);
        for (int other = playerColStart; other < playerColStart + 80; other++)
        {
            if (arFriendship[myCountryCode, other] < -35)
            {
                arFriendship[myCountryCode, other] = -25;
                arFriendship[other, myCountryCode] = -25;
            }
        }
    }

    private IEnumerator AutoBudgetCheck()
    {
        while (true)
        {
            yield return new WaitForSeconds(15f);
            // Warns when the budget falls below minus a tenth of the economy; for example, an
            // economy of 100 billion warns below -10 billion. That is well before the loss
            // thresholds in EndConditionCo, which start at twice the economy, and the warning
            // repeats every 15 seconds while the condition holds.
            if (GetMilitaryBudget(myCountryCode) < -GetEconomySize(myCountryCode) * 0.1)
            {
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    NoticeNewsAdd(CalenderCount, "정부가 과도한 빚에 시달리고 있습니다.");
                }
                else
                {
                    NoticeNewsAdd(CalenderCount, "Government suffers from a huge debt.");
                }
            }
        }
    }
    private IEnumerator AutoDangerCheck()
    {
        while (true)
        {
            yield return new WaitForSeconds(14f);
            // 0.775 is slightly above the 0.75 at which EndConditionCo ends the game, so the
            // warning shows up before the loss. It repeats every 14 seconds while stability stays
            // low.
            if (GetCountryStability(myCountryCode) < 0.775f)
            {
                if (Application.systemLanguage == SystemLanguage.Korean)
                {
                    NoticeNewsAdd(CalenderCount, "국가안정도가 위험한 수준에 도달했습니다. 국내법을 확인하시기 바랍니다.");
                }
                else
                {
                    NoticeNewsAdd(CalenderCount, "Country Stability has reached a dangerous level. Check Domestic Laws again.");
                }
            }
        }
    }
    private IEnumerator AutoPlayerStabilityUpdate()
    {
        // The initial wait only offsets the loop, so the first bar update appears about 5.2
        // seconds after start. After that the bar refreshes every 5 seconds.
        yield return new WaitForSeconds(0.2f);
        while (true)
        {
            yield return new WaitForSeconds(5f);
            S_CountryStability.fillAmount = GetCountryStability(myCountryCode);
        }
    }

    /// <summary>
    /// 미사일는 이름이 없었습니다. 그래서 만들었습니다네
    /// </summary>
    public string GetRandomMissileName()
    {
        // Random.Range(0, Count) excludes Count, so every entry can be picked. The list must be
        // filled by InitMissileNameData first: on an empty list the index is 0 and the indexer
        // throws.
        return listMissileNameData[UnityEngine.Random.Range(0, listMissileNameData.Count)];
    }
    /// <summary>
    /// Appends to the list without clearing it, so a second call adds every name again. The picks
    /// stay uniform, but the list doubles in size.
    /// </summary>
    private void InitMissileNameData()
    {
        listMissileNameData.Add("Blood");
        listMissileNameData.Add("English");
        listMissileNameData.Add("Data");
        listMissileNameData.Add("Kill");
        listMissileNameData.Add("Killer");
        listMissileNameData.Add("Computer");
        listMissileNameData.Add("Fly");
        listMissileNameData.Add("Wing");
        listMissileNameData.Add("Shoot");
        listMissileNameData.Add("Hover");
        listMissileNameData.Add("Air");
        listMissileNameData.Add("Tiger");
        listMissileNameData.Add("Lion");
        listMissileNameData.Add("Shark");
        listMissileNameData.Add("Snake");
        listMissileNameData.Add("Leopard");
        listMissileNameData.Add("Anaconda");
        listMissileNameData.Add("Puma");
        listMissileNameData.Add("Jaguar");
        listMissileNameData.Add("Bear");
        listMissileNameData.Add("Buffalo");
        listMissileNameData.Add("Giraffe");
        listMissileNameData.Add("Gaur");
        listMissileNameData.Add("Rhino");
        listMissileNameData.Add("Elephant");
        listMissileNameData.Add("Dog");
        listMissileNameData.Add("Cat");
        listMissileNameData.Add("Cow");
        listMissileNameData.Add("Rabbit");
        listMissileNameData.Add("Goat");
        listMissileNameData.Add("Sheep");
        listMissileNameData.Add("Antelope");
        listMissileNameData.Add("Mouse");
        listMissileNameData.Add("Horse");
        listMissileNameData.Add("Deer");
        listMissileNameData.Add("Monkey");
        listMissileNameData.Add("Wolf");
        listMissileNameData.Add("Fox");
        listMissileNameData.Add("Hyena");
        listMissileNameData.Add("Cheetah");
        listMissileNameData.Add("Mole");
        listMissileNameData.Add("Pig");
        listMissileNameData.Add("Badger");
        listMissileNameData.Add("Raccoon");
        listMissileNameData.Add("Sloth");
        listMissileNameData.Add("Panda");
        listMissileNameData.Add("Seal");
        listMissileNameData.Add("Whale");
        listMissileNameData.Add("Dolphin");
        listMissileNameData.Add("Hippo");
        listMissileNameData.Add("Puppy");
        listMissileNameData.Add("Spider");
        listMissileNameData.Add("Gorilla");
        listMissileNameData.Add("Pony");
        listMissileNameData.Add("Chicken");
        listMissileNameData.Add("Duck");
        listMissileNameData.Add("Pigeon");
        listMissileNameData.Add("Eagle");
        listMissileNameData.Add("Hawk");
        listMissileNameData.Add("Goose");
        listMissileNameData.Add("Swan");
        listMissileNameData.Add("Cuckoo");
        listMissileNameData.Add("Snipe");
        listMissileNameData.Add("Gull");
        listMissileNameData.Add("Penguin");
        listMissileNameData.Add("Crow");
        listMissileNameData.Add("Owl");
        listMissileNameData.Add("Parrot");
        listMissileNameData.Add("Pelican");
        listMissileNameData.Add("Ostrich");
        listMissileNameData.Add("Vulture");
        listMissileNameData.Add("Peacock");
        listMissileNameData.Add("Hen");
        listMissileNameData.Add("Cock");
        listMissileNameData.Add("Turkey");
        listMissileNameData.Add("Toucan");
        listMissileNameData.Add("Frog");
        listMissileNameData.Add("Toad");
        listMissileNameData.Add("Crocodile");
        listMissileNameData.Add("Turtle");
        listMissileNameData.Add("Mussel");
        listMissileNameData.Add("Snail");
        listMissileNameData.Add("Squid");
        listMissileNameData.Add("Lobster");
        listMissileNameData.Add("Salmon");
        listMissileNameData.Add("Octopus");
        listMissileNameData.Add("Crab");
        listMissileNameData.Add("Starfish");
        listMissileNameData.Add("Bee");
        listMissileNameData.Add("Bat");
        listMissileNameData.Add("Zebra");
        listMissileNameData.Add("Ace");
        listMissileNameData.Add("Bishop");
        listMissileNameData.Add("Berg");
        listMissileNameData.Add("Blondie");
        listMissileNameData.Add("Buddy");
        listMissileNameData.Add("Friend");
        listMissileNameData.Add("Captain");
        listMissileNameData.Add("Cara");
        listMissileNameData.Add("Camel");
        listMissileNameData.Add("Champ");
        listMissileNameData.Add("Clark");
        listMissileNameData.Add("Cliff");
        listMissileNameData.Add("Earth");
        listMissileNameData.Add("Planet");
        listMissileNameData.Add("Sun");
        listMissileNameData.Add("Moon");
        listMissileNameData.Add("Mars");
        listMissileNameData.Add("Mercury");
        listMissileNameData.Add("Venus");
        listMissileNameData.Add("Uranus");
        listMissileNameData.Add("Neptune");
        listMissileNameData.Add("Jupiter");
        listMissileNameData.Add("Saturn");
        listMissileNameData.Add("Pluto");
        listMissileNameData.Add("Alpha");
        listMissileNameData.Add("Beta");
        listMissileNameData.Add("Gamma");
        listMissileNameData.Add("Delta");
        listMissileNameData.Add("Epsilon");
        listMissileNameData.Add("Zeta");
        listMissileNameData.Add("Eta");
        listMissileNameData.Add("Theta");
        listMissileNameData.Add("Iota");
        listMissileNameData.Add("Kappa");
        listMissileNameData.Add("Lambda");
        listMissileNameData.Add("Mu");
        listMissileNameData.Add("Nu");
        listMissileNameData.Add("Xi");
        listMissileNameData.Add("Omicron");
        listMissileNameData.Add("Rho");
        listMissileNameData.Add("Sigma");
        listMissileNameData.Add("Tau");
        listMissileNameData.Add("Phi");
        listMissileNameData.Add("Chi");
        listMissileNameData.Add("Psi");
        listMissileNameData.Add("Omega");
        listMissileNameData.Add("Nebula");
        listMissileNameData.Add("Meteor");
        listMissileNameData.Add("Galaxy");
        listMissileNameData.Add("Space");
        listMissileNameData.Add("Body");
        listMissileNameData.Add("Luna");
        listMissileNameData.Add("Blackhole");
        listMissileNameData.Add("Denver");
        listMissileNameData.Add("Echo");
        listMissileNameData.Add("Elf");
        listMissileNameData.Add("Gem");
        listMissileNameData.Add("Leo");
        listMissileNameData.Add("Prince");
        listMissileNameData.Add("Storm");
        listMissileNameData.Add("Wind");
        listMissileNameData.Add("Stella");
        listMissileNameData.Add("Sting");
        listMissileNameData.Add("Sugar");
        listMissileNameData.Add("Salt");
        listMissileNameData.Add("Sunny");
        listMissileNameData.Add("Zeus");
        listMissileNameData.Add("Loyal");
        listMissileNameData.Add("Zeal");
        listMissileNameData.Add("Zest");
        listMissileNameData.Add("Jet");
        listMissileNameData.Add("Dream");
        listMissileNameData.Add("Hell");
        listMissileNameData.Add("Heaven");
        listMissileNameData.Add("Justice");
        listMissileNameData.Add("Roman");
        listMissileNameData.Add("Shine");
        listMissileNameData.Add("Miracle");
        listMissileNameData.Add("Illusion");
        listMissileNameData.Add("Mighty");
        listMissileNameData.Add("Might");
        listMissileNameData.Add("Dandy");
        listMissileNameData.Add("Charm");
        listMissileNameData.Add("Glory");
        listMissileNameData.Add("Gun");
        listMissileNameData.Add("Missile");
        listMissileNameData.Add("Light");
        listMissileNameData.Add("Risk");
        listMissileNameData.Add("Ambition");
        listMissileNameData.Add("Glow");
        listMissileNameData.Add("Lengend");
        listMissileNameData.Add("Eternity");
        listMissileNameData.Add("Destiny");
        listMissileNameData.Add("Soul");
        listMissileNameData.Add("Spirit");
        listMissileNameData.Add("Gladiator");
        listMissileNameData.Add("Warrior");
        listMissileNameData.Add("Hero");
        listMissileNameData.Add("Emperor");
        listMissileNameData.Add("Supreme");
        listMissileNameData.Add("Valor");
        listMissileNameData.Add("Reign");
        listMissileNameData.Add("Ruin");
        listMissileNameData.Add("Rainbow");
        listMissileNameData.Add("God");
        listMissileNameData.Add("Victoria");
        listMissileNameData.Add("Ruby");
        listMissileNameData.Add("iphone");
        listMissileNameData.Add("Window");
        listMissileNameData.Add("Android");
        listMissileNameData.Add("Garnet");
        listMissileNameData.Add("Amethyst");
        listMissileNameData.Add("Aquamarin");
        listMissileNameData.Add("Diamond");
        listMissileNameData.Add("Emerald");
        listMissileNameData.Add("Pearl");
        listMissileNameData.Add("Sapphire");
        listMissileNameData.Add("Opal");
        listMissileNameData.Add("Topaz");
        listMissileNameData.Add("Nodong");
        listMissileNameData.Add("Crystal");
        listMissileNameData.Add("Cobalt");
        listMissileNameData.Add("Rose");
        listMissileNameData.Add("Violet");
        listMissileNameData.Add("Devil");
        listMissileNameData.Add("Satan");
        listMissileNameData.Add("Demon");
        listMissileNameData.Add("Key");
        listMissileNameData.Add("Lock");
        listMissileNameData.Add("Dragon");
        listMissileNameData.Add("Sparrow");
        listMissileNameData.Add("Maverick");
        listMissileNameData.Add("Fire");
        listMissileNameData.Add("Sky");
        listMissileNameData.Add("Big");
        listMissileNameData.Add("Brother");
        listMissileNameData.Add("Sea");
        listMissileNameData.Add("Dart");
        listMissileNameData.Add("Home");
        listMissileNameData.Add("Pencil");
        listMissileNameData.Add("Pen");
        listMissileNameData.Add("Stick");
        listMissileNameData.Add("Swich");
        listMissileNameData.Add("Sword");
        listMissileNameData.Add("King");
        listMissileNameData.Add("Queen");
        listMissileNameData.Add("Jack");
        listMissileNameData.Add("Poker");
        listMissileNameData.Add("Roulette");
        listMissileNameData.Add("Bingo");
        listMissileNameData.Add("Machine");
        listMissileNameData.Add("Lottery");
        listMissileNameData.Add("Train");
        listMissileNameData.Add("Tornado");
        listMissileNameData.Add("Father");
        listMissileNameData.Add("Mother");
        listMissileNameData.Add("Google");
        listMissileNameData.Add("Flu");
        listMissileNameData.Add("Cold");
        listMissileNameData.Add("Hot");
        listMissileNameData.Add("Hack");
        listMissileNameData.Add("Virus");
        listMissileNameData.Add("Finger");
        listMissileNameData.Add("Tree");
        listMissileNameData.Add("Joker");
        listMissileNameData.Add("Zombie");
        listMissileNameData.Add("Cucumber");
    }

    private void InitFriendship()
    {
        // A new game fills the 195 × 195 table according to PlayerInformation.gameMode, while a
        // loaded game takes the table from the first saved slot. Each direction of a pair is
        // stored separately, so the table is not symmetric.
        if (!PlayerInformation.isLoadedGame)
        {
            if (PlayerInformation.gameMode == 0 || PlayerInformation.gameMode == 2)
            {
                for (int i = 0; i < 195; i++)
                {
                    for (int j = 0; j < 195; j++)
                    {
                        // Int Random.Range excludes the maximum, so in modes 0 and 2 every entry,
                        // including a country's own cell, starts from -10 to 19.
                        arFriendship[i, j] = UnityEngine.Random.Range(-10, 20);
                    }
                }
            }
            else if (PlayerInformation.gameMode == 1)
            {
                for (int i = 0; i < 195; i++)
                {
                    for (int j = 0; j < 195; j++)
                    {
                        // Mode 1 sets every entry to -49. That is below the -35 cut-off, so each
                        // RecoverFriendship pass raises the pairs it reaches to -25.
                        arFriendship[i, j] = -49;
                    }
                }
            }
            else if (PlayerInformation.gameMode == 99)
            {
                for (int i = 0; i < 195; i++)
                {
                    for (int j = 0; j < 195; j++)
                    {
                        // Mode 99 draws from the same -10 to 19 range as modes 0 and 2.
                        arFriendship[i, j] = UnityEngine.Random.Range(-10, 20);
                    }
                }
            }
            else
            {
                for (int i = 0; i < 195; i++)
                {
                    for (int j = 0; j < 195; j++)
                    {
                        // Every other mode draws each entry from -49 to -21, so the starting
                        // relations are hostile.
                        arFriendship[i, j] = UnityEngine.Random.Range(-49, -20);
                    }
                }
            }
        }
        else
        {
            // 임시방편
            arFriendship = listCurrentSlot[0].arFriendship;
        }
        // GameObject.Find returns only active objects, so the diplomacy panel objects must be
        // active when these lookups run.
        OBJDFShipScrollView = GameObject.Find("DFShipScrollView");
        DFShipScrollView = OBJDFShipScrollView.GetComponent<UIScrollView>();
        L_DiplomacyFriendshipFinderLabel = GameObject.Find("DFShipFinderL").GetComponent<UILabel>();
        OBJDFShipOuliner = GameObject.Find("DFShipOutliner");
        OBJDFShipOuliner.SetActive(false);
        L_CriterionCountryName = GameObject.Find("DFShipCritLabel").GetComponent<UILabel>();
        for (int i = 0; i < 195; i++)
        {
            // The new instance is found through its default "(Clone)" name and renamed straight
            // away. The rename stops the next Find from returning an earlier row, so these steps
            // must stay in this order.
            Instantiate(PREFDFShipGroup, new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
            OBJFriendshipGroup[i] = GameObject.Find("DFShipG(Clone)");
            OBJFriendshipGroup[i].name = "DFShipG_" + i;
            L_FriendshipName[i] = OBJFriendshipGroup[i].GetComponent<UILabel>();
            L_FriendshipNum[i] = OBJFriendshipGroup[i].transform.GetChild(0).GetComponent<UILabel>();
            OBJFriendshipGroup[i].transform.parent = OBJDFShipScrollView.transform;
            OBJFriendshipGroup[i].transform.localScale = Vector3.one;
            // Rows are laid out in three columns 410 apart and rows 65 apart. For example, i = 7
            // gives column 1 and row 2, so x = -470 + 410 = -60 and y = 165 - 130 = 35.
            OBJFriendshipGroup[i].transform.localPosition = new Vector3(-470f + 410 * (i % 3), 165f - 65 * (i / 3), 0);
            FGroupLabel[i] = OBJFriendshipGroup[i].GetComponent<DiplomacyFriendshipGroupLabel>();
            FGroupLabel[i].myCode = i;
            // Flags use the same find-then-rename pattern, so each call finds the next flag that
            // still has its default name. The row is hidden only after both lookups.
            DFShipFlagSprite[i] = GameObject.Find("DFShipFlag").GetComponent<UISprite>();
            DFShipFlagSprite[i].gameObject.name = "DFShipFlag_" + i;
            OBJFriendshipGroup[i].SetActive(false);
        }
        OBJDFriendshipTab = GameObject.Find("DFShipTab");
        OBJDSpyTab = GameObject.Find("DSpyTab");
        InitDiplomacyHelp();
    }



    public void DiplomacyFindFriendship()
    {
        // Every call starts its own coroutine. Overlap between coroutines is handled by the
        // click-count check inside.
        StartCoroutine(DiplomacyFindFriendshipCo());
    }
    private IEnumerator DiplomacyFindFriendshipCo()
    {
        int sum = 0;
        // Takes a snapshot of the click count at start, which is compared before each row is
        // filled.
        int clickedCounter = diplomacyFindClickCount;
        DFShipScrollView.ResetPosition();
        for (int i = 0; i < 195; i++)
        {
            if (OBJFriendshipGroup[i].activeInHierarchy)
            {
                // Every row is hidden first, so a shorter result list does not leave rows from the
                // previous search visible.
                OBJFriendshipGroup[i].SetActive(false);
            }
        }
        // Results fill the rows by position, so row i shows listResult[i]. More than 195 results
        // would index past the row arrays.
        List<int> listResult = SearchCountryFriendship(L_DiplomacyFriendshipFinderLabel.text);
        for (int i = 0; i < listResult.Count; i++)
        {
            // If the player starts another search while this coroutine is still filling rows, the
            // click counts no longer match and the loop stops. A newer search can then take over
            // the rows without two coroutines writing to them at once.
            if (clickedCounter == diplomacyFindClickCount)
            {
                // The value shown is the sum of both directions of the pair; for example, 12 one
                // way and -20 the other shows -8 in red.
                sum = arFriendship[friendshipCriteriaCode, listResult[i]] + arFriendship[listResult[i], friendshipCriteriaCode];
                if (sum >= 0)
                {
                    // NGUI colour tags: green with an explicit plus sign for zero or above, red
                    // for negatives, and [-] closes the colour.
                    L_FriendshipNum[i].text = "[47c83e]+" + sum + "[-]";
                }
                else
                {
                    L_FriendshipNum[i].text = "[ff0000]" + sum + "[-]";
                }
                if (listResult[i] == friendshipCriteriaCode)
                {
                    // The criterion country's own row shows a dash, overwriting the sum set just
                    // above.
                    L_FriendshipNum[i].text = "-";
                }
                L_FriendshipName[i].text = GetCountryName(listResult[i]);
                // myCode is reassigned so a click on this row refers to the country now shown in
                // it, not the one from setup.
                FGroupLabel[i].myCode = listResult[i];
                // Flag sprites are named by country code, so the code's string form selects the
                // sprite.
                DFShipFlagSprite[i].spriteName = listResult[i] + "";
                OBJFriendshipGroup[i].SetActive(true);
                // One row appears per 0.01-second wait, and the click-count check runs again
                // before the next row.
                yield return new WaitForSeconds(0.01f);
            }
            else
            {
                break;
            }
        }
    }
}
