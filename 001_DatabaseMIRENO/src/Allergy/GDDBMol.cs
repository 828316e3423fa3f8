/*
 * Reads GDDBMol molecules, each with an id and a name, from SQL Server. It returns either all
 * molecules attached to a product or a single molecule by id. Each call opens a connection from
 * the given connection string and closes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace Allergy
{
    public class GDDBMol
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
            set { m_Name = value;}
        }

        public GDDBMol(Int32 id, String name)
        {
            ID = id;
            NAME = name;
        }

        /// <summary>
        /// Works in two phases on one connection. It first collects the product's molecule ids from
        /// Allergy_Prod_Molecule in ascending order, then queries GDDBMol once per id, so the
        /// result keeps that id order. Ids with no GDDBMol row are left out, and an unknown product
        /// yields an empty list.
        /// </summary>
        public static List<GDDBMol> getGDDBMol_byPrId(String constring, Int32 prodid)
        {
            List<Int32> mol_id_list = new List<Int32>();
            Int32 mol_id;
            string sid;

            SqlConnection conn;
            conn = new SqlConnection(constring);

            string query = "select gddb_molid from Allergy_Prod_Molecule where gddb_prodid = " + prodid + " order by gddb_molid";
            SqlCommand command = new SqlCommand(query, conn);
            conn.Open();
            SqlDataReader reader = null;
            reader = command.ExecuteReader();

            while (reader.Read())
            {
                sid = String.Format("{0}", reader[0]);
                // A null gddb_molid formats as an empty string, so such rows are skipped instead
                // of reaching Int32.Parse.
                if (sid != "")
                {
                    mol_id =  Int32.Parse(sid);
                    mol_id_list.Add(mol_id);
                }
            };
            reader.Close();

            List<GDDBMol> list = new List<GDDBMol>();
            if (mol_id_list.Count > 0)
            {
                string name;
                for (Int32 i = 0; i < mol_id_list.Count; ++i)
                {
                    string query2 = "select name from GDDBMol where gddb_molid = " + mol_id_list[i];
                    command.CommandText = query2;
                    // Each per-id reader is closed before the loop runs the next ExecuteReader,
                    // because the command and connection are shared across iterations and a
                    // connection allows one open reader by default.
                    reader = command.ExecuteReader();

                    if (reader.Read())
                    {
                        name = String.Format("{0}", reader[0]);
                        GDDBMol mol = new GDDBMol(mol_id_list[i], name);
                        list.Add(mol);
                    }
                    reader.Close();
                };
            }
            conn.Close();

            return list;
        }

        /// <summary>
        /// Returns the first matching row, or null when no molecule has this id; both paths close
        /// the reader and the connection. Columns are read by position, with 0 as the id and 1 as
        /// the name.
        /// </summary>
        public static GDDBMol getGDDBMol_byMolId(String constring, Int32 Molid)
        {
            Int32 mol_id;
            string sid, name;

            SqlConnection conn;
            conn = new SqlConnection(constring);

            string query = "select * from GDDBMol where gddb_molid = " + Molid + " order by name";
            SqlCommand command = new SqlCommand(query, conn);
            conn.Open();
            SqlDataReader reader = null;
            reader = command.ExecuteReader();


            if (reader.Read())
            {
                sid = String.Format("{0}", reader[0]);
                name = String.Format("{0}", reader[1]);
                mol_id = Int32.Parse(sid);
                GDDBMol mol = new GDDBMol(mol_id, name);
                reader.Close();
                conn.Close();
                return mol;
            }
            else
            {
                reader.Close();
                conn.Close();
                return null;
            }
        }
    }

}
