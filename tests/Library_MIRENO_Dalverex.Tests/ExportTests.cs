/*
 * Calls the library's lookups for photos, export lists, barcodes, basket, medical devices and БАД
 * on the demo data. Results are turned into compact strings by the helpers below before they are
 * compared. Lookups that find nothing are expected to return null. The basket test deletes rows:
 * after the first delete, a second one counts zero and reading the basket gives null. The МИ and
 * БАД lookups share one set of methods, and an extra "BAD_Dalverex" argument switches them to the
 * БАД registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Library_MIRENO_Dalverex.Tests
{
    // Photos, the export, packs, units, forms, manufacturers, basket, medical devices and БАД: the calls of the form's
    // menu items, on the demo data (stubs/MIRENO-data.sql).
    [Collection("db")]
    public class ExportTests
    {
        /// <summary>
        /// Read from the fixture in the constructor, so each test instance has its own copy.
        /// </summary>
        private readonly string cs;

        public ExportTests(StandInFixture f)
        {
            cs = f.ConString;
        }

        /// <summary>
        /// Joins each entry as ID|Name|ShortName. C# turns a null string into nothing when
        /// concatenating, so "1||мг" means Name is empty or null.
        /// </summary>
        private static string Units(List<Library_Dalverex_Export.Unit> units)
        {
            return string.Join("; ", units.Select(u => u.ID + "|" + u.Name + "|" + u.ShortName));
        }

        /// <summary>
        /// Flattens the fields compared as text. The registration dates and the address are checked
        /// separately in MedicalDevice_ById.
        /// </summary>
        private static string MP(Library_Dalverex_MP.MP m)
        {
            return m.ID + "|" + m.Num_reg + "|" + m.Med_prod + "|" + m.Company + "|" + m.Code + "|" + m.Classification;
        }

        /// <summary>
        /// Orders by ID and keeps only "ID Num_reg". A null list stays null, so "nothing found" can
        /// be asserted directly.
        /// </summary>
        private static string[] MPs(List<Library_Dalverex_MP.MP> list)
        {
            return list == null ? null : list.OrderBy(m => m.ID).Select(m => m.ID + " " + m.Num_reg).ToArray();
        }

        // ---------- Фото ----------

        [Fact]
        public void Photo1_ReturnsThePackagePicture()
        {
            byte[] img = Library_Dalverex_IMG.Get_Image_byProdID(cs, 135);
            // A PNG file starts with the byte 0x89 followed by "PNG".
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, img.Take(4));
            // The IHDR width is stored big-endian in bytes 16 to 19. Only the low byte is checked,
            // so 240 means width mod 256 is 240.
            Assert.Equal(240, img[19]);  // IHDR width
            Assert.Equal(160, img[23]);  // IHDR height
        }

        // max([Name]) gives one NULL row when the product has no picture: null, the form's "нет фотографии" line.
        [Fact]
        public void Photo2_ProductWithoutPictureGivesNull()
        {
            Assert.Null(Library_Dalverex_IMG.Get_Image_byProdID(cs, 13691));
        }

        // ---------- Lists ----------

        [Fact]
        public void Units_ListsIdAndShortName()
        {
            // For units only ShortName is filled; Name comes out empty.
            Assert.Equal("1||мг; 2||мл; 3||г", Units(Library_Dalverex_Export.Get_All_Unit(cs)));
        }

        [Fact]
        public void Packings_ListsIdAndName()
        {
            // For packings it is the reverse: Name is filled and ShortName is empty.
            Assert.Equal("1|блистер|; 2|флакон|; 3|пакетик|", Units(Library_Dalverex_Export.Get_All_Packing(cs)));
        }

        [Fact]
        public void Forms_ListsIdNameAndShortName()
        {
            Assert.Equal("1|таблетки|таб.; 2|порошок для приготовления раствора для приема внутрь|пор. д/приг. р-ра д/приема внутрь; 3|раствор для инъекций|р-р д/ин.",
                Units(Library_Dalverex_Export.Get_All_Form(cs)));
        }

        // Name holds dtP (the manufacturer), ShortName holds Corps (the composition): the swapped local names stay.
        [Fact]
        public void Compositions_ListManufacturerAndComposition()
        {
            var comp = Library_Dalverex_Export.Get_ALL_Comp(cs);
            // Rows are checked in the order returned, so ids 1 and 2 must come out in that order.
            Assert.Equal(new[] { 1, 2 }, comp.Select(c => c.ID));
            Assert.Equal("KRKA, d.d., Novo mesto (Словения)", comp[0].Name);
            Assert.Equal("Колдрекс<SUP>&reg;</SUP>: парацетамол 750 мг, фенилэфрин 10 мг", comp[1].ShortName);
        }

        [Fact]
        public void ProductIdsByBarCode()
        {
            Assert.Equal(new[] { 1500 }, Library_Dalverex_Product.Get_ProdID_byBar(cs, "3838989501778"));
            Assert.Equal(new[] { 552 }, Library_Dalverex_Product.Get_ProdID_byBar(cs, "0363824001254"));
            // Dropping the leading zero of "0363824001254" finds nothing, so barcodes are matched
            // as whole text, not as numbers.
            Assert.Null(Library_Dalverex_Product.Get_ProdID_byBar(cs, "363824001254"));
        }

        // ---------- Basket ----------

        [Fact]
        public void Basket_ProductIdsOfAClient()
        {
            // Sorted because the basket's row order is not fixed. An unknown client name gives
            // null.
            Assert.Equal(new[] { 850, 25206 }, Library_Dalverex_Basket.Get_Basket_byName(cs, "123456").OrderBy(i => i));
            Assert.Null(Library_Dalverex_Basket.Get_Basket_byName(cs, "hgjhg"));
        }

        [Fact]
        public void Basket_DeleteCountsTheRowsThenZero()
        {
            // The first delete reports the two rows it removed. The second finds none and returns
            // 0, after which the basket reads as null.
            Assert.Equal(2, Library_Dalverex_Basket.Del_Basket_byName(cs, "EXAMPLE-HOST\\test.user"));
            Assert.Equal(0, Library_Dalverex_Basket.Del_Basket_byName(cs, "EXAMPLE-HOST\\test.user"));
            Assert.Null(Library_Dalverex_Basket.Get_Basket_byName(cs, "EXAMPLE-HOST\\test.user"));
        }

        // ---------- Мед. Изделия and БАД ----------

        [Fact]
        public void MedicalDevice_ById()
        {
            var mp = Library_Dalverex_MP.GetMPbyId(cs, 1);
            Assert.Equal("1|ФСЗ 2009/04562|Бинт эластичный компрессионный|medi GmbH & Co. KG|93 9300|1", MP(mp));
            // The dates are parsed rather than compared as text, so any format DateTime.Parse
            // accepts passes.
            Assert.Equal(new DateTime(2009, 6, 10), DateTime.Parse(mp.Date_reg));
            Assert.Equal(new DateTime(2014, 6, 10), DateTime.Parse(mp.Date_unreg));
            Assert.Equal("Германия, 95448, Байройт, Медиштрассе 1", mp.Address);
            // An id with no device gives null.
            Assert.Null(Library_Dalverex_MP.GetMPbyId(cs, 999));
        }

        [Fact]
        public void MedicalDevices_ByNameNumberAndCompany()
        {
            Assert.Equal(new[] { "1 ФСЗ 2009/04562", "2 ФСР 2010/08917" }, MPs(Library_Dalverex_MP.GetMPbyName(cs, "бинт")));
            Assert.Equal(new[] { "2 ФСР 2010/08917", "3 ФСР 2011/12345" }, MPs(Library_Dalverex_MP.GetMPbyNum(cs, "ФСР")));
            Assert.Equal(new[] { "1 ФСЗ 2009/04562" }, MPs(Library_Dalverex_MP.GetMPbyCompany(cs, "Medi")));
            // A device with no deregistration date gives an empty string, not null, in Date_unreg.
            Assert.Equal("", Library_Dalverex_MP.GetMPbyName(cs, "шприц")[0].Date_unreg);
        }

        // The number is matched as a prefix only: a fragment from its middle finds nothing.
        [Fact]
        public void MedicalDevices_NumberIsAPrefix()
        {
            Assert.Null(Library_Dalverex_MP.GetMPbyNum(cs, "2010/08917"));
            // Adding the leading part of the number turns the same fragment into a match.
            Assert.Equal(new[] { "2 ФСР 2010/08917" }, MPs(Library_Dalverex_MP.GetMPbyNum(cs, "ФСР 2010")));
        }

        [Fact]
        public void BAD_ByIdNameNumberAndCompany()
        {
            // With the third argument "BAD_Dalverex" the same methods read the БАД registry;
            // without it they return МИ rows.
            Assert.Equal("1|RU.77.99.11.003.E.005698.04.11|Витамин С 500 с шиповником|ЗАО \"Эвалар\"|91 9700|источник витамина С",
                MP(Library_Dalverex_MP.GetMPbyId(cs, 1, "BAD_Dalverex")));
            // The same two records are expected from the name, number and company searches alike.
            string[] evalar = { "1 RU.77.99.11.003.E.005698.04.11", "2 RU.77.99.32.003.E.002571.06.15" };
            Assert.Equal(evalar, MPs(Library_Dalverex_MP.GetMPbyName(cs, "витамин", "BAD_Dalverex")));
            Assert.Equal(evalar, MPs(Library_Dalverex_MP.GetMPbyNum(cs, "RU.77", "BAD_Dalverex")));
            Assert.Equal(evalar, MPs(Library_Dalverex_MP.GetMPbyCompany(cs, "Эвалар", "BAD_Dalverex")));
        }

        // The two registries stay apart: БАД lookups never return МИ rows, nor МИ lookups БАД rows.
        [Fact]
        public void BAD_AndMedicalDevicesStayApart()
        {
            Assert.Null(Library_Dalverex_MP.GetMPbyName(cs, "бинт", "BAD_Dalverex"));
            Assert.Null(Library_Dalverex_MP.GetMPbyNum(cs, "ФСР", "BAD_Dalverex"));
            Assert.Null(Library_Dalverex_MP.GetMPbyCompany(cs, "Medi", "BAD_Dalverex"));
            Assert.Null(Library_Dalverex_MP.GetMPbyName(cs, "витамин"));
            Assert.Null(Library_Dalverex_MP.GetMPbyNum(cs, "RU.77"));
            Assert.Null(Library_Dalverex_MP.GetMPbyCompany(cs, "Эвалар"));
        }
    }
}
