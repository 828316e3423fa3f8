/*
 * Runs the public lookup methods of the document, molecule, product and company classes against a
 * database loaded with fixed demo data, and checks exact counts, ids, names and description slots.
 * Every class in the "db" collection shares one StandInFixture instance, so the server starts once
 * and each test gets the same connection string through its constructor. Results whose order the
 * methods do not fix are sorted before comparing. A null result is the expected answer for a
 * search that finds nothing. The last test narrows the pool to one connection to show that each
 * empty search gives its connection back.
 */
using System;
using System.Linq;
using Xunit;

namespace Library_MIRENO_Dalverex.Tests
{
    // Documents, molecules, products and companies: the calls of the form's menu items, on the demo data (stubs/MIRENO-data.sql).
    [Collection("db")]
    public class LookupTests
    {
        /// <summary>
        /// Connection string taken from the shared fixture; every test here queries the same
        /// database, so a test must not depend on another test's writes.
        /// </summary>
        private readonly string cs;

        public LookupTests(StandInFixture f)
        {
            cs = f.ConString;
        }

        /// <summary>
        /// Returns an ascending copy so that results in any order compare equal, e.g. {18089,
        /// 18001} becomes {18001, 18089}; null passes through so a null search result can be
        /// compared with a null expected value.
        /// </summary>
        private static int[] Sorted(params int[] ids)
        {
            return ids == null ? null : ids.OrderBy(i => i).ToArray();
        }

        // ---------- Documents ----------

        [Fact]
        public void Docs_CountsSkipDocumentsWithError()
        {
            // Six documents are counted in all, and the per-article counts for articles 1 to 5 are
            // 1, 1, 2, 1 and 1, which also add up to six.
            Assert.Equal(6, Library_Dalverex_Doc.get_count_Doc(cs));
            Assert.Equal(new[] { 1, 1, 2, 1, 1 }, Enumerable.Range(1, 5).Select(a => Library_Dalverex_Doc.get_count_Doc_Article(cs, a)).ToArray());
        }

        [Fact]
        public void Docs_FindIdsByName()
        {
            // A name that matches nothing gives null, not an empty array.
            Assert.Null(Library_Dalverex_Doc.Get_DocID_byName(cs, "hgjhg", true));
            // Lower-case "dex" finds the two documents whose English names start with "Dex", so
            // the match does not depend on letter case here.
            Assert.Equal(new[] { 18001, 18089 }, Sorted(Library_Dalverex_Doc.Get_DocID_byName(cs, "dex", true)));
        }

        [Fact]
        public void Docs_FindIdNameArticleByName()
        {
            Assert.Null(Library_Dalverex_Doc.Get_IdREA_byName(cs, "hgjhg", true));
            // Ordered by DocId because the method's row order is not part of what is checked.
            var docs = Library_Dalverex_Doc.Get_IdREA_byName(cs, "dex", true).OrderBy(d => d.DocId).ToList();
            // Each expected line is id, Russian name, English name and article id: 18001 belongs
            // to article 2 and 18089 to article 5.
            Assert.Equal(new[] { "18001 Дексаметазон Dexamethasone 2", "18089 Дексаметазон-Ферейн Dexamethasone-Ferein 5" },
                docs.Select(d => d.DocId + " " + d.RName + " " + d.EName + " " + d.ArticleId));
        }

        // Each document type decrypts other columns: RSpec (Output[3]) for Drug/Form, SoprName (Output[7]) for FarmGr/Company.
        [Theory]
        [InlineData(18001, "Дексаметазон", "Таблетки 0.5 мг", "Нет", "2")]
        [InlineData(18089, "Дексаметазон-Ферейн", "Раствор 4 мг/мл", "Нет", "5")]
        [InlineData(3200, "Глюкокортикостероиды", "Нет", "Противовоспалительные средства", "4")]
        [InlineData(36, "КРКА", "Нет", "Ново место, Словения", "3")]
        [InlineData(29269, "Ацетилсалициловая кислота", "Нет", "Нет", "1")]
        public void Docs_DescriptionByDocId(int id, string name, string spec, string sopr, string art)
        {
            // The result is a string array read by position: slot 0 holds the status message, 1
            // the name, 3 RSpec, 7 SoprName and 12 the article id as text.
            string[] text = Library_Dalverex_Doc.Get_Description_byDocID(cs, id);
            Assert.Equal("Ошибок нет", text[0]);
            Assert.Equal(name, text[1]);
            Assert.Equal(spec, text[3]);
            Assert.Equal(sopr, text[7]);
            Assert.Equal(art, text[12]);
        }

