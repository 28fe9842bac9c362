/*
 * Fills the Administrator's per-country statistics, which are kept in parallel lists and a
 * pair-keyed collection, all indexed by a country's position. Each Insert method checks
 * PlayerInformation.isLoadedGame. On a new game it appends fixed constants or defaults, one per
 * index up to listCountryCode.Count. On a loaded game it replaces its field with the matching
 * member of listCurrentSlot[0]. Call order matters: InsertEconomySize multiplies population by GDP
 * per capita at the same index, so both of those tables must be filled first. InsertLandArea is
 * the exception to the pattern, because it appends its constants whether or not the game was
 * loaded.
 */
using UnityEngine;

public partial class Administrator : CustomStructure {

	/// <summary>
	/// Builds the population table. On a new game it appends 195 constants, so the list must start
	/// empty. Any earlier entries would shift every country index by that many places, and a second
	/// call would double the table. On a loaded game the field is replaced outright by the saved
	/// slot's list, so the constants below only shape new games.
	/// </summary>
	void InsertCountryPopulation () {
        // This flag picks the source for every table here except land area: false means constants
        // and defaults, true means the first saved slot.
        if (!PlayerInformation.isLoadedGame) {
            // This is index 0, and each later Add takes the next index, so adding or removing a
            // line here renumbers every later country against the other per-country tables.
            listCountryPopulation.Add(31280518);
            listCountryPopulation.Add(3185413);
            listCountryPopulation.Add(39928947);
            listCountryPopulation.Add(80153);
            listCountryPopulation.Add(22137261);
            listCountryPopulation.Add(90903);
            listCountryPopulation.Add(41803125);
            listCountryPopulation.Add(2983990);
            listCountryPopulation.Add(23630169);
            listCountryPopulation.Add(8526429);
            listCountryPopulation.Add(9514887);
            listCountryPopulation.Add(382571);
            listCountryPopulation.Add(1344111);
            listCountryPopulation.Add(158512570);
            listCountryPopulation.Add(286066);
            listCountryPopulation.Add(9307609);
            listCountryPopulation.Add(11144420);
            listCountryPopulation.Add(339758);
            listCountryPopulation.Add(10599510);
            listCountryPopulation.Add(765552);
            listCountryPopulation.Add(10847664);
            listCountryPopulation.Add(3824746);
            listCountryPopulation.Add(2038587);
            listCountryPopulation.Add(202033670);
            listCountryPopulation.Add(423205);
            listCountryPopulation.Add(7167998);
            listCountryPopulation.Add(16930000);
            listCountryPopulation.Add(53718958);
            listCountryPopulation.Add(10160000);
            listCountryPopulation.Add(15408270);
            listCountryPopulation.Add(22818632);
            listCountryPopulation.Add(35524732);
            listCountryPopulation.Add(503637);
            listCountryPopulation.Add(4709203);
            listCountryPopulation.Add(13211146);
            listCountryPopulation.Add(17772871);
            listCountryPopulation.Add(1393783836);
            listCountryPopulation.Add(48929706);
            listCountryPopulation.Add(752438);
            listCountryPopulation.Add(69360118);
            listCountryPopulation.Add(4558594);
            listCountryPopulation.Add(4937755);
            listCountryPopulation.Add(20804774);
            listCountryPopulation.Add(4272044);
            listCountryPopulation.Add(11258597);
            listCountryPopulation.Add(1153658);
            listCountryPopulation.Add(10740468);
            listCountryPopulation.Add(5640184);
            listCountryPopulation.Add(886313);
            listCountryPopulation.Add(72341);
            listCountryPopulation.Add(10528954);
            listCountryPopulation.Add(1152439);
            listCountryPopulation.Add(15982551);
            listCountryPopulation.Add(83386739);
            listCountryPopulation.Add(6383752);
            listCountryPopulation.Add(778061);
            listCountryPopulation.Add(6536176);
            listCountryPopulation.Add(1283771);
            listCountryPopulation.Add(96506031);
            listCountryPopulation.Add(887027);
            listCountryPopulation.Add(5443497);
            listCountryPopulation.Add(64641279);
            listCountryPopulation.Add(1711294);
            listCountryPopulation.Add(1908954);
            listCountryPopulation.Add(4322842);
            listCountryPopulation.Add(82652256);
            listCountryPopulation.Add(26442178);
            listCountryPopulation.Add(11128404);
            listCountryPopulation.Add(106303);
            listCountryPopulation.Add(15859714);
            listCountryPopulation.Add(12043898);
            listCountryPopulation.Add(1745798);
            listCountryPopulation.Add(803677);
            listCountryPopulation.Add(10461409);
            listCountryPopulation.Add(8260749);
            listCountryPopulation.Add(9933173);
            listCountryPopulation.Add(333135);
            listCountryPopulation.Add(1267401849);
            listCountryPopulation.Add(252812245);
            listCountryPopulation.Add(78470222);
            listCountryPopulation.Add(34768761);
            listCountryPopulation.Add(4677340);
            listCountryPopulation.Add(7822107);
            listCountryPopulation.Add(61070224);
            listCountryPopulation.Add(2798837);
            listCountryPopulation.Add(126999808);
            listCountryPopulation.Add(7504812);
            listCountryPopulation.Add(16606878);
            listCountryPopulation.Add(45545980);
            listCountryPopulation.Add(103942);
            listCountryPopulation.Add(25026588);
            listCountryPopulation.Add(49512026);
            listCountryPopulation.Add(3479371);
            listCountryPopulation.Add(5625015);
            listCountryPopulation.Add(6894098);
            listCountryPopulation.Add(2041111);
            listCountryPopulation.Add(4965914);
            listCountryPopulation.Add(2097511);
            listCountryPopulation.Add(4396873);
            listCountryPopulation.Add(6253452);
            listCountryPopulation.Add(37194);
            listCountryPopulation.Add(300827);
            listCountryPopulation.Add(536761);
            listCountryPopulation.Add(2108434);
            listCountryPopulation.Add(23571962);
            listCountryPopulation.Add(16829144);
            listCountryPopulation.Add(30187896);
            listCountryPopulation.Add(351572);
            listCountryPopulation.Add(15768227);
            listCountryPopulation.Add(430146);
            listCountryPopulation.Add(52772);
            listCountryPopulation.Add(3984457);
            listCountryPopulation.Add(1247151);
            listCountryPopulation.Add(123799215);
            listCountryPopulation.Add(103903);
            listCountryPopulation.Add(3461380);
            listCountryPopulation.Add(38066);
            listCountryPopulation.Add(2881415);
            listCountryPopulation.Add(621542);
            listCountryPopulation.Add(33492909);
            listCountryPopulation.Add(26472977);
            listCountryPopulation.Add(2347988);
            listCountryPopulation.Add(10081);
            listCountryPopulation.Add(28120740);
            listCountryPopulation.Add(16802463);
            listCountryPopulation.Add(4551349);
            listCountryPopulation.Add(6169269);
            listCountryPopulation.Add(18534802);
            listCountryPopulation.Add(178516904);
            listCountryPopulation.Add(5091924);
            listCountryPopulation.Add(3926492);
            listCountryPopulation.Add(185132926);
            listCountryPopulation.Add(21097);
            listCountryPopulation.Add(4550368);
            listCountryPopulation.Add(3926017);
            listCountryPopulation.Add(7476108);
            listCountryPopulation.Add(6917579);
            listCountryPopulation.Add(30769077);
            listCountryPopulation.Add(100096496);
            listCountryPopulation.Add(38220543);
            listCountryPopulation.Add(10610304);
            listCountryPopulation.Add(2267916);
            listCountryPopulation.Add(21640168);
            listCountryPopulation.Add(142467651);
            listCountryPopulation.Add(12100049);
            listCountryPopulation.Add(54789);
            listCountryPopulation.Add(183598);
            listCountryPopulation.Add(109371);
            listCountryPopulation.Add(191831);
            listCountryPopulation.Add(31637);
            listCountryPopulation.Add(197882);
            listCountryPopulation.Add(29369428);
            listCountryPopulation.Add(14548171);
            listCountryPopulation.Add(9468378);
            listCountryPopulation.Add(93306);
            listCountryPopulation.Add(6205382);
            listCountryPopulation.Add(5517102);
            listCountryPopulation.Add(5454154);
            listCountryPopulation.Add(2075592);
            listCountryPopulation.Add(572865);
            listCountryPopulation.Add(10805651);
            listCountryPopulation.Add(53139528);
            listCountryPopulation.Add(11738718);
            listCountryPopulation.Add(47066402);
            listCountryPopulation.Add(21445775);
            listCountryPopulation.Add(38764090);
            listCountryPopulation.Add(543925);
            listCountryPopulation.Add(1267704);
            listCountryPopulation.Add(9631261);
            listCountryPopulation.Add(8157896);
            listCountryPopulation.Add(21986615);
            listCountryPopulation.Add(8408947);
            listCountryPopulation.Add(50757459);
            listCountryPopulation.Add(67222972);
            listCountryPopulation.Add(6993244);
            listCountryPopulation.Add(105782);
            listCountryPopulation.Add(1344235);
            listCountryPopulation.Add(11116899);
            listCountryPopulation.Add(75837020);
            listCountryPopulation.Add(5307171);
            listCountryPopulation.Add(9894);
            listCountryPopulation.Add(38844624);
            listCountryPopulation.Add(44941303);
            listCountryPopulation.Add(9445624);
            listCountryPopulation.Add(63489234);
            listCountryPopulation.Add(322583006);
            listCountryPopulation.Add(3418694);
            listCountryPopulation.Add(29324920);
            listCountryPopulation.Add(258301);
            listCountryPopulation.Add(30851343);
            listCountryPopulation.Add(92547959);
            listCountryPopulation.Add(24968508);
            listCountryPopulation.Add(15021002);
            listCountryPopulation.Add(14599325);
            // This is index 194, the last of the 195 entries, and InsertEconomySize reads up to
            // listCountryCode.Count - 1, so that count must not exceed this length.
            listCountryPopulation.Add(23373517);
        } else {
            // Only the first entry of listCurrentSlot is used, so a loaded game needs at least one
            // slot there, and whatever the field held before is dropped rather than merged.
            listCountryPopulation = listCurrentSlot[0].listCountryPopulation;
        }
	}

