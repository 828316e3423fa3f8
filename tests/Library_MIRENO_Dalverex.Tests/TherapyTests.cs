using System.Linq;
using Allergy;
using Health;
using Xunit;
using CT = Library_MIRENO_Dalverex.Library_Dalverex_Check_Therapy;

namespace Library_MIRENO_Dalverex.Tests
{
    // Therapy checks (issue 6): interactions, precautions, duplicate therapy, cross-allergy, diseases.
    [Collection("db")]
    public class TherapyTests
    {
        private const string Bleeding = "Ацетилсалициловая кислота усиливает действие варфарина: повышается риск кровотечений, нужен контроль МНО";
        private const string BleedingRef = "Инструкция по применению препарата Варфарин Никомед, раздел «Взаимодействие»";
        private const string Prec = "Варфарин с антиагрегантами: риск кровотечений, контролировать МНО";
        private readonly string con;

        public TherapyTests(StandInFixture f)
        {
            con = f.ConString;
        }

        // Decrypted texts keep the NUL padding of a buffer of the ciphertext's length.
        private static string[] T(System.Collections.Generic.List<string> l)
        {
            return l.Select(s => s.TrimEnd('\0')).ToArray();
        }

        [Theory] // Взаимод. препаратов (6767, 21161); the pair is found by either half of the UNION.
        [InlineData(6767, 21161)]
        [InlineData(21161, 6767)]
        public void Interaction_FindsThePairInEitherOrder(int p1, int p2)
        {
            var r = CT.Check_Therapy_Interaction(con, p1, p2);
            Assert.Equal(new[] { Bleeding }, T(r.Desc));
            Assert.Equal(new[] { BleedingRef }, T(r.Ref));
            Assert.Equal(Library_Dalverex_Product.Get_IdRE_byPrId(con, p1).RName, r.NAME1);
        }

        [Fact]
        public void Interaction_PairWithoutInteraction_GivesOneEmptyLine()
        {
            var r = CT.Check_Therapy_Interaction(con, 6767, 566);
            Assert.Equal(new[] { "" }, r.Desc.ToArray());
            Assert.Equal(new[] { "" }, r.Ref.ToArray());
        }

        [Fact]
        public void Interaction_ProductWithoutMolecules_IsNull()
        {
            Assert.Null(CT.Check_Therapy_Interaction(con, 6767, 2056));
            Assert.Null(CT.Check_Therapy_Interaction_Prec(con, 2056, 6767));
        }

        [Fact] // Взаимод. препаратов (предосторожности) (6767, 21161): the link is stored as (21161's MNN, 6767's MNN).
        public void InteractionPrec_ListsThePrecaution()
        {
            var r = CT.Check_Therapy_Interaction_Prec(con, 6767, 21161);
            Assert.Equal(new[] { Prec }, r.Desc.ToArray());
            Assert.Equal(new[] { "" }, r.Ref.ToArray());
        }

        [Fact] // Взаимод. молекул (1107, 752)
        public void InteractionMolecule_ListsTheInteraction()
        {
            var r = CT.Check_Therapy_Interaction_Molecule(con, 1107, 752);
            Assert.Equal("Ацетилсалициловая кислота", r.NAME1);
            Assert.Equal("Варфарин", r.NAME2);
            Assert.Equal(new[] { Bleeding }, T(r.Desc));
            Assert.Equal(new[] { BleedingRef }, T(r.Ref));
            Assert.Null(CT.Check_Therapy_Interaction_Molecule(con, 1107, 999));
        }

        [Fact] // Взаимод. молекул (предосторожности) (1107, 752)
        public void InteractionPrecMolecule_ListsThePrecaution()
        {
            var r = CT.Check_Therapy_Interaction_Prec_Molecule(con, 1107, 752);
            Assert.Equal("Ацетилсалициловая кислота", r.NAME1);
            Assert.Equal(new[] { Prec }, r.Desc.ToArray());
            Assert.Equal(new[] { "" }, CT.Check_Therapy_Interaction_Prec_Molecule(con, 1107, 301).Desc.ToArray());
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
            var r = CT.Check_Therapy_Dubl(con, p1, p2);
            Assert.Equal(flag, r.Flag);
            Assert.Equal(messages, r.Messages.ToArray());
        }

