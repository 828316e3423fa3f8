/*
 * Static ADO.NET lookups over an SQL Server database, each returning either an array or a list of
 * the nested record types. Each public method that reaches the database opens a SqlConnection from
 * the given connection string and runs a first command. It parses the first column of that
 * command's first row as a count, and returns null when the count is zero. Otherwise it swaps in
 * new text on the same SqlCommand, reads every row, then closes the reader and the connection.
 * Command texts are built from StringDecoder.Decode pieces around caller values, with text values
 * passed through EscapeSqlText first. The Lev1, Lev2 and Lev3 methods check the length of Code
 * before any connection is made.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Library_MIRENO_Dalverex
{
    /// <summary>
    /// Groups the nested record types with the static query methods that fill them; callers need no
    /// instance, only a connection string on every call.
    /// </summary>
    public class Library_Dalverex_ICD
    {
        /// <summary>
        /// Holds one row of the product query. The seven-argument constructor order matches columns
        /// 0 to 6 read in Get_ICD_PIdREZDN_byICDCode, so reordering its parameters changes which
        /// column lands in which property.
        /// </summary>
        public class ProductRecord //Class of information of Data
        {
            private int rId;
            private string rname;
            private string ename;
            private string date;
            private string number;
            private string zip;
            private string compos;

            /// <summary>
            /// Leaves the id at 0 and every string null; fill the properties afterwards.
            /// </summary>
            public ProductRecord ()
            {

            }

            public ProductRecord (int P_Id , string rname , string ename , string Date , string Number , string Zip , string Compos)
            {
                this.rId = P_Id;
                this.rname = rname;
                this.ename = ename;
                this.date = Date;
                this.number = Number;
                this.zip = Zip;
                this.compos = Compos;
            }
            /// <summary>
            /// PrId exposes the value passed as P_Id; every property reads and writes its backing
            /// field directly with no checks.
            /// </summary>
            public int PrId { get { return this.rId; } set { this.rId = value; } }
            public string RName { get { return this.rname; } set { this.rname = value; } }
            public string EName { get { return this.ename; } set { this.ename = value; } }
            public string DATE { get { return this.date; } set { this.date = value; } }
            public string NUMBER { get { return this.number; } set { this.number = value; } }
            public string ZIP { get { return this.zip; } set { this.zip = value; } }
            public string COMPOS { get { return this.compos; } set { this.compos = value; } }

        }
         /// <summary>
         /// Holds one ICD row as three strings. The constructor order (ICD code, code, name)
         /// matches columns 0, 1 and 2 read by the level methods. The same type also carries the
         /// placeholder entry returned for a code of the wrong length.
         /// </summary>
         public class IcdEntry
        {
            private string ICDCode;
            private string sCode;
            private string sName;
            public IcdEntry()
            {

            }
            public IcdEntry(string ICDCode, string Code, string Name) 
            {
                this.ICDCode=ICDCode;
                this.sCode=Code;
                this.sName=Name;
            }
            public string icdcode { get { return this.ICDCode; } set { this.ICDCode = value; } }
            public string code { get { return this.sCode; } set { this.sCode = value; } }
            public string name { get { return this.sName; } set { this.sName = value; } }
        }

        /// <summary>
        /// Each single quote becomes two, so inside a quoted SQL literal it is read as a quote
        /// rather than the literal's end; for example, O'Neil becomes O''Neil. Null passes through
        /// as null, and concatenating null into the command text adds nothing.
        /// </summary>
        private static string EscapeSqlText(string value) //Double the quotes of a text put into SQL
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the integer ids matched by Code, or null when the count is zero. The array
        /// length is fixed by the first query, and each row of the second query fills the next
        /// slot, so the two queries must match the same rows.
        /// </summary>
        public static int[] Get_ICD_ProdID_byICDCode(string constring,string Code)//Get array of ID List in ICD_ID where require to Code of Chapter
        {
            int[] ICD_ID = default;
            int cou = default, i = default;
            string g = default, sql = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;

             SqlConnection dbConnn = new SqlConnection( constring); //Connect database

            // Code is inserted between two decoded pieces after its quotes are doubled; the count
            // command and the row command use different piece pairs.
            sql = StringDecoder.Decode("", 1) + EscapeSqlText(Code) + StringDecoder.Decode("", 2);

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            // Only the first column of the first row of this result is used, formatted and parsed
            // as the count.
            dr = cmd.ExecuteReader();

            cou = 0;

            if (dr.Read() != false) //Read the Number of list
            {
                g = string.Format(StringDecoder.Decode("", 7), dr[0]);
                // int.Parse throws FormatException when the formatted text is not a whole number,
                // so the count column must format as digits.
                cou = int.Parse(g);
                // The reader must be closed before the same command runs again, because a
                // connection allows one open reader unless multiple active result sets are
                // enabled.
                dr.Close();
            }

            // Zero also covers a count query that returns no row, since cou then stays 0; callers
            // get null, not an empty array.
            if (cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return null;
            }


            sql = StringDecoder.Decode("", 4) + EscapeSqlText(Code) + StringDecoder.Decode("", 6);

            // The command and its already open connection are reused; only the text changes.
            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();

            ICD_ID = new int[cou];

            i = 0;

            while (dr.Read() != false) //Add this list to ICD_ID[]
            { 
                // Each row's first column is formatted and parsed to an int and stored at slot i
                // of the array sized by cou.
                g = string.Format(StringDecoder.Decode("", 4), dr[0]);
                ICD_ID[i] = int.Parse(g);
                i = i + 1; //Count
            }
            dr.Close();

            dbConnn.Close();



            return ICD_ID;
        }


        /// <summary>
        /// Goes from a numeric product id to the code strings linked to it, using the same
        /// count-then-fetch steps and returning null on zero. The id is an int, so its ToString
        /// text goes into the command without escaping.
        /// </summary>
        public static string[] Get_ICD_ICDCode_byProdID(string constring,int id)
        {
            string[] ICD_ID = default;
            int cou = default, i = default;
            string g = default, sql = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;

            SqlConnection dbConnn = new SqlConnection(constring); //Connect database

            sql = StringDecoder.Decode("", 1) + id.ToString() + StringDecoder.Decode("", 3);

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            cou = 0;

            if (dr.Read() != false) //Read the Number of list
            {
                g = string.Format(StringDecoder.Decode("", 7), dr[0]);
                cou = int.Parse(g);
                dr.Close();
            }

            if (cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return null;
            }


            sql = StringDecoder.Decode("", 2) + id.ToString() + StringDecoder.Decode("", 7);

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();

            ICD_ID = new string[cou];

            i = 0;

            while (dr.Read() != false) //Add this list to ICD_ID[]
            {
                // Codes are stored as formatted strings and not parsed, so no number format is
                // required of this column.
                ICD_ID[i] = string.Format(StringDecoder.Decode("", 2), dr[0]);
                i = i + 1; //Count
            }
            dr.Close();

            dbConnn.Close();



            return ICD_ID;
        }

        /// <summary>
        /// Returns full product records for Code. The count query runs first and gives null on
        /// zero; then one ProductRecord is built per row from seven columns.
        /// </summary>
        public static List<ProductRecord> Get_ICD_PIdREZDN_byICDCode(string constring,string Code)
        {
            int Cou = default, i = default;
            string g = default, sRName = default, sEName = default, sDate = default, sNumber = default, sZip = default, sCompos = default, sql = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            List<ProductRecord> rlist = default;

            SqlConnection dbConnn = new SqlConnection(constring);//Connect database

            // Code is escaped once for the count command and again for the fetch command below,
            // each time between different decoded pieces.
            sql = StringDecoder.Decode("", 2) + EscapeSqlText(Code) + StringDecoder.Decode("", 4);

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            Cou = 0;

            if (dr.Read() != false) //Read the Number of list
            {
                g = string.Format(StringDecoder.Decode("", 6), dr[0]);
                Cou = int.Parse(g);
                dr.Close();
            }
            // The count here only decides between null and a list; the list below grows per row,
            // so its size is not tied to the count.
            if (Cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return null;
            }


            sql = StringDecoder.Decode("", 6) + EscapeSqlText(Code) + StringDecoder.Decode("", 4);

            cmd.CommandText = sql;

            dr= cmd.ExecuteReader();

            rlist = new List<ProductRecord>();

            i = 0;

            while (dr.Read() != false)//Add this list to rlist
            {
                // Only column 0 is parsed to an int; for example, a row whose first column formats
                // as 12 gives PrId 12.
                g = string.Format(StringDecoder.Decode("", 5), dr[0]);

                // Columns 1 to 6 stay as formatted strings, in the order the ProductRecord
                // constructor expects.
                sRName = string.Format(StringDecoder.Decode("", 3), dr[1]);

                sEName = string.Format(StringDecoder.Decode("", 3), dr[2]);

                sDate = string.Format(StringDecoder.Decode("", 5), dr[3]);
              
                sNumber = string.Format(StringDecoder.Decode("", 6), dr[4]);
                
                sZip = string.Format(StringDecoder.Decode("", 3), dr[5]);
                
                sCompos = string.Format(StringDecoder.Decode("", 5), dr[6]);
                
                rlist.Add(new ProductRecord (int.Parse(g), sRName, sEName, sDate, sNumber, sZip, sCompos));

                i = i + 1; //Count

            }

            dr.Close();

            dbConnn.Close();



            return rlist;
        }


        private string iCodeICD = StringDecoder.Decode("", 5);

        /// <summary>
        /// Takes no code, so both commands are fixed decoded texts. Returns null when the count is
        /// zero, otherwise one IcdEntry per row from columns 0, 1 and 2.
        /// </summary>
        public static List<IcdEntry> Get_ICD_IcCN_byLev0(string constring)  //Get code and name for Level 0 (Chapter)
        {
            int Cou = default;
            string g = default, sCode = default, sName = default, sql = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            List<IcdEntry> rIcCN = default;

            SqlConnection dbConnn = new SqlConnection(constring); //Connect database

            sql = StringDecoder.Decode("", 4);

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            Cou = 0;

            if (dr.Read() != false) //Read the Number of list
            {
                g = string.Format(StringDecoder.Decode("", 7), dr[0]);
                Cou = int.Parse(g);
                dr.Close();
            }

            rIcCN = new List<IcdEntry>();

            if (Cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return null;
            }
            sql = StringDecoder.Decode("", 1);

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();


            while (dr.Read() != false)  //Add this list to rIcCN
            {
                g = string.Format(StringDecoder.Decode("", 3), dr[0]);

                sCode = string.Format(StringDecoder.Decode("", 6), dr[1]);

                sName = string.Format(StringDecoder.Decode("", 0), dr[2]);

                rIcCN.Add(new IcdEntry(g, sCode, sName));

            }

            dr.Close();

            dbConnn.Close();



            return rIcCN;
        }

        /// <summary>
        /// Code must be exactly 7 characters. Any other length returns a one-entry list of decoded
        /// placeholder values without touching the database, so a one-element result alone does not
        /// show whether a query ran. A null Code throws NullReferenceException at Code.Length.
        /// </summary>
        public static List<IcdEntry> Get_ICD_IcCN_byLev1(string constring,string Code)  //Get Code and name for Level 1 (Classes)
        {
            int Cou = default;
            string g = default, sCode = default, sName = default, sprefix = default, schap = default, sql = default;
            char[] prefix;
            SqlConnection dbConnn = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            List<IcdEntry> rIcCN = default;
            int lenCode; //Leantg of ICDcode
            prefix = new char[3]; //get a prefix of ICDCode in database

            rIcCN = new List<IcdEntry>();
            lenCode = Code.Length;
            // True for every length except 7, for example 6 or 8.
            if (7 < lenCode || lenCode < 7) //Check the length of Code
            {
                rIcCN.Add(new IcdEntry(StringDecoder.Decode("", 0), StringDecoder.Decode("", 8), StringDecoder.Decode("", 5))); //Add to rIcCN
                return rIcCN;
            }

            // Remove(3) keeps characters 0 to 2, and CopyTo then takes characters 4 to 6, so the
            // character at index 3 is never used. For example, A00-B99 gives sprefix A00 and schap
            // B99.
            sprefix = Code.Remove(3);

            Code.CopyTo(4, prefix, 0, 3);

            // Joins the three copied characters into the string used in both commands.
            schap = prefix[0].ToString() + prefix[1].ToString() + prefix[2].ToString(); 

            dbConnn = new SqlConnection(constring);

            // Both parts are escaped and placed between separate decoded pieces; the fetch command
            // below uses the same two values with other pieces.
            sql = StringDecoder.Decode("", 6) + EscapeSqlText(sprefix) + StringDecoder.Decode("", 0) + EscapeSqlText(schap) + StringDecoder.Decode("", 1); //Check the number of list

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            Cou = 0;

            if (dr.Read() != false) //Read a Count list
            {
                g = string.Format(StringDecoder.Decode("", 7), dr[0]);

                Cou = int.Parse(g);
                dr.Close();
            }

            // Unlike the wrong-length case, a zero count returns null rather than a placeholder
            // list.
            if (Cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return null;
            }


            sql = StringDecoder.Decode("", 5) + EscapeSqlText(sprefix) + StringDecoder.Decode("", 4) + EscapeSqlText(schap) + StringDecoder.Decode("", 4); //Loop a Fetch list

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();


            // Columns 0, 1 and 2 go to the IcdEntry constructor in that order.
            while (dr.Read() != false) //Add this list to rIcCN
            {
                g = string.Format(StringDecoder.Decode("", 2), dr[0]);

                sCode = string.Format(StringDecoder.Decode("", 6), dr[1]);

                sName = string.Format(StringDecoder.Decode("", 0), dr[2]);

                rIcCN.Add(new IcdEntry(g, sCode, sName));
            }

            dr.Close();

            dbConnn.Close();



            return rIcCN;
        }


        /// <summary>
        /// Follows the same length check, split and count-then-fetch steps as Get_ICD_IcCN_byLev1,
        /// but with other decoded command pieces and placeholder values. The last three characters
        /// are named sgroup here.
        /// </summary>
        public static List<IcdEntry> Get_ICD_IcCN_byLev2(string constring,string Code)  //Get Code and name for Level 2 (Groups)
        {
            int Cou = default;
            string g = default, sCode = default, sName = default, sprefix = default, sgroup = default, sql = default;
            char[] prefix;
            SqlConnection dbConnn = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            List<IcdEntry> rIcCN = default;
            int lenCode; //Leantg of ICDcode
            prefix = new char[3]; //get a prefix of ICDCode in database

            rIcCN = new List<IcdEntry>();
            lenCode = Code.Length;
            if (7 < lenCode || lenCode < 7) //Check the length of Code
            {
                rIcCN.Add(new IcdEntry(StringDecoder.Decode("", 5), StringDecoder.Decode("", 3), StringDecoder.Decode("", 1))); //Add to rIcCN
                return rIcCN;
            }

            // For example, A00-A09 gives sprefix A00 and sgroup A09; the character at index 3 is
            // skipped.
            sprefix = Code.Remove(3);

            Code.CopyTo(4, prefix, 0, 3);

            sgroup = prefix[0].ToString() + prefix[1].ToString() + prefix[2].ToString();

            dbConnn = new SqlConnection(constring);

            sql = StringDecoder.Decode("", 3) + EscapeSqlText(sprefix) + StringDecoder.Decode("", 2) + EscapeSqlText(sgroup) + StringDecoder.Decode("", 4);  //Check the number Count

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            Cou = 0;

            if (dr.Read() != false) //Read a Count list
            {
                g = string.Format(StringDecoder.Decode("", 3), dr[0]);

                Cou = int.Parse(g);
                dr.Close();
            }

            // Returns null on a zero count; only a wrong length gives the placeholder list.
            if (Cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return null;
            }

            sql = StringDecoder.Decode("", 6) + EscapeSqlText(sprefix) + StringDecoder.Decode("", 2) + EscapeSqlText(sgroup) + StringDecoder.Decode("", 3); //Loop a Fetch list

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();


            while (dr.Read() != false) //Add this list to rIcCN
            {
                g = string.Format(StringDecoder.Decode("", 2), dr[0]);

                sCode = string.Format(StringDecoder.Decode("", 7), dr[1]);

                sName = string.Format(StringDecoder.Decode("", 4), dr[2]);

                rIcCN.Add(new IcdEntry(g, sCode, sName));
            }

            dr.Close();

            dbConnn.Close();



            return rIcCN;
        }



        /// <summary>
        /// Code must be exactly 3 characters and is used whole, with no split. Any other length
        /// returns a one-entry placeholder list, and a zero count returns null.
        /// </summary>
        public static List<IcdEntry> Get_ICD_IcCN_byLev3(string constring,string Code)  //Get Code and name for Level 3
        {
            int Cou = default;
            string g = default, sCode = default, sName = default, sql = default; ;
            SqlConnection dbConnn = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            List<IcdEntry> rIcCN = default;
            int lenCode; //Leantg of ICDcode

            rIcCN = new List<IcdEntry>();
            lenCode = Code.Length;

            if (3 < lenCode || lenCode < 3) //Check the length of Code
            {
                rIcCN.Add(new IcdEntry(StringDecoder.Decode("", 7), StringDecoder.Decode("", 2), StringDecoder.Decode("", 8))); //Add to rIcCN
                return rIcCN;
            }

            dbConnn = new SqlConnection(constring);

            // Code is escaped and placed between two decoded pieces; the fetch command below uses
            // it the same way with another pair.
            sql = StringDecoder.Decode("", 8) + EscapeSqlText(Code) + StringDecoder.Decode("", 2); //Check the number Count

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            Cou = 0;

            if (dr.Read() != false) //Read a Count list
            {
                g = string.Format(StringDecoder.Decode("", 6), dr[0]);

                // int.Parse throws FormatException if the formatted count is not a whole number.
                Cou = int.Parse(g);
                dr.Close();
            }

            if (Cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return null;
            }

            sql = StringDecoder.Decode("", 5) + EscapeSqlText(Code) + StringDecoder.Decode("", 6);//Loop a Fetch list

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();


            // One IcdEntry is added per row from columns 0, 1 and 2; the list is returned after
            // the reader and the connection are closed.
            while (dr.Read() != false) //Add this list to rIcCN
            {
                g = string.Format(StringDecoder.Decode("", 2), dr[0]);

                sCode = string.Format(StringDecoder.Decode("", 7), dr[1]);

                sName = string.Format(StringDecoder.Decode("", 6), dr[2]);

                rIcCN.Add(new IcdEntry(g, sCode, sName));
            }

            dr.Close();

            dbConnn.Close();



            return rIcCN;
        }


    }
}