    /// <summary>
    /// Builds the GDP-per-capita table the same way as the population table: 195 constants appended
    /// to a list expected to be empty on a new game, or the saved slot's list on a loaded one. Its
    /// positions must line up with listCountryPopulation, because InsertEconomySize multiplies the
    /// entries that share an index.
    /// </summary>
    void InsertCountryGDPPC() {
        if (!PlayerInformation.isLoadedGame) {
            // Index 0, paired with the population at index 0 (31280518) when the economy size is
            // computed.
            listCountryGDPPC.Add(683);
            listCountryGDPPC.Add(4066);
            listCountryGDPPC.Add(5325);
            listCountryGDPPC.Add(41015);
            listCountryGDPPC.Add(5668);
            listCountryGDPPC.Add(13790);
            listCountryGDPPC.Add(14760);
            listCountryGDPPC.Add(3504);
            listCountryGDPPC.Add(65600);
            listCountryGDPPC.Add(50420);
            listCountryGDPPC.Add(7814);
            listCountryGDPPC.Add(22313);
            listCountryGDPPC.Add(24695);
            listCountryGDPPC.Add(980);
            listCountryGDPPC.Add(14854);
            listCountryGDPPC.Add(7664);
            listCountryGDPPC.Add(47261);
            listCountryGDPPC.Add(4894);
            listCountryGDPPC.Add(752);
            listCountryGDPPC.Add(2363);
            listCountryGDPPC.Add(2868);
            listCountryGDPPC.Add(4662);
            listCountryGDPPC.Add(7312);
            listCountryGDPPC.Add(11199);
            listCountryGDPPC.Add(38563);
            listCountryGDPPC.Add(7543);
            listCountryGDPPC.Add(649);
            listCountryGDPPC.Add(1183);
            listCountryGDPPC.Add(229);
            listCountryGDPPC.Add(1008);
            listCountryGDPPC.Add(1329);
            listCountryGDPPC.Add(52270);
            listCountryGDPPC.Add(3731);
            listCountryGDPPC.Add(483);
            listCountryGDPPC.Add(818);
            listCountryGDPPC.Add(15723);
            listCountryGDPPC.Add(6626);
            listCountryGDPPC.Add(7826);
            listCountryGDPPC.Add(846);
            listCountryGDPPC.Add(286);
            listCountryGDPPC.Add(3153);
            listCountryGDPPC.Add(10185);
            listCountryGDPPC.Add(1407);
            listCountryGDPPC.Add(13490);
            listCountryGDPPC.Add(6985);
            listCountryGDPPC.Add(25197);
            listCountryGDPPC.Add(19510);
            listCountryGDPPC.Add(59921);
            listCountryGDPPC.Add(1668);
            listCountryGDPPC.Add(6915);
            listCountryGDPPC.Add(5826);
            listCountryGDPPC.Add(4362);
            listCountryGDPPC.Add(6003);
            listCountryGDPPC.Add(3110);
            listCountryGDPPC.Add(3826);
            listCountryGDPPC.Add(24480);
            listCountryGDPPC.Add(507);
            listCountryGDPPC.Add(19328);
            listCountryGDPPC.Add(354);
            listCountryGDPPC.Add(4578);
            listCountryGDPPC.Add(49265);
            listCountryGDPPC.Add(42339);
            listCountryGDPPC.Add(10151);
            listCountryGDPPC.Add(512);
            listCountryGDPPC.Add(3715);
            listCountryGDPPC.Add(45091);
            listCountryGDPPC.Add(1846);
            listCountryGDPPC.Add(21722);
            listCountryGDPPC.Add(7843);
            listCountryGDPPC.Add(3478);
            listCountryGDPPC.Add(573);
            listCountryGDPPC.Add(510);
            listCountryGDPPC.Add(3739);
            listCountryGDPPC.Add(706);
            listCountryGDPPC.Add(2293);
            listCountryGDPPC.Add(13058);
            listCountryGDPPC.Add(46520);
            listCountryGDPPC.Add(1548);
            listCountryGDPPC.Add(3475);
            listCountryGDPPC.Add(6363);
            listCountryGDPPC.Add(5790);
            listCountryGDPPC.Add(50155);
            listCountryGDPPC.Add(37704);
            listCountryGDPPC.Add(35243);
            listCountryGDPPC.Add(5126);
            listCountryGDPPC.Add(38528);
            listCountryGDPPC.Add(4618);
            listCountryGDPPC.Add(13650);
            listCountryGDPPC.Add(994);
            listCountryGDPPC.Add(1705);
            listCountryGDPPC.Add(583);
            listCountryGDPPC.Add(26482);
            listCountryGDPPC.Add(52198);
            listCountryGDPPC.Add(1303);
            listCountryGDPPC.Add(1589);
            listCountryGDPPC.Add(15097);
            listCountryGDPPC.Add(9793);
            listCountryGDPPC.Add(1075);
            listCountryGDPPC.Add(356);
            listCountryGDPPC.Add(12029);
            listCountryGDPPC.Add(152933);
            listCountryGDPPC.Add(15381);
            listCountryGDPPC.Add(113373);
            listCountryGDPPC.Add(5110);
            listCountryGDPPC.Add(447);
            listCountryGDPPC.Add(355);
            listCountryGDPPC.Add(10514);
            listCountryGDPPC.Add(8220);
            listCountryGDPPC.Add(691);
            listCountryGDPPC.Add(22242);
            listCountryGDPPC.Add(3586);
            listCountryGDPPC.Add(1418);
            listCountryGDPPC.Add(9593);
            listCountryGDPPC.Add(10293);
            listCountryGDPPC.Add(3216);
            listCountryGDPPC.Add(2285);
            listCountryGDPPC.Add(173377);
            listCountryGDPPC.Add(4056);
            listCountryGDPPC.Add(7109);
            listCountryGDPPC.Add(2952);
            listCountryGDPPC.Add(579);
            listCountryGDPPC.Add(5462);
            listCountryGDPPC.Add(6954);
            listCountryGDPPC.Add(656);
            listCountryGDPPC.Add(50930);
            listCountryGDPPC.Add(41952);
            listCountryGDPPC.Add(1851);
            listCountryGDPPC.Add(395);
            listCountryGDPPC.Add(2966);
            listCountryGDPPC.Add(103586);
            listCountryGDPPC.Add(21929);
            listCountryGDPPC.Add(1238);
            listCountryGDPPC.Add(11480);
            listCountryGDPPC.Add(1653);
            listCountryGDPPC.Add(10472);
            listCountryGDPPC.Add(2106);
            listCountryGDPPC.Add(4294);
            listCountryGDPPC.Add(6593);
            listCountryGDPPC.Add(2765);
            listCountryGDPPC.Add(13760);
            listCountryGDPPC.Add(21429);
            listCountryGDPPC.Add(93352);
            listCountryGDPPC.Add(8705);
            listCountryGDPPC.Add(14680);
            listCountryGDPPC.Add(620);
            listCountryGDPPC.Add(13710);
            listCountryGDPPC.Add(7328);
            listCountryGDPPC.Add(6484);
            listCountryGDPPC.Add(3632);
            listCountryGDPPC.Add(57293);
            listCountryGDPPC.Add(1770);
            listCountryGDPPC.Add(25962);
            listCountryGDPPC.Add(1072);
            listCountryGDPPC.Add(6313);
            listCountryGDPPC.Add(15565);
            listCountryGDPPC.Add(725);
            listCountryGDPPC.Add(54649);
            listCountryGDPPC.Add(17573);
            listCountryGDPPC.Add(23161);
            listCountryGDPPC.Add(1912);
            listCountryGDPPC.Add(600);
            listCountryGDPPC.Add(6936);
            listCountryGDPPC.Add(1045);
            listCountryGDPPC.Add(28944);
            listCountryGDPPC.Add(3159);
            listCountryGDPPC.Add(1438);
            listCountryGDPPC.Add(9826);
            listCountryGDPPC.Add(2819);
            listCountryGDPPC.Add(60566);
            listCountryGDPPC.Add(84854);
            listCountryGDPPC.Add(1606);
            listCountryGDPPC.Add(1036);
            listCountryGDPPC.Add(608);
            listCountryGDPPC.Add(6270);
            listCountryGDPPC.Add(590);
            listCountryGDPPC.Add(4173);
            listCountryGDPPC.Add(18240);
            listCountryGDPPC.Add(4263);
            listCountryGDPPC.Add(10972);
            listCountryGDPPC.Add(7987);
            listCountryGDPPC.Add(3882);
            listCountryGDPPC.Add(598);
            listCountryGDPPC.Add(4024);
            listCountryGDPPC.Add(43049);
            listCountryGDPPC.Add(42423);
            listCountryGDPPC.Add(52392);
            listCountryGDPPC.Add(16351);
            listCountryGDPPC.Add(1977);
            listCountryGDPPC.Add(3040);
            listCountryGDPPC.Add(12213);
            listCountryGDPPC.Add(1868);
            listCountryGDPPC.Add(1422);
            listCountryGDPPC.Add(1540);
            listCountryGDPPC.Add(714);
            // Index 194; the population table also ends at index 194, so the two tables have the
            // same length.
            listCountryGDPPC.Add(21571);
        } else {
            // As with population, a loaded game takes the saved list whole, so changing a constant
            // above never alters an existing save.
            listCountryGDPPC = listCurrentSlot[0].listCountryGDPPC;
        }
    }

