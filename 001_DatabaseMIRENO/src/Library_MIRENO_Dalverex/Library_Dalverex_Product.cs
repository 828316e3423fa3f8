/*
 * Static data-access helpers query the SQL Server tables P_DNZ and PD_DNZiR and turn rows into the
 * nested holder classes or into int arrays of ids. Each method opens its own SqlConnection from
 * the passed connection string and runs one or two commands. Every column value is copied to text
 * with String.Format, so a database NULL becomes an empty string, and id columns are then read
 * back with int.Parse. The multi-row searches first run a count query with the same filter and
 * return null when it is zero; otherwise they reuse the same SqlCommand and its parameters for the
 * row query, and the array versions size their arrays by that count. Single-id lookups return the
 * first matching row or null, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Library_MIRENO_Dalverex
{
    /// <summary>
    /// Holds only nested holder classes and static methods, so callers never create an instance and
    /// reach everything through the class name.
    /// </summary>
    public class Library_Dalverex_Product
    {
        /// <summary>
        /// Класс, содержащий полную информацию о препарате
        /// </summary>
        public class Product
        {
            //Лекарственные препараты
            private int PrID;
            /// <summary>
            /// The twenty-argument constructor fills these fields by position. Get_Product_byProdID
            /// feeds them from the first twenty columns of P_DNZ in column order, except column 8,
            /// whose code is replaced by a label.
            /// </summary>
            private string rName;
            private string eName;
            private string Date;
            private string Number;
            private string Zip;
            private string Compos;

            //Вспомогательные поля
            private string type;
            /// <summary>
            /// Get_Product_byProdID stores here the label mapped from column 8's code (for example
            /// "Ограниченный выпуск" for "OV"), or an empty string for any unknown code.
            /// </summary>
            private string market;
            /// <summary>
            /// Set false when source column 9 is empty or exactly "ЛП целиком", and true for any
            /// other text.
            /// </summary>
            private bool prescr;
            /// <summary>
            /// This flag and the next two come from columns 10, 11 and 12: false for an empty value
            /// or exactly "Нет", true otherwise.
            /// </summary>
            private bool pgr;
            private bool gnvls;
            private bool dlo;

            //другая полезная информация
            private string listAB;
            private string listPKKN;
            /// <summary>
            /// False only for an empty column 15 or its exact literal "Только с одного из произво";
            /// any other text gives true.
            /// </summary>
            private bool strong;
            /// <summary>
            /// This flag and minAs follow the "Нет" rule on columns 16 and 17.
            /// </summary>
            private bool poison;
            private bool minAs;
            /// <summary>
            /// This value and strCond keep the text of columns 18 and 19 exactly as String.Format
            /// produced it, with no parsing.
            /// </summary>
            private string validPer;
            private string strCond;

            /// <summary>
            /// Leaves PrID at 0, all flags false and all strings null, for callers that fill the
            /// object through its setters.
            /// </summary>
            public Product()
            {}

            /// <summary>
            /// Stores each argument in the order given, with no checks. Swapping two string
            /// arguments silently swaps the fields, and Get_Product_byProdID depends on this order
            /// matching its column positions.
            /// </summary>
            public Product(int P_Id,
            string rname,
            string ename,
            string Date,
            string Number,
            string Zip,
            string Compos,
            string type,
            string market,
            bool prescr,
            bool pgr,
            bool gnvls,
            bool dlo,
            string  lAB,
            string lPKKN,
            bool strong,
            bool poison,
            bool minAs,
            string vPer,
            string strCond)
            {
                // Parameters named Date, Number, Zip and Compos shadow the fields of the same
                // name, so the this. prefix is what makes these assignments hit the fields.
                this.PrID = P_Id;
                this.rName = rname;
                this.eName = ename;
                this.Date = Date;
                this.Number = Number;
                this.Zip=Zip;
                this.Compos=Compos;
                this.type = type;
                this.market = market;
                this.prescr = prescr;
                this.pgr = pgr;
                this.gnvls = gnvls;
                this.dlo = dlo;
                this.listAB = lAB;
                this.listPKKN = lPKKN;
                this.strong = strong;
                this.poison = poison;
                this.minAs = minAs;
                this.validPer = vPer;
                this.strCond = strCond;
            }

            /// <summary>
            /// Every Product property is a pass-through: the getter returns the matching field and
            /// the setter overwrites it with no validation.
            /// </summary>
            public int PrId
            {
                get
                {
                    return PrID;
                }
                set
                {
                    this.PrID = value;
                }
            }

            public string RName
            {
                get
                {
                    return rName;
                }
                set
                {
                    this.rName = value;
                }
            }

            public string EName
            {
                get
                {
                    return eName;
                }
                set
                {
                    this.eName = value;
                }
            }

            /// <summary>
            /// Holds whatever text String.Format produced from the column; if the column is a date,
            /// that text follows the current culture's DateTime formatting.
            /// </summary>
            public string DATE
            {
                get
                {
                    return Date;
                }
                set
                {
                    this.Date = value;
                }
            }

            public string NUMBER
            {
                get
                {
                    return Number;
                }
                set
                {
                    this.Number = value;
                }
            }

            public string ZIP
            {
                get
                {
                    return Zip;
                }
                set
                {
                    this.Zip = value;
                }
            }

            public string COMPOS
            {
                get
                {
                    return Compos;
                }
                set
                {
                    this.Compos = value;
                }
            }

            /// <summary>
            /// Gets the raw text of column 7 from Get_Product_byProdID, while the readable label of
            /// column 8 goes to Market.
            /// </summary>
            public string Type
            {
                get
                {
                    return type;
                }
                set
                {
                    this.type = value;
                }
            }

            public string Market
            {
                get
                {
                    return market;
                }
                set
                {
                    this.market = value;
                }
            }

            public bool Prescr
            {
                get
                {
                    return prescr;
                }
                set
                {
                    this.prescr = value;
                }
            }

            public bool PGR
            {
                get
                {
                    return pgr;
                }
                set
                {
                    this.pgr = value;
                }
            }

            public bool Gnvls
            {
                get
                {
                    return gnvls;
                }
                set
                {
                    this.gnvls = value;
                }
            }

            public bool DLO
            {
                get
                {
                    return dlo;
                }
                set
                {
                    this.dlo = value;
                }
            }

            public string ListAB
            {
                get
                {
                    return listAB;
                }
                set
                {
                    this.listAB = value;
                }
            }

            public string ListPKKN
            {
                get
                {
                    return listPKKN;
                }
                set
                {
                    this.listPKKN = value;
                }
            }

            public bool Strong
            {
                get
                {
                    return strong;
                }
                set
                {
                    this.strong = value;
                }
            }

            public bool Poison
            {
                get
                {
                    return poison;
                }
                set
                {
                    this.poison = value;
                }
            }

            public bool MinAs
            {
                get
                {
                    return minAs;
                }
                set
                {
                    this.minAs = value;
                }
            }

            public string ValidPer
            {
                get
                {
                    return validPer;
                }
                set
                {
                    this.validPer = value;
                }
            }

            public string StrCond
            {
                get
                {
                    return strCond;
                }
                set
                {
                    this.strCond = value;
                }
            }
        }

        /// <summary>
        /// класс, предназначенный для получения информации об изготовителе папрата
        /// </summary>
        public class ProductRegistration
        {
            /// <summary>
            /// Get_PIdREDNZC_* fill these from pId, rname, ename, regDate, reglRegNo, PackId and
            /// tblDrugStateTypeID_3, in that order. As a result, Zip holds the PackId text and
            /// Compos holds the type code.
            /// </summary>
            private int PrID;
            private string rName;
            private string eName;
            private string Date;
            private string Number;
            private string Zip;
            private string Compos;

            /// <summary>
            /// Leaves PrID at 0 and every string null.
            /// </summary>
            public ProductRegistration()
            { }

            /// <summary>
            /// Stores the seven values positionally with no checks; the query methods pass their
            /// columns in the constructor's order.
            /// </summary>
            public ProductRegistration(int P_Id,
            string rname,
            string ename,
            string Date,
            string Number,
            string Zip,
            string Compos)
            {
                this.PrID = P_Id;
                this.rName = rname;
                this.eName = ename;
                this.Date = Date;
                this.Number = Number;
                this.Zip = Zip;
                this.Compos = Compos;
            }

            /// <summary>
            /// As in Product, each property here only reads or overwrites its field.
            /// </summary>
            public int PrId
            {
                get
                {
                    return PrID;
                }
                set
                {
                    this.PrID = value;
                }
            }

            public string RName
            {
                get
                {
                    return rName;
                }
                set
                {
                    this.rName = value;
                }
            }

            public string EName
            {
                get
                {
                    return eName;
                }
                set
                {
                    this.eName = value;
                }
            }

            public string DATE
            {
                get
                {
                    return Date;
                }
                set
                {
                    this.Date = value;
                }
            }

            public string NUMBER
            {
                get
                {
                    return Number;
                }
                set
                {
                    this.Number = value;
                }
            }

            /// <summary>
            /// Filled with the PackId column's text by the query methods, so a numeric pack id
            /// arrives here as a string.
            /// </summary>
            public string ZIP
            {
                get
                {
                    return Zip;
                }
                set
                {
                    this.Zip = value;
                }
            }

            /// <summary>
            /// Filled with the tblDrugStateTypeID_3 code (such as "GRZ") as raw text, not the label
            /// that Get_Product_byProdID produces.
            /// </summary>
            public string COMPOS
            {
                get
                {
                    return Compos;
                }
                set
                {
                    this.Compos = value;
                }
            }
        }

        /// <summary>
        /// класс, предназначенный для хранения информации об инструкции
        /// </summary>
        public class DocumentArticle
        {
            /// <summary>
            /// Get_DIdREA_byProdID fills these from DocId, ruName, enName and ArtHId of PD_DNZiR.
            /// Both ids pass through int.Parse there, so a NULL in either column makes that method
            /// throw FormatException.
            /// </summary>
            private int Doc_Id;
            private string rName;
            private string eName;
            private int ArtId;

            public DocumentArticle()
            { }

            /// <summary>
            /// Takes the two ids as ints and the two names as text, storing all four unchanged.
            /// </summary>
            public DocumentArticle(int d_Id,
                string RusName,
                string EngName,
                int Art)
            {
                this.Doc_Id = d_Id;
                this.rName = RusName;
                this.eName = EngName;
                this.ArtId = Art;
            }

            /// <summary>
            /// The properties read and overwrite their fields with no validation.
            /// </summary>
            public int DocId
            {
                get
                {
                    return Doc_Id;
                }
                set
                {
                    this.Doc_Id = value;
                }
            }

            public string RName
            {
                get
                {
                    return rName;
                }
                set
                {
                    this.rName = value;
                }
            }

            public string EName
            {
                get
                {
                    return eName;
                }
                set
                {
                    this.eName = value;
                }
            }

            public int ArticleId
            {
                get
                {
                    return ArtId;
                }
                set
                {
                    this.ArtId = value;
                }
            }
        }

        /// <summary>
        /// класс, предназначенный для хранения информации об активных вещесвтах
        /// </summary>
        public class ManufacturerName
        {
            /// <summary>
            /// Holds an int id and two names with the same layout as ProductName, stored as given.
            /// </summary>
            private int Mo_Id;
            private string RusName;
            private string EngName;

            public ManufacturerName()
            { }

            public ManufacturerName(int m_Id,
                        string rusName,
                        string engName)
            {
                this.Mo_Id = m_Id;
                this.RusName = rusName;
                this.EngName = engName;
            }

            public int Id
            {
                get
                {
                    return Mo_Id;
                }
                set
                {
                    this.Mo_Id = value;
                }
            }

            public string RName
            {
                get
                {
                    return RusName;
                }
                set
                {
                    this.RusName = value;
                }
            }

            public string EName
            {
                get
                {
                    return EngName;
                }
                set
                {
                    this.EngName = value;
                }
            }
        }

        /// <summary>
        /// класс для хранения информации об активном веществе
        /// </summary>
        public class ProductName
        {
            /// <summary>
            /// Get_ALL_PIdRE and Get_IdRE_byPrId fill these from pId, rname and ename of P_DNZ.
            /// </summary>
            private int Rel_Id;
            private string RusName;
            private string EngName;

            public ProductName()
            { }

            /// <summary>
            /// Stores the id and both names unchanged; a NULL name column arrives here as an empty
            /// string, not null.
            /// </summary>
            public ProductName(int id,
                        string rusname,
                        string engname)
            {
                this.Rel_Id = id;
                this.RusName = rusname;
                this.EngName = engname;
            }

            public int Id
            {
                get
                {
                    return Rel_Id;
                }
                set
                {
                    this.Rel_Id = value;
                }
            }

            public string RName
            {
                get
                {
                    return RusName;
                }
                set
                {
                    this.RusName = value;
                }
            }

            public string EName
            {
                get
                {
                    return EngName;
                }
                set
                {
                    this.EngName = value;
                }
            }
        }

        /// <summary>
        /// Класс, содержащий полную информацию об упаковке
        /// </summary>
        public class Pack
        {
            //информация об упаковке
            private int PackId;
            /// <summary>
            /// Pack has only the four-argument constructor, so every instance starts with all four
            /// values supplied; quantities are kept as text and never parsed.
            /// </summary>
            private string Quantity;
            private string UntId;
            private string perPack;

            public Pack(int id,
                        string quant,
                        string unitID,
                        string perpack)
            {
                this.PackId = id;
                this.Quantity = quant;
                // Goes through the UnitID property, whose setter writes UntId, so the effect is
                // the same as assigning the field.
                this.UnitID = unitID;
                this.perPack = perpack;
            }

            public int Id
            {
                get
                {
                    return PackId;
                }
                set
                {
                    this.PackId = value;
                }
            }

            /// <summary>
            /// Returns the quantity as the text it was given; callers must parse it themselves if
            /// they need a number.
            /// </summary>
            public string Quant
            {
                get
                {
                    return Quantity;
                }
                set
                {
                    this.Quantity = value;
                }
            }

            public string UnitID
            {
                get
                {
                    return UntId;
                }
                set
                {
                    this.UntId = value;
                }
            }

            public string PerPack
            {
                get
                {
                    return perPack;
                }
                set
                {
                    this.perPack = value;
                }
            }
        }

        /// <summary>
        /// Возвращает общее число препаратов, представленных в базе
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <returns>int-последовательность [int]</returns>
        public static int Tot_Num_Products(string constring)
        {
            // tot stays 0 when the reader yields no row.
            int tot = 0;
            string tmp;
            SqlConnection con = new SqlConnection(constring);
            string query = @"SELECT count(*)
                        FROM P_DNZ";
            SqlCommand com = new SqlCommand(query, con);
            // The connection must be open before ExecuteReader, and it stays open until the reader
            // has been consumed.
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            tot = 0;
            if (rd.Read())
            {
                // The count arrives as a boxed value; formatting it to text and parsing it back
                // gives an int, so a count of 1532 becomes "1532" and then 1532.
                tmp = String.Format("{0}", rd[0]);
                tot = int.Parse(tmp);
            }
            rd.Close();
            con.Close();
            return tot;
        }

        /// <summary>
        /// Возвращает общее число препаратов, представленных в базе
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <param name="type">Тип препарата для выборки</param>
        /// <returns>int-последовательность [int]</returns>
        public static int Tot_Num_Products(string constring, string type)
        {
            int tot = 0;
            string tmp;
            SqlConnection con = new SqlConnection(constring);
            // Counts only the rows whose tblDrugStateTypeID_3 equals type exactly. The block
            // comment lists the six codes that Get_Product_byProdID turns into labels.
            string query = @"SELECT count(*)
                        FROM P_DNZ
                        WHERE tblDrugStateTypeID_3 = @type";
                        /*Государственно-регистрируемый (type==GRZ)
                        Ксапта_Зоологический (type==KsaZ)
                        Ксапта_Иноземная (type==KsaI)
                        Лекарственное средство для/при (type==LSdl)
                        Неизвестный тип (type==Unk)
                        Ограниченный выпуск (type==OV)*/
            SqlCommand com = new SqlCommand(query, con);
            // A null type is sent as an empty string, so the count is then the number of rows with
            // an empty code, not all rows. Rows whose code is NULL never satisfy = and are never
            // counted.
            com.Parameters.AddWithValue("@type", type ?? "");
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            tot = 0;
            if (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                tot = int.Parse(tmp);
            }
            rd.Close();
            con.Close();
            return tot;
        }

        /// <summary>
        /// Возвращает коллекцию pId для препарата/-ов, содержащего(их) образец name в реальном названии
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <param name="name">последовательность [string]</param>
        /// <param name="poz">Стиль поиска(0-образец в любой позиции, не 0-в начале)</param>
        /// <returns>int[]-последовательность [int]</returns>
        public static int[] Get_ProdID_byName(string constring, string name, bool poz)
        {
            int[] tot;
            int i;
            string tmp,tmp1;
            string q1 = "";

            // With poz false, the pattern is '%'+name+'%' (name anywhere in rname or ename); with
            // poz true, it is name+'%' (prefix only). For name "ab", the value "crab" matches only
            // in the first mode, while "abc" matches in both.
            if (!poz)
            {
                q1 = @"SELECT count(*)
                        FROM P_DNZ
                        WHERE rname LIKE '%' + @name + '%' OR " +
                        "ename LIKE '%' + @name + '%'";
            }
            else
            {
                q1 = @"SELECT count(*)
                        FROM P_DNZ
                        WHERE rname LIKE @name + '%' OR " +
                        "ename LIKE @name + '%'";
            }

            SqlConnection con = new SqlConnection(constring);
            string query = q1;
            SqlCommand com = new SqlCommand(query, con);
            // A null name becomes "", which gives the pattern '%%' or '%' and so matches every row
            // with a non-null rname or ename. Any % or _ inside name also acts as a LIKE wildcard,
            // because the text is not escaped.
            com.Parameters.AddWithValue("@name", name ?? "");
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            int num = 0;
            if (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                // num becomes the number of matching rows and decides both the null return and the
                // array size below.
                num = int.Parse(tmp);
            }
            rd.Close();

            // Zero matches returns null rather than an empty array, so callers must test for null
            // before reading Length.
            if (num == 0)
            {
                con.Close();
                return null;
            }

            // The row query repeats the count query's WHERE clause word for word. The array below
            // is sized from that count, so the two filters must stay identical.
            if(!poz)
            {
                q1 = @"SELECT pId
                        FROM P_DNZ
                        WHERE rname LIKE '%' + @name + '%' OR " +
                        "ename LIKE '%' + @name + '%'";
            }
            else
            {
                q1 = @"SELECT pId
                        FROM P_DNZ
                        WHERE rname LIKE @name + '%' OR " +
                        "ename LIKE @name + '%'";
            }

            query=q1;
            // Only CommandText changes, so the @name parameter added earlier stays on the command
            // and is bound again. The previous reader had to be closed first, because one
            // connection allows one open reader unless MARS is enabled.
            com.CommandText = query;
            rd = com.ExecuteReader();
            // The array has exactly num slots and i is its write index. No ORDER BY is given, so
            // ids come back in whatever order the server returns.
            tot = new int[num];
            i=0;
            while (rd.Read())
            {
                tmp1 = String.Format("{0}", rd[0]);
                tot[i] = int.Parse(tmp1);
                i++;
            }
            rd.Close();
            con.Close();
            return tot;
        }

        /// <summary>
        /// Возвращает коллекцию pId для препарата/-ов, содержащего(их) образец name в реальном названии
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <param name="name">последовательность [string]</param>
        /// <param name="poz">Стиль поиска(0-образец в любой позиции, не 0-в начале)</param>
        /// <param name="type">Тип препарата</param>
        /// <returns>int[]-последовательность [int]</returns>
        public static int[] Get_ProdID_byName(string constring, string name, bool poz, string type)
        {
            int[] tot;
            int i;
            string tmp, tmp1;
            string q1 = "";

            if (!poz)
            {
                // Works like the untyped overload, with tblDrugStateTypeID_3 = @type added by AND.
                // The parentheses keep both LIKE tests inside the type filter; without them, AND
                // would bind first and ename matches of any type would be counted.
                q1 = @"SELECT count(*)
                        FROM P_DNZ
                        WHERE tblDrugStateTypeID_3 = @type AND (rname LIKE '%' + @name + '%' OR " +
                        "ename LIKE '%' + @name + '%')";
            }
            else
            {
                q1 = @"SELECT count(*)
                        FROM P_DNZ
                        WHERE tblDrugStateTypeID_3 = @type AND (rname LIKE @name + '%' OR " +
                        "ename LIKE @name + '%')";
            }

            SqlConnection con = new SqlConnection(constring);
            string query = q1;
            SqlCommand com = new SqlCommand(query, con);
            com.Parameters.AddWithValue("@name", name ?? "");
            // Both parameters stay on the command for the second query. A null type becomes "",
            // which matches only rows whose code is an empty string.
            com.Parameters.AddWithValue("@type", type ?? "");
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            int num = 0;
            if (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                num = int.Parse(tmp);
            }
            rd.Close();

            // Returns null when no row of that type matches, even if the name alone would match
            // rows of other types.
            if (num == 0)
            {
                con.Close();
                return null;
            }

            // Must keep the same combined type-and-name filter as the count query, because the
            // count sizes the array.
            if (!poz)
            {
                q1 = @"SELECT pId
                        FROM P_DNZ
                        WHERE tblDrugStateTypeID_3 = @type AND (rname LIKE '%' + @name + '%' OR " +
                        "ename LIKE '%' + @name + '%')";
            }
            else
            {
                q1 = @"SELECT pId
                        FROM P_DNZ
                        WHERE tblDrugStateTypeID_3 = @type AND (rname LIKE @name + '%' OR " +
                        "ename LIKE @name + '%')";
            }

            query = q1;
            com.CommandText = query;
            rd = com.ExecuteReader();
            // Sized from the filtered count; i advances once per returned pId.
            tot = new int[num];
            i = 0;
            while (rd.Read())
            {
                tmp1 = String.Format("{0}", rd[0]);
                tot[i] = int.Parse(tmp1);
                i++;
            }
            rd.Close();
            con.Close();
            return tot;
        }


        /// <summary>
        /// Возвращает небольшую информацию о производителе препарата/-ов, содержащего(их) образец name в реальном названии
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <param name="name">последовательность [string]</param>
        /// <param name="poz">Стиль поиска(0-образец в любой позиции, не 0-в начале)</param>
        /// <returns>List&lt;ProductRegistration&gt;</returns>
        public static List<ProductRegistration> Get_PIdREDNZC_byName(string constring, string name, bool poz)
        {
            List<ProductRegistration> tot;
            int i;
            string tmp,tmp1,tmp2,tmp3,tmp4,tmp5, tmp6;
            string q1 = "";

            // The prefix branch below builds its WHERE clause from three concatenated strings. The
            // resulting SQL is the same name+'%' test on rname or ename used by Get_ProdID_byName.
            if (!poz)
            {
                q1 = @"SELECT count(*)
                        FROM P_DNZ
                        WHERE rname LIKE '%' + @name + '%' OR " +
                        "ename LIKE '%' + @name + '%'";
            }
            else
            {
                q1 = @"SELECT count(*)
                        FROM P_DNZ
                        WHERE " +
                        @" ( rname LIKE @name + '%' OR " +
                        " ename LIKE @name + '%' )";
            }

            SqlConnection con = new SqlConnection(constring);
            string query = q1;
            SqlCommand com = new SqlCommand(query, con);
            // As in the other searches, null becomes "" and matches every row that has a name, and
            // LIKE wildcards in name are honoured.
            com.Parameters.AddWithValue("@name", name ?? "");
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            int num = 0;
            if (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                num = int.Parse(tmp);
            }
            rd.Close();

            // The count here only decides whether null is returned, because the result is a List
            // and needs no preset size.
            if (num == 0)
            {
                con.Close();
                return null;
            }

            if (!poz)
            {
                // Selects the seven columns in the order of the ProductRegistration constructor's
                // parameters.
                q1 = @"SELECT pId,rname,ename,regDate,reglRegNo,PackId,tblDrugStateTypeID_3
                        FROM P_DNZ
                        WHERE rname LIKE '%' + @name + '%' OR " +
                        "ename LIKE '%' + @name + '%'";
            }
            else
            {
                q1 = @"SELECT pId,rname,ename,regDate,reglRegNo,PackId,tblDrugStateTypeID_3
                        FROM P_DNZ
                        WHERE " +
                        @" ( rname LIKE @name + '%' OR " +
                        " ename LIKE @name + '%' )";
            }

            query = q1;
            com.CommandText = query;
            rd = com.ExecuteReader();
            // The list grows with each row read, so its Count equals the rows returned by this
            // second query.
            tot = new List<ProductRegistration>();
            i = 0;
            while (rd.Read())
            {
                // Each column becomes text, and DBNull becomes "". Only pId goes through
                // int.Parse, so it is the only column that must be non-null and numeric.
                tmp = String.Format("{0}", rd[0]);
                tmp1 = String.Format("{0}", rd[1]);
                tmp2 = String.Format("{0}", rd[2]);
                tmp3 = String.Format("{0}", rd[3]);
                tmp4 = String.Format("{0}", rd[4]);
                tmp5 = String.Format("{0}", rd[5]);
                tmp6 = String.Format("{0}", rd[6]);

                // pId becomes PrId; the PackId text lands in Zip and the type code in Compos,
                // following the constructor's positions.
                tot.Add(new ProductRegistration(int.Parse(tmp), tmp1,
                    tmp2, tmp3, tmp4, tmp5, tmp6));
                i++;
            }
            rd.Close();
            con.Close();
            return tot;
        }

        /// <summary>
        /// Возвращает небольшую информацию о производителе препарата/-ов, содержащего(их) образец name в реальном названии
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <param name="name">последовательность [string]</param>
        /// <param name="poz">Стиль поиска(0-образец в любой позиции, не 0-в начале)</param>
        /// <param name="type">Тип препарата</param>
        /// <returns>List&lt;ProductRegistration&gt;</returns>
        public static List<ProductRegistration> Get_PIdREDNZC_byName(string constring, string name, bool poz, string type)
        {
            List<ProductRegistration> tot;
            int i;
            string tmp,tmp1, tmp2, tmp3, tmp4, tmp5, tmp6;
            string q1 = "";

            if (!poz)
            {
                // Same two-query search as the untyped overload, with the type test ANDed outside
                // the parentheses that group the two LIKE conditions.
                q1 = @"SELECT count(*)
                        FROM P_DNZ
                        WHERE tblDrugStateTypeID_3 = @type AND ( rname LIKE '%' + @name + '%' OR " +
                        "ename LIKE '%' + @name + '%' )";
            }
            else
            {
                q1 = @"SELECT count(*)
                        FROM P_DNZ
                        WHERE tblDrugStateTypeID_3 = @type AND " +
                        @" ( rname LIKE @name + '%' OR " +
                        " ename LIKE @name + '%' )";
            }

            SqlConnection con = new SqlConnection(constring);
            string query = q1;
            SqlCommand com = new SqlCommand(query, con);
            com.Parameters.AddWithValue("@name", name ?? "");
            // A null type is sent as "", which restricts the search to rows whose code is the
            // empty string.
            com.Parameters.AddWithValue("@type", type ?? "");
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            int num = 0;
            if (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                num = int.Parse(tmp);
            }
            rd.Close();

            // Returns null when nothing matches both the type and the name pattern.
            if (num == 0)
            {
                con.Close();
                return null;
            }

            if (!poz)
            {
                // Repeats the combined filter and selects the seven constructor-ordered columns.
                q1 = @"SELECT pId,rname,ename,regDate,reglRegNo,PackId,tblDrugStateTypeID_3
                        FROM P_DNZ
                        WHERE tblDrugStateTypeID_3 = @type AND ( rname LIKE '%' + @name + '%' OR " +
                        "ename LIKE '%' + @name + '%' )";
            }
            else
            {
                q1 = @"SELECT pId,rname,ename,regDate,reglRegNo,PackId,tblDrugStateTypeID_3
                        FROM P_DNZ
                        WHERE tblDrugStateTypeID_3 = @type AND " +
                        @" ( rname LIKE @name + '%' OR " +
                        " ename LIKE @name + '%' )";
            }

            query = q1;
            com.CommandText = query;
            rd = com.ExecuteReader();
            // Rows are turned into ProductRegistration objects exactly as in the untyped overload.
            tot = new List<ProductRegistration>();
            i = 0;
            while (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                tmp1 = String.Format("{0}", rd[1]);
                tmp2 = String.Format("{0}", rd[2]);
                tmp3 = String.Format("{0}", rd[3]);
                tmp4 = String.Format("{0}", rd[4]);
                tmp5 = String.Format("{0}", rd[5]);
                tmp6 = String.Format("{0}", rd[6]);

                tot.Add(new ProductRegistration(int.Parse(tmp), tmp1,
                    tmp2, tmp3, tmp4, tmp5, tmp6));
                i++;
            }
            rd.Close();
            con.Close();
            return tot;
        }

        /// <summary>
        /// Возвращает краткую информацию о производителе указанного препарата
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <param name="ID">Код препарата</param>
        /// <returns>ProductRegistration; класс для хранения краткой информации о препарате</returns>
        public static ProductRegistration Get_PIdREDNZC_byProdID(string constring, int ID)
        {
            ProductRegistration tot;
            string id, name, ename, date, num, zip, compos;
            SqlConnection con = new SqlConnection(constring);
            // ID is an int, so its text contains only digits and an optional minus sign; for
            // example, ID 5 produces "... WHERE pId = 5 ;".
            string query = "SELECT pId, rname, ename, regDate, reglRegNo, PackId, tblDrugStateTypeID_3 FROM P_DNZ WHERE pId = " + ID.ToString()+" ;";
            SqlCommand com = new SqlCommand(query, con);
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            // The body returns on the first row, so the loop acts as an if; when several rows
            // share the pId, only the first one returned is used.
            while (rd.Read())
            {
                id = String.Format("{0}", rd[0]);
                name = String.Format("{0}", rd[1]);
                ename = String.Format("{0}", rd[2]);
                date = String.Format("{0}", rd[3]);
                num = String.Format("{0}", rd[4]);
                zip = String.Format("{0}", rd[5]);
                compos = String.Format("{0}", rd[6]);

                // The seven text values map positionally, so Zip gets the PackId text and Compos
                // the type code.
                tot = new ProductRegistration(int.Parse(id), name,
                    ename, date, num, zip, compos);
                // The reader and connection are closed before returning from inside the loop,
                // because the trailing Close calls are skipped on this path.
                rd.Close();
                con.Close();
                return tot;
            }
            rd.Close();
            con.Close();
            // Reached only when no row has this pId.
            return null;
        }

        /// <summary>
        /// Возвращает полную информацию о препарате
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <param name="ID">Код препарата</param>
        /// <returns>Library_Dalverex_Product.Product; класс для хранения информации о препарате</returns>
        public static Product Get_Product_byProdID(string constring, int ID)
        {
            string tmp;
            SqlConnection con = new SqlConnection(constring);
            // SELECT * depends on the table's column order, because the code reads positions 0 to
            // 19. A result with fewer than twenty columns makes rd[i] throw
            // IndexOutOfRangeException.
            string query = @"SELECT *
                        FROM P_DNZ
                        WHERE pId = " + ID.ToString() + @" ;";
            SqlCommand com = new SqlCommand(query, con);
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            int i;
            // One text slot per column read; a NULL column becomes "" here, which the flag rules
            // below treat as false.
            string[] temp=new string[20];
            while (rd.Read())
            {
                for (i = 0; i < 20; i++)
                    temp[i] = String.Format("{0}", rd[i]);

                // Column 8 holds a short type code. The chain turns the six known codes into
                // Russian labels and any other value, including NULL formatted as "", into an
                // empty string; for example, "KsaI" becomes "Ксапта_Иноземная". The comparisons
                // are exact, so " GRZ" or "grz" also give "".
                if(temp[8]=="GRZ")
                    tmp="Государственно-регистрируемый";
                else if(temp[8]=="KsaZ")
                    tmp="Ксапта_Зоологический";
                else if(temp[8]=="KsaI")
                    tmp="Ксапта_Иноземная";
                else if(temp[8]=="LSdl")
                    tmp="Лекарственное средство для/при";
                else if(temp[8]=="Unk")
                    tmp="Неизвестный тип";
                else if(temp[8]=="OV")
                    tmp="Ограниченный выпуск";
                else
                    tmp="";

                bool prescr, pgr, gnvls, dlo, strong, poison, minAs;

                // Flag columns are text. Because == compares ordinally, a value that differs from
                // the false literal only by trailing spaces or letter case counts as true.
                if (temp[9]=="" || temp[9]=="ЛП целиком")
                    prescr = false;
                else
                    prescr = true;
                // Columns 10, 11, 12, 16 and 17 share this rule, with exactly "Нет" or an empty
                // value as false.
                if (temp[10]=="" || temp[10]=="Нет")
                    pgr = false;
                else
                    pgr = true;
                if (temp[11]=="" || temp[11]=="Нет")
                    gnvls = false;
                else
                    gnvls = true;
                if (temp[12]=="" || temp[12]=="Нет")
                    dlo = false;
                else
                    dlo = true;
                // Column 15 has its own false literal, compared in full; any longer or different
                // text becomes true.
                if (temp[15]=="" || temp[15]=="Только с одного из произво")
                    strong = false;
                else
                    strong = true;
                if (temp[16]=="" || temp[16]=="Нет")
                    poison = false;
                else
                    poison = true;
                if (temp[17]=="" || temp[17]=="Нет")
                    minAs = false;
                else
                    minAs = true;

                // temp[0] must be numeric text for int.Parse. temp[7] goes to type and the
                // column-8 label to market, following the constructor's parameter order, and
                // columns 13, 14, 18 and 19 pass through as text.
                Product tot=new Product(int.Parse(temp[0]), temp[1],
                temp[2], temp[3], temp[4], temp[5], temp[6],
                temp[7], tmp, prescr, pgr, gnvls,
                dlo, temp[13], temp[14], strong, poison,
                minAs, temp[18], temp[19]);

                // The reader and connection are closed before the first row's Product is returned.
                rd.Close();
                con.Close();
                return tot;
            }
            rd.Close();
            con.Close();
            return null;
        }

        /// <summary>
        /// Возвращает коллекцию эл-ов - Product.DocId
        /// </summary>
        /// <param name="constring">Строка подключения к бд</param>
        /// <param name="ID">ProdId</param>
        /// <returns>int[]</returns>
        public static int[] Get_DocID_byProdID(string constring, int ID)
        {
            // tot starts as null, so the zero-count path returns null rather than an empty array.
            int[] tot=null;
            string tmp;
            SqlConnection con = new SqlConnection(constring);
            // Counts the PD_DNZiR rows whose PrInd equals the product id. The id is an int, so it
            // is inserted as digits.
            string query = "SELECT count(DocId) FROM PD_DNZiR WHERE PrInd = " + ID.ToString() + " ;";;
            SqlCommand com = new SqlCommand(query, con);
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            int i=0;
            if (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                i = int.Parse(tmp);
            }
            rd.Close();

            // Both this method and Get_DIdREA_byProdID use null, not an empty result, to mean the
            // product has no linked documents.
            if (i == 0)
            {
                con.Close();
                return tot;
            }

            query = "SELECT DocId FROM PD_DNZiR WHERE PrInd = " + ID.ToString() + " ;";
            // No parameters are involved here; the whole query text is replaced with the same
            // WHERE clause as the count.
            com.CommandText = query;
            rd = com.ExecuteReader();

            // i first held the count used to size the array, and is then reset to 0 to serve as
            // the write index.
            tot = new int[i];
            i = 0;
            while (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                tot[i] = int.Parse(tmp);
                i++;
            }
            rd.Close();
            con.Close();
            return tot;
        }

        /// <summary>
        /// Возвращает информацию об инструкциях - класс DocumentArticle
        /// </summary>
        /// <param name="constring">Строка подключения к БД</param>
        /// <param name="ID">ProdId</param>
        /// <returns>List&lt;DocumentArticle&gt;</returns>
        public static List<DocumentArticle> Get_DIdREA_byProdID(string constring, int ID)
        {
            // The list is created up front, yet a zero count still returns null rather than this
            // empty list.
            List<DocumentArticle> tot = new List<DocumentArticle>();
            string tmp, tmp1, tmp2, tmp3;
            SqlConnection con = new SqlConnection(constring);
            string query = "SELECT count(DocId) FROM PD_DNZiR WHERE PrInd = " + ID.ToString() + " ;";;
            SqlCommand com = new SqlCommand(query, con);
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            int i=0;
            if (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                i = int.Parse(tmp);
            }
            rd.Close();

            if (i == 0)
            {
                con.Close();
                return null;
            }

            // Selects DocId, ruName, enName and ArtHId in the order of the DocumentArticle
            // constructor.
            query = "SELECT DocId, ruName, enName, ArtHId FROM PD_DNZiR WHERE PrInd = " + ID.ToString() + " ;";
            com.CommandText = query;
            rd = com.ExecuteReader();
            i = 0;
            while (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                tmp1 = String.Format("{0}", rd[1]);
                tmp2 = String.Format("{0}", rd[2]);
                tmp3 = String.Format("{0}", rd[3]);

                // Both ids go through int.Parse, so each row needs numeric text in DocId and
                // ArtHId.
                tot.Add(new DocumentArticle(int.Parse(tmp), tmp1, tmp2, int.Parse(tmp3)));
                i++;
            }
            rd.Close();
            con.Close();
            return tot;
        }

        /// <summary>
        /// возвращает все ProdID, имеющиеся в БД
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <returns>int[]-последовательность [int]</returns>
        public static int[] Get_ALL_ProdID(string constring)
        {
            int[] tot;
            int i;
            string tmp, tmp1;
            string q1 = "";

            // count(pId) gives the number of rows with a non-null pId and becomes the array size.
            q1 = @"SELECT count(pId)
                        FROM P_DNZ";

            SqlConnection con = new SqlConnection(constring);
            string query = q1;
            SqlCommand com = new SqlCommand(query, con);
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            int num = 0;
            if (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                num = int.Parse(tmp);
            }
            rd.Close();

            // An empty table returns null rather than an empty array; closing the already closed
            // reader again has no further effect.
            if (num == 0)
            {
                rd.Close();
                con.Close();
                return null;
            }


            // No WHERE clause is used, so every pId in P_DNZ is returned, in server order.
            q1 = @"SELECT pId
                        FROM P_DNZ";
      
            query = q1;
            com.CommandText = query;
            rd = com.ExecuteReader();
            // The array has one slot per counted pId, and i indexes the row being stored.
            tot = new int[num];
            i = 0;
            while (rd.Read())
            {
                tmp1 = String.Format("{0}", rd[0]);
                tot[i] = int.Parse(tmp1);
                i++;
            }
            rd.Close();
            con.Close();
            return tot;
        }

        /// <summary>
        /// возвращает все pId и пr_re, имеющиеся в БД
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <returns>List&lt;ProductName&gt;-последовательность </returns>
        public static List<ProductName> Get_ALL_PIdRE(string constring)
        {
            List<ProductName> tot;
            int i;
            string tmp, tmp1, tmp2, tmp3;
            string q1 = "";

            // The count only decides whether null is returned, because the result below is a List.
            q1 = @"SELECT count(pId)
                        FROM P_DNZ";

            SqlConnection con = new SqlConnection(constring);
            string query = q1;
            SqlCommand com = new SqlCommand(query, con);
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            int num = 0;
            if (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                num = int.Parse(tmp);
            }
            rd.Close();

            if (num == 0)
            {
                rd.Close();
                con.Close();
                return null;
            }


            // Reads each product's id with both names and no filter.
            q1 = @"SELECT pId,rname,ename
                        FROM P_DNZ";

            query = q1;
            com.CommandText = query;
            rd = com.ExecuteReader();
            tot = new List<ProductName>();
            i = 0;
            while (rd.Read())
            {
                tmp1 = String.Format("{0}", rd[0]);
                tmp2 = String.Format("{0}", rd[1]);
                tmp3 = String.Format("{0}", rd[2]);

                // Only pId is parsed; rname and ename are kept as text, with NULL becoming "".
                tot.Add(new ProductName(int.Parse(tmp1), tmp2, tmp3));

                i++;
            }
            rd.Close();
            con.Close();
            return tot;
        }

        /// <summary>
        /// Возвращает название препарата - класс ProductName
        /// </summary>
        /// <param name="constring">Строка подключения к БД</param>
        /// <param name="PrId">ProdId</param>
        /// <returns>ProductName</returns>
        public static ProductName Get_IdRE_byPrId(string constring, int PrId)
        {
            ProductName tot;
            string tmp, tmp1, tmp2;
            SqlConnection con = new SqlConnection(constring);
            // Concatenates the int id into the query text, which yields only digits and an
            // optional minus sign.
            string query = @"SELECT pId,rname,ename FROM P_DNZ WHERE pId=" + PrId.ToString();
            SqlCommand com = new SqlCommand(query, con);
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            
            // Returns on the first row, so the loop works as an if; duplicate pIds yield only the
            // first row returned.
            while (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                tmp1 = String.Format("{0}", rd[1]);
                tmp2 = String.Format("{0}", rd[2]);
                // The values are already copied into strings, so the reader can be closed before
                // the ProductName is built.
                rd.Close();
                tot = new ProductName(int.Parse(tmp), tmp1, tmp2);
                con.Close();
                return tot;
            }
            rd.Close();
            con.Close();
            // Reached only when no row carries this pId.
            return null;
        }

        /// <summary>
        /// Возвращает коллекцию pId для препарата/-ов на основани штрихкода(прихать несколько)
        /// </summary>
        /// <param name="constring">Строка инициализации соединения к БД</param>
        /// <param name="bar">Штрихкод</param>
        /// <returns>int-последовательность [int]</returns>
        public static int[] Get_ProdID_byBar(string constring, string bar)
        {
            int[] tot;
            int i;
            string tmp, tmp1;
            string q1 = "";

            // Exact equality on barcode, with the value bound as a parameter. Several products can
            // share one barcode, so the result is an array.
            q1 = @"SELECT count(*)
                        FROM P_DNZ
                        WHERE barcode = @bar ; ";

            SqlConnection con = new SqlConnection(constring);
            string query = q1;
            SqlCommand com = new SqlCommand(query, con);
            // A null barcode is sent as "", so it matches only rows whose barcode is an empty
            // string.
            com.Parameters.AddWithValue("@bar", bar ?? "");
            con.Open();
            SqlDataReader rd = com.ExecuteReader();
            int num = 0;
            if (rd.Read())
            {
                tmp = String.Format("{0}", rd[0]);
                num = int.Parse(tmp);
            }
            rd.Close();

            // Returns null when no product carries the barcode.
            if (num == 0)
            {
                rd.Close();
                con.Close();
                return null;
            }


            // Repeats the count query's filter, because that count sizes the array.
            q1 = @"SELECT pId
                        FROM P_DNZ
                        WHERE barcode = @bar ; ";
            query = q1;
            com.CommandText = query;
            rd = com.ExecuteReader();
            // One slot per counted row; i becomes the number of ids stored.
            tot = new int[num];
            i = 0;
            while (rd.Read())
            {
                tmp1 = String.Format("{0}", rd[0]);

                tot[i] = int.Parse(tmp1);

                i++;
            }
            rd.Close();
            con.Close();
            return tot;
        }
    }
}