        [Fact]
        public void Docs_DescriptionByDocId_AllJobIdsAndUnknown()
        {
            // Document 21356 is found by its id too, while id 1 has no document and the whole
            // result is null rather than an array of empty slots.
            Assert.Equal("Аспирин Кардио", Library_Dalverex_Doc.Get_Description_byDocID(cs, 21356)[1]);
            Assert.Null(Library_Dalverex_Doc.Get_Description_byDocID(cs, 1));
        }

        // Products' descriptions: RSpec is encrypted for Drug, SoprName for Company.
        [Theory]
        [InlineData(20954, "Тербизил", "Таблетки 250 мг", "Нет")]
        [InlineData(1255, "Аспирин Кардио", "Таблетки кишечнорастворимые", "Нет")]
        [InlineData(25325, "Байер", "Нет", "Леверкузен, Германия")]
        public void Docs_DescriptionByProductId(int id, string name, string spec, string sopr)
        {
            // Same slot layout as the description by document id, but keyed by product id.
            string[] text = Library_Dalverex_Doc.Get_Description_byPrID(cs, id);
            Assert.Equal(name, text[1]);
            Assert.Equal(spec, text[3]);
            Assert.Equal(sopr, text[7]);
        }

        [Fact]
        public void Docs_PrecautionsOfDocumentAndProduct()
        {
            // The precautions object has Preg, Nurs and Child parts, each with its own Message and
            // Status.
            var d = Library_Dalverex_Doc.Get_Prec_byDocID(cs, 18001);
            Assert.Equal("Применение при беременности возможно по строгим показаниям", d.Preg.Message);
            Assert.Equal("С осторожностью", d.Preg.Status);
            Assert.Equal("Противопоказан", d.Nurs.Status);
            Assert.Equal("Возможно", d.Child.Status);

            var p = Library_Dalverex_Doc.Get_Prec_byPrID(cs, 1255);
            Assert.Equal("Противопоказан", p.Preg.Status);
            // A product without a child precaution has Child null, while product 6767 has no
            // precautions at all and gets null for the whole object.
            Assert.Null(p.Child);
            Assert.Null(Library_Dalverex_Doc.Get_Prec_byPrID(cs, 6767));
        }

        // ---------- Molecules ----------

        [Fact]
        public void Mols_CountAndAll()
        {
            // Four molecules; Get_ALL_MIdRE returns one entry per molecule with both names.
            Assert.Equal(4, Library_Dalverex_Mol.Tot_Num_Mols(cs));
            Assert.Equal(new[] { 752, 1107, 1108, 1200 }, Sorted(Library_Dalverex_Mol.Get_ALL_MolID(cs)));
            var all = Library_Dalverex_Mol.Get_ALL_MIdRE(cs);
            Assert.Equal(4, all.Count);
            Assert.Contains(all, m => m.Id == 752 && m.RName == "Варфарин" && m.EName == "Warfarin");
        }

        // Get_MolID_byName: poz = true finds names that start with the text (the form's searches), poz = false names that contain it.
        [Theory]
        [InlineData("hgjhg", true, null)]
        [InlineData("ас", true, new[] { 1108 })]
        [InlineData("кислота", true, null)]
        [InlineData("кислота", false, new[] { 1107, 1108 })]
        public void Mols_IdsByName(string name, bool poz, int[] expected)
        {
            // "кислота" shows the poz switch: with true nothing starts with it, so null; with
            // false both 1107 and 1108 contain it.
            Assert.Equal(expected, Sorted(Library_Dalverex_Mol.Get_MolID_byName(cs, name, poz)));
        }

        // Get_MIdRE_byName: poz = true finds names that contain the text (the form's searches), poz = false names that start with it.
        [Theory]
        [InlineData("hgjhg", true, null)]
        [InlineData("ас", true, new[] { 1108 })]
        [InlineData("as", true, new[] { 1108, 1200 })]
        [InlineData("as", false, new[] { 1108 })]
        [InlineData("кислота", false, null)]
        public void Mols_IdNamesByName(string name, bool poz, int[] expected)
        {
            // Here poz has the opposite meaning: "as" with true finds 1108 and 1200, with false
            // only 1108.
            var list = Library_Dalverex_Mol.Get_MIdRE_byName(cs, name, poz);
            Assert.Equal(expected, list == null ? null : Sorted(list.Select(m => m.Id).ToArray()));
        }

