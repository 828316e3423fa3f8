/*
 * Static helpers read the Company and Product tables of a SQL Server database through
 * System.Data.SqlClient and turn the rows into integer arrays or lists of the two nested record
 * classes. Each method opens its own connection from the given connection string and closes it
 * before returning. Most methods follow the same two-step pattern on one reused SqlCommand: a
 * Count(*) query decides whether anything exists and how large the result is, then a second query
 * with the same filter reads the rows. When the count is zero these methods return null rather
 * than an empty collection, so callers must check for null.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Library_MIRENO_Dalverex
{
    /// <summary>
    /// Holds no state; every method takes the connection string as its first argument, so the
    /// methods can be called in any order.
    /// </summary>
    public class Library_Dalverex_Company
    {
        //-------------------Компания-----------------------
        public static int Tot_Num_Comp(string constring)
        {
            SqlConnection conn = new SqlConnection(constring);
            int result;
            string strNBracket = @"Select Count(*) from Company";
            SqlCommand cmd = new SqlCommand(strNBracket, conn);
            conn.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            {
                result = 0;
                if (reader.Read())
                {
                    // The count is converted through its text form, e.g. a Count(*) of 12 formats
                    // as "12" and parses back to 12.
                    string c = String.Format(@"{0}", reader[0]);
                    result = Int32.Parse(c);
                    reader.Close();
                }
            }
            conn.Close();

            return result;
        }
        /// <summary>
        /// Returns every company Id in the order the server delivers them, or null when the table
        /// is empty.
        /// </summary>
        public static int[] Get_ALL_CompID(string constring)
        {
            SqlConnection conn = new SqlConnection(constring);
            int[] Null_return = null;
            string strNRE = @"Select Count(*) from Company";
            SqlCommand cmd = new SqlCommand(strNRE, conn);
            conn.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            int RowsNum = 0;
            if (reader.Read())
            {
                string c = String.Format(@"{0}", reader[0]);
                RowsNum = Int32.Parse(c);
                reader.Close();
            }
            // An empty table ends here with null, so no second query is run and no zero-length
            // array is built.
            if (RowsNum == 0)
            {
                conn.Close();
                return Null_return;
            }
            // The array length comes from the earlier count, and the read loop fills it by
            // position, so the Id query must return the same rows the count saw.
            int[] res = new int[RowsNum];
            string strDoc = @"Select Id from Company";
            // The command object is reused with new text; the previous reader was closed above,
            // which a SqlConnection needs before it can run another reader.
            cmd.CommandText = strDoc;
            reader = cmd.ExecuteReader();
            {
                int i = 0;
                while (reader.Read())
                {
                    string c = String.Format(@"{0}", reader[0]);
                    res[i] = Int32.Parse(c);
                    i += 1;
                }
                reader.Close();
            }
            conn.Close();
            return res; //an array of IDs
        }
        /// <summary>
        /// Builds a BilingualName for each company from its Id and two name columns, or returns
        /// null when the table is empty.
        /// </summary>
        public static List<BilingualName> Get_ALL_CIdRE(string constring)
        {
            SqlConnection conn = new SqlConnection(constring);
            List<BilingualName> Null_return = null;
            string strNRE = @"Select Count(*) from Company";
            SqlCommand cmd = new SqlCommand(strNRE, conn);
            conn.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            int RowsNum = 0;
            if (reader.Read())
            {
                string c = String.Format(@"{0}", reader[0]);
                RowsNum = Int32.Parse(c);
                reader.Close();
            }
            if (RowsNum == 0)
            {
                conn.Close();
                return Null_return;
            }
            List<BilingualName> res = new List<BilingualName>();
            string strDoc = @"Select * from Company";
            string enname;
            string rusname;
            cmd.CommandText = strDoc;
            reader = cmd.ExecuteReader();
            {
                int i = 0;
                while (reader.Read())
                {
                    // Columns are read by position: the second column becomes RName and the third
                    // EName, so this depends on the column order of Company.
                    rusname = String.Format(@"{0}", reader[1]);
                    enname = String.Format(@"{0}", reader[2]);
                    string c = String.Format(@"{0}", reader[0]);

                    res.Add(new BilingualName(Int32.Parse(c), rusname, enname));
                    i += 1;
                }
                reader.Close();
            }
            conn.Close();
            return res; //an array of IDs, ENames, RUSEnames
        }
        /// <summary>
        /// Returns the Ids of companies whose name contains the given text; poz true searches RName
        /// and false searches EName.
        /// </summary>
        public static int[] Get_CompID_byName(string constring, string name, bool poz)
        {
            SqlConnection conn = new SqlConnection(constring);
            int[] Null_return = null;
            string strNRE;
            if (poz)
            {
                // LIKE with '%' on both sides is a substring match, e.g. the text "soft" matches a
                // name such as "Microsoft".
                strNRE = @"Select Count(*) from Company where RName like convert(nvarchar(max),'%' + @name + '%')";
            }
            else
            {
                strNRE = @"Select Count(*) from Company where EName like convert(nvarchar(max),'%' + @name + '%')";
            }
            SqlCommand cmd = new SqlCommand(strNRE, conn);
            // A null name is sent as an empty string, giving the pattern '%%', which matches every
            // row whose chosen name column is not NULL.
            cmd.Parameters.AddWithValue("@name", name ?? "");
            conn.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            int RowsNum = 0;
            if (reader.Read())
            {
                string c = String.Format(@"{0}", reader[0]);
                RowsNum = Int32.Parse(c);
                reader.Close();
            }
            if (RowsNum == 0)
            {
                conn.Close();
                return Null_return;
            }
            int[] res = new int[RowsNum];
            string strDoc;
            if (poz)
            {
                strDoc = @"Select Id from Company where RName like convert(nvarchar(max),'%' + @name + '%')";
            }
            else
            {
                strDoc = @"Select Id from Company where EName like convert(nvarchar(max),'%' + @name + '%')";
            }
            // Only CommandText changes, so the @name parameter added earlier stays attached and
            // the Id query uses the same filter as the count.
            cmd.CommandText = strDoc;
            reader = cmd.ExecuteReader();
            {
                int i = 0;
                while (reader.Read())
                {
                    string c = String.Format(@"{0}", reader[0]);
                    res[i] = Int32.Parse(c);
                    i += 1;
                }
                reader.Close();
            }
            conn.Close();
            return res; //an array of IDs
        }
        /// <summary>
        /// Same search as the Id-only version, selected by poz in the same way, but returns full
        /// BilingualName records built positionally from each matching row.
        /// </summary>
        public static List<BilingualName> Get_CIdRE_byName(string constring, string name, bool poz)
        {
            SqlConnection conn = new SqlConnection(constring);
            List<BilingualName> Null_return = null;
            string strNRE;
            if (poz)
            {
                strNRE = @"Select Count(*) from Company where RName like convert(nvarchar(max),'%' + @name + '%')";
            }
            else
            {
                strNRE = @"Select Count(*) from Company where EName like convert(nvarchar(max),'%' + @name + '%')";
            }

            SqlCommand cmd = new SqlCommand(strNRE, conn);
            cmd.Parameters.AddWithValue("@name", name ?? "");
            conn.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            int RowsNum = 0;
            if (reader.Read())
            {
                string c = String.Format(@"{0}", reader[0]);
                RowsNum = Int32.Parse(c);
                reader.Close();
            }
            if (RowsNum == 0)
            {
                conn.Close();
                return Null_return;
            }
            List<BilingualName> res = new List<BilingualName>();
            string strDoc;
            if (poz)
            {
                // Select * reads Id, then the two name columns by index, so the filter column and
                // the columns read stay independent of each other.
                strDoc = @"Select * from Company where RName like convert(nvarchar(max),'%' + @name + '%')";
            }
            else
            {
                strDoc = @"Select * from Company where EName like convert(nvarchar(max),'%' + @name + '%')";
            }
            string enname;
            string rusname;
            cmd.CommandText = strDoc;
            reader = cmd.ExecuteReader();
            {
                int i = 0;
                while (reader.Read())
                {
                    rusname = String.Format(@"{0}", reader[1]);
                    enname = String.Format(@"{0}", reader[2]);
                    string c = String.Format(@"{0}", reader[0]);
                    res.Add(new BilingualName(Int32.Parse(c), rusname, enname));
                    i += 1;
                }
                reader.Close();
            }
            conn.Close();
            return res; //an array of IDs, ENames, RUSEnames
        }
        /// <summary>
        /// Looks up the company named as DeveloperID of the product with Id PrId and returns it as
        /// a BilingualName, or null when the product or its developer is missing.
        /// </summary>
        public static BilingualName Get_CIdRE_byPrId(string constring, int PrId)
        {
            SqlConnection conn = new SqlConnection(constring);
            BilingualName Null_return = null;
            // PrId is an int, so the text appended to the query is only its digits.
            string strDoc = @"Select Count(*) from Company where" + @" Id in (Select DeveloperID from Product where Id= " + PrId.ToString() + @")";
            SqlCommand cmd = new SqlCommand(strDoc, conn);
            conn.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            int RowsNum = 0;
            if (reader.Read())
            {
                string c = String.Format(@"{0}", reader[0]);
                RowsNum = Int32.Parse(c);
                reader.Close();
            }
            if (RowsNum == 0)
            {
                conn.Close();
                return Null_return;
            }
            strDoc = @"Select * from Company where" + @" Id in (Select DeveloperID from Product where Id= " + PrId.ToString() + @")";
            cmd.CommandText = strDoc;
            reader = cmd.ExecuteReader();
            string Id = "";
            string RUSEngname = "";
            string enname = "";
            {
                // Only the first row is turned into a record; if the subquery matched several
                // companies, the rest are ignored.
                if (reader.Read())
                {
                    Id = String.Format(@"{0}", reader[0]);
                    RUSEngname = String.Format(@"{0}", reader[1]);
                    enname = String.Format(@"{0}", reader[2]);
                    BilingualName tmp = new BilingualName(Int32.Parse(Id), RUSEngname, enname);
                    reader.Close();
                    conn.Close();
                    return tmp; //an Id, ENames, RUSEnames
                }
                reader.Close();
                conn.Close();
            }
            // Reached only when the count was non-zero but the second query returned no row.
            return Null_return;
        }
        /// <summary>
        /// Returns the Ids of products in which the company appears either as developer or as
        /// independent producer.
        /// </summary>
        public static int[] Get_ProdId_byCompID(string constring, int CompID)
        {
            SqlConnection conn = new SqlConnection(constring);
            // The form "value IN (col1, col2)" tests both columns at once, e.g. CompID 7 selects a
            // product with DeveloperID 3 and IndependentProducer 7.
            string strNProd = @"Select Count(*) from Product where " + CompID.ToString() + @" in (DeveloperID, IndependentProducer)";
            SqlCommand cmd = new SqlCommand(strNProd, conn);
            conn.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            int Count = 0;
            if (reader.Read())
            {
                string c = String.Format(@"{0}", reader[0]);
                Count = Int32.Parse(c);
                reader.Close();
            }
            int[] Null_return = null;
            if (Count == 0)
            {
                conn.Close();
                return Null_return;
            }
            // As in the other Id methods, the array is sized by the count and filled by index from
            // the second query.
            int[] res = new int[Count];
            string strDoc = @"Select Id from Product where " + CompID.ToString() + @" in (DeveloperID, IndependentProducer)";
            cmd.CommandText = strDoc;
            reader = cmd.ExecuteReader();
            {
                int i = 0;
                while (reader.Read())
                {
                    string c = String.Format(@"{0}", reader[0]);
                    res[i] = Int32.Parse(c);
                    i += 1;
                }
                reader.Close();
            }
            conn.Close();
            return res; //an array of IDs
        }

        /// <summary>
        /// Same filter as the product-Id method, but returns each matching product as a
        /// ProductRecord built from its first seven columns.
        /// </summary>
        public static List<ProductRecord> Get_PIdREDNZC_byCompID(string constring, int CompID)
        {
            SqlConnection conn = new SqlConnection(constring);
            string strNProd = @"Select Count(*) from Product where " + CompID.ToString() + @" in (DeveloperID, IndependentProducer)";
            SqlCommand cmd = new SqlCommand(strNProd, conn);
            conn.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            int Count = 0;
            if (reader.Read())
            {
                string c = String.Format(@"{0}", reader[0]);
                Count = Int32.Parse(c);
                reader.Close();
            }
            List<ProductRecord> Null_return = null;
            if (Count == 0)
            {
                conn.Close();
                return Null_return;
            }
            List<ProductRecord> res = new List<ProductRecord>();
            string strDoc = @"Select * from Product where " + CompID.ToString() + @" in (DeveloperID, IndependentProducer)";
            cmd.CommandText = strDoc;
            {
                int i = 0;
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // All seven columns are read by position and kept as text; only the Id is
                    // parsed to int, so date and number keep whatever string form the provider
                    // gives them.
                    string spId = String.Format(@"{0}", reader[0]);
                    string sprname = String.Format(@"{0}", reader[1]);
                    string spename = String.Format(@"{0}", reader[2]);
                    string spdate = String.Format(@"{0}", reader[3]);
                    string spnumber = String.Format(@"{0}", reader[4]);
                    string spzip = String.Format(@"{0}", reader[5]);
                    string spcompos = String.Format(@"{0}", reader[6]);

                    res.Add(new ProductRecord(Int32.Parse(spId), sprname, spename, spdate, spnumber, spzip, spcompos));
                    i += 1;
                }
                reader.Close();
            }
            conn.Close();
            return res;
        }

        /// <summary>
        /// Record holding a company Id with its two names; filled by the constructor in the query
        /// methods above, with settable properties for later changes.
        /// </summary>
        public class BilingualName
        {
            private int companyId;
            private string rName;
            private string eName;
            /// <summary>
            /// Leaves the Id at 0 and both names null.
            /// </summary>
            public BilingualName()
            {
            }
            /// <summary>
            /// Arguments are stored in the order Id, RName, EName, matching the column order the
            /// query methods read.
            /// </summary>
            public BilingualName(int id, string rusname, string engname)
            {
                this.companyId = id;
                this.rName = rusname;
                this.eName = engname;
            }
            /// <summary>
            /// CompanyId, RName and EName are plain get/set wrappers over the private fields, with
            /// no checks.
            /// </summary>
            public int CompanyId
            {
                get
                {
                    return this.companyId;
                }

                set
                {
                    this.companyId = value;
                }
            }
            public string RName
            {
                get
                {
                    return this.rName;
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
                    return this.eName;
                }

                set
                {
                    this.eName = value;
                }
            }
        }
        /// <summary>
        /// Record for one Product row: the Id as int and the remaining six columns as strings in
        /// table order.
        /// </summary>
        public class ProductRecord
        {
            private int productId;
            private string rName;
            private string eName;
            private string date;
            private string number;
            private string zip;
            private string compos;
            /// <summary>
            /// Leaves the Id at 0 and every text field null.
            /// </summary>
            public ProductRecord()
            {
            }
            /// <summary>
            /// Parameters map to fields in the same order the reader columns 0 to 6 are passed in,
            /// so reordering them here would shift every field.
            /// </summary>
            public ProductRecord(int P_Id, string rname, string ename, string Date, string Number, string Zip, string Compos)
            {
                this.productId = P_Id;
                this.rName = rname;
                this.eName = ename;
                this.date = Date;
                this.number = Number;
                this.zip = Zip;
                this.compos = Compos;
            }
            public int ProductId
            {
                get
                {
                    return this.productId;
                }

                set
                {
                    this.productId = value;
                }
            }
            public string RName
            {
                get
                {
                    return this.rName;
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
                    return this.eName;
                }

                set
                {
                    this.eName = value;
                }
            }
            /// <summary>
            /// DATE, NUMBER, ZIP and COMPOS return the raw column text stored by the constructor,
            /// without parsing.
            /// </summary>
            public string DATE
            {
                get
                {
                    return this.date;
                }

                set
                {
                    this.date = value;
                }
            }
            public string NUMBER
            {
                get
                {
                    return this.number;
                }

                set
                {
                    this.number = value;
                }
            }
            public string ZIP
            {
                get
                {
                    return this.zip;
                }

                set
                {
                    this.zip = value;
                }
            }
            public string COMPOS
            {
                get
                {
                    return this.compos;
                }

                set
                {
                    this.compos = value;
                }
            }
        }

    }

}
