/*
 * Queries the ProdFTK and PharmTerrapGroup tables for links between a ClassId and product Ids and
 * returns them as arrays or lists. Each method opens and closes its own SqlConnection from the
 * supplied connection string. Every method works in two passes on one command. A COUNT first
 * decides whether to return null for zero rows or to allocate the result, then the command text is
 * swapped for the select that fills it. Integer keys are formatted into the SQL text rather than
 * bound as parameters. IdR is the element type of the group list, and the product list uses
 * ProductRecord from Library_Dalverex_ATC.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Library_MIRENO_Dalverex;
namespace Library_MIRENO_Dalverex
{
    public class Library_Dalverex_FTG
    {
        /// <summary>
        /// Returns the ClassId values linked to one product Id as formatted strings, or null when
        /// the product has none.
        /// </summary>
        public static string[] Get_FTG_byPrId(string constring, int ProdId)
        {
            string[] s = null;
            int j = 0;//индекс для массива[s]
            int v = 0;//содержит число pharmagroup
            var conn = new SqlConnection(constring);
            string sqlExpression = "SELECT Count(ClassId) " +
                "FROM [ProdFTK]" +
                "Where Id=" + ProdId.ToString();
            SqlCommand command = new SqlCommand(sqlExpression, conn);
            conn.Open();
            SqlDataReader reader = command.ExecuteReader();
            // The COUNT query yields one row, so v ends as the number of links; a count of 0 takes
            // the null branch below.
            while (reader.Read())
            {
                var count = String.Format("{0}", reader[0]);
                v = int.Parse(count);
            }
            reader.Close();
            if (v == 0)
            {
                conn.Close();
                return s = null;
            }
            else
            {
                s = new string[v];
                sqlExpression = "SELECT ClassId" +
                    " FROM [ProdFTK]" +
                    "Where Id=" + ProdId.ToString();
                // The command and the open connection are reused. The first reader must already be
                // closed, because without MARS a connection allows only one open reader.
                command.CommandText = sqlExpression;
                reader = command.ExecuteReader();
                // j indexes the array sized by the count, and each row's ClassId fills the next
                // slot.
                for (j = 0; reader.Read(); j++)
                {
                    s[j] = String.Format("{0}", reader[0]);
                }
                reader.Close();
                conn.Close();
                return s;
            }
        }
        /// <summary>
        /// The inverse lookup of Get_FTG_byPrId: returns the product Ids stored under one ClassId,
        /// parsed as ints, or null when the class has none.
        /// </summary>
        public static int[] Get_FTG_ProdID_byidFTG(string constring, int idftg)
        {
            int[] s = null;
            int q = 0;
            int v = 0;//содержит число ИД
            var conn = new SqlConnection(constring);
            string sqlExpression = "SELECT Count(Id) FROM [ProdFTK] " +
           "Where ClassId=" + idftg.ToString() + "";
            SqlCommand command = new SqlCommand(sqlExpression, conn);
            conn.Open();
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                var count = String.Format("{0}", reader[0]);
                v = int.Parse(count);
            }
            reader.Close();
            if (v == 0)
            {
                conn.Close();
                return s = null;
            }
            else
            {
                s = new int[v];
                sqlExpression = "SELECT Id " +
               "FROM [ProdFTK] " +
               "Where ClassId=" + idftg.ToString() + "";
                command.CommandText = sqlExpression;
                reader = command.ExecuteReader();
                // q advances once per row; e.g. a count of 4 gives a four-slot array filled at
                // indices 0 to 3.
                for (q = 0; reader.Read(); q++)
                {
                    var Id = String.Format("{0}", reader[0]);
                    s[q] = int.Parse(Id);
                }
                reader.Close();
                conn.Close();
                return s;
            }
        }
        /// <summary>
        /// Pairs an Id with a Name and is the element type of Get_FTG_All; the parameterless
        /// constructor leaves Id at 0 and Name null.
        /// </summary>
        public class IdR
        {
            private int id;
            private string rname;

            public IdR() { }

            public IdR(int id, string rname)
            {
                this.Id = id;
                this.rname = rname;
            }

            public int Id
            {
                get { return id; }
                set { id = value; }
            }

            public string Name
            {
                get { return rname; }
                set { rname = value; }
            }
        }
        /// <summary>
        /// Uses the same ClassId filter as above but returns whole rows. Each matching ProdFTK row
        /// becomes a ProductRecord built from seven columns, with Id parsed to int and the other
        /// six passed as formatted strings.
        /// </summary>
        public static List<Library_Dalverex_ATC.ProductRecord> Get_FTG_PIdREDNZC_byidFTG(string constring, int idftg)
        {
            int k = 0;
            int v = 0;
            var conn = new SqlConnection(constring);
            List<Library_Dalverex_ATC.ProductRecord> names = null;
            string sqlExpression = "SELECT Count(Id) FROM [ProdFTK] " +
            "Where ClassId=" + idftg.ToString() + "";
            SqlCommand command = new SqlCommand(sqlExpression, conn);
            conn.Open();
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                var count = String.Format("{0}", reader[0]);
                v = int.Parse(count);
            }
            reader.Close();
            if (v == 0)
            {
                conn.Close();
                // Returns null, not an empty list, when no rows match the class.
                return names = null;
            }
            else
            {
                names = new List<Library_Dalverex_ATC.ProductRecord>();
                sqlExpression = "SELECT Id" +
                ",[ATC], [Reestr], [Pharm_Registration], [Short_Name], [RUS_Name], [NZP]" +
                " FROM [ProdFTK]" +
                "Where ClassId=" + idftg.ToString() + "";
                command.CommandText = sqlExpression;
                reader = command.ExecuteReader();
                // The column order of the select fixes reader indices 0 to 6, so adding or
                // reordering a column means changing both the select and these index reads.
                for (k = 0; reader.Read(); k++)
                {
                    var Id = String.Format("{0}", reader[0]);
                    // A NULL column arrives as DBNull, which formats to an empty string, so these
                    // fields receive "" rather than null.
                    var ATC = String.Format("{0}", reader[1]);
                    var Reestr = String.Format("{0}", reader[2]);
                    var Pharm_Registration = String.Format("{0}", reader[3]);
                    var Short_Name = String.Format("{0}", reader[4]);
                    var RUS_Name = String.Format("{0}", reader[5]);
                    var NZP = String.Format("{0}", reader[6]);
                    names.Add(new Library_Dalverex_ATC.ProductRecord(int.Parse(Id), ATC, Reestr, Pharm_Registration, Short_Name, RUS_Name, NZP));
                }
                reader.Close();
                conn.Close();
                return names;
            }
        }
        /// <summary>
        /// Lists every PharmTerrapGroup row as an IdR, or returns null when the table is empty.
        /// Here k holds the count, and the fill loop needs no index because it appends to a list.
        /// </summary>
        public static List<IdR> Get_FTG_All(string constring)
        {
            int k = 0;
            var conn = new SqlConnection(constring);
            List<IdR> names = null;
            string sqlExpression = "SELECT Count(Id) FROM [PharmTerrapGroup]";
            SqlCommand command = new SqlCommand(sqlExpression, conn);
            conn.Open();
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                var count = String.Format("{0}", reader[0]);
                k = int.Parse(count);
            }
            reader.Close();
            if (k == 0)
            {
                conn.Close();
                return names = null;
            }
            else
            {
                names = new List<IdR>();
                sqlExpression = "SELECT Id" +
                ",[Name]" +
                " FROM [PharmTerrapGroup]";
                command.CommandText = sqlExpression;
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var Id = String.Format("{0}", reader[0]);
                    var Name = String.Format("{0}", reader[1]);
                    // Id is parsed with int.Parse, and Name is kept as the formatted text of its
                    // column.
                    names.Add(new IdR(int.Parse(Id), Name));
                }
                reader.Close();
                conn.Close();
                return names;
            }
        }
    }
}