    /// <summary>
    /// Derives each country's economy size as population times GDP per capita at the same index. On
    /// a new game it must run after InsertCountryPopulation and InsertCountryGDPPC, or the indexing
    /// below reads past the end of empty tables. On a loaded game the stored sizes are used as they
    /// are and are not recomputed from the loaded population and GDP-per-capita lists.
    /// </summary>
    void InsertEconomySize() {
        if (!PlayerInformation.isLoadedGame) {
            // The loop bound is listCountryCode.Count, not the table lengths, so neither source
            // table may be shorter than the code list.
            for(int i = 0; i < listCountryCode.Count; i++) {
                // For example, index 1 gets 3185413 times 4066 and index 3 gets 80153 times 41015,
                // each product appended in index order so position i of the result matches country
                // i.
                listEconomySize.Add(listCountryPopulation[i] * listCountryGDPPC[i]);
            }
        } else {
            // The saved sizes replace the field even if the population and GDP-per-capita lists
            // loaded with them would multiply to different values.
            listEconomySize = listCurrentSlot[0].listEconomySize;
        }
    }

    /// <summary>
    /// Gives every country the same starting defense expense of 0.1 on a new game, or restores the
    /// saved values. The saved member is named listDefenseExpenses, plural, while the field filled
    /// here is listDefenseExpense.
    /// </summary>
    void InsertDefenseExpense() {
        if (!PlayerInformation.isLoadedGame) {
            // The entry count follows listCountryCode, not the population table, so this list gets
            // one value per code even if the tables differ in length.
            for (int i = 0; i < listCountryCode.Count; i++) {
                listDefenseExpense.Add(0.1f);
            }
        } else {
            listDefenseExpense = listCurrentSlot[0].listDefenseExpenses;
        }
    }