        // The molecules of a product, not those whose id is below the product id.
        [Theory]
        [InlineData(1255, new[] { 1107 })]
        [InlineData(790, new[] { 1107, 1108 })]
        [InlineData(6767, null)]
        public void Mols_ByProductId(int prId, int[] expected)
        {
            // Product 790 has two molecules, 1255 one, and 6767 none, which gives null.
            var list = Library_Dalverex_Mol.Get_MIdRE_byPrId(cs, prId);
            Assert.Equal(expected, list == null ? null : Sorted(list.Select(m => m.Id).ToArray()));
            // Only a non-null list is searched, and 1107 is in both non-null cases, so Single
            // finds exactly one.
            if (list != null)
                Assert.Equal("Ацетилсалициловая кислота", list.Single(m => m.Id == 1107).RName);
        }

        [Fact]
        public void Mols_DocumentsOfMolecule()
        {
            // Molecule 1107 is described in documents 21356 (article 3) and 29269 (article 1).
            var docs = Library_Dalverex_Mol.Get_DIdREA_byMolId(cs, 1107).OrderBy(d => d.DocId).ToList();
            Assert.Equal(new[] { "21356, Аспирин Кардио, Aspirin Cardio, 3", "29269, Ацетилсалициловая кислота, Acetylsalicylic acid, 1" },
                docs.Select(d => d.DocId + ", " + d.RName + ", " + d.EName + ", " + d.ArticleId));
        }

        [Fact]
        public void Mols_ProductsOfMolecule()
        {
            var list = Library_Dalverex_Mol.Get_PIdRE_byMolID(cs, 1107);
            // Three products contain molecule 1107.
            Assert.Equal(new[] { 790, 1255, 6767 }, Sorted(list.Select(p => p.Id).ToArray()));
            Assert.Contains(list, p => p.Id == 6767 && p.RName == "Аспирин" && p.EName == "Aspirin");
        }

        [Fact]
        public void Mols_ProductRegistrationsOfMolecule()
        {
            var list = Library_Dalverex_Mol.Get_PIdREDNZC_byMolID(cs, 1107);
            // Product 6767 has molecule 1107 in the list above but does not appear among these
            // registrations.
            Assert.Equal(new[] { 790, 1255 }, Sorted(list.Select(p => p.PrId).ToArray()));
            var p1255 = list.Single(p => p.PrId == 1255);
            Assert.Equal("П N011428/01", p1255.NUMBER);
            Assert.Equal("таблетки кишечнорастворимые 100 мг", p1255.ZIP);
            // DATE is a string; it is parsed with the current culture before comparing, so the
            // test does not fix its text format.
            Assert.Equal(new DateTime(2008, 6, 11), DateTime.Parse(p1255.DATE));
        }

        [Fact]
        public void Mols_DescriptionOfMolecule()
        {
            // Read by position: slot 0 Russian name, 1 Latin name, 4 and 8 further description
            // fields.
            string[] a = Library_Dalverex_Mol.Get_MDescription_byMolId(cs, 1107);
            Assert.Equal("Ацетилсалициловая кислота", a[0]);
            Assert.Equal("Acidum acetylsalicylicum", a[1]);
            Assert.Equal("Профилактика тромбозов", a[4]);
            Assert.Equal("Не сочетать с варфарином", a[8]);
            Assert.Equal("Warfarinum", Library_Dalverex_Mol.Get_MDescription_byMolId(cs, 752)[1]);
            // Molecule 1108 exists but has no description, so the result is null.
            Assert.Null(Library_Dalverex_Mol.Get_MDescription_byMolId(cs, 1108));
        }

        // ---------- Products ----------

        [Fact]
        public void Products_CountAllAndByType()
        {
            // Sixteen products in all; the counts for the eight types, 8+1+1+1+1+1+2+1, also add
            // up to sixteen.
            Assert.Equal(16, Library_Dalverex_Product.Tot_Num_Products(cs));
            var types = new[] { "GRZ", "KsaZ", "KsaI", "LSdl", "Unk", "OV", "DRUG", "SUBS" };
            Assert.Equal(new[] { 8, 1, 1, 1, 1, 1, 2, 1 }, types.Select(t => Library_Dalverex_Product.Tot_Num_Products(cs, t)).ToArray());
        }

        // A type is a value, not SQL: one with a quote is a type that no product has.
        [Fact]
        public void Products_TypeWithQuoteFindsNothing()
        {
            // Each of the three calls gets a type ending in a quote and returns 0 or null, as for
            // any type no product has.
            Assert.Equal(0, Library_Dalverex_Product.Tot_Num_Products(cs, "GRZ'"));
            Assert.Null(Library_Dalverex_Product.Get_ProdID_byName(cs, "ter", true, "DRUG'"));
            Assert.Null(Library_Dalverex_Product.Get_PIdREDNZC_byName(cs, "des", false, "SUBS'"));
        }

