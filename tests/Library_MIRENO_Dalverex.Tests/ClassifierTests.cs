/*
 * Calls the library's КФУ, АТХ, ФТГ and disease lookups on the demo data and checks both their
 * rows and what they return when nothing matches. Most lookups return null rather than an empty
 * list when no row matches, so the expected value is often null. Results whose row order the query
 * does not fix are sorted first. Results checked unsorted, as in Kfu_IdsOfProduct and Atc_Level0,
 * depend on the order the SQL returns. Each test gets its connection string from the fixture that
 * xUnit passes to the constructor. The "db" collection keeps these tests from running in parallel
 * with the other classes in that collection.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Library_MIRENO_Dalverex.Tests
{
    // The classifiers (КФУ, АТХ, ФТГ) and the diseases: the calls of the form's menu items,
    // on the demo data (stubs/MIRENO-data.sql).
    [Collection("db")]
    public class ClassifierTests
    {
        /// <summary>
        /// The group path that Get_ATCCode_byPrId returns for product 6767 next to its slATC code,
        /// and that Get_ATC_ProdID_byCode maps back to 6767. It is a const because InlineData
        /// attribute arguments must be compile-time constants.
        /// </summary>
        private const string Path6767 = "ATCG0_108ATCG1_109ATCG2_110ATCG3_111ATCG4_112ATCG5_113ATCG6_114";
        /// <summary>
        /// xUnit builds a new instance for each test, so every test reads this string from the
        /// fixture again.
        /// </summary>
        private readonly string cs;

        public ClassifierTests(StandInFixture f)
        {
            cs = f.ConString;
        }

        /// <summary>
        /// Puts items in a fixed order so a comparison does not depend on the row order of the
        /// query, e.g. {6769, 6768} becomes {6768, 6769}. A null result stays null, so an expected
        /// null can be compared directly.
        /// </summary>
        private static T[] Sorted<T>(IEnumerable<T> items)
        {
            return items == null ? null : items.OrderBy(i => i).ToArray();
        }

        // ---------- КФУ ----------

        // The SQL (and its comment) reads the KFU ids of the product with ProdID = the argument, in OrderBy order.
        [Fact]
        public void Kfu_IdsOfProduct()
        {
            // Nothing is sorted here, so the expected order 16040 then 16050 must come from the
            // query's own ORDER BY.
            Assert.Equal(new[] { 16040, 16050 }, Library_Dalverex_KFU.Get_KFU_ProdID_byIdKFU(cs, 16468));
        }

        [Fact]
        public void Kfu_BioequivalenceRecords()
        {
            var r = Library_Dalverex_KFU.Get_KFU_PIdREDNZC_byIdKFU(cs, 16468);
            // Compared in the order returned. Each record is flattened to one '|'-joined string,
            // and its date appears as dd/mm/yyyy.
            Assert.Equal(new[] { "6769|Омез|Omez|15/04/2008|П N015530/01|капсулы кишечнорастворимые 20 мг|омепразол 20 мг", "6768|Ультоп|Ultop|24/02/2010|ЛСР-001344/10|капсулы кишечнорастворимые 20 мг|омепразол 20 мг" },
                r.Select(p => p.PrId + "|" + p.RName + "|" + p.EName + "|" + p.DATE + "|" + p.NUMBER + "|" + p.ZIP + "|" + p.COMPOS));
        }

        // The count and the data query share WHERE ProdID = ...
        [Fact]
        public void Kfu_CfgCodeOfProduct()
        {
            // A product id with no row gives null, not an empty string.
            Assert.Equal("02-01", Library_Dalverex_KFU.Get_CFG_group_byPrId(cs, 6767));
            Assert.Null(Library_Dalverex_KFU.Get_CFG_group_byPrId(cs, 100000));
        }

        /// <summary>
        /// Picks the lookup for a level. Level 0 ignores code. Any level outside 0 to 4, including
        /// 5, goes to the level-5 method.
        /// </summary>
        private List<Library_Dalverex_KFU.CodeEntry> KfuLevel(int level, string code)
        {
            switch (level)
            {
                case 0: return Library_Dalverex_KFU.Get_KFU_IdCN_byLevel0(cs);
                case 1: return Library_Dalverex_KFU.Get_KFU_IdCN_byLevel1(cs, code);
                case 2: return Library_Dalverex_KFU.Get_KFU_IdCN_byLevel2(cs, code);
                case 3: return Library_Dalverex_KFU.Get_KFU_IdCN_byLevel3(cs, code);
                case 4: return Library_Dalverex_KFU.Get_KFU_IdCN_byLevel4(cs, code);
                default: return Library_Dalverex_KFU.Get_KFU_IdCN_byLevel5(cs, code);
            }
        }

        // Each level's LIKE pattern; level 1's '01__0' also takes the chapter '01000' itself (its level-2 code is empty).
        [Theory]
        [InlineData(0, null, "16001,01,Средства, влияющие на пищеварительную систему;16002,02,Средства, влияющие на сердечно-сосудистую систему")]
        [InlineData(1, "01", "16001,,Средства, влияющие на пищеварительную систему;16010,01.01,Средства для лечения кислотозависимых заболеваний;16011,01.02,Слабительные средства")]
        [InlineData(2, "01.01", "16020,01.01.01,Антисекреторные средства")]
        [InlineData(3, "01.01.01", "16030,01.01.01.01,Ингибиторы протонного насоса")]
        [InlineData(4, "01.01.01.01", "16040,01.01.01.01.01,Производные бензимидазола")]
        [InlineData(5, "01.01.01.01.01", "16050,01.01.01.01.01.01,Омепразол")]
        public void Kfu_Levels(int level, string code, string expected)
        {
            // Rows are sorted by Id and written as Id,Code,Name. An empty code therefore shows as
            // two commas in a row, as in "16001,,".
            Assert.Equal(expected, string.Join(";", KfuLevel(level, code).OrderBy(c => c.Id).Select(c => c.Id + "," + c.Code + "," + c.Name)));
        }

        [Fact]
        public void Kfu_LevelWithoutChildrenGivesNull()
        {
            // "01.02" exists as a level-1 entry (16011) but has no level-2 children, and an empty
            // level gives null, not an empty list.
            Assert.Null(Library_Dalverex_KFU.Get_KFU_IdCN_byLevel2(cs, "01.02"));
        }

        // ---------- АТХ ----------

        // The slATC code and the seven-part group path.
        [Fact]
        public void Atc_CodesOfProduct()
        {
            // Sorting puts the path, which starts with "ATCG", before "N02BA01". A product without
            // codes gives null.
            Assert.Equal(new[] { Path6767, "N02BA01" }, Sorted(Library_Dalverex_ATC.Get_ATCCode_byPrId(cs, 6767)));
            Assert.Null(Library_Dalverex_ATC.Get_ATCCode_byPrId(cs, 100000));
        }

        // An ATC code matches through slATC, a group path through ATCGroupsn; the array is sized by the count of the UNION.
        [Theory]
        [InlineData("A02BC01", new[] { 6768, 6769 })]
        [InlineData(Path6767, new[] { 6767 })]
        [InlineData("A01AA08", null)]
        public void Atc_ProductIdsOfCode(string code, int[] expected)
        {
            // "A01AA08" matches nothing, and Sorted passes the null result through to match the
            // null expectation.
            Assert.Equal(expected, Sorted(Library_Dalverex_ATC.Get_ATC_ProdID_byCode(cs, code)));
        }

        [Theory]
        [InlineData("A02BC01", "6768|Ультоп|Ultop|ЛСР-001344/10|капсулы кишечнорастворимые 20 мг|омепразол 20 мг;6769|Омез|Omez|П N015530/01|капсулы кишечнорастворимые 20 мг|омепразол 20 мг")]
        [InlineData(Path6767, "6767|Аспирин|Aspirin|П N014536/01|таблетки 500 мг|ацетилсалициловая кислота 500 мг")]
        public void Atc_ProductRecordsOfCode(string code, string expected)
        {
            var r = Library_Dalverex_ATC.Get_ATC_PIdREDNZC_byCode(cs, code);
            // Sorted by ProductId, so 6768 comes before 6769 whatever order the UNION gives.
            Assert.Equal(expected, string.Join(";", r.OrderBy(p => p.ProductId).Select(p => p.ProductId + "|" + p.RName + "|" + p.EName + "|" + p.NUMBER + "|" + p.ZIP + "|" + p.COMPOS)));
        }

        [Fact]
        public void Atc_Level0()
        {
            // Not sorted, so the chapter A must come before N in the query's own order.
            Assert.Equal(new[] { "A Пищеварительный тракт и обмен веществ", "N Нервная система" },
                Library_Dalverex_ATC.Get_ATC_CN_byLev0(cs).Select(c => c.Code + " " + c.Name));
        }

        // The subgroups of a code; the leaf 'A01AA30' has none.
        [Theory]
        [InlineData("A", "A01,A02")]
        [InlineData("A01", "A01A")]
        [InlineData("A01A", "A01AA")]
        [InlineData("A01AA", "A01AA01,A01AA30")]
        [InlineData("A01AA30", null)]
        public void Atc_SubgroupsOfCode(string code, string expected)
        {
            var list = Library_Dalverex_ATC.Get_ATC_CN_byCode(cs, code);
            // A code without subgroups gives null, so only non-null lists are joined. The codes
            // are sorted before joining.
            Assert.Equal(expected, list == null ? null : string.Join(",", list.Select(c => c.Code).OrderBy(c => c)));
        }

        // ---------- ФТГ ----------

        // The form's ФТГ item: the name of the product's pharmaco-therapeutic group, not its КФГ code.
        [Fact]
        public void Ftg_GroupNameOfProduct()
        {
            // Product 100000 has no group, and the method gives null for it.
            Assert.Equal("Нестероидные противовоспалительные средства", Library_Dalverex_KFU.Get_FТG_group_byPrId(cs, 6767));
            Assert.Null(Library_Dalverex_KFU.Get_FТG_group_byPrId(cs, 100000));
        }

        [Fact]
        public void Ftg_GroupsOfProduct()
        {
            // The group id comes back as a string, "15", inside a one-element array.
            Assert.Equal(new[] { "15" }, Library_Dalverex_FTG.Get_FTG_byPrId(cs, 6767));
            Assert.Null(Library_Dalverex_FTG.Get_FTG_byPrId(cs, 100000));
        }

        [Fact]
        public void Ftg_ProductIdsOfGroup()
        {
            Assert.Equal(new[] { 6768, 6769 }, Sorted(Library_Dalverex_FTG.Get_FTG_ProdID_byidFTG(cs, 12)));
            // Group 14 exists, because Ftg_AllGroups lists it, but no product belongs to it, so
            // the lookup gives null.
            Assert.Null(Library_Dalverex_FTG.Get_FTG_ProdID_byidFTG(cs, 14));
        }

        // The record's fields hold ProdFTK's columns in their order: ATC, Reestr, Pharm_Registration, Short_Name, RUS_Name, NZP.
        [Fact]
        public void Ftg_ProductRecordsOfGroup()
        {
            var r = Library_Dalverex_FTG.Get_FTG_PIdREDNZC_byidFTG(cs, 13);
            // The date here is written with dots (12.05.2009), unlike the slash form in the КФУ
            // records.
            Assert.Equal(new[] { "117|N07CA01|П N011386/01|12.05.2009|Бетасерк|Бетасерк таблетки 24 мг|бетагистин" },
                r.Select(p => p.ProductId + "|" + p.RName + "|" + p.EName + "|" + p.DATE + "|" + p.NUMBER + "|" + p.ZIP + "|" + p.COMPOS));
        }

        [Fact]
        public void Ftg_AllGroups()
        {
            // Sorted by Id, so the check covers the set of groups, not the order the query
            // returns.
            Assert.Equal(new[] { "12 Ингибиторы протонного насоса", "13 Гистаминомиметики", "14 H2-гистаминоблокаторы", "15 Нестероидные противовоспалительные средства" },
                Library_Dalverex_FTG.Get_FTG_All(cs).OrderBy(g => g.Id).Select(g => g.Id + " " + g.Name));
        }

        // ---------- Заболевания ----------

        [Fact]
        public void Disease_Count()
        {
            // Matches the four rows that Disease_FullList expects.
            Assert.Equal(4, Library_Dalverex_Disease.get_count_Disease(cs));
        }

        [Fact]
        public void Disease_FullList()
        {
            Assert.Equal(new[] { "1 Грипп Influenza", "2 Гастрит Gastritis", "3 Язвенная болезнь желудка Gastric ulcer", "4 Артериальная гипертензия Arterial hypertension" },
                Library_Dalverex_Disease.Get_ALL_DisIdRE(cs).OrderBy(d => d.Id).Select(d => d.Id + " " + d.RName + " " + d.EName));
        }

        // poz = false searches Morbus2, poz = true Morbus3, by a name fragment in any case.
        [Theory]
        [InlineData("грип", false, new[] { 1 })]
        [InlineData("гастр", false, new[] { 2 })]
        [InlineData("гастр", true, new[] { 2, 3 })]
        [InlineData("hgjhg", true, null)]
        public void Disease_IdsByName(string name, bool poz, int[] expected)
        {
            // The fragment is lowercase Cyrillic while the names start with a capital, so matching
            // must ignore case.
            Assert.Equal(expected, Sorted(Library_Dalverex_Disease.Get_DisID_byName(cs, name, poz)));
        }

        [Theory]
        [InlineData("грип", false, "1 Грипп Influenza")]
        [InlineData("гастр", true, "2 Гастрит Gastritis;3 Язвенная болезнь желудка Gastric ulcer")]
        [InlineData("hgjhg", false, null)]
        public void Disease_IdsAndNamesByName(string name, bool poz, string expected)
        {
            var list = Library_Dalverex_Disease.Get_DisIdRE_byName(cs, name, poz);
            // Rows are sorted by Id and joined with ";". A search with no match gives null, which
            // is checked as it stands.
            Assert.Equal(expected, list == null ? null : string.Join(";", list.OrderBy(d => d.Id).Select(d => d.Id + " " + d.RName + " " + d.EName)));
        }
    }
}