        [Theory] // Перекр. аллергия: 2056-566 and 2056-6767 (the menu's pairs: a shared class, and nothing), 6767-553.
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
            Assert.Equal(new[] { message }, T(r.Messages));
        }

        [Theory] // с учетом сопутств. заболеваний > проверка (1, 6767)
        // advice of type 2 with Advice_Ref (preferred over Advice) and the type-1 advice as the reference
        [InlineData(1, "Язвенная болезнь желудка", "Противопоказан при эрозивно-язвенных поражениях ЖКТ в фазе обострения", "Инструкция по применению препарата Аспирин, раздел «Противопоказания»")]
        // type 2 with an empty Advice_Ref gives Advice; no type 1 gives an empty reference
        [InlineData(2, "Тромбоцитопения", "С осторожностью: ацетилсалициловая кислота подавляет агрегацию тромбоцитов", "")]
        // no advice
        [InlineData(3, "Артериальная гипертензия", "", "")]
        public void Disease_ListsTheAdvice(int did, string disease, string desc, string reference)
        {
            var r = CT.Check_Therapy_Disease(con, did, 6767);
            Assert.Equal(disease, r.NAME1);
            Assert.Equal(new[] { desc }, T(r.Desc));
            Assert.Equal(new[] { reference }, T(r.Ref));
            Assert.Null(CT.Check_Therapy_Disease(con, 99, 6767));
        }

        [Fact] // NAME is the description; PARENTCODE is pnt129's letter, or the name's first letter when pnt129 is empty.
        public void HealthIssue_Lookups()
        {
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
            Assert.Equal(new[] { "1 Аллергия на пенициллины Z88.0 А", "2 Аллергия на анальгетики Z88.6 А" },
                INZP.getINZPClass(con).Select(i => i.ID + " " + i.NAME + " " + i.ZIP + " " + i.PARENTCODE).ToArray());
            Assert.Equal("Аллергия на анальгетики", INZP.getINZPClass_byPrId(con, 6767).Single().NAME);
            Assert.Equal(new[] { "A", "B" }, IREP.getIREPClass_eng(con).Select(i => i.PARENTCODE).ToArray());
            Assert.Equal(new[] { "А", "Б" }, IREP.getIREPClass_rus(con).Select(i => i.PARENTCODE).ToArray());
            var irep = IREP.getIREPClass_byMolId(con, 401).Single();
            Assert.Equal("Анафилактическая реакция/Anaphylactic reaction", irep.RNAME + "/" + irep.ENAME);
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

        [Fact] // the encrypted class names decrypt with RijndaelDecryptor's key and IV
        public void AllergyItem_Lookups()
        {
            Assert.Equal(new[] { "1 Антибиотики А", "2 Анальгетики А" },
                AllergyItem.getINPClass(con).Select(a => a.ID + " " + a.NAME + " " + a.PARENTCODE).ToArray());
            Assert.Equal("Анальгетики", AllergyItem.getINPClass_byClId(con, 2).Single().NAME);
        }

        [Fact]
        public void Molecule_And_Atc_Lookups()
        {
            Assert.Equal(new[] { "1107 Ацетилсалициловая кислота", "1108 Аскорбиновая кислота" },
                CT.Molecule.getMol(con, 790).Select(m => m.ID + " " + m.NAME).ToArray());
            Assert.Equal(new[] { "N02BA01 N02BA", "B01AC06 B01AC" },
                CT.Atc.getAtcbyProdId(con, 6767).Select(a => a.Code + " " + a.ParCode).ToArray());
            var atc = CT.Atc.getAtcbyCode(con, "N02BA");
            Assert.Equal("Салициловая кислота и ее производные/N02B", atc.NAME + "/" + atc.ParCode);
            Assert.Null(CT.Atc.getAtcbyCode(con, "hgjhg"));
        }
    }
}
