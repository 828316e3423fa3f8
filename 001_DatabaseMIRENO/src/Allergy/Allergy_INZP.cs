/*
 * Loads INZP rows from SQL Server into INZP objects, either the whole table or only the rows
 * linked to one product through the Allergy_Prod_INZP_IREP table. Each loader opens its own
 * connection from the given connection string and reads columns by position: 0 is the id, 1 the
 * name and 2 the zip. Each loader closes its reader and connection before returning. PARENTCODE is
 * not read from a column; both loaders derive it from the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace Allergy
{
    public class INZP
    {
        private Int32 m_Id;
        private String m_Name;
        private String m_Zip;
        private String m_PCode;

        public INZP(Int32 id, String name, String zip, String parentcode)
        {
            this.m_Id = id;
            m_Name = name;
            this.m_Zip = zip;
            this.m_PCode = parentcode;
        }

        public Int32 ID
        {
            get { return this.m_Id; }
            set { this.m_Id = value; }
        }

        public String NAME
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public String ZIP
        {
            get { return this.m_Zip; }
            set { this.m_Zip = value; }
        }

        public String PARENTCODE
        {
            get { return this.m_PCode; }
            set { this.m_PCode = value; }
        }

        /// <summary>
        /// Counts the rows first and returns null, not an empty list, when the table is empty, so
        /// callers must check for null. Otherwise it reuses the same command object for the full
        /// select.
        /// </summary>
        public static List<INZP> getINZPClass(String constring)
        {
            List<INZP> list = new List<INZP>();
            string sid, name, zip, pcode;
            Int32 count;

            SqlConnection conn;
            conn = new SqlConnection(constring);

            string query = "select count(*) from INZP";
            SqlCommand command = new SqlCommand(query, conn);
            conn.Open();
            SqlDataReader reader = null;
            reader = command.ExecuteReader();
            count = 0;

            if (reader.Read())
            {
                // COUNT(*) comes back as a boxed object; formatting it to text and parsing it back
                // turns it into an Int32.
                sid = String.Format("{0}", reader[0]);
                count = Int32.Parse(sid);
            };
            reader.Close();

            if (count == 0)
            {
                conn.Close();
                return null;
            }

            query = "select * from INZP";
            command.CommandText = query;
            reader = command.ExecuteReader();

            while (reader.Read())
            {
                sid = String.Format("{0}", reader[0]);
                name = String.Format("{0}", reader[1]);
                zip = String.Format("{0}", reader[2]);

                // PARENTCODE is the first letter of the name in upper case, so "pollen" gives "P".
                // A name of one character or an empty name is kept as it is, so "p" stays
                // lowercase.
                if (name.Length > 1)
                    pcode = name.Remove(1).ToUpper();
                else
                    pcode = name;
                list.Add(new INZP(Int32.Parse(sid), name, zip, pcode));
            };
            reader.Close();
            conn.Close();

            return list;
        }
        /// <summary>
        /// Unlike getINZPClass, this returns an empty list when the product has no linked rows. The
        /// product id is appended to the join text, and INZP.* keeps the table's own column order
        /// for the positional reads.
        /// </summary>
        public static List<INZP> getINZPClass_byPrId(String constring, Int32 PrId)
        {

            string sid, name, zip, pcode;
            SqlConnection conn;
            conn = new SqlConnection(constring);
            string query = "select INZP.* from INZP , Allergy_Prod_INZP_IREP as non WHERE non.inzpid = INZP.ss_inzpid AND non.gddb_prodid =" + PrId;

            SqlCommand command = new SqlCommand(query, conn);
            conn.Open();
            List<INZP> list = new List<INZP>();
            SqlDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                sid = String.Format("{0}", reader[0]);
                name = String.Format("{0}", reader[1]);
                zip = String.Format("{0}", reader[2]);

                if (name.Length > 1)
                    pcode = name.Remove(1).ToUpper();
                else
                    pcode = name;

                list.Add(new INZP(Int32.Parse(sid), name, zip, pcode));
            };

            reader.Close();
            conn.Close();
            return list;

        }

    }

}