        // Get_ProdID_byName: poz = true at the start, poz = false anywhere; the overload with a type keeps that type only.
        [Theory]
        [InlineData("ter", true, "DRUG", new[] { 1500 })]
        [InlineData("ter", true, "SUBS", null)]
        [InlineData("де", true, null, new[] { 222, 1501 })]
        [InlineData("hgjhg", true, null, null)]
        [InlineData("des", false, null, new[] { 1501, 1502 })]
        [InlineData("des", false, "DRUG", new[] { 1502 })]
        public void Products_IdsByName(string name, bool poz, string type, int[] expected)
        {
            // A null type picks the overload without a type; e.g. "des" anywhere finds 1501 and
            // 1502, and with "DRUG" only 1502 remains.
            int[] ids = type == null ? Library_Dalverex_Product.Get_ProdID_byName(cs, name, poz)
                : Library_Dalverex_Product.Get_ProdID_byName(cs, name, poz, type);
            Assert.Equal(expected, Sorted(ids));
        }

        // Get_PIdREDNZC_byName: the form's searches (poz = false, anywhere), and poz = true (at the start, no type filter in the overload without a type).
        [Theory]
        [InlineData("des", false, null, new[] { 1501, 1502 })]
        [InlineData("des", false, "SUBS", new[] { 1501 })]
        [InlineData("des", true, null, new[] { 1501 })]
        [InlineData("des", true, "DRUG", null)]
        [InlineData("hgjhg", false, null, null)]
        public void Products_RegistrationsByName(string name, bool poz, string type, int[] expected)
        {
            // Same choice of overload; "des" at the start finds only 1501, and adding "DRUG" drops
            // it because 1501 is of type SUBS.
            var list = type == null ? Library_Dalverex_Product.Get_PIdREDNZC_byName(cs, name, poz)
                : Library_Dalverex_Product.Get_PIdREDNZC_byName(cs, name, poz, type);
            Assert.Equal(expected, list == null ? null : Sorted(list.Select(p => p.PrId).ToArray()));
        }

        [Fact]
        public void Products_RegistrationOfSubstance()
        {
            // Single also checks that exactly one SUBS registration matches "des".
            var p = Library_Dalverex_Product.Get_PIdREDNZC_byName(cs, "des", false, "SUBS").Single();
            Assert.Equal("Дезлоратадин, Desloratadine, ФС-001501, порошок, SUBS", string.Join(", ", p.RName, p.EName, p.NUMBER, p.ZIP, p.COMPOS));
            Assert.Equal("Аспирин Кардио", Library_Dalverex_Product.Get_PIdREDNZC_byProdID(cs, 1255).RName);
        }

        [Fact]
        public void Products_FullInfoById()
        {
            // The full product record: names, registration date and number, composition, market
            // status and two flags.
            var p = Library_Dalverex_Product.Get_Product_byProdID(cs, 222);
            Assert.Equal("222, Дексаметазон, Dexamethasone", p.PrId + ", " + p.RName + ", " + p.EName);
            Assert.Equal(new DateTime(2010, 2, 1), DateTime.Parse(p.DATE));
            Assert.Equal("ЛС-000123", p.NUMBER);
            Assert.Equal("дексаметазон 0.5 мг", p.COMPOS);
            Assert.Equal("Государственно-регистрируемый", p.Market);
            Assert.True(p.Gnvls);
            Assert.True(p.DLO);
            // Product 6767 is found but has DLO false; id 1 matches no product and gives null.
            Assert.False(Library_Dalverex_Product.Get_Product_byProdID(cs, 6767).DLO);
            Assert.Null(Library_Dalverex_Product.Get_Product_byProdID(cs, 1));
        }

        [Fact]
        public void Products_DocumentsOfProduct()
        {
            // Product 1255 is linked to documents 21356 and 29269, first as bare ids and then as
            // full records.
            Assert.Equal(new[] { 21356, 29269 }, Sorted(Library_Dalverex_Product.Get_DocID_byProdID(cs, 1255)));
            var docs = Library_Dalverex_Product.Get_DIdREA_byProdID(cs, 1255).OrderBy(d => d.DocId).ToList();
            Assert.Equal(new[] { "21356, Аспирин Кардио, Aspirin Cardio, 3", "29269, Ацетилсалициловая кислота, Acetylsalicylic acid, 1" },
                docs.Select(d => d.DocId + ", " + d.RName + ", " + d.EName + ", " + d.ArticleId));
        }

