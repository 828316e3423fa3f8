/*
 * Loads IREP rows, each with an id, an RNAME in column 1 and an ENAME in column 2, into IREP
 * objects. Two whole-table loaders differ only in which name feeds PARENTCODE. A third loader
 * returns the rows linked to one molecule through the Allergy_Prod_INZP_IREP table. Every loader
 * opens and closes its own connection from the given connection string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace Allergy
{
    public class IREP
    {
        private Int32 m_Id;
        private String m_RName;
        private String m_EName;
        private String m_PCode;

        public IREP(Int32 id, String rname, String ename, String parentcode)
        {
            this.m_Id = id;
            m_RName = rname;
            this.m_EName = ename;
            this.m_PCode = parentcode;
        }


        public Int32 ID
        {
            get { return this.m_Id; }
            set { this.m_Id = value; }
        }

        public String RNAME
        {
            get { return m_RName; }
            set { m_RName = value; }
        }

        public String ENAME
        {
            get { return this.m_EName; }
            set { this.m_EName = value; }
        }

        public String PARENTCODE
        {
            get { return this.m_PCode; }
            set { this.m_PCode = value; }
        }

        /// <summary>
        /// Loads the whole table with PARENTCODE taken from ENAME. Like getIREPClass_rus, it
        /// returns null for an empty table rather than an empty list.
        /// </summary>
        public static List<IREP> getIREPClass_eng(String constring)
        {
            List<IREP> list = new List<IREP>();
            Int32 count;
            String sid, rname, ename, pcode;

            SqlConnection conn;
            conn = new SqlConnection(constring);

            string query = "select count(*) from IREP";
            SqlCommand command = new SqlCommand(query, conn);
            conn.Open();
            SqlDataReader reader = null;
            reader = command.ExecuteReader();
            count = 0;

            // The count runs as its own query, and its reader is closed before the select reuses
            // the same command and connection.
            if (reader.Read())
            {
                sid = String.Format("{0}", reader[0]);
                count = Int32.Parse(sid);
            };
            reader.Close();

            if (count == 0)
            {
                conn.Close();
                return null;
            }

            query = "select * from IREP";
            command.CommandText = query;
            reader = command.ExecuteReader();

            while (reader.Read())
            {
                sid = String.Format("{0}", reader[0]);
                ename = String.Format("{0}", reader[2]);
                rname = String.Format("{0}", reader[1]);

                // Upper-cases the first character of ENAME, so "birch" gives "B"; a name of length
                // 0 or 1 passes through unchanged.
                if (ename.Length > 1)
                    pcode = ename.Remove(1).ToUpper();
                else
                    pcode = ename;
                list.Add(new IREP(Int32.Parse(sid), rname, ename, pcode));
            };
            reader.Close();
            conn.Close();

            return list;
        }

        /// <summary>
        /// Uses the same queries and the same null-on-empty rule as getIREPClass_eng. Only the
        /// source of the letter changes: it comes from RNAME here, so one row can get a different
        /// PARENTCODE from each loader.
        /// </summary>
        public static List<IREP> getIREPClass_rus(String constring)
        {
            List<IREP> list = new List<IREP>();
            Int32 count;
            String sid, rname, ename, pcode;

            SqlConnection conn;
            conn = new SqlConnection(constring);

            string query = "select count(*) from IREP";
            SqlCommand command = new SqlCommand(query, conn);
            conn.Open();
            SqlDataReader reader = null;
            reader = command.ExecuteReader();
            count = 0;

            if (reader.Read())
            {
                sid = String.Format("{0}", reader[0]);
                count = Int32.Parse(sid);
            };
            reader.Close();

            if (count == 0)
            {
                conn.Close();
                return null;
            }

            query = "select * from IREP";
            command.CommandText = query;
            reader = command.ExecuteReader();

            while (reader.Read())
            {
                sid = String.Format("{0}", reader[0]);
                rname = String.Format("{0}", reader[1]);
                ename = String.Format("{0}", reader[2]);

                // ToUpper without arguments uses the current culture, so the letter produced can
                // depend on the thread's culture settings.
                if (rname.Length > 1)
                    pcode = rname.Remove(1).ToUpper();
                else
                    pcode = rname;
                list.Add(new IREP(Int32.Parse(sid), rname, ename, pcode));
            };
            reader.Close();
            conn.Close();

            return list;
        }

        /// <summary>
        /// Returns an empty list, not null, when the molecule has no linked rows. The inner join
        /// matches the link table's irepid to IREP.irepid and filters on gddb_molid, so an IREP
        /// that several link rows tie to the molecule appears once per link row.
        /// </summary>
        public static List<IREP> getIREPClass_byMolId(String constring, Int32 MolId)
        {

            string sid, rname, ename, pcode;

            SqlConnection conn;
            conn = new SqlConnection(constring);
            string query = "select IREP.* from IREP , Allergy_Prod_INZP_IREP as non WHERE non.irepid = IREP.irepid AND non.gddb_molid =" + MolId;

            SqlCommand command = new SqlCommand(query, conn);
            conn.Open();
            SqlDataReader reader = command.ExecuteReader();

            List<IREP> list = new List<IREP>();

            while (reader.Read())
            {
                sid = String.Format("{0}", reader[0]);
                rname = String.Format("{0}", reader[1]);
                ename = String.Format("{0}", reader[2]);

                // PARENTCODE comes from RNAME, as in getIREPClass_rus.
                if (rname.Length > 1)
                    pcode = rname.Remove(1).ToUpper();
                else
                    pcode = rname;
                list.Add(new IREP(Int32.Parse(sid), rname, ename, pcode));
            };
            reader.Close();
            conn.Close();
            return list;
        }

    }
}
