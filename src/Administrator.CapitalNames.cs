public partial class Administrator : CustomStructure
{

    /// <summary>
    /// Fills the shared field dicCountryCapitalCityName with capital-city names in two languages,
    /// under keys of the form "&lt;index&gt;_&lt;language&gt;". It takes no input, returns nothing
    /// and writes nothing else, so all of its effect lands in that field, which must already refer
    /// to a collection when this runs. The English block comes first for indices 0 to 194, then the
    /// Korean block for the same indices: 195 entries per language and 390 Add calls in all. A
    /// second call on the same collection would add every key again, so what happens then depends
    /// on how that collection treats a repeated key.
    /// </summary>
    void InsertCapitalCityName()
    {
        

        // Each key is a decimal index with no leading zeros, an underscore and a lowercase
        // language word. For index 0 in English that gives "0_english", which maps to "Kabul".
        // Code that reads a name back must build the key in exactly this form. "00_english" or
        // "0_English" would not reach this entry unless the collection's comparer treats those
        // strings as equal.
        dicCountryCapitalCityName.Add("0_english", "Kabul");
        dicCountryCapitalCityName.Add("1_english", "Tirana");
        dicCountryCapitalCityName.Add("2_english", "Algiers");
        // Values are stored exactly as written, with capitals, spaces and punctuation kept.
        // "Andorra la Vella" keeps its two inner spaces and its lowercase "la". Nothing here
        // trims, folds case or normalises the text, so any comparison against typed input must do
        // that work itself.
        dicCountryCapitalCityName.Add("3_english", "Andorra la Vella");
        dicCountryCapitalCityName.Add("4_english", "Luanda");
        // Apostrophes and periods, as in "St. John's", are part of the stored value. Code that
        // puts these names inside quoted text, file formats or query strings must escape the
        // apostrophe, or the surrounding syntax breaks on this entry.
        dicCountryCapitalCityName.Add("5_english", "St. John's");
        dicCountryCapitalCityName.Add("6_english", "Buenos Aires");
        dicCountryCapitalCityName.Add("7_english", "Yerevan");
        dicCountryCapitalCityName.Add("8_english", "Canberra");
        dicCountryCapitalCityName.Add("9_english", "Vienna");
        dicCountryCapitalCityName.Add("10_english", "Baku");
        // Multi-digit indices need no padding, because the underscore marks where the number ends.
        // "11_english" and "1_english" are different keys. Splitting either one at its underscore
        // gives back the number text and the language word: "11" and "english" here.
        dicCountryCapitalCityName.Add("11_english", "Nassau");
        dicCountryCapitalCityName.Add("12_english", "Manama");
        dicCountryCapitalCityName.Add("13_english", "Dhaka");
        dicCountryCapitalCityName.Add("14_english", "Bridgetown");
        dicCountryCapitalCityName.Add("15_english", "Minsk");
        dicCountryCapitalCityName.Add("16_english", "Brussels");
        dicCountryCapitalCityName.Add("17_english", "Belmopan");
        // The hyphen in "Porto-Novo" stays in the English value, while the Korean entry for index
        // 18 is one unbroken word. The two forms of one index need not match in length, spacing or
        // punctuation, so code must not derive one language's text from the other's; it should
        // read each from its own key.
        dicCountryCapitalCityName.Add("18_english", "Porto-Novo");
        dicCountryCapitalCityName.Add("19_english", "Thimphu");
        dicCountryCapitalCityName.Add("20_english", "La Paz");
        dicCountryCapitalCityName.Add("21_english", "Sarajevo");
        dicCountryCapitalCityName.Add("22_english", "Gaborone");
        dicCountryCapitalCityName.Add("23_english", "Brasilia");
        dicCountryCapitalCityName.Add("24_english", "Bandar Seri Begawan");
        dicCountryCapitalCityName.Add("25_english", "Sofia");
        dicCountryCapitalCityName.Add("26_english", "Ougadougou");
        dicCountryCapitalCityName.Add("27_english", "Naypyidaw");
        dicCountryCapitalCityName.Add("28_english", "Bujumbura");
        dicCountryCapitalCityName.Add("29_english", "PhnomPenh");
        dicCountryCapitalCityName.Add("30_english", "Yaounde");
        dicCountryCapitalCityName.Add("31_english", "Ottawa");
        dicCountryCapitalCityName.Add("32_english", "Praia");
        dicCountryCapitalCityName.Add("33_english", "Bangui");
        dicCountryCapitalCityName.Add("34_english", "N'Djamena");
        dicCountryCapitalCityName.Add("35_english", "Santiago");
        dicCountryCapitalCityName.Add("36_english", "Beijing");
        dicCountryCapitalCityName.Add("37_english", "Bogota");
        dicCountryCapitalCityName.Add("38_english", "Moroni");
        dicCountryCapitalCityName.Add("39_english", "Kinshasa");
        dicCountryCapitalCityName.Add("40_english", "Brazzaville");
        dicCountryCapitalCityName.Add("41_english", "San Jose");
        dicCountryCapitalCityName.Add("42_english", "Yamoussoukro");
        dicCountryCapitalCityName.Add("43_english", "Zagreb");
        dicCountryCapitalCityName.Add("44_english", "Havana");
        dicCountryCapitalCityName.Add("45_english", "Nicosia");
        dicCountryCapitalCityName.Add("46_english", "Praque");
        dicCountryCapitalCityName.Add("47_english", "Copenhagen");
        dicCountryCapitalCityName.Add("48_english", "Djibouti");
        dicCountryCapitalCityName.Add("49_english", "Roseau");
        dicCountryCapitalCityName.Add("50_english", "Santo Domingo");
        // Each English line uses an index one higher than the line before, so an entry's index
        // equals its position in the block counted from zero; "51_english" is the fifty-second
        // line. Inserting a city in the middle without renumbering every later key, in both
        // blocks, would reuse an existing key and shift the pairing between languages.
        dicCountryCapitalCityName.Add("51_english", "Dili");
        dicCountryCapitalCityName.Add("52_english", "Quito");
        dicCountryCapitalCityName.Add("53_english", "Cairo");
        dicCountryCapitalCityName.Add("54_english", "San Salvador");
        dicCountryCapitalCityName.Add("55_english", "Malabo");
        dicCountryCapitalCityName.Add("56_english", "Asmara");
        dicCountryCapitalCityName.Add("57_english", "Tallinn");
        dicCountryCapitalCityName.Add("58_english", "Addis Ababa");
        dicCountryCapitalCityName.Add("59_english", "Suva");
        dicCountryCapitalCityName.Add("60_english", "Helsinki");
        dicCountryCapitalCityName.Add("61_english", "Paris");
        dicCountryCapitalCityName.Add("62_english", "Libreville");
        dicCountryCapitalCityName.Add("63_english", "Banjul");
        dicCountryCapitalCityName.Add("64_english", "Tbilisi");
        dicCountryCapitalCityName.Add("65_english", "Berlin");
        dicCountryCapitalCityName.Add("66_english", "Accra");
        dicCountryCapitalCityName.Add("67_english", "Athens");
        dicCountryCapitalCityName.Add("68_english", "St. George's");
        dicCountryCapitalCityName.Add("69_english", "Guatemala City");
        dicCountryCapitalCityName.Add("70_english", "Conakry");
        dicCountryCapitalCityName.Add("71_english", "Bissau");
        dicCountryCapitalCityName.Add("72_english", "Georgetown");
        dicCountryCapitalCityName.Add("73_english", "Port-au-Prince");
        dicCountryCapitalCityName.Add("74_english", "Tegucigalpa");
        dicCountryCapitalCityName.Add("75_english", "Budapest");
        dicCountryCapitalCityName.Add("76_english", "Reykjavik");
        dicCountryCapitalCityName.Add("77_english", "New Delhi");
        dicCountryCapitalCityName.Add("78_english", "Jakarta");
        dicCountryCapitalCityName.Add("79_english", "Tehran");
        dicCountryCapitalCityName.Add("80_english", "Baghdad");
        dicCountryCapitalCityName.Add("81_english", "Dublin");
        dicCountryCapitalCityName.Add("82_english", "Jerusalem");
        dicCountryCapitalCityName.Add("83_english", "Rome");
        dicCountryCapitalCityName.Add("84_english", "Kingston");
        // A worked lookup: index 85 plus "_" plus "english" gives "85_english", which finds
        // "Tokyo". The same number with "korean" reaches the matching entry in the Korean block
        // further down. One integer therefore selects the same place in either language.
        dicCountryCapitalCityName.Add("85_english", "Tokyo");
        dicCountryCapitalCityName.Add("86_english", "Amman");
        dicCountryCapitalCityName.Add("87_english", "Astana");
        dicCountryCapitalCityName.Add("88_english", "Nairobi");
        dicCountryCapitalCityName.Add("89_english", "Tarawa Atoll");
        dicCountryCapitalCityName.Add("90_english", "Pyongyang");
        // Its Korean partner is the "91_korean" entry. Only the shared number links the two, so
        // editing or removing one side of the pair without the other leaves the languages
        // disagreeing for index 91, and no check in this method would notice.
        dicCountryCapitalCityName.Add("91_english", "Seoul");
        dicCountryCapitalCityName.Add("92_english", "Kuwait City");
        dicCountryCapitalCityName.Add("93_english", "Bishkek");
        dicCountryCapitalCityName.Add("94_english", "Vientiane");
        dicCountryCapitalCityName.Add("95_english", "Riga");
        dicCountryCapitalCityName.Add("96_english", "Beirut");
        dicCountryCapitalCityName.Add("97_english", "Maseru");
        dicCountryCapitalCityName.Add("98_english", "Monrovia");
        dicCountryCapitalCityName.Add("99_english", "Tripoli");
        // From here on the index part has three digits. Key length grows from 9 characters
        // ("0_english") to 11 ("100_english"), which matters only to code that assumes fixed-width
        // keys or slices the index out by position instead of splitting at the underscore.
        dicCountryCapitalCityName.Add("100_english", "Vaduz");
        dicCountryCapitalCityName.Add("101_english", "Vilnius");
        dicCountryCapitalCityName.Add("102_english", "Luxembourg");
        dicCountryCapitalCityName.Add("103_english", "Skopje");
        dicCountryCapitalCityName.Add("104_english", "Antananarivo");
        dicCountryCapitalCityName.Add("105_english", "Lilongwe");
        dicCountryCapitalCityName.Add("106_english", "Kuala Lumpur");
        dicCountryCapitalCityName.Add("107_english", "Male");
        dicCountryCapitalCityName.Add("108_english", "Bamako");
        dicCountryCapitalCityName.Add("109_english", "Valletta");
        dicCountryCapitalCityName.Add("110_english", "Majuro");
        dicCountryCapitalCityName.Add("111_english", "Nouakchott");
        dicCountryCapitalCityName.Add("112_english", "Port Louis");
        dicCountryCapitalCityName.Add("113_english", "Mexico City");
        dicCountryCapitalCityName.Add("114_english", "Palikir");
        dicCountryCapitalCityName.Add("115_english", "Chisinau");
        dicCountryCapitalCityName.Add("116_english", "Monaco");
        dicCountryCapitalCityName.Add("117_english", "Ulaanbaatar");
        dicCountryCapitalCityName.Add("118_english", "Podgorica");
        dicCountryCapitalCityName.Add("119_english", "Rabat");
        dicCountryCapitalCityName.Add("120_english", "Maputo");
        dicCountryCapitalCityName.Add("121_english", "Windhoek");
        dicCountryCapitalCityName.Add("122_english", "Yaren");
        dicCountryCapitalCityName.Add("123_english", "Kathmandu");
        dicCountryCapitalCityName.Add("124_english", "Amsterdam");
        dicCountryCapitalCityName.Add("125_english", "Wellington");
        dicCountryCapitalCityName.Add("126_english", "Managua");
        dicCountryCapitalCityName.Add("127_english", "Niamey");
        dicCountryCapitalCityName.Add("128_english", "Abuja");
        dicCountryCapitalCityName.Add("129_english", "Oslo");
        dicCountryCapitalCityName.Add("130_english", "Muscat");
        dicCountryCapitalCityName.Add("131_english", "Islamabad");
        dicCountryCapitalCityName.Add("132_english", "Melekeok");
        dicCountryCapitalCityName.Add("133_english", "Ramallah");
        // Several English values share the word "City": indices 69, 92, 113 and 134 ("Guatemala
        // City", "Kuwait City", "Mexico City" and "Panama City"). A substring search for "City"
        // over the values therefore returns four indices, not one.
        dicCountryCapitalCityName.Add("134_english", "Panama City");
        dicCountryCapitalCityName.Add("135_english", "Port Moresby");
        dicCountryCapitalCityName.Add("136_english", "Asuncion");
        dicCountryCapitalCityName.Add("137_english", "Lima");
        dicCountryCapitalCityName.Add("138_english", "Manila");
        dicCountryCapitalCityName.Add("139_english", "Warsaw");
        dicCountryCapitalCityName.Add("140_english", "Lisbon");
        dicCountryCapitalCityName.Add("141_english", "Doha");
        dicCountryCapitalCityName.Add("142_english", "Bucharest");
        dicCountryCapitalCityName.Add("143_english", "Moscow");
        dicCountryCapitalCityName.Add("144_english", "Kigali");
        dicCountryCapitalCityName.Add("145_english", "Basseterre");
        dicCountryCapitalCityName.Add("146_english", "Castries");
        dicCountryCapitalCityName.Add("147_english", "Kingstown");
        dicCountryCapitalCityName.Add("148_english", "Apia");
        dicCountryCapitalCityName.Add("149_english", "San Marino");
        dicCountryCapitalCityName.Add("150_english", "Sao Tome");
        dicCountryCapitalCityName.Add("151_english", "Riyadh");
        dicCountryCapitalCityName.Add("152_english", "Dakar");
        dicCountryCapitalCityName.Add("153_english", "Belgrade");
        // Only keys identify entries, and nothing here checks that values are distinct. A reverse
        // lookup from a name to its index has to cope with a name that is absent, and with one
        // that another index might also carry.
        dicCountryCapitalCityName.Add("154_english", "Victoria");
        dicCountryCapitalCityName.Add("155_english", "Freetown");
        dicCountryCapitalCityName.Add("156_english", "Singapore");
        dicCountryCapitalCityName.Add("157_english", "Bratislava");
        dicCountryCapitalCityName.Add("158_english", "Ljubljana");
        dicCountryCapitalCityName.Add("159_english", "Honiara");
        dicCountryCapitalCityName.Add("160_english", "Mogadishu");
        dicCountryCapitalCityName.Add("161_english", "Pretoria");
        dicCountryCapitalCityName.Add("162_english", "Juba");
        dicCountryCapitalCityName.Add("163_english", "Madrid");
        dicCountryCapitalCityName.Add("164_english", "Colombo");
        dicCountryCapitalCityName.Add("165_english", "Khartoum");
        dicCountryCapitalCityName.Add("166_english", "Paramaribo");
        dicCountryCapitalCityName.Add("167_english", "Mbabane");
        dicCountryCapitalCityName.Add("168_english", "Stockholm");
        dicCountryCapitalCityName.Add("169_english", "Bern");
        dicCountryCapitalCityName.Add("170_english", "Damascus");
        dicCountryCapitalCityName.Add("171_english", "Dushanbe");
        dicCountryCapitalCityName.Add("172_english", "Dodoma");
        dicCountryCapitalCityName.Add("173_english", "Bangkok");
        dicCountryCapitalCityName.Add("174_english", "Lome");
        dicCountryCapitalCityName.Add("175_english", "Nuku alofa");
        dicCountryCapitalCityName.Add("176_english", "Port of Spain");
        dicCountryCapitalCityName.Add("177_english", "Tunis");
        dicCountryCapitalCityName.Add("178_english", "Ankara");
        dicCountryCapitalCityName.Add("179_english", "Ashgabat");
        dicCountryCapitalCityName.Add("180_english", "Funafuti");
        dicCountryCapitalCityName.Add("181_english", "Kampala");
        dicCountryCapitalCityName.Add("182_english", "Kiev");
        dicCountryCapitalCityName.Add("183_english", "Abu Dhabi");
        dicCountryCapitalCityName.Add("184_english", "London");
        dicCountryCapitalCityName.Add("185_english", "Washington");
        dicCountryCapitalCityName.Add("186_english", "Montevideo");
        dicCountryCapitalCityName.Add("187_english", "Tashkent");
        dicCountryCapitalCityName.Add("188_english", "Port Vila");
        dicCountryCapitalCityName.Add("189_english", "Caracas");
        dicCountryCapitalCityName.Add("190_english", "Hanoi");
        dicCountryCapitalCityName.Add("191_english", "Sana'a");
        dicCountryCapitalCityName.Add("192_english", "Lusaka");
        dicCountryCapitalCityName.Add("193_english", "Harare");
        // "194_english" closes the English block, so 194 is the highest English index. A key such
        // as "195_english" gets no entry from this method. A new city would take the next free
        // index, 195, and needs both its English and its Korean key added.
        dicCountryCapitalCityName.Add("194_english", "Taipei");
        // The Korean block repeats indices 0 to 194 with the suffix "korean", so "0_korean" pairs
        // with "0_english". It follows the English block only by its place in the method; for
        // keyed lookup that order plays no part, and only the key text ties a Korean entry to its
        // English partner.
        dicCountryCapitalCityName.Add("0_korean", "카불");
        dicCountryCapitalCityName.Add("1_korean", "티라나");
        dicCountryCapitalCityName.Add("2_korean", "알제");
        dicCountryCapitalCityName.Add("3_korean", "안도라라베야");
        dicCountryCapitalCityName.Add("4_korean", "루안다");
        dicCountryCapitalCityName.Add("5_korean", "세인트존스");
        dicCountryCapitalCityName.Add("6_korean", "부에노스아이레스");
        dicCountryCapitalCityName.Add("7_korean", "예레반");
        dicCountryCapitalCityName.Add("8_korean", "캔버라");
        dicCountryCapitalCityName.Add("9_korean", "비엔나");
        dicCountryCapitalCityName.Add("10_korean", "바쿠");
        dicCountryCapitalCityName.Add("11_korean", "나소");
        dicCountryCapitalCityName.Add("12_korean", "마나마");
        dicCountryCapitalCityName.Add("13_korean", "다카");
        dicCountryCapitalCityName.Add("14_korean", "브릿지타운");
        dicCountryCapitalCityName.Add("15_korean", "민스크");
        dicCountryCapitalCityName.Add("16_korean", "브뤼셀");
        dicCountryCapitalCityName.Add("17_korean", "벨모판");
        dicCountryCapitalCityName.Add("18_korean", "포르토노보");
        dicCountryCapitalCityName.Add("19_korean", "팀부");
        // The Korean values are Hangul text held as ordinary .NET strings. They survive only if
        // this source file is saved and compiled in an encoding that keeps them, such as UTF-8.
        // Anything that displays them also needs a font with Hangul glyphs.
        dicCountryCapitalCityName.Add("20_korean", "라파스");
        dicCountryCapitalCityName.Add("21_korean", "사라예보");
        dicCountryCapitalCityName.Add("22_korean", "가보로네");
        dicCountryCapitalCityName.Add("23_korean", "브라질리아");
        dicCountryCapitalCityName.Add("24_korean", "반다르스리브가완");
        dicCountryCapitalCityName.Add("25_korean", "소피아");
        dicCountryCapitalCityName.Add("26_korean", "와가두구");
        dicCountryCapitalCityName.Add("27_korean", "네피도");
        dicCountryCapitalCityName.Add("28_korean", "부줌부라");
        dicCountryCapitalCityName.Add("29_korean", "프놈펜");
        dicCountryCapitalCityName.Add("30_korean", "야운데");
        dicCountryCapitalCityName.Add("31_korean", "오타와");
        dicCountryCapitalCityName.Add("32_korean", "프라이아");
        dicCountryCapitalCityName.Add("33_korean", "방기");
        dicCountryCapitalCityName.Add("34_korean", "은자메나");
        dicCountryCapitalCityName.Add("35_korean", "산티아고");
        dicCountryCapitalCityName.Add("36_korean", "베이징");
        dicCountryCapitalCityName.Add("37_korean", "보고타");
        dicCountryCapitalCityName.Add("38_korean", "모로니");
        dicCountryCapitalCityName.Add("39_korean", "킨샤사");
        dicCountryCapitalCityName.Add("40_korean", "브라자빌");
        dicCountryCapitalCityName.Add("41_korean", "산호세");
        dicCountryCapitalCityName.Add("42_korean", "야무스크로");
        dicCountryCapitalCityName.Add("43_korean", "자그레브");
        dicCountryCapitalCityName.Add("44_korean", "아바나");
        dicCountryCapitalCityName.Add("45_korean", "니코시아");
        dicCountryCapitalCityName.Add("46_korean", "프라하");
        dicCountryCapitalCityName.Add("47_korean", "코펜하겐");
        dicCountryCapitalCityName.Add("48_korean", "지부티");
        dicCountryCapitalCityName.Add("49_korean", "로조우");
        dicCountryCapitalCityName.Add("50_korean", "산토도밍고");
        dicCountryCapitalCityName.Add("51_korean", "딜리");
        dicCountryCapitalCityName.Add("52_korean", "키토");
        dicCountryCapitalCityName.Add("53_korean", "카이로");
        dicCountryCapitalCityName.Add("54_korean", "산살바도르");
        dicCountryCapitalCityName.Add("55_korean", "말라보");
        dicCountryCapitalCityName.Add("56_korean", "아스마라");
        dicCountryCapitalCityName.Add("57_korean", "탈린");
        dicCountryCapitalCityName.Add("58_korean", "아디스아바바");
        dicCountryCapitalCityName.Add("59_korean", "수바");
        dicCountryCapitalCityName.Add("60_korean", "헬싱키");
        // A side-by-side example: "61_english" gives "Paris" and "61_korean" gives "파리". A caller
        // showing both languages reads the same index twice, changing only the suffix.
        dicCountryCapitalCityName.Add("61_korean", "파리");
        dicCountryCapitalCityName.Add("62_korean", "리브르빌");
        dicCountryCapitalCityName.Add("63_korean", "반줄");
        dicCountryCapitalCityName.Add("64_korean", "트빌리시");
        dicCountryCapitalCityName.Add("65_korean", "베를린");
        dicCountryCapitalCityName.Add("66_korean", "아크라");
        dicCountryCapitalCityName.Add("67_korean", "아테네");
        dicCountryCapitalCityName.Add("68_korean", "세인트조지스");
        dicCountryCapitalCityName.Add("69_korean", "과테말라시티");
        dicCountryCapitalCityName.Add("70_korean", "코나크리");
        dicCountryCapitalCityName.Add("71_korean", "비사우");
        dicCountryCapitalCityName.Add("72_korean", "조지타운");
        dicCountryCapitalCityName.Add("73_korean", "포르토프랭스");
        dicCountryCapitalCityName.Add("74_korean", "테구시갈파");
        dicCountryCapitalCityName.Add("75_korean", "부다페스트");
        dicCountryCapitalCityName.Add("76_korean", "레이캬비크");
        dicCountryCapitalCityName.Add("77_korean", "뉴델리");
        dicCountryCapitalCityName.Add("78_korean", "자카르타");
        dicCountryCapitalCityName.Add("79_korean", "테헤란");
        dicCountryCapitalCityName.Add("80_korean", "바그다드");
        dicCountryCapitalCityName.Add("81_korean", "더블린");
        dicCountryCapitalCityName.Add("82_korean", "예루살렘");
        dicCountryCapitalCityName.Add("83_korean", "로마");
        dicCountryCapitalCityName.Add("84_korean", "킹스턴");
        dicCountryCapitalCityName.Add("85_korean", "도쿄");
        dicCountryCapitalCityName.Add("86_korean", "암만");
        dicCountryCapitalCityName.Add("87_korean", "아스타나");
        dicCountryCapitalCityName.Add("88_korean", "나이로비");
        dicCountryCapitalCityName.Add("89_korean", "타라와");
        dicCountryCapitalCityName.Add("90_korean", "평양");
        dicCountryCapitalCityName.Add("91_korean", "서울");
        dicCountryCapitalCityName.Add("92_korean", "쿠웨이트시티");
        dicCountryCapitalCityName.Add("93_korean", "비슈케크");
        dicCountryCapitalCityName.Add("94_korean", "비엔티안");
        dicCountryCapitalCityName.Add("95_korean", "리가");
        dicCountryCapitalCityName.Add("96_korean", "베이루트");
        dicCountryCapitalCityName.Add("97_korean", "마세루");
        dicCountryCapitalCityName.Add("98_korean", "몬로비아");
        dicCountryCapitalCityName.Add("99_korean", "트리폴리");
        // The three-digit index part applies in this block too. "100_korean" is 10 characters
        // long, against 8 for "0_korean", so the same rule holds: split at the underscore rather
        // than cutting at a fixed width.
        dicCountryCapitalCityName.Add("100_korean", "파두츠");
        dicCountryCapitalCityName.Add("101_korean", "빌뉴스");
        dicCountryCapitalCityName.Add("102_korean", "룩셈부르크");
        dicCountryCapitalCityName.Add("103_korean", "스코페");
        dicCountryCapitalCityName.Add("104_korean", "안타나나리보");
        dicCountryCapitalCityName.Add("105_korean", "릴롱궤");
        dicCountryCapitalCityName.Add("106_korean", "쿠알라룸푸르");
        dicCountryCapitalCityName.Add("107_korean", "말레");
        dicCountryCapitalCityName.Add("108_korean", "바마코");
        dicCountryCapitalCityName.Add("109_korean", "발레타");
        dicCountryCapitalCityName.Add("110_korean", "마주로");
        dicCountryCapitalCityName.Add("111_korean", "누악쇼트");
        dicCountryCapitalCityName.Add("112_korean", "포트루이스");
        dicCountryCapitalCityName.Add("113_korean", "멕시코시티");
        dicCountryCapitalCityName.Add("114_korean", "팔리키르");
        dicCountryCapitalCityName.Add("115_korean", "키시나우");
        dicCountryCapitalCityName.Add("116_korean", "모나코");
        dicCountryCapitalCityName.Add("117_korean", "울란바토르");
        dicCountryCapitalCityName.Add("118_korean", "포드고리차");
        dicCountryCapitalCityName.Add("119_korean", "라바트");
        dicCountryCapitalCityName.Add("120_korean", "마푸투");
        dicCountryCapitalCityName.Add("121_korean", "빈트후크");
        dicCountryCapitalCityName.Add("122_korean", "야렌");
        dicCountryCapitalCityName.Add("123_korean", "카트만두");
        dicCountryCapitalCityName.Add("124_korean", "암스테르담");
        dicCountryCapitalCityName.Add("125_korean", "웰링턴");
        dicCountryCapitalCityName.Add("126_korean", "마나과");
        dicCountryCapitalCityName.Add("127_korean", "니아메");
        dicCountryCapitalCityName.Add("128_korean", "아부자");
        dicCountryCapitalCityName.Add("129_korean", "오슬로");
        dicCountryCapitalCityName.Add("130_korean", "무스카트");
        dicCountryCapitalCityName.Add("131_korean", "이슬라마바드");
        dicCountryCapitalCityName.Add("132_korean", "멜레케오크");
        dicCountryCapitalCityName.Add("133_korean", "라말라");
        dicCountryCapitalCityName.Add("134_korean", "파나마시티");
        dicCountryCapitalCityName.Add("135_korean", "포트모르즈비");
        dicCountryCapitalCityName.Add("136_korean", "아순시온");
        dicCountryCapitalCityName.Add("137_korean", "리마");
        dicCountryCapitalCityName.Add("138_korean", "마닐라");
        dicCountryCapitalCityName.Add("139_korean", "바르샤바");
        dicCountryCapitalCityName.Add("140_korean", "리스본");
        dicCountryCapitalCityName.Add("141_korean", "도하");
        dicCountryCapitalCityName.Add("142_korean", "부쿠레슈티");
        dicCountryCapitalCityName.Add("143_korean", "모스크바");
        dicCountryCapitalCityName.Add("144_korean", "키갈리");
        dicCountryCapitalCityName.Add("145_korean", "바스테르");
        dicCountryCapitalCityName.Add("146_korean", "캐스트리스");
        dicCountryCapitalCityName.Add("147_korean", "킹스타운");
        dicCountryCapitalCityName.Add("148_korean", "아피아");
        dicCountryCapitalCityName.Add("149_korean", "산마리노");
        dicCountryCapitalCityName.Add("150_korean", "상투메");
        dicCountryCapitalCityName.Add("151_korean", "리야드");
        // Two Korean values can differ only by a final syllable. "13_korean" holds "다카" and
        // "152_korean" holds "다카르", so prefix matching on Korean input that begins with "다카"
        // returns both indices.
        dicCountryCapitalCityName.Add("152_korean", "다카르");
        dicCountryCapitalCityName.Add("153_korean", "베오그라드");
        dicCountryCapitalCityName.Add("154_korean", "빅토리아");
        dicCountryCapitalCityName.Add("155_korean", "프리타운");
        dicCountryCapitalCityName.Add("156_korean", "싱가포르");
        dicCountryCapitalCityName.Add("157_korean", "브라티슬라바");
        dicCountryCapitalCityName.Add("158_korean", "류블랴나");
        dicCountryCapitalCityName.Add("159_korean", "호니아라");
        dicCountryCapitalCityName.Add("160_korean", "모가디슈");
        dicCountryCapitalCityName.Add("161_korean", "프리토리아");
        dicCountryCapitalCityName.Add("162_korean", "주바");
        dicCountryCapitalCityName.Add("163_korean", "마드리드");
        dicCountryCapitalCityName.Add("164_korean", "콜롬보");
        dicCountryCapitalCityName.Add("165_korean", "카르툼");
        dicCountryCapitalCityName.Add("166_korean", "파라마리보");
        dicCountryCapitalCityName.Add("167_korean", "음바바네");
        dicCountryCapitalCityName.Add("168_korean", "스톡홀름");
        dicCountryCapitalCityName.Add("169_korean", "베른");
        dicCountryCapitalCityName.Add("170_korean", "다마스쿠스");
        dicCountryCapitalCityName.Add("171_korean", "투샨베");
        dicCountryCapitalCityName.Add("172_korean", "도도마");
        dicCountryCapitalCityName.Add("173_korean", "방콕");
        dicCountryCapitalCityName.Add("174_korean", "로메");
        dicCountryCapitalCityName.Add("175_korean", "누쿠알로파");
        // Korean values are written without spaces even where the English form has them. Index 176
        // is "Port of Spain" in English and one unspaced word here, so a search that splits on
        // spaces treats the Korean name as a single token.
        dicCountryCapitalCityName.Add("176_korean", "포트오브스페인");
        dicCountryCapitalCityName.Add("177_korean", "튀니스");
        dicCountryCapitalCityName.Add("178_korean", "앙카라");
        dicCountryCapitalCityName.Add("179_korean", "아슈하바트");
        dicCountryCapitalCityName.Add("180_korean", "푸나푸티");
        dicCountryCapitalCityName.Add("181_korean", "캄팔라");
        dicCountryCapitalCityName.Add("182_korean", "키예프");
        dicCountryCapitalCityName.Add("183_korean", "아부다비");
        dicCountryCapitalCityName.Add("184_korean", "런던");
        dicCountryCapitalCityName.Add("185_korean", "워싱턴");
        dicCountryCapitalCityName.Add("186_korean", "몬테비데오");
        dicCountryCapitalCityName.Add("187_korean", "타슈켄트");
        dicCountryCapitalCityName.Add("188_korean", "빌라");
        dicCountryCapitalCityName.Add("189_korean", "카라카스");
        dicCountryCapitalCityName.Add("190_korean", "하노이");
        dicCountryCapitalCityName.Add("191_korean", "사나");
        dicCountryCapitalCityName.Add("192_korean", "루사카");
        dicCountryCapitalCityName.Add("193_korean", "하라레");
        // Ends the Korean block at index 194, the same upper bound as the English block. Both
        // languages therefore cover exactly indices 0 through 194, and every "<i>_english" key has
        // a "<i>_korean" partner. Keep that symmetry when adding, removing or renumbering entries:
        // a caller that picks the language by suffix alone gets no fallback from this method when
        // a partner is missing.
        dicCountryCapitalCityName.Add("194_korean", "타이페이");
        
    }


}
