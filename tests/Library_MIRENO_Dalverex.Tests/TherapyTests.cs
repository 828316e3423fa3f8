using System.Linq;
using Allergy;
using Health;
using Xunit;
using CT = Library_MIRENO_Dalverex.Library_Dalverex_Check_Therapy;

namespace Library_MIRENO_Dalverex.Tests
{
    // Therapy checks: duplicate therapy, cross-allergy, and the lookups beside them.
    [Collection("db")]
    public class TherapyTests
    {
        private readonly string con;

        public TherapyTests(StandInFixture f)
        {
            con = f.ConString;
        }

        [Theory] // Дублир. терапии: 553-552 and 6767-2056 (the menu's pairs; 6767-20722 is another pair without overlap), 6767-790, 1255-6767.
        // the same 4-character ATC prefix
        [InlineData(553, 552, false, new[] { "     Нестероидные противовоспалительные и противоревматические препараты   " })]
        // no overlap
        [InlineData(6767, 2056, true, new[] { "" })]
        // a shared molecule and the same 5-character ATC prefix
        [InlineData(6767, 790, false, new[] { "  Ацетилсалициловая кислота  ", "     Салициловая кислота и ее производные       " })]
        // the same ATC code as 6767's second code: compared in full, not as the prefix that the first code left
        [InlineData(1255, 6767, false, new[] { "  Ацетилсалициловая кислота  ", "        Ацетилсалициловая кислота   " })]
        public void Dubl_ReportsSharedMoleculesAndAtcCodes(int p1, int p2, bool flag, string[] messages)
        {
            // Messages are compared exactly, including padding spaces, so trimming anywhere in the
            // check breaks these expectations.
            var r = CT.Check_Therapy_Dubl(con, p1, p2);
            Assert.Equal(flag, r.Flag);
            // When Flag is true, Messages holds one empty string rather than being empty.
            Assert.Equal(messages, r.Messages.ToArray());
        }

        [Theory] // Перекр. аллергия: 2056-566 and 2056-6767 (the menu's pairs: a shared class, and nothing), 6767-553.
        // a class pair whose advice is the 2-byte empty placeholder
        [InlineData(2056, 6767, true, "")]
        // a class pair with advice, found by either half of the UNION
        [InlineData(6767, 553, false, "Возможна перекрестная непереносимость салицилатов и других НПВС («аспириновая» астма)")]
        [InlineData(553, 6767, false, "Возможна перекрестная непереносимость салицилатов и других НПВС («аспириновая» астма)")]
        // a shared substance class
        [InlineData(2056, 566, false, "  Пенициллины     ")]
        public void Allergy_ReportsSharedClassesAndAdvice(int p1, int p2, bool flag, string message)
        {
            var r = CT.Check_Therapy_Allergy(con, p1, p2);
            Assert.Equal(flag, r.Flag);
            // Every case yields exactly one message.
            Assert.Equal(new[] { message }, r.Messages.ToArray());
        }

        [Fact] // NAME is the description; PARENTCODE is pnt129's letter, or the name's first letter when pnt129 is empty.
        public void HealthIssue_Lookups()
        {
            // The first PARENTCODE is the Cyrillic "А" taken from the name, while the other two
            // are Latin letters from pnt129.
            Assert.Equal(new[] { "Артериальная гипертензия/А", "Тромбоцитопения/D", "Язвенная болезнь желудка/K" },
                HealthIssue.getINPHEALTHISSUE(con).Select(h => h.NAME + "/" + h.PARENTCODE).ToArray());
            var one = HealthIssue.getINPHEALTHISSUEbyid(con, 1);
            Assert.Equal("Язвенная болезнь желудка", one.NAME);
            Assert.Equal("K", one.PARENTCODE);
            Assert.Equal(new[] { 2 }, HealthIssue.getINPHEALTHISSUEbyLet(con, "D").Select(h => h.Id).ToArray());
        }

        [Fact]
        public void INZP_And_IREP_Lookups()
        {
            // All three PARENTCODE values are the Cyrillic "А".
            Assert.Equal(new[] { "1 Аллергия на пенициллины Z88.0 А", "2 Аллергия на анальгетики Z88.6 А", "3 Аллергия на другие антибиотики Z88.1 А" },
                INZP.getINZPClass(con).Select(i => i.ID + " " + i.NAME + " " + i.ZIP + " " + i.PARENTCODE).ToArray());
            Assert.Equal("Аллергия на анальгетики", INZP.getINZPClass_byPrId(con, 6767).Single().NAME);
            Assert.Equal(new[] { 1, 3 }, INZP.getINZPClass_byPrId(con, 2056).Select(i => i.ID).OrderBy(i => i));
            // The English and Russian class lists differ in alphabet: Latin A/B against Cyrillic
            // А/Б.
            Assert.Equal(new[] { "A", "B" }, IREP.getIREPClass_eng(con).Select(i => i.PARENTCODE).ToArray());
            Assert.Equal(new[] { "А", "Б" }, IREP.getIREPClass_rus(con).Select(i => i.PARENTCODE).ToArray());
            Assert.Equal(new[] { "Анафилактическая реакция/Anaphylactic reaction", "Бронхоспазм/Bronchospasm" },
                IREP.getIREPClass_byMolId(con, 401).Select(i => i.RNAME + "/" + i.ENAME).OrderBy(i => i));
        }

        [Fact]
        public void GDDBMol_And_SubClass_Lookups()
        {
            Assert.Equal(new[] { "1107 Ацетилсалициловая кислота", "1108 Аскорбиновая кислота" },
                GDDBMol.getGDDBMol_byPrId(con, 790).Select(m => m.ID + " " + m.NAME).ToArray());
            Assert.Equal("Диклофенак", GDDBMol.getGDDBMol_byMolId(con, 303).NAME);
            Assert.Null(GDDBMol.getGDDBMol_byMolId(con, 999));
            var sc = SubClass.getSubstanceClass(con, 401).Single();
            Assert.Equal("1 Пенициллины", sc.ID + " " + sc.NAME);
        }

        [Fact]
        public void Molecule_And_Atc_Lookups()
        {
            // This gives the same rows in the same order as GDDBMol.getGDDBMol_byPrId for 790.
            Assert.Equal(new[] { "1107 Ацетилсалициловая кислота", "1108 Аскорбиновая кислота" },
                CT.Molecule.getMol(con, 790).Select(m => m.ID + " " + m.NAME).ToArray());
            // Order matters, because the duplicate-therapy case 1255-6767 depends on B01AC06 being
            // the second code. ParCode is the first five characters of Code: N02BA01 gives N02BA.
            Assert.Equal(new[] { "N02BA01 N02BA", "B01AC06 B01AC" },
                CT.Atc.getAtcbyProdId(con, 6767).Select(a => a.Code + " " + a.ParCode).ToArray());
            var atc = CT.Atc.getAtcbyCode(con, "N02BA");
            // Looking up a five-character code gives its four-character parent: N02BA gives N02B.
            Assert.Equal("Салициловая кислота и ее производные/N02B", atc.NAME + "/" + atc.ParCode);
            Assert.Null(CT.Atc.getAtcbyCode(con, "hgjhg"));
        }
    }
}
