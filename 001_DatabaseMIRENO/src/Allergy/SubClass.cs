/*
 * Represents a substance class row with an id and a name, and loads every SubstanceClass row for
 * one molecule id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace Allergy
{
    public class SubClass
    {
        private Int32 m_Id;
        private String m_Name;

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

        public SubClass(Int32 id, String name)
        {
            ID = id;
            NAME = name;
        }

        /// <summary>
        /// Returns an empty list when the molecule has no classes. It reads column 0 as the id and
        /// column 1 as the name, so the select * depends on that column order. A null or
        /// non-numeric id makes Int32.Parse throw.
        /// </summary>
        public static List<SubClass> getSubstanceClass(String constring, Int32 gddbMolid)
        {
            List<SubClass> list = new List<SubClass>();
            string sid;

            SqlConnection conn;
            conn = new SqlConnection(constring);

            string query = "select * from SubstanceClass where gddb_molid = " + gddbMolid;
            SqlCommand command = new SqlCommand(query, conn);
            conn.Open();
            SqlDataReader reader = null;
            reader = command.ExecuteReader();
            string name;

            while (reader.Read())
            {
                sid = String.Format("{0}", reader[0]);
                name = String.Format("{0}", reader[1]);
                list.Add(new SubClass(Int32.Parse(sid), name));
            };
            reader.Close();
            conn.Close();

            return list;
        }
    }
}