    /// <summary>
    /// Starts every country in a group of its own on a new game. The group code equals the
    /// country's index, so index 0 gets 0 and index 7 gets 7, and no two countries share a code at
    /// the start. A loaded game restores the saved grouping instead.
    /// </summary>
    void InsertGroupCode() {
        if (!PlayerInformation.isLoadedGame) {
            for (int i = 0; i < listCountryCode.Count; i++) {
                listGroupCode.Add(i);
            }
        } else {
            listGroupCode = listCurrentSlot[0].listGroupCode;
        }
    }

    /// <summary>
    /// Fills one stability value per country code, drawn at random on a new game or taken from the
    /// saved slot on a loaded one.
    /// </summary>
    void InsertCountryStability() {
        if (!PlayerInformation.isLoadedGame) {
            for (int i = 0; i < listCountryCode.Count; i++) {
                // Unity's float Random.Range includes both ends, so each country draws a starting
                // stability between 0.78 and 0.95. Two new games will usually differ, and only a
                // loaded game reproduces earlier values.
                listCountryStability.Add(Random.Range(0.78f, 0.95f));
            }
        } else {
            // Loading keeps the saved stabilities, so the random draw above happens only once per
            // new game.
            listCountryStability = listCurrentSlot[0].listCountryStability;
        }
    }