        [Fact]
        public void Products_AllIdsAndNames()
        {
            int[] ids = Library_Dalverex_Product.Get_ALL_ProdID(cs);
            // Sixteen ids, the same number as Tot_Num_Products reports.
            Assert.Equal(16, ids.Length);
            var all = Library_Dalverex_Product.Get_ALL_PIdRE(cs);
            // Both calls return the same set of product ids.
            Assert.Equal(Sorted(ids), Sorted(all.Select(p => p.Id).ToArray()));
            Assert.Contains(all, p => p.Id == 21161 && p.RName == "Варфарин Никомед" && p.EName == "Warfarin Nycomed");
        }

        // The name of a product: what every therapy check and the export read first.
        [Fact]
        public void Products_NameById()
        {
            // Id, Russian and English name of one product; an unknown id gives null.
            var p = Library_Dalverex_Product.Get_IdRE_byPrId(cs, 6767);
            Assert.Equal("6767 Аспирин Aspirin", p.Id + " " + p.RName + " " + p.EName);
            Assert.Null(Library_Dalverex_Product.Get_IdRE_byPrId(cs, 1));
        }

        // ---------- Companies ----------

        [Fact]
        public void Companies_CountAndAll()
        {
            // Three companies, with ids 104, 105 and 106.
            Assert.Equal(3, Library_Dalverex_Company.Tot_Num_Comp(cs));
            Assert.Equal(new[] { 104, 105, 106 }, Sorted(Library_Dalverex_Company.Get_ALL_CompID(cs)));
            Assert.Contains(Library_Dalverex_Company.Get_ALL_CIdRE(cs), c => c.CompanyId == 104 && c.RName == "Байер" && c.EName == "Bayer");
        }

        [Fact]
        public void Companies_ByName()
        {
            // Lower-case "kr" finds company 105 through its English name, which starts with
            // "KRKA".
            Assert.Equal(new[] { 105 }, Library_Dalverex_Company.Get_CompID_byName(cs, "kr", true));
            var c = Library_Dalverex_Company.Get_CIdRE_byName(cs, "kr", true).Single();
            Assert.Equal("105, KRKA д.д. Ново место, KRKA d.d. Novo mesto", c.CompanyId + ", " + c.RName + ", " + c.EName);
            Assert.Null(Library_Dalverex_Company.Get_CompID_byName(cs, "hgjhg", true));
        }

        // The company of a product is its developer (Product.DeveloperID), not the company whose id equals the product id.
        [Theory]
        [InlineData(1255, 104)]
        [InlineData(104, null)]
        public void Companies_ByProductId(int prId, int? expected)
        {
            // Product 1255 was developed by company 104; used as a product id, 104 belongs to no
            // product and gives null.
            var c = Library_Dalverex_Company.Get_CIdRE_byPrId(cs, prId);
            Assert.Equal(expected, c == null ? (int?)null : c.CompanyId);
        }

        // Products of a company: developed or independently produced by it.
        [Fact]
        public void Companies_ProductsOfCompany()
        {
            // Company 104 yields products 790 and 1255, while an unknown company id gives null.
            Assert.Equal(new[] { 790, 1255 }, Sorted(Library_Dalverex_Company.Get_ProdId_byCompID(cs, 104)));
            var list = Library_Dalverex_Company.Get_PIdREDNZC_byCompID(cs, 104);
            // Items of this list name the product id ProductId, not PrId as in the other
            // registration lists.
            var p = list.Single(r => r.ProductId == 1255);
            Assert.Equal("Аспирин Кардио, Aspirin Cardio, П N011428/01", p.RName + ", " + p.EName + ", " + p.NUMBER);
            Assert.Null(Library_Dalverex_Company.Get_ProdId_byCompID(cs, 1));
        }

        // A search that finds nothing closes its connection: with a pool of one, the next call waits for it.
        [Fact]
        public void Companies_NothingFoundReleasesTheConnection()
        {
            // With one pooled connection, a connection left open by an earlier call would make the
            // next open wait, and Connect Timeout=3 makes that wait end in an error after about
            // three seconds.
            string one = cs + ";Max Pool Size=1;Connect Timeout=3";
            Assert.Null(Library_Dalverex_Company.Get_CompID_byName(one, "hgjhg", true));
            Assert.Null(Library_Dalverex_Company.Get_CIdRE_byName(one, "hgjhg", false));
            Assert.Null(Library_Dalverex_Company.Get_CIdRE_byPrId(one, 104));
            Assert.Null(Library_Dalverex_Company.Get_ProdId_byCompID(one, 1));
            Assert.Null(Library_Dalverex_Company.Get_PIdREDNZC_byCompID(one, 1));
            // This count can only succeed if each of the five empty searches above returned its
            // connection to the pool.
            Assert.Equal(3, Library_Dalverex_Company.Tot_Num_Comp(one));
        }
    }
}
