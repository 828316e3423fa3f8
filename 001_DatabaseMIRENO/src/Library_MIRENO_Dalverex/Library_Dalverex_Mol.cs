/*
 * Reads product records and related rows from a SQL Server database through static methods. Each
 * method opens its own SqlConnection from the given connection string and closes it before
 * returning. Most lookups first run a COUNT query and return null, not an empty collection, when
 * the count is zero. Otherwise they reuse the same SqlCommand with new CommandText to fetch the
 * rows and map each row into one of the nested holder classes. Column values are turned into text
 * with string.Format, and ids are parsed back to int. One method decrypts selected columns of a
 * description row with Rijndael and decodes them as UTF-16 text.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Library_MIRENO_Dalverex
{
    /// <summary>
    /// Holds no state of its own: every query method is static, and the nested classes are plain
    /// data holders that those methods return.
    /// </summary>
    public class Library_Dalverex_Mol
    {
        /// <summary>
        /// Row holder filled by Get_PIdREDNZC_byMolID from one PH_Pharm row; every column after the
        /// id is kept as the string produced by formatting the reader value, so Date carries
        /// whatever text the database value formats to.
        /// </summary>
        public class IdREDNZC
        {
            int P_Id;
            string RusName;
            string EngName;
            string Date;
            string Number;
            string Zip;
            string Compos;

            public IdREDNZC()
            {
            }
            /// <summary>
            /// Arguments map in order to the Pharm_Id, Pharm_RusName, Pharm_EngName, Pharm_Date,
            /// Pharm_Number, Pharm_Zip and Pharm_Compos columns selected in Get_PIdREDNZC_byMolID.
            /// </summary>
            public IdREDNZC(int P_Id, string rname,string ename, string Date, string Number, string Zip, string Compos)
            {
                this.P_Id = P_Id;
                RusName = rname;
                this.EngName = ename;
                this.Date = Date;
                this.Number = Number;
                this.Zip = Zip;
                this.Compos = Compos;
            }
            /// <summary>
            /// Property names differ from field names; PrId exposes P_Id, which holds the Pharm_Id
            /// column, not Prod_Id.
            /// </summary>
            public int PrId { get { return P_Id; } set { P_Id = value; } }
            public string RName { get { return RusName; } set { RusName = value; } }
            public string EName { get { return EngName; } set { EngName = value; } }
            public string DATE { get { return Date; } set { Date = value; } }
            public string NUMBER { get { return Number; } set { Number = value; } }
            public string ZIP { get { return Zip; } set { Zip = value; } }
            public string COMPOS { get { return Compos; } set { Compos = value; } }
        }
        /// <summary>
        /// Row holder filled by Get_DIdREA_byMolId from PH_Doc; DocId holds Doc_Id and ArticleId
        /// holds the AT_Id column parsed to int.
        /// </summary>
        public class IdREA
        {
            int D_Id;
            string RusName;
            string EngName;
            int Art;

            public IdREA()
            {
            }
            public IdREA(int d_Id, string RusName,string EngName,int Art)
            {
                D_Id = d_Id;
                this.RusName = RusName;
                this.EngName = EngName;
                this.Art = Art;
            }
            public int DocId { get { return D_Id; } set { D_Id = value; } }
            public string RName { get { return RusName; } set { RusName = value; } }
            public string EName { get { return EngName; } set { EngName = value; } }
            public int ArticleId { get { return Art; } set { Art = value; } }
        }
        /// <summary>
        /// Row holder for a PH_Prod row (Prod_Id, Prod_RusName, Prod_EngName), returned by
        /// Get_ALL_MIdRE, Get_MIdRE_byName and Get_MIdRE_byPrId.
        /// </summary>
        public class MIdRE
        {
            int M_Id;
            string RusName;
            string EngName;
            public MIdRE() 
            {
 
            }
            public MIdRE(int m_Id, string rusName, string engName)
            {
                M_Id = m_Id;
                RusName = rusName;
                EngName = engName;
            }
            public int Id { get { return M_Id; } set { M_Id = value; } }
            public string RName { get { return RusName; } set { RusName = value; } }
            public string EName { get { return EngName; } set { EngName = value; } }
        }
        /// <summary>
        /// Row holder filled by Get_PIdRE_byMolID from PH_PropF, with Id holding PropF_Id.
        /// </summary>
        public class IdRE
        {
            int ID;
            string RusName;
            string EngName;
            public IdRE()
            {
 
            }
            public IdRE(int id, string rusname, string engname)
            {
                ID = id;
                RusName = rusname;
                EngName = engname;
            }
            public int Id { get { return ID; } set { ID = value; } }
            public string RName { get { return RusName; } set { RusName = value; } }
            public string EName { get { return EngName; } set { EngName = value; } }
            
        }
        /// <summary>
        /// Returns the number of PH_Prod rows with a non-null Prod_Id, and 0 rather than null for
        /// an empty table; COUNT yields exactly one row, so the loop runs once and the value is
        /// formatted to text and parsed back to int.
        /// </summary>
        static public int Tot_Num_Mols(string constring)
        {
            int initial_number=0;
            string query,countstring;
            SqlConnection Con = new SqlConnection(constring);
            query = "SELECT COUNT(Prod_Id) FROM PH_Prod";
            SqlCommand Command = new SqlCommand(query, Con);
	        Con.Open();
        	
            SqlDataReader Reader;
            Reader = Command.ExecuteReader();
            initial_number = 0;
            while (Reader.Read())
            {
                countstring = string.Format("{0}", Reader[0]);
                initial_number = Int32.Parse(countstring);
            }
            
            Reader.Close();

            Con.Close();

            return initial_number;

        }
        /// <summary>
        /// Returns the Prod_Id values of products whose Russian or English name matches name, or
        /// null when none match. With poz true the pattern is a prefix (name "asp" gives LIKE
        /// 'asp%'); with poz false it is a substring ('%asp%'). The same pattern is used first in a
        /// COUNT query that sizes the array, then in the id query.
        /// </summary>
        static public int[] Get_MolID_byName(string constring, string name,bool poz)
        {
            int[] ids;
            int k, count_rows;
            string skl;
            string cell,countstring;
            SqlConnection Con = new SqlConnection(constring);
            string[] words;
            
            if (poz)
            {
                words = new string[5];
                words[0] = "SELECT COUNT(Prod_Id) FROM PH_Prod WHERE (Prod_RusName LIKE ";
                words[1] = "@name + '%'";
                words[2] = ") OR (Prod_EngName LIKE ";
                words[3] = "@name + '%'";
                words[4] = ")";
            }
            else
            {
                words = new string[5];
                words[0] = "SELECT COUNT(Prod_Id) FROM PH_Prod WHERE (Prod_RusName LIKE '%' + ";
                words[1] = "@name";
                words[2] = " + '%') OR (Prod_EngName LIKE '%' + ";
                words[3] = "@name";
                words[4] = " + '%')";
            }
            skl = string.Concat(words);
            SqlCommand Command = new SqlCommand(skl, Con);
            // A null name becomes an empty string, so the pattern collapses to '%' or '%%' and
            // matches every row whose names are not NULL; any % or _ inside name keeps its LIKE
            // wildcard meaning.
            Command.Parameters.AddWithValue("@name", name ?? string.Empty);
            Con.Open();

            SqlDataReader Reader;
            Reader = Command.ExecuteReader();
            count_rows = 0;
            while (Reader.Read())
            {
                countstring = string.Format("{0}", Reader[0]);
                count_rows = Int32.Parse(countstring);
            }
            
            Reader.Close();

            // Zero matches return null, not an empty array, so callers must test for null before
            // indexing.
            if (count_rows == 0)
            {
                Con.Close();
                return null;
            }
            else
            {
                // The array length comes from the COUNT query; the second query reuses the same
                // command, connection and @name parameter with only CommandText replaced.
                ids = new int[count_rows];
                // These poz branches mirror the ones above so that the row query selects the same
                // rows that were counted.
                if (poz)
                {
                    words = new string[5];
                    words[0] = "SELECT Prod_Id FROM PH_Prod WHERE (Prod_RusName LIKE ";
                    words[1] = "@name + '%'";
                    words[2] = ") OR (Prod_EngName LIKE ";
                    words[3] = "@name + '%'";
                    words[4] = ")";
                	
                }
                else
                {
                    words = new string[5];
                    words[0] = "SELECT Prod_Id FROM PH_Prod WHERE (Prod_RusName LIKE '%' + ";
                    words[1] = "@name";
                    words[2] = " + '%') OR (Prod_EngName LIKE '%' + ";
                    words[3] = "@name";
                    words[4] = " + '%')";
                }
                skl = string.Concat(words);
                Command.CommandText = skl;
                	
                Reader = Command.ExecuteReader();
                // k advances once per row read, filling ids in the order the server returns them;
                // no ORDER BY is given, so that order is not fixed.
                for (k = 0; Reader.Read(); k++)
                {
                    cell = string.Format("{0}", Reader[0]);
                    ids[k] = Int32.Parse(cell);
                }
                Reader.Close();

                Con.Close();
            }
            return ids;
            
        }
        /// <summary>
        /// Same two-step pattern as Get_MolID_byName without a filter: counts all PH_Prod rows,
        /// returns null on zero, and otherwise returns every Prod_Id in an array sized by that
        /// count.
        /// </summary>
        static public int[] Get_ALL_MolID(string constring)
        {
            int[] ids;
            int k, count_rows;
            string skl;
            string cell,countstring;
            SqlConnection Con = new SqlConnection(constring);

            skl = "SELECT COUNT(Prod_Id) FROM PH_Prod";
            SqlCommand Command = new SqlCommand(skl, Con);
            Con.Open();

            SqlDataReader Reader;
            Reader = Command.ExecuteReader();
            count_rows = 0;
            while (Reader.Read())
            {
                countstring = string.Format("{0}", Reader[0]);
                count_rows = Int32.Parse(countstring);
            }
           
            Reader.Close();

            if (count_rows == 0)
            {
                Con.Close();
                return null;
            }
            else
            {
                ids = new int[count_rows];


                skl = "SELECT Prod_Id FROM PH_Prod";
                Command.CommandText = skl;
                

                Reader = Command.ExecuteReader();
                // Each Prod_Id is formatted to text and parsed back to int into the next array
                // slot.
                for (k = 0; Reader.Read(); k++)
                {
                    cell = string.Format("{0}", Reader[0]);
                    ids[k] = Int32.Parse(cell);
                }
                Reader.Close();

                Con.Close();
            }
            return ids;
            
        }

        /// <summary>
        /// Returns every PH_Prod row as an MIdRE, or null when the count is zero. The count only
        /// chooses between null and the row query; the list grows with each row read, so its length
        /// does not depend on the count.
        /// </summary>
        static public List<MIdRE> Get_ALL_MIdRE(string constring)
        {
            int count_rows, k;
            string cell,skl;
            string rusname, engname;
            SqlConnection Con = new SqlConnection(constring);
            
            skl = "SELECT COUNT(Prod_Id) FROM PH_Prod";
            SqlCommand Command = new SqlCommand(skl, Con);
            Con.Open();

            SqlDataReader Reader;
            Reader = Command.ExecuteReader();
            count_rows = 0;
            while (Reader.Read())
            {
                cell = string.Format("{0}", Reader[0]);
                count_rows = Int32.Parse(cell);
            }
            
            Reader.Close();

            // The list is created before the zero check but is returned only when rows exist.
            List<MIdRE> md = new List<MIdRE>();
            if (count_rows == 0)
            {
                Con.Close();
                return null;
            }
            else
            {

                skl = "SELECT Prod_Id,Prod_RusName, Prod_EngName FROM PH_Prod";
                Command.CommandText = skl;
                 
                Reader = Command.ExecuteReader();
                for (k = 0; Reader.Read(); k++)
                {
                    cell = string.Format("{0}", Reader[0]);
                    // A NULL name column formats to an empty string, so RName or EName may be
                    // empty but not null.
                    rusname = string.Format("{0}", Reader[1]);
                    engname = string.Format("{0}", Reader[2]);
                    md.Add(new MIdRE(Int32.Parse(cell), rusname, engname));
                }
                Reader.Close();

                Con.Close();
            }
            return md;
            
        }
        /// <summary>
        /// Name search returning full MIdRE rows, or null when nothing matches. Here poz has the
        /// opposite meaning from Get_MolID_byName: true gives a substring pattern ('%asp%') and
        /// false a prefix pattern ('asp%').
        /// </summary>
        static public List<MIdRE> Get_MIdRE_byName(string constring, string name, bool poz)
        {
         	
            int k, count_rows;
            string cell,skl;
            string rusname, engname;
            string[] words;
            SqlConnection Con = new SqlConnection(constring);

            if (poz)
            {
                words = new string[5];
                words[0] = "SELECT COUNT(Prod_Id) FROM PH_Prod WHERE (Prod_RusName LIKE '%' + ";
                words[1] = "@name";
                words[2] = " + '%') OR (Prod_EngName LIKE '%' + ";
                words[3] = "@name";
                words[4] = " + '%')";
            }
            else
            {
                words = new string[5];
                words[0] = "SELECT COUNT(Prod_Id) FROM PH_Prod WHERE (Prod_RusName LIKE ";
                words[1] = "@name + '%'";
                words[2] = ") OR (Prod_EngName LIKE ";
                words[3] = "@name + '%'";
                words[4] = ")";
            }
            skl = string.Concat(words);
            SqlCommand Command = new SqlCommand(skl, Con);
            // As in Get_MolID_byName, a null name becomes empty and then matches every row with
            // non-null names; the parameter stays on the command and is reused by the second
            // query.
            Command.Parameters.AddWithValue("@name", name ?? string.Empty);
            Con.Open();

            SqlDataReader Reader;
            Reader = Command.ExecuteReader();
            count_rows = 0;
            while (Reader.Read())
            {
            	cell = string.Format("{0}", Reader[0]);
                count_rows = Int32.Parse(cell);
            }
            Reader.Close();

            List<MIdRE> md = new List<MIdRE>();
            if(count_rows ==0)
            {
                Con.Close();
                return null;
            }
            else
            {
                // Uses the same poz mapping as the COUNT query above; the count only decides
                // whether null is returned, and the list is filled from whatever rows this query
                // yields.
                if (poz)
                {
                    words = new string[5];
                    words[0] = "SELECT Prod_Id,Prod_RusName,Prod_EngName FROM PH_Prod WHERE (Prod_RusName LIKE '%' + ";
                    words[1] = "@name";
                    words[2] = " + '%') OR (Prod_EngName LIKE '%' + ";
                    words[3] = "@name";
                    words[4] = " + '%')";

                }
                else
                {
                    words = new string[5];
                    words[0] = "SELECT Prod_Id,Prod_RusName,Prod_EngName FROM PH_Prod WHERE (Prod_RusName LIKE ";
                    words[1] = "@name + '%'";
                    words[2] = ") OR (Prod_EngName LIKE ";
                    words[3] = "@name + '%'";
                    words[4] = ")";

                }
                skl = string.Concat(words);
                Command.CommandText = skl;
                
                Reader = Command.ExecuteReader();
                for (k = 0; Reader.Read(); k++)
                {
                    cell = string.Format("{0}", Reader[0]);
                    rusname = string.Format("{0}", Reader[1]);
                    engname = string.Format("{0}", Reader[2]);
                    md.Add(new MIdRE(Int32.Parse(cell), rusname, engname));
                }
                Reader.Close();

                Con.Close();
            }

            return md;
            
        }
        /// <summary>
        /// Returns the PH_Prod rows whose Prod_Id appears in a PH_Pharm row whose Pharm_Id equals
        /// ProdId, or null when there are none. The argument is compared with Pharm_Id, not
        /// Prod_Id, so passing a PH_Pharm id yields the product that row belongs to.
        /// </summary>
        static public List<MIdRE> Get_MIdRE_byPrId(string constring, int ProdId)
        {
            int count_rows, k;
            string cell,skl;
            string rusname, engname;
            SqlConnection Con = new SqlConnection(constring);

            // The id is written into the SQL text as its decimal ToString form rather than passed
            // as a parameter; the row query below builds the same condition.
            skl = "SELECT COUNT(Prod_Id) FROM PH_Prod WHERE (" +
                "Prod_Id IN (SELECT Prod_Id FROM PH_Pharm WHERE Pharm_Id=" + ProdId.ToString() + "))";
            SqlCommand Command = new SqlCommand(skl, Con);
            Con.Open();

            SqlDataReader Reader;
            Reader = Command.ExecuteReader();
            count_rows = 0;
            while (Reader.Read())
            {
                cell = string.Format("{0}", Reader[0]);
                count_rows = Int32.Parse(cell);
            }
            
            Reader.Close();

            List<MIdRE> md = new List<MIdRE>();
            if (count_rows == 0)
            {
                Con.Close();
                return null;
            }
            else
            {

                skl = "SELECT Prod_Id,Prod_RusName,Prod_EngName FROM PH_Prod WHERE (" +
                    "Prod_Id IN (SELECT Prod_Id FROM PH_Pharm WHERE Pharm_Id=" + ProdId.ToString() + "))";
                Command.CommandText = skl;
                    
                Reader = Command.ExecuteReader();
                for (k = 0; Reader.Read(); k++)
                {
                    cell = string.Format("{0}", Reader[0]);
                    rusname = string.Format("{0}", Reader[1]);
                    engname = string.Format("{0}", Reader[2]);
                    md.Add(new MIdRE(Int32.Parse(cell), rusname, engname));
                }
                Reader.Close();

                Con.Close();
            }
            return md;
               
        }
        /// <summary>
        /// Returns the PH_Doc rows whose Prod_Id equals MolId as IdREA objects, or null when the
        /// product has none.
        /// </summary>
        static public List<IdREA> Get_DIdREA_byMolId(string constring, int MolId)
        {
            int count_rows, k;
            string cell,skl;
            string rusname, engname, art;
            SqlConnection Con = new SqlConnection(constring);

            skl = "SELECT COUNT(Doc_Id) FROM PH_Doc WHERE (" +
                "Prod_Id=" + MolId.ToString() + ")";
            SqlCommand Command = new SqlCommand(skl, Con);
            Con.Open();

            SqlDataReader Reader;
            Reader = Command.ExecuteReader();
            count_rows = 0;
            while (Reader.Read())
            {
                cell = string.Format("{0}", Reader[0]);
                count_rows = Int32.Parse(cell);
            }

            Reader.Close();

            List<IdREA> ia = new List<IdREA>();
            if (count_rows == 0)
            {
                Con.Close();
                return null;
            }
             else
             {
                 skl = "SELECT Doc_Id,Doc_RusName,Doc_EngName,AT_Id FROM PH_Doc WHERE (" +
                "Prod_Id=" + MolId.ToString() + ")";
                Command.CommandText = skl;

                Reader = Command.ExecuteReader();
                for (k = 0; Reader.Read(); k++)
                {
                    cell = string.Format("{0}", Reader[0]);
                    rusname = string.Format("{0}", Reader[1]);
                    engname = string.Format("{0}", Reader[2]);
                    // AT_Id is formatted and parsed like the id; a NULL AT_Id formats to an empty
                    // string, and Int32.Parse then throws FormatException.
                    art = string.Format("{0}", Reader[3]);
                    ia.Add(new IdREA(Int32.Parse(cell), rusname, engname, Int32.Parse(art)));
                }
                Reader.Close();

                Con.Close();
            }
            return ia;
               
        }
        /// <summary>
        /// Returns the PH_PropF rows whose Prod_Id equals MolId as IdRE objects, or null when there
        /// are none.
        /// </summary>
        static public List<IdRE> Get_PIdRE_byMolID(string constring, int MolId)
        {
            int count_rows, k;
            string cell,skl;
            string rusname, engname;
            SqlConnection Con = new SqlConnection(constring);

            skl = "SELECT COUNT(PropF_Id) FROM PH_PropF WHERE (" +
                "Prod_Id=" + MolId.ToString() + ")";
            SqlCommand Command = new SqlCommand(skl, Con);
            Con.Open();

            SqlDataReader Reader;
            Reader = Command.ExecuteReader();
            count_rows = 0;
            while (Reader.Read())
            {
                cell = string.Format("{0}", Reader[0]);
                count_rows = Int32.Parse(cell);
            }

            Reader.Close();

            List<IdRE> rn = new List<IdRE>();
            if (count_rows == 0)
            {
                Con.Close();
                return null;
            }
            else
            {
                skl = "SELECT PropF_Id,PropF_RusName,PropF_EngName FROM PH_PropF WHERE (" +
                "Prod_Id=" + MolId.ToString() + ")";
                Command.CommandText = skl;

                Reader = Command.ExecuteReader();
                for (k = 0; Reader.Read(); k++)
                {
                    cell = string.Format("{0}", Reader[0]);
                    rusname = string.Format("{0}", Reader[1]);
                    engname = string.Format("{0}", Reader[2]);
                    rn.Add(new IdRE(Int32.Parse(cell), rusname, engname));
                }
                Reader.Close();

                Con.Close();
            }
            return rn;
               
        }
        /// <summary>
        /// Returns the PH_Pharm rows for product MolId, with their name, date, number, zip and
        /// compos columns, or null when there are none; the column order in the SELECT must match
        /// the argument order of the IdREDNZC constructor.
        /// </summary>
        static public List<IdREDNZC> Get_PIdREDNZC_byMolID(string constring, int MolId)
        {
            int count_rows, k;
            string cell,skl;
            string rusname, engname, date, number, zip, compos;
            SqlConnection Con = new SqlConnection(constring);

            skl = "SELECT COUNT(Pharm_Id) FROM PH_Pharm WHERE (" +
                "Prod_Id=" + MolId.ToString() + ")";
            SqlCommand Command = new SqlCommand(skl, Con);
            Con.Open();

            SqlDataReader Reader;
            Reader = Command.ExecuteReader();
            count_rows = 0;
            while (Reader.Read())
            {
                cell = string.Format("{0}", Reader[0]);
                count_rows = Int32.Parse(cell);
            }

            Reader.Close();

            List<IdREDNZC> rn = new List<IdREDNZC>();
            if (count_rows == 0)
            {
                Con.Close();
                return null;
            }
            else
             {
                 skl = "SELECT Pharm_Id,Pharm_RusName,Pharm_EngName," +
                    "Pharm_Date,Pharm_Number,Pharm_Zip,Pharm_Compos FROM PH_Pharm WHERE (" +
                "Prod_Id=" + MolId.ToString() + ")";
                Command.CommandText = skl;

                Reader = Command.ExecuteReader();
                for (k = 0; Reader.Read(); k++)
                {
                    cell = string.Format("{0}", Reader[0]);
                    rusname = string.Format("{0}", Reader[1]);
                    engname = string.Format("{0}", Reader[2]);
                    // Each non-id column is kept as formatted text, so if Pharm_Date is a date
                    // type it arrives in the format of the current culture.
                    date = string.Format("{0}", Reader[3]);
                    number = string.Format("{0}", Reader[4]);
                    zip = string.Format("{0}", Reader[5]);
                    compos = string.Format("{0}", Reader[6]);
                    rn.Add(new IdREDNZC(Int32.Parse(cell), rusname, engname, date, number, zip, compos));
                }
                Reader.Close();

                Con.Close();
            }
            return rn;
        }

        /// <summary>
        /// Returns nine strings read from the first PH_MDescr row for MolId, or null when the COUNT
        /// finds no row. Columns 0, 1 and 8 hold ciphertext, which is decrypted with a Rijndael
        /// decryptor built from RijndaelDecryptor.Key and Iv and then decoded as UTF-16. Columns 2
        /// to 7 are decoded as UTF-16 directly. Only the first row read is used, even if more rows
        /// match.
        /// </summary>
        static public string[] Get_MDescription_byMolId(string constring, int MolId)
        {
            byte[] protection1;
            byte[] protection2;
            int count_rows;
            string cell;
            // Allocated up front with nine null slots; if the row query returns nothing after a
            // non-zero count, those nulls are returned as they are.
            string[] words = new string[9];
            SqlConnection Con = new SqlConnection(constring);

            // InitializeKeys is called before Key and Iv are read to create the decryptor.
            RijndaelDecryptor.InitializeKeys();

            RijndaelManaged myRijndael = new RijndaelManaged();

            // This one decryptor instance serves all three encrypted columns below.
            ICryptoTransform Decryptor = myRijndael.CreateDecryptor(RijndaelDecryptor.Key, RijndaelDecryptor.Iv);

            string skl;
            MemoryStream CipherStream;
            skl = "SELECT COUNT(Prod_Id) FROM PH_MDescr WHERE (" +
               "Prod_Id=" + MolId.ToString() + ")";
            SqlCommand Command = new SqlCommand(skl, Con);
            Con.Open();

            SqlDataReader Reader;
            Reader = Command.ExecuteReader();
            count_rows = 0;
            while (Reader.Read())
            {
                cell = string.Format("{0}", Reader[0]);
                count_rows = Int32.Parse(cell);
            }

            Reader.Close();


            if (count_rows == 0)
            {
                Con.Close();
                return null;
            }
            else
            {
                // SELECT * relies on the table's column order: positions 0 to 8 are read by index,
                // so adding or reordering columns in PH_MDescr shifts every value.
                skl = "SELECT * FROM PH_MDescr WHERE (" +
                "Prod_Id=" + MolId.ToString() + ")";
                Command.CommandText = skl;

                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // The cast requires a binary column value; a NULL value would make the cast
                    // throw InvalidCastException.
                    protection1 = (byte[])Reader.GetValue(0);

                    CipherStream = new MemoryStream(protection1);

                    CryptoStream cs = new CryptoStream(CipherStream, Decryptor, CryptoStreamMode.Read);

                    // Decrypted output is never longer than the ciphertext, so a buffer of the
                    // ciphertext's length is large enough; Array.Resize then trims it to the byte
                    // count Read reported. Example: a 32-byte ciphertext for which Read reports 20
                    // bytes gives a 20-byte buffer, decoded as 10 UTF-16 characters.
                    protection2 = new byte[protection1.Length];

                    Array.Resize(ref protection2, cs.Read(protection2, 0, protection2.Length));

                    cs.Close();

                    CipherStream.Close();


                    // UnicodeEncoding from the default constructor is little-endian UTF-16, so
                    // each character takes two bytes and the stored bytes must use that layout.
                    UnicodeEncoding GU = new UnicodeEncoding();
                    words[0] = GU.GetString(protection2);

                    protection1 = (byte[])Reader.GetValue(1);

                    CipherStream = new MemoryStream(protection1);

                    cs = new CryptoStream(CipherStream, Decryptor, CryptoStreamMode.Read);

                    protection2 = new byte[protection1.Length];

                    Array.Resize(ref protection2, cs.Read(protection2, 0, protection2.Length));

                    cs.Close();

                    CipherStream.Close();


                    words[1] = GU.GetString(protection2);

                    // Columns 2 to 7 are stored unencrypted and decoded straight from the database
                    // bytes.
                    protection1 = (byte[])Reader.GetValue(2);

                    words[2] = GU.GetString(protection1);

                    protection1 = (byte[])Reader.GetValue(3);

                    words[3] = GU.GetString(protection1);

                    protection1 = (byte[])Reader.GetValue(4);

                    words[4] = GU.GetString(protection1);

                    protection1 = (byte[])Reader.GetValue(5);

                    words[5] = GU.GetString(protection1);

                    protection1 = (byte[])Reader.GetValue(6);

                    words[6] = GU.GetString(protection1);

                    protection1 = (byte[])Reader.GetValue(7);

                    words[7] = GU.GetString(protection1);

                    // The last column is encrypted again and goes through the same decrypt, trim
                    // and decode steps as columns 0 and 1.
                    protection1 = (byte[])Reader.GetValue(8);
                    CipherStream = new MemoryStream(protection1);
                    cs = new CryptoStream(CipherStream, Decryptor, CryptoStreamMode.Read);

                    protection2 = new byte[protection1.Length];

                    Array.Resize(ref protection2, cs.Read(protection2, 0, protection2.Length));

                    cs.Close();

                    CipherStream.Close();

                    words[8] = GU.GetString(protection2);

                 }

                Reader.Close();

                Con.Close();
            }
            return words;

        }
    }
}