    /// <summary>
    /// Writes the value GetCountryStability gives for myCountryCode into
    /// S_CountryStability.fillAmount. It has no new-game or loaded-game branch of its own and shows
    /// whatever that call returns at the moment it runs, so it belongs after the stability list and
    /// myCountryCode are set.
    /// </summary>
    void InitCountryStability() {
        S_CountryStability.fillAmount = GetCountryStability(myCountryCode);
    }

    /// <summary>
    /// Creates a death counter for every ordered pair of country indices, including a country
    /// paired with itself, so N country codes give N times N entries; 195 codes would give 38025
    /// keys. The two orders of a pair are kept apart: i=2, j=5 gives the key "2_5" and the reverse
    /// gives "5_2".
    /// </summary>
    void InsertAmountDeath() {
        if (!PlayerInformation.isLoadedGame) {
            for (int i = 0; i < listCountryCode.Count; i++) {
                for(int j = 0; j < listCountryCode.Count; j++) {
                    // The underscore keeps keys distinct where plain concatenation would not: i=1,
                    // j=23 gives "1_23" and i=12, j=3 gives "12_3", but without it both would be
                    // "123". Every counter starts at 0. A second call would add the same keys
                    // again, so this must run once on a fresh collection.
                    dicAmountDeath.Add(i.ToString() + "_" + j.ToString(), 0);
                }
            }
        } else {
            // A loaded game takes the saved counters, keeping whatever pairs and totals the save
            // holds.
            dicAmountDeath = listCurrentSlot[0].dicAmountDeath;
        }
    }

