/*
 * Reads drug classification data from SQL Server through static methods, each opening its own
 * connection from the given connection string. It returns the KFU IDs linked to a product, the
 * product's bioequivalence records, its group code and group name, and the children of one level
 * of the coded KFU hierarchy. Every method first runs a COUNT query and returns null when it
 * yields zero. It then swaps the CommandText of the same SqlCommand for the data query and reads
 * every row, turning each column into text with String.Format before parsing it into int arrays,
 * strings, or the nested ProductRecord and CodeEntry holders. The six level methods differ only in
 * their LIKE pattern and in which hHIERrACHYLevel column they return as Code.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Library_MIRENO_Dalverex
{
    /// <summary>
    /// Класс работы с таблицами КФУ (общее для ЛС и ТГ)
    /// </summary>
    public class Library_Dalverex_KFU
    {
        /// <summary>
        /// Возвращает массив ID квалификационно-фармакологических использований данного препарата
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="pid">ID препарата</param>
        /// <returns>Массив ID- квалификационно-фармакологических использований данного препарата</returns>
        public static int[] Get_KFU_ProdID_byIdKFU(String constring, int pid)
        {
            // Returns the KFUId values of the product's ProductKFU rows in OrderBy order, or null
            // when it has none. The array is sized from the count query before the data query
            // fills it.
            int[] mass;
            String query = "", queryK;
            SqlConnection con;
            SqlCommand com;
            SqlDataReader rd = null;
            int i, count = 0;
            con = new SqlConnection(constring);
            // GROUP BY ProdID makes this query return no row at all when the product has no links.
            // Read() then fails, count stays 0 and the method returns null rather than an empty
            // array.
            queryK = "SELECT Count(ProductKFUId) Count#\nFROM ProductKFU\nWHERE ProdID = "+pid.ToString()+"\nGROUP BY ProdID";
            com = new SqlCommand(queryK, con);
            con.Open();
            rd = com.ExecuteReader();
            if (rd.Read())
            {
                // The count is read through its text form and then parsed; e.g. a COUNT of 3
                // formats as "3" and parses back to 3.
                query=String.Format("{0}",rd[0]);
                count = int.Parse(query);
            }
            // The reader has to be closed before the connection runs the next ExecuteReader, since
            // a SqlConnection without MARS allows only one open reader.
            rd.Close();
            if (count == 0)
            {
                // The close at the end of the method is skipped on this path, so the connection is
                // closed here before returning.
                con.Close();
                return (null);
            }
            mass = new int[count];
            // ISNULL turns a NULL KFUId into 0, so int.Parse below always gets digits; ORDER BY
            // OrderBy sets the order of the array.
            query = "SELECT ISNULL(KFUId,0) KFUId#\nFROM ProductKFU\nWHERE ProdID = "+pid.ToString()+"\nORDER BY OrderBy";
            // Only the text of the command changes; the connection opened for the count query
            // stays open and is reused.
            com.CommandText = query;
            rd = com.ExecuteReader();
            i=0;
            while (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                // i moves one slot per row, so mass is filled from index 0 in the order the rows
                // arrive.
                mass[i] = Int32.Parse(query);
                i++;
            }
            rd.Close();
            con.Close();
            return (mass);
        }

        /// <summary>
        /// Возвращает список ID адресов, с полной информацией об адресе биоэквивалентности для данного препарата
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="pid">ID препарта</param>
        /// <returns>Список ID-адресов с полной информацией об адресе биоэквивалентности</returns>
        public static List<ProductRecord> Get_KFU_PIdREDNZC_byIdKFU(String constring, int pid)
        {
            // Builds one ProductRecord per ProductBio row of the product in PBOrder order, or
            // returns null when the product has none.
            List<ProductRecord> milist;
            int i,count=0;
            String query;
            SqlConnection con;
            String queryk;
            SqlCommand com;
            SqlDataReader rd = null;
            con = new SqlConnection(constring);
            // As in the method above, GROUP BY yields no row for a product without ProductBio
            // rows, which leaves count at 0.
            queryk="select COUNT(PBId) count#\n from ProductBio\n where ProdID = "+pid.ToString()+"\n group by ProdID";
            com = new SqlCommand(queryk, con);
            con.Open();
            rd = com.ExecuteReader();
            if (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                count=int.Parse(query);
            }
            rd.Close();
            if(count==0)
            {
                con.Close();
                return(null);
            }
            milist=new List<ProductRecord>();
            // Each text column is wrapped in ISNULL, so a NULL arrives as an empty string, and
            // CONVERT with style 103 renders a date value as dd/mm/yyyy text. REDNZCId has no
            // ISNULL.
            query="select REDNZCId ,ISNULL(RussianName#,'') RName#,ISNULL(EnglishName#,'') EName#, CONVERT(CHAR(10),ISNULL(Date#,''),103) DATE#,ISNULL(Number#,'') NUMBER#,ISNULL(Zip#,'') ZIP#,ISNULL(Compos#,'') COMPOS#\nfrom ProductBio\nwhere ProdID = "+pid.ToString()+"\norder by PBOrder";
            com.CommandText = query;
            rd = com.ExecuteReader();
            i = 0;
            while (rd.Read())
            {
                // The first column is REDNZCId, so PrId of each record holds that column rather
                // than ProdID. A NULL there formats as empty text, and int.Parse throws
                // FormatException on it.
                query=String.Format("{0}",rd[0]);
                String RName=String.Format("{0}",rd[1]);
                String EName=String.Format("{0}",rd[2]);
                String DATE_=String.Format("{0}",rd[3]);
                String NUMBER_=String.Format("{0}",rd[4]);
                String ZIP_=String.Format("{0}",rd[5]);
                String COMPOS_=String.Format("{0}",rd[6]);
                // The seven values are passed in SELECT order, which is also the constructor's
                // parameter order.
                milist.Add(new ProductRecord(int.Parse(query),RName,EName,DATE_,NUMBER_,ZIP_,COMPOS_));
                i++;
            }
            rd.Close();
            con.Close();
            return (milist);
        }

        /// <summary>
        /// Возвращает Code группы ЖНВЛС для данного набора кодов
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="PrId">ID препарата(таблица Product)</param>
        /// <returns>Полный Code группы ЖНВЛС , разделенный символом "-"</returns>
        public static String Get_CFG_group_byPrId(String constring, int PrId)
        {
            // Returns the Code column of the product row. It returns null when the row is missing
            // or its PgrId is NULL, and an empty string if the second query reads no row.
            String code;
            int count = 0;
            String query;
            SqlConnection con;
            String queryk;
            SqlCommand com;
            SqlDataReader rd = null;
            con = new SqlConnection(constring);
            // Without GROUP BY this count always returns one row. COUNT(PgrId) skips NULLs, so
            // count is 0 both for an unknown ProdID and for a product whose PgrId is NULL.
            queryk="select COUNT(PgrId) count#\nfrom Product\nwhere ProdID = "+PrId.ToString()+"";
            com = new SqlCommand(queryk, con);
            con.Open();
            rd = com.ExecuteReader();
            if (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                count=int.Parse(query);
            }
            rd.Close();
            if(count==0)
            {
                con.Close();
                return(null);
            }
            // Only Code is read here; PgrId serves only as the presence check above.
            query="select Code CodeSTR\nfrom Product\nwhere ProdID = "+PrId.ToString()+"";
            com.CommandText = query;
            rd = com.ExecuteReader();
            code="";
            if (rd.Read())
            {
                // A NULL Code becomes an empty string, because String.Format renders DBNull as
                // empty text.
                code=String.Format("{0}",rd[0]);
            }
            rd.Close();
            con.Close();
            return(code);
        }

        /// <summary>
        /// Возвращает Code группы ТГ сформированной для данного набора кодов
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="PrId">ID препарата(таблица Product)</param>
        /// <returns>Полный Code сформированного ТГ , разделенный символом "-"</returns>
        public static String Get_FТG_group_byPrId(String constring, int PrId)
        {
            // Follows the same check-then-read sequence as the method above, but the count is on
            // FTGId and the result is the Name of the linked PharmTerrapGroup row.
            String code;
            int count = 0;
            String query;
            SqlConnection con;
            String queryk;
            SqlCommand com;
            SqlDataReader rd = null;
            con = new SqlConnection(constring);
            // COUNT(FTGId) skips NULLs, so a product without an FTGId gives 0 and the method
            // returns null.
            queryk="select COUNT(FTGId) count#\nfrom Product\nwhere ProdID = "+PrId.ToString()+"";
            com = new SqlCommand(queryk, con);
            con.Open();
            rd = com.ExecuteReader();
            if (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                count=int.Parse(query);
            }
            rd.Close();
            if(count==0)
            {
                con.Close();
                return(null);
            }
            // The inner join drops the row when no PharmTerrapGroup.Id equals FTGID. Read() then
            // fails and an empty string is returned instead of null.
            query="select Name CodeSTR\nfrom Product inner join PharmTerrapGroup on PharmTerrapGroup.Id = FTGID\nwhere ProdID = "+PrId.ToString()+"";
            com.CommandText = query;
            rd = com.ExecuteReader();
            code="";
            if (rd.Read())
            {
                code=String.Format("{0}",rd[0]);
            }
            rd.Close();
            con.Close();
            return(code);
        }

        /// <summary>
        /// Возвращает список кодов 0-го уровня квалификационно-фаркологических использований
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <returns>Список кодов</returns>
        public static List<CodeEntry> Get_KFU_IdCN_byLevel0(String constring)
        {
            // Lists the top-level entries, which are the KFU rows whose KFUCode is any two
            // characters followed by 000.
            int count=0;
            String query;
            SqlConnection con;
            String queryk;
            SqlCommand com;
            SqlDataReader rd = null;
            List<CodeEntry> milist;
            con = new SqlConnection(constring);
            // In LIKE each '_' matches exactly one character, so '__000' matches five-character
            // codes ending in 000, such as '12000', but not '12300' or '1200'.
            queryk="select COUNT(KFUId) count#\nfrom KFU\nwhere KFUCode like '__000'";
            com = new SqlCommand(queryk, con);
            con.Open();
            rd = com.ExecuteReader();
            if (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                count=int.Parse(query);
            }
            rd.Close();
            if(count==0)
            {
                con.Close();
                return(null);
            }
            milist=new List<CodeEntry>();
            // The filter uses KFUCode while the returned Code comes from hHIERrACHYLevel1. Both
            // queries share the same WHERE clause, so the rows read are the ones that were
            // counted.
            query="select KFUId KFUId#,hHIERrACHYLevel1 CODE#,hHIERrACHYName NAME#\nfrom KFU\nwhere KFUCode like '__000'";
            com.CommandText = query;
            rd = com.ExecuteReader();
            while (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                String code=String.Format("{0}",rd[1]);
                String name=String.Format("{0}",rd[2]);
                // No index is kept here; entries are appended in the order the server returns
                // them, since this query has no ORDER BY.
                milist.Add(new CodeEntry(int.Parse(query),code,name));
            }
            rd.Close();
            con.Close();
            return (milist);
        }

        /// <summary>
        /// Возвращает список кодов 1-го уровня квалификационно-фаркологических использований
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="Code">Code вышестоящей группы</param>
        /// <returns>Список кодов</returns>
        public static List<CodeEntry> Get_KFU_IdCN_byLevel1(String constring, String Code)
        {
            // Lists the entries one level below the parent Code by matching KFUCode against a
            // pattern built from it, and returns them with hHIERrACHYLevel2 as Code.
            int count=0;
            String query;
            SqlConnection con;
            String queryk;
            SqlCommand com;
            SqlDataReader rd = null;
            List<CodeEntry> milist;
            con = new SqlConnection(constring);
            // The pattern is the parent Code followed by '__0'. For example, Code "12" gives
            // "12__0", which matches "12340" and also "12000" because '_' accepts '0'. Any '%' or
            // '_' inside Code also acts as a wildcard.
            queryk="select COUNT(KFUId) count#\nfrom KFU\nwhere KFUCode like @Code+'__0'";
            com = new SqlCommand(queryk, con);
            // A null Code is sent as an empty string, which leaves the pattern '__0' and matches
            // any three-character code ending in 0.
            com.Parameters.AddWithValue("@Code", Code ?? "");
            con.Open();
            rd = com.ExecuteReader();
            if (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                count=int.Parse(query);
            }
            rd.Close();
            if(count==0)
            {
                con.Close();
                return(null);
            }
            milist=new List<CodeEntry>();
            // Changing CommandText keeps the Parameters collection, so @Code here still holds the
            // value added for the count query.
            query="select KFUId KFUId#,hHIERrACHYLevel2 CODE#,hHIERrACHYName NAME#\nfrom KFU\nwhere KFUCode like @Code+'__0'";
            com.CommandText = query;
            rd = com.ExecuteReader();
            while (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                String code=String.Format("{0}",rd[1]);
                String name=String.Format("{0}",rd[2]);
                milist.Add(new CodeEntry(int.Parse(query),code,name));
            }
            rd.Close();
            con.Close();
            return (milist);
        }

        /// <summary>
        /// Возвращает список кодов 2-го уровня квалификационно-фаркологических использований
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="Code">Code вышестоящей группы</param>
        /// <returns>Список кодов</returns>
        public static List<CodeEntry> Get_KFU_IdCN_byLevel2(String constring, String Code)
        {
            // Same sequence as level 1, but with the suffix '_00' and hHIERrACHYLevel3 returned as
            // Code.
            int count=0;
            String query;
            SqlConnection con;
            String queryk;
            SqlCommand com;
            SqlDataReader rd = null;
            List<CodeEntry> milist;
            con = new SqlConnection(constring);
            // For example, Code "123" gives "123_00", which matches "123400" and also "123000".
            queryk="select COUNT(KFUId) count#\nfrom KFU\nwhere KFUCode like @Code+'_00'";
            com = new SqlCommand(queryk, con);
            com.Parameters.AddWithValue("@Code", Code ?? "");
            con.Open();
            rd = com.ExecuteReader();
            if (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                count=int.Parse(query);
            }
            rd.Close();
            if(count==0)
            {
                con.Close();
                return(null);
            }
            milist=new List<CodeEntry>();
            // The data query has to use the same pattern as the count above, or the null-on-zero
            // check would not match the rows returned.
            query="select KFUId KFUId#,hHIERrACHYLevel3 CODE#,hHIERrACHYName NAME#\nfrom KFU\nwhere KFUCode like @Code+'_00'";
            com.CommandText = query;
            rd = com.ExecuteReader();
            while (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                String code=String.Format("{0}",rd[1]);
                String name=String.Format("{0}",rd[2]);
                milist.Add(new CodeEntry(int.Parse(query),code,name));
            }
            rd.Close();
            con.Close();
            return (milist);
        }

        /// <summary>
        /// Возвращает список кодов 3-го уровня квалификационно-фаркологических использований
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="Code">Code вышестоящей группы</param>
        /// <returns>Список кодов</returns>
        public static List<CodeEntry> Get_KFU_IdCN_byLevel3(String constring, String Code)
        {
            // Same sequence as the methods above, with the suffix '0_0' and hHIERrACHYLevel4
            // returned as Code.
            int count=0;
            String query;
            SqlConnection con;
            String queryk;
            SqlCommand com;
            SqlDataReader rd = null;
            List<CodeEntry> milist;
            con = new SqlConnection(constring);
            // Here the wildcard sits between two zeros; for example, Code "1234" gives "12340_0",
            // which matches "1234050".
            queryk="select COUNT(KFUId) count#\nfrom KFU\nwhere KFUCode like @Code+'0_0'";
            com = new SqlCommand(queryk, con);
            com.Parameters.AddWithValue("@Code", Code ?? "");
            con.Open();
            rd = com.ExecuteReader();
            if (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                count=int.Parse(query);
            }
            rd.Close();
            if(count==0)
            {
                con.Close();
                return(null);
            }
            milist=new List<CodeEntry>();
            // The reused command still carries the @Code parameter from the count query.
            query="select KFUId KFUId#,hHIERrACHYLevel4 CODE#,hHIERrACHYName NAME#\nfrom KFU\nwhere KFUCode like @Code+'0_0'";
            com.CommandText = query;
            rd = com.ExecuteReader();
            while (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                String code=String.Format("{0}",rd[1]);
                String name=String.Format("{0}",rd[2]);
                milist.Add(new CodeEntry(int.Parse(query),code,name));
            }
            rd.Close();
            con.Close();
            return (milist);
        }

        /// <summary>
        /// Возвращает список кодов 4-го уровня квалификационно-фаркологических использований
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="Code">Code вышестоящей группы</param>
        /// <returns>Список кодов</returns>
        public static List<CodeEntry> Get_KFU_IdCN_byLevel4(String constring, String Code)
        {
            // Unlike the earlier levels, a '0' is placed before the parent Code, and
            // hHIERrACHYLevel5 is returned as Code.
            int count=0;
            String query;
            SqlConnection con;
            String queryk;
            SqlCommand com;
            SqlDataReader rd = null;
            List<CodeEntry> milist;
            con = new SqlConnection(constring);
            // With Code "12" the pattern is "01200". It has no wildcard, so it matches only that
            // exact code unless Code itself contains '_' or '%'.
            queryk="select COUNT(KFUId) count#\nfrom KFU\nwhere KFUCode like '0'+@Code+'00'";
            com = new SqlCommand(queryk, con);
            com.Parameters.AddWithValue("@Code", Code ?? "");
            con.Open();
            rd = com.ExecuteReader();
            if (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                count=int.Parse(query);
            }
            rd.Close();
            if(count==0)
            {
                con.Close();
                return(null);
            }
            milist=new List<CodeEntry>();
            // The WHERE clause repeats the count query's pattern, so the list holds the rows that
            // were counted.
            query="select KFUId KFUId#,hHIERrACHYLevel5 CODE#,hHIERrACHYName NAME#\nfrom KFU\nwhere KFUCode like '0'+@Code+'00'";
            com.CommandText = query;
            rd = com.ExecuteReader();
            while (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                String code=String.Format("{0}",rd[1]);
                String name=String.Format("{0}",rd[2]);
                milist.Add(new CodeEntry(int.Parse(query),code,name));
            }
            rd.Close();
            con.Close();
            return (milist);
        }

        /// <summary>
        /// Возвращает список кодов 5-го уровня квалификационно-фаркологических использований
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="Code">Code вышестоящей группы</param>
        /// <returns>Список кодов</returns>
        public static List<CodeEntry> Get_KFU_IdCN_byLevel5(String constring, String Code)
        {
            // Same shape as level 4 with one trailing zero instead of two; it returns
            // hHIERrACHYLevel6 as Code.
            int count=0;
            String query;
            SqlConnection con;
            String queryk;
            SqlCommand com;
            SqlDataReader rd = null;
            List<CodeEntry> milist;
            con = new SqlConnection(constring);
            // With Code "12" the pattern is "0120", which is an exact match unless Code carries
            // wildcards.
            queryk="select COUNT(KFUId) count#\nfrom KFU\nwhere KFUCode like '0'+@Code+'0'";
            com = new SqlCommand(queryk, con);
            com.Parameters.AddWithValue("@Code", Code ?? "");
            con.Open();
            rd = com.ExecuteReader();
            if (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                count=int.Parse(query);
            }
            rd.Close();
            if(count==0)
            {
                con.Close();
                return(null);
            }
            milist=new List<CodeEntry>();
            // KFUId is parsed with int.Parse, so a NULL KFUId would format as empty text and throw
            // FormatException.
            query="select KFUId KFUId#,hHIERrACHYLevel6 CODE#,hHIERrACHYName NAME#\nfrom KFU\nwhere KFUCode like '0'+@Code+'0'";
            com.CommandText = query;
            rd = com.ExecuteReader();
            while (rd.Read())
            {
                query=String.Format("{0}",rd[0]);
                String code=String.Format("{0}",rd[1]);
                String name=String.Format("{0}",rd[2]);
                milist.Add(new CodeEntry(int.Parse(query),code,name));
            }
            rd.Close();
            con.Close();
            return (milist);
        }

        /// <summary>
        /// Класс адресов с полной информацией об адресе биоэквивалентности
        /// </summary>
        public class ProductRecord
        {
            /// <summary>
            /// Backing fields for the properties below. The parameterized constructor writes P_Id,
            /// Date, Number, Zip and Compos directly, and rName and eName through the RName and
            /// EName setters.
            /// </summary>
            private int P_Id;
            private string rName;
            private string eName;
            private string Date;
            private string Number;
            private string Zip;
            private string Compos;
            /// <summary>
            /// ID препарата(таблица Product)
            /// </summary>
            public int PrId { get { return (P_Id); } set { P_Id = value; } }
            /// <summary>
            /// Наименование препарата на русском
            /// </summary>
            public string RName { get { return (rName); } set { rName = value; } }
            /// <summary>
            /// Наименование препарата на английском
            /// </summary>
            public string EName { get { return (eName); } set { eName = value; } }
            /// <summary>
            /// Дата заключения
            /// </summary>
            public string DATE { get { return (Date); } set { Date = value; } }
            /// <summary>
            /// Номер заключения
            /// </summary>
            public string NUMBER { get { return (Number); } set { Number = value; } }
            /// <summary>
            /// Кол-во упаковок
            /// </summary>
            public string ZIP { get { return (Zip); } set { Zip = value; } }
            /// <summary>
            /// Основные компоненты
            /// </summary>
            public string COMPOS { get { return (Compos); } set { Compos = value; } }

            /// <summary>
            /// Конструктор по умолчанию
            /// </summary>
            public ProductRecord()
            {

            }

            /// <summary>
            /// Конструктор с параметрами
            /// </summary>
            /// <param name="P_Id">ID препарата(таблица Product)</param>
            /// <param name="rname">Наименование препарата на русском</param>
            /// <param name="ename">Наименование препарата на английском</param>
            /// <param name="Date">Дата заключения</param>
            /// <param name="Number">Номер заключения</param>
            /// <param name="Zip"> Кол-во упаковок</param>
            /// <param name="Compos">Основные компоненты </param>
            public ProductRecord(int P_Id, String rname, String ename, String Date, String Number, String Zip, String Compos)
            {
                // The parameters Date, Number, Zip and Compos share names with fields, so this.
                // selects the field. All values are stored as given, without checks.
                this.P_Id = P_Id;
                this.RName = rname;
                this.EName = ename;
                this.Date = Date;
                this.Number = Number;
                this.Zip = Zip;
                this.Compos = Compos;
            }
        }

        /// <summary>
        /// Класс кодов Id и Code с Name
        /// </summary>
        public class CodeEntry
        {
            /// <summary>
            /// Backing fields for Id, Code and Name; the setters store values unchanged.
            /// </summary>
            private int P_Id;
            private string _Code;
            private string _Name;
            /// <summary>
            /// ID классификационной группы
            /// </summary>
            public int Id { get { return (P_Id); } set { P_Id = value; } }
            /// <summary>
            /// Code классификационной группы , в кодировке ATC
            /// </summary>
            public string Code { get { return (_Code); } set { _Code = value; } }
            /// <summary>
            /// Name классификационной группы
            /// </summary>
            public string Name { get { return (_Name); } set { _Name = value; } }

            /// <summary>
            /// Конструктор по умолчанию
            /// </summary>
            public CodeEntry()
            {

            }

            /// <summary>
            /// Конструктор с параметрами
            /// </summary>
            /// <param name="id">ID классификационной группы</param>
            /// <param name="Code">Code классификационной группы , в кодировке ATC</param>
            /// <param name="Name">Name классификационной группы</param>
            public CodeEntry(int id, String Code, String Name)
            {
                // Values come in through the property setters. The level methods never pass null,
                // since String.Format returns a string even for DBNull.
                this.Id = id;
                this.Code = Code;
                this.Name = Name;
            }
        }

    }
}
