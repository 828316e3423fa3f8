/*
 * Reads ATC classification data from SQL Server through static methods that each open their own
 * connection from the given string and close it on every normal return. Each query method runs the
 * same two-pass pattern on one SqlCommand. The first pass is a count(*) wrapped around the query,
 * and a count of zero makes the method return null. The second pass runs the bare query with the
 * same parameters still attached. Product lookups by code compare against the same
 * 'ATCG0_…ATCG6_…' path codes that Get_ATCCode_byPrId builds, while the SlATGroup lookups walk the
 * group tree one level per call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace Library_MIRENO_Dalverex
{
    //---------------------------------------------------------------------------------------------------
    /// <summary>
    /// Библиотека для работы по группам ATC
    /// </summary>
    public class Library_Dalverex_ATC
    {
        //-----------------------------------------------------------------------------------------------
        /// <summary>
        /// Коды групп ATC по ID продукта
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="ProdId">ID продукта</param>
        public static string[] Get_ATCCode_byPrId(string constring, int ProdId)
        {
            // Returns null rather than an empty array when the product has no codes. Otherwise the
            // count pass sizes the array and the second pass fills it.
            SqlConnection con = new SqlConnection(constring);

            // Количество кодов
            int I = 0;

            // Запрос кодов ATC
            string Q = "SELECT \tslATC.AName FROM slATC WHERE slATC.SlATCId=(select SlATCId from slPrATC where PrID=@ProdId)"
            +" UNION SELECT     L1+L2+L3+L4+L5+L6+L7 as ParentID FROM         (SELECT     'ATCG0_'+cast(SlATCGroupID as VARCHAR) as L1, 'ATCG1_'+cast(Level1ID as VARCHAR) as L2, 'ATCG2_'+cast(Level2ID as VARCHAR) as L3, 'ATCG3_'+cast(Level3ID as VARCHAR) as L4,  "
                      +" 'ATCG4_'+cast(Level4ID as VARCHAR) as L5, 'ATCG5_'+cast(Level5ID as VARCHAR) as L6, 'ATCG6_'+cast(Level6ID as VARCHAR) as L7, ATCGroupsn.*  FROM          ATCGroupsn  WHERE      (SlPrId = @ProdId)) AS L7 INNER JOIN ATCGroupsn AS L6 ON L7.Parent = L6.Id INNER JOIN "
                      +" ATCGroupsn AS L5 ON L6.Parent = L5.Id INNER JOIN ATCGroupsn AS L4 ON L5.Parent = L4.Id INNER JOIN ATCGroupsn AS L3 ON L4.Parent = L3.Id INNER JOIN ATCGroupsn AS L2 ON L3.Parent = L2.Id INNER JOIN ATCGroupsn AS L1 ON L2.Parent = L1.Id "
            +" WHERE     L1+L2+L3+L4+L5+L6+L7 IS NOT NULL";

            // Команда
            string T = "SELECT count(*) FROM (" + Q + ") AS V1";
            // The first UNION branch gives the slATC name linked to the product through slPrATC,
            // and since that subquery is compared with =, it must yield at most one row or SQL
            // Server raises an error. The second branch builds a path code for each ATCGroupsn row
            // of the product, e.g. group 3 with levels 12, 5… gives 'ATCG0_3ATCG1_12ATCG2_5…'. The
            // inner joins keep only rows with six ancestors up the Parent chain. Rows with any
            // NULL level drop out, because string + NULL yields NULL under the default setting.
            // UNION removes duplicate codes.
            SqlCommand com = new SqlCommand(T, con);
            // The parameter stays on the command when CommandText is swapped to the bare query, so
            // the second pass binds the same product ID.
            com.Parameters.AddWithValue("@ProdId", ProdId);

            // Открыть соединение с БД
            con.Open();

            // Результат
            SqlDataReader dr = com.ExecuteReader();

            // count(*) yields one row, and its value is formatted to text and parsed back to int.
            if (dr.Read())
            {
                string s = string.Format("{0}", dr[0]);

                I = int.Parse(s);
            }

            dr.Close();

            // The connection must be closed here because this return skips the close further down.
            if (I == 0)
            {
                con.Close();
                return null;
            }

            // The array length equals the count from the first pass, and the second pass writes
            // one element per row in reader order.
            string[] ATC = new string[I];

            // Команда
            T = Q;

            com.CommandText = T;

            // Результат
            dr = com.ExecuteReader();

            I = 0;
            while (dr.Read())
            {
                ATC[I] = string.Format("{0}", dr[0]);
                I++;
            }

            dr.Close();

            // Закрыть соединение
            con.Close();

            return ATC;
        }
        //-----------------------------------------------------------------------------------------------
        /// <summary>
        /// ID продуктов по коду ATC
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="Code">код ATC</param>

        public static int[] Get_ATC_ProdID_byCode(string constring, string Code)
        {
            // Returns the distinct product IDs tied to an ATC code, or null when none match. Both
            // passes run the same query text, once wrapped in SELECT count(*).
            SqlConnection con = new SqlConnection(constring);

            int I = 0;

            // Команда
            string T = "SELECT count(*) FROM (SELECT PrId FROM slPrATC WHERE SlATCId=(SELECT SLATCId FROM slATC WHERE AName=@Code)"
            +"UNION "
            +"SELECT ATCGroupsn_2.SlPrId FROM ATCGroupsn AS L6 INNER JOIN ATCGroupsn AS ATCGroupsn_1 ON L6.Id = ATCGroupsn_1.Parent INNER JOIN ATCGroupsn ON "
            +"ATCGroupsn_1.Id = ATCGroupsn.Parent INNER JOIN ATCGroupsn AS ATCGroupsn_2 ON ATCGroupsn.Id = ATCGroupsn_2.Parent WHERE "
            +"'ATCG0_'+cast(ATCGroupsn_2.SlATCGroupID as VARCHAR)+'ATCG1_'+cast(ATCGroupsn_2.Level1ID as VARCHAR) +'ATCG2_'+cast(ATCGroupsn_2.Level2ID as VARCHAR) +'ATCG3_'+cast(ATCGroupsn_2.Level3ID as VARCHAR) +'ATCG4_'+cast(ATCGroupsn_2.Level4ID as VARCHAR) +'ATCG5_'+cast(ATCGroupsn_2.Level5ID as VARCHAR) +'ATCG6_'+cast(ATCGroupsn_2.Level6ID as VARCHAR) = @Code) AS V1";

            // The first branch matches products linked in slPrATC to the slATC row whose AName
            // equals the code, and that = subquery must return at most one row. The second branch
            // matches ATCGroupsn rows whose own path code, in the form Get_ATCCode_byPrId
            // produces, equals the code. Those rows must also have three ancestors through the
            // Parent joins. UNION keeps each ID once even if both branches find it.
            SqlCommand com = new SqlCommand(T, con);
            // A null code is bound as an empty string.
            com.Parameters.AddWithValue("@Code", Code ?? "");


            // Открыть соединение с БД
            con.Open();

            // Результат
            SqlDataReader dr = com.ExecuteReader();

            if (dr.Read())
            {
                string s = string.Format("{0}", dr[0]);

                I = int.Parse(s);
            }

            dr.Close();

            if (I == 0)
            {
                con.Close();
                return null;
            }
            int[] Prod = new int[I];

            // Команда
            T = "SELECT     PrId FROM         slPrATC where SlATCId=(SELECT SlATCId  FROM  slATC WHERE AName=@Code) "
            +"UNION SELECT     ATCGroupsn_2.SlPrId FROM  ATCGroupsn AS L6 INNER JOIN ATCGroupsn AS ATCGroupsn_1 ON L6.Id = ATCGroupsn_1.Parent INNER JOIN ATCGroupsn ON "
            +"ATCGroupsn_1.Id = ATCGroupsn.Parent INNER JOIN ATCGroupsn AS ATCGroupsn_2 ON ATCGroupsn.Id = ATCGroupsn_2.Parent WHERE "
            +"'ATCG0_'+cast(ATCGroupsn_2.SlATCGroupID as VARCHAR)+'ATCG1_'+cast(ATCGroupsn_2.Level1ID as VARCHAR) +'ATCG2_'+cast(ATCGroupsn_2.Level2ID as VARCHAR) +'ATCG3_'+cast(ATCGroupsn_2.Level3ID as VARCHAR) +'ATCG4_'+cast(ATCGroupsn_2.Level4ID as VARCHAR) +'ATCG5_'+cast(ATCGroupsn_2.Level5ID as VARCHAR) +'ATCG6_'+cast(ATCGroupsn_2.Level6ID as VARCHAR) = @Code";

            com.CommandText = T;

            // Результат
            dr = com.ExecuteReader();

            int i = 0;
            while (dr.Read())
            {
                // Each ID goes through its text form, so a NULL PrId would format as an empty
                // string and make int.Parse throw.
                Prod[i] = int.Parse(string.Format("{0}", dr[0]));

                i++;
            }

            dr.Close();

            // Закрыть соединение
            con.Close();

            return Prod;
        }
        //-----------------------------------------------------------------------------------------------
        /// <summary>
        /// ID и Названия продуктов группе по ATC
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="Code">Код ATC</param>
        public static List<ProductRecord> Get_ATC_PIdREDNZC_byCode(string constring, string Code)
        {
            // Returns REGDATA details for the products of an ATC code, or null when nothing
            // matches. Products are found through the vdrIndForATC view either by its direct
            // SlATCId link or by its path code columns. Here the count only decides the null
            // return, since the list grows as rows arrive.
            SqlConnection con = new SqlConnection(constring);

            // Количество продуктов
            int I = 0;

            // Команда
            string T = "SELECT count(*) from (SELECT     r.PrId, r.RUSNAME, r.ENGNAME, r.NDATE, r.NUMBER, r.Zip, r.Compos "
                     + "  FROM         dbo.vdrIndForATC P INNER JOIN"
                     + "       REGDATA r ON P.PrId = r.PrId "
                     + "       where p.SlATCId=(SELECT SlATCId  from slATC WHERE AName=@Code)"
                     + "UNION "
                     + "SELECT     r.PrId, r.RUSNAME, r.ENGNAME, r.NDATE, r.NUMBER, r.Zip, r.Compos "
                     + "  FROM         dbo.vdrIndForATC P INNER JOIN"
                     + "       REGDATA r ON P.PrId = r.PrId"
                     + "       where 'ATCG0_'+cast(P.SlATCGroupID as VARCHAR)+"
                     + "                        'ATCG1_'+cast(P.Level1ID as VARCHAR) +"
                     + "                        'ATCG2_'+cast(P.Level2ID as VARCHAR) +"
                     + "                        'ATCG3_'+cast(P.Level3ID as VARCHAR) +"
                     + "                        'ATCG4_'+cast(P.Level4ID as VARCHAR) +"
                     + "                        'ATCG5_'+cast(P.Level5ID as VARCHAR) +"
                     + "                        'ATCG6_'+cast(P.Level6ID as VARCHAR) =@Code"
                     + ") as V1";

            // UNION removes rows identical across all seven columns, so repeats from the view
            // collapse, but distinct REGDATA rows with the same PrId stay separate.
            SqlCommand com = new SqlCommand(T, con);
            com.Parameters.AddWithValue("@Code", Code ?? "");

            // Открыть соединение с БД
            con.Open();

            // Результат
            SqlDataReader dr = com.ExecuteReader();

            I = 0;
            if (dr.Read())
            {
                string s = string.Format("{0}", dr[0]);

                I = int.Parse(s);
            }

            dr.Close();

            if (I == 0)
            {
                con.Close();
                return null;
            }

            // Заполнение массива продуктов
            List<ProductRecord> Prod = new List<ProductRecord>();

            // Команда
            T = "SELECT r.PrId, r.RUSNAME ,r.ENGNAME, r.NDATE, r.NUMBER, r.Zip, r.Compos "
            + " FROM         dbo.vdrIndForATC P INNER JOIN"
            + "      REGDATA r ON P.PrId = r.PrId "
            + " where p.SlATCId=(SELECT SlATCId  from slATC WHERE AName=@Code)"
            + "UNION "
            + "SELECT     r.PrId, r.RUSNAME ,r.ENGNAME, r.NDATE, r.NUMBER, r.Zip, r.Compos "
            + " FROM         dbo.vdrIndForATC P INNER JOIN"
            + "      REGDATA r ON P.PrId = r.PrId "
            + " where 'ATCG0_'+cast(P.SlATCGroupID as VARCHAR)+"
            + "                  'ATCG1_'+cast(P.Level1ID as VARCHAR) +"
            + "                  'ATCG2_'+cast(P.Level2ID as VARCHAR) +"
            + "                  'ATCG3_'+cast(P.Level3ID as VARCHAR) +"
            + "                  'ATCG4_'+cast(P.Level4ID as VARCHAR) +"
            + "                  'ATCG5_'+cast(P.Level5ID as VARCHAR) +"
            + "                  'ATCG6_'+cast(P.Level6ID as VARCHAR) =@Code";

            com.CommandText = T;

            // Результат
            dr = com.ExecuteReader();

            I = 0;
            while (dr.Read())
            {
                // Every column becomes text through string.Format, so NULLs arrive as empty
                // strings and NDATE keeps whatever string form its type gives. Only PrId is parsed
                // back to int.
                string PrId = string.Format("{0}", dr[0]);
                string RName = string.Format("{0}", dr[1]);
                string EName = string.Format("{0}", dr[2]);
                string Date = string.Format("{0}", dr[3]);
                string Number = string.Format("{0}", dr[4]);
                string Zip = string.Format("{0}", dr[5]);
                string Compos = string.Format("{0}", dr[6]);
                Prod.Add(new ProductRecord(int.Parse(PrId), RName, EName, Date, Number, Zip, Compos));
                I++;
            }

            dr.Close();

            // Закрыть соединение
            con.Close();

            return Prod;
        }
        //-----------------------------------------------------------------------------------------------
        /// <summary>
        /// Иерархия уровней ATC верхнего уровня
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        public static List<CodeNamePair> Get_ATC_CN_byLev0(string constring)
        {
            // Lists the top-level SlATGroup entries, those with AGLev1 = 0, as code/name pairs, or
            // returns null when there are none. Their codes can be passed to Get_ATC_CN_byCode to
            // go one level down.
            SqlConnection con = new SqlConnection(constring);

            // Количество групп
            int I = 0;

            // Команда
            string T = "SELECT count(*) from SlATGroup where AGLev1 = 0";
            SqlCommand com = new SqlCommand(T, con);

            // Открыть соединение с БД
            con.Open();

            // Результат
            SqlDataReader dr = com.ExecuteReader();

            // Although written as a loop, this reads the single row count(*) returns.
            while (dr.Read())
            {
                string s = string.Format("{0}", dr[0]);

                I = int.Parse(s);
            }

            dr.Close();

            if (I == 0)
            {
                con.Close();
                return null;
            }

            // Заполнение списка групп
            List<CodeNamePair> ATC = new List<CodeNamePair>();

            // Команда
            T = "SELECT     SlATGroup.AGCode, SlATGroup.AGName from SlATGroup where AGLev1 = 0";
            
            com.CommandText = T;

            // Результат
            dr = com.ExecuteReader();

            while (dr.Read())
            {
                string Code = string.Format("{0}", dr[0]);
                string RName = string.Format("{0}", dr[1]);
                ATC.Add(new CodeNamePair(Code, RName));
            }

            dr.Close();

            // Закрыть соединение
            con.Close();

            return ATC;
        }
        //-----------------------------------------------------------------------------------------------
        /// <summary>
        /// Названия под групп ATC по коду ATC
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="Code">Код ATC</param>
        public static List<CodeNamePair> Get_ATC_CN_byCode(string constring, string Code)
        {
            // Lists the direct children of the SlATGroup entry whose AGCode equals the code,
            // meaning rows whose AGLev1 holds that entry's ID. If no entry has the code, the
            // subquery yields NULL, no row matches, the count is 0 and the method returns null. If
            // several entries share the code, SQL Server rejects the = subquery.
            SqlConnection con = new SqlConnection(constring);

            // Количество групп
            int I = 0;

            // Команда
            string T = "SELECT count(*) from SlATGroup where AGLev1 = (select ID from SlATGroup where AGCode = @Code)";
            SqlCommand com = new SqlCommand(T, con);
            com.Parameters.AddWithValue("@Code", Code ?? "");

            // Открыть соединение с БД
            con.Open();

            // Результат
            SqlDataReader dr = com.ExecuteReader();

            while (dr.Read())
            {
                string s = string.Format("{0}", dr[0]);

                I = int.Parse(s);
            }

            dr.Close();

            if (I == 0)
            {
                con.Close();
                return null;
            }

            // Заполнение списка групп
            List<CodeNamePair> ATC = new List<CodeNamePair>();

            // Команда
            T = "SELECT     SlATGroup.AGCode, SlATGroup.AGName from SlATGroup where AGLev1 = (select ID from SlATGroup where AGCode = @Code)";

            // The code parameter bound for the count pass is reused here.
            com.CommandText = T;

            // Результат
            dr = com.ExecuteReader();

            while (dr.Read())
            {
                string code = string.Format("{0}", dr[0]);
                string RName = string.Format("{0}", dr[1]);
                ATC.Add(new CodeNamePair(code, RName));
            }

            dr.Close();

            // Закрыть соединение
            con.Close();

            return ATC;
        }
        //-----------------------------------------------------------------------------------------------
        // Данные продукта
        public class ProductRecord
        {
            /// <summary>
            /// Holder for one REGDATA row from Get_ATC_PIdREDNZC_byCode. Every value except the ID
            /// stays in the text form produced there.
            /// </summary>
            private int id;
            private string r_name;
            private string e_name;
            private string date;
            private string number;
            private string zip;
            private string compos;

            /// <summary>
            /// Leaves id at 0 and every string null until the properties are set.
            /// </summary>
            public ProductRecord(){}

            // Создаёт класс с полями
            public ProductRecord(int P_Id, string rname, string ename, string Date, string Number, string Zip, string Compos)
            {
                id = P_Id;
                r_name = rname;
                e_name = ename;
                date = Date;
                number = Number;
                zip = Zip;
                compos = Compos;
            }

            // ID продукта
            public int ProductId
            {
                get
                {
                    return id;
                }
                set
                {
                    id = value;
                }
            }
            public string RName
            {
                get
                {
                    return r_name;
                }
                set
                {
                    r_name = value;
                }
            }
            public string EName
            {
                get
                {
                    return e_name;
                }
                set
                {
                    e_name = value;
                }
            }
            public string DATE
            {
                get
                {
                    return date;
                }
                set
                {
                    date = value;
                }
            }
            public string NUMBER
            {
                get
                {
                    return number;
                }
                set
                {
                    number = value;
                }
            }
            public string ZIP
            {
                get
                {
                    return zip;
                }
                set
                {
                    zip = value;
                }
            }
            public string COMPOS
            {
                get
                {
                    return compos;
                }
                set
                {
                    compos = value;
                }
            }

        }
        /// <summary>
        /// Holds an AGCode/AGName pair from the SlATGroup lookups. The constructor assigns through
        /// the properties, which only store the values.
        /// </summary>
        public class CodeNamePair
        {
            private string code_value;
            private string name_value;

            // Создаёт класс с полями
            public CodeNamePair() { }
            public CodeNamePair(string code, string rusname)
            {
                Code = code;
                Name = rusname;
            }

            // Код
            public string Code
            {
                get
                {
                    return code_value;
                }
                set
                {
                    code_value = value;
                }
            }
            public string Name
            {
                get
                {
                    return name_value;
                }
                set
                {
                    name_value = value;
                }
            }
        }
    }
}