    /// <summary>
    /// Sets every country's status to 0 on a new game, one entry per country code, or restores the
    /// saved statuses. Zero is the only value written here.
    /// </summary>
    void InsertCountryStatus() {
        if (!PlayerInformation.isLoadedGame) {
            for (int i = 0; i < listCountryCode.Count; i++) {
                listCountryStatus.Add(0);
            }
        } else {
            // The saved statuses replace the field whole, so any non-zero values from the earlier
            // session carry over.
            listCountryStatus = listCurrentSlot[0].listCountryStatus;
        }
    }

    /// <summary>
    /// Starts the damaged-population amount at 0 for each country code on a new game, so a fresh
    /// game begins with no recorded damage. A loaded game restores the saved amounts instead.
    /// </summary>
    void InsertDamagedPop() {
        if (!PlayerInformation.isLoadedGame) {
            for (int i = 0; i < listCountryCode.Count; i++) {
                listAmountDamagePop.Add(0);
            }
        } else {
            listAmountDamagePop = listCurrentSlot[0].listAmountDamagePop;
        }
    }

    /// <summary>
    /// Same pattern as the damaged-population list: zeros for each country code on a new game, the
    /// saved amounts on a loaded one. The two damage lists are filled separately and must both
    /// follow listCountryCode's length.
    /// </summary>
    void InsertDamagedGDP() {
        if (!PlayerInformation.isLoadedGame) {
            for (int i = 0; i < listCountryCode.Count; i++) {
                listAmountDamageGDP.Add(0);
            }
        } else {
            listAmountDamageGDP = listCurrentSlot[0].listAmountDamageGDP;
        }
    }

    /// <summary>
    /// Appends 195 land-area constants with no isLoadedGame branch, so this runs the same way for
    /// new and loaded games and land area is never read from a save. Because it only appends, it
    /// must be called once on an empty list. Position k here should describe the same country as
    /// position k in the population and GDP-per-capita tables.
    /// </summary>
    void InsertLandArea() {
        // Index 0; when editing, keep the line order matched to the other per-country tables.
        listLandArea.Add(652230);
        listLandArea.Add(27398);
        listLandArea.Add(2381741);
        listLandArea.Add(468);
        listLandArea.Add(1246700);
        listLandArea.Add(442);
        listLandArea.Add(2736690);
        listLandArea.Add(29843);
        listLandArea.Add(7633565);
        listLandArea.Add(83871);
        listLandArea.Add(86100);
        listLandArea.Add(13880);
        listLandArea.Add(765);
        listLandArea.Add(130168);
        listLandArea.Add(431);
        listLandArea.Add(202900);
        listLandArea.Add(30278);
        listLandArea.Add(22806);
        listLandArea.Add(110622);
        listLandArea.Add(38394);
        listLandArea.Add(1083301);
        listLandArea.Add(51209);
        listLandArea.Add(566730);
        listLandArea.Add(8460415);
        listLandArea.Add(5265);
        listLandArea.Add(108489);
        listLandArea.Add(273800);
        listLandArea.Add(653508);
        listLandArea.Add(25680);
        listLandArea.Add(176515);
        listLandArea.Add(472710);
        listLandArea.Add(9093507);
        listLandArea.Add(4033);
        listLandArea.Add(622984);
        listLandArea.Add(1259200);
        listLandArea.Add(743812);
        listLandArea.Add(9326410);
        listLandArea.Add(1038700);
        listLandArea.Add(1862);
        listLandArea.Add(2267048);
        listLandArea.Add(341500);
        listLandArea.Add(51060);
        listLandArea.Add(318003);
        listLandArea.Add(55974);
        listLandArea.Add(109820);
        listLandArea.Add(9241);
        listLandArea.Add(77247);
        listLandArea.Add(42434);
        listLandArea.Add(23180);
        listLandArea.Add(751);
        listLandArea.Add(48320);
        listLandArea.Add(14874);
        listLandArea.Add(256369);
        listLandArea.Add(995450);
        listLandArea.Add(20721);
        listLandArea.Add(28051);
        listLandArea.Add(117600);
        listLandArea.Add(42388);
        listLandArea.Add(1104300);
        listLandArea.Add(18272);
        listLandArea.Add(303815);
        listLandArea.Add(640427);
        listLandArea.Add(257667);
        listLandArea.Add(11295);
        listLandArea.Add(69700);
        listLandArea.Add(348672);
        listLandArea.Add(2275533);
        listLandArea.Add(130647);
        listLandArea.Add(344);
        listLandArea.Add(107159);
        listLandArea.Add(245717);
        listLandArea.Add(28120);
        listLandArea.Add(196849);
        listLandArea.Add(27560);
        listLandArea.Add(111890);
        listLandArea.Add(89608);
        listLandArea.Add(100250);
        listLandArea.Add(2864021);
        listLandArea.Add(1811569);
        listLandArea.Add(1531595);
        listLandArea.Add(437367);
        listLandArea.Add(68883);
        listLandArea.Add(20330);
        listLandArea.Add(294140);
        listLandArea.Add(10831);
        listLandArea.Add(364485);
        listLandArea.Add(88802);
        listLandArea.Add(2699700);
        listLandArea.Add(569140);
        listLandArea.Add(811);
        listLandArea.Add(120408);
        listLandArea.Add(99909);
        listLandArea.Add(17818);
        listLandArea.Add(191801);
        listLandArea.Add(230800);
        listLandArea.Add(62249);
        listLandArea.Add(10230);
        listLandArea.Add(30355);
        listLandArea.Add(96320);
        listLandArea.Add(1759540);
        listLandArea.Add(160);
        listLandArea.Add(62680);
        listLandArea.Add(2586);
        listLandArea.Add(25433);
        listLandArea.Add(581540);
        listLandArea.Add(94080);
        listLandArea.Add(329613);
        listLandArea.Add(298);
        listLandArea.Add(1220190);
        listLandArea.Add(316);
        listLandArea.Add(181);
        listLandArea.Add(1025520);
        listLandArea.Add(2030);
        listLandArea.Add(1943945);
        listLandArea.Add(702);
        listLandArea.Add(32891);
        listLandArea.Add(2);
        listLandArea.Add(1553556);
        listLandArea.Add(13452);
        listLandArea.Add(446300);
        listLandArea.Add(786380);
        listLandArea.Add(823290);
        listLandArea.Add(21);
        listLandArea.Add(143351);
        listLandArea.Add(33893);
        listLandArea.Add(262443);
        listLandArea.Add(119990);
        listLandArea.Add(1266700);
        listLandArea.Add(910768);
        listLandArea.Add(304282);
        listLandArea.Add(309500);
        listLandArea.Add(881912);
        listLandArea.Add(459);
        listLandArea.Add(5640);
        listLandArea.Add(74340);
        listLandArea.Add(452860);
        listLandArea.Add(397302);
        listLandArea.Add(1279996);
        listLandArea.Add(298170);
        listLandArea.Add(311888);
        listLandArea.Add(91470);
        listLandArea.Add(11586);
        listLandArea.Add(229891);
        listLandArea.Add(16377742);
        listLandArea.Add(24668);
        listLandArea.Add(261);
        listLandArea.Add(606);
        listLandArea.Add(389);
        listLandArea.Add(2821);
        listLandArea.Add(61);
        listLandArea.Add(960);
        listLandArea.Add(2149690);
        listLandArea.Add(192530);
        listLandArea.Add(88246);
        listLandArea.Add(455);
        listLandArea.Add(71620);
        listLandArea.Add(687);
        listLandArea.Add(48105);
        listLandArea.Add(20151);
        listLandArea.Add(27986);
        listLandArea.Add(627337);
        listLandArea.Add(1214470);
        listLandArea.Add(619745);
        listLandArea.Add(498980);
        listLandArea.Add(62732);
        listLandArea.Add(1886068);
        listLandArea.Add(156000);
        listLandArea.Add(17204);
        listLandArea.Add(410335);
        listLandArea.Add(39997);
        listLandArea.Add(183630);
        listLandArea.Add(141510);
        listLandArea.Add(885800);
        listLandArea.Add(510890);
        listLandArea.Add(54385);
        listLandArea.Add(717);
        listLandArea.Add(5128);
        listLandArea.Add(155360);
        listLandArea.Add(769632);
        listLandArea.Add(469930);
        listLandArea.Add(26);
        listLandArea.Add(197100);
        listLandArea.Add(553544);
        listLandArea.Add(83600);
        listLandArea.Add(241930);
        listLandArea.Add(9161966);
        listLandArea.Add(175015);
        listLandArea.Add(425400);
        listLandArea.Add(12189);
        listLandArea.Add(882050);
        listLandArea.Add(310070);
        listLandArea.Add(527968);
        listLandArea.Add(743398);
        listLandArea.Add(386847);
        // Index 194, the last entry, giving this table the same 195 positions as the population
        // and GDP-per-capita tables.
        listLandArea.Add(32260);
    }
}
