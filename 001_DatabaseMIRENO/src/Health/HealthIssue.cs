/*
 * Loads health-issue rows from the SQL Server table bo002 into HealthIssue objects, each holding a
 * numeric id, a description and a one-character group code. The three loaders each open their own
 * connection and read the columns syhdsy, syhdsydesc and pnt129 by position. They all derive the
 * group code the same way. The full list is sorted by description, the id lookup returns the first
 * match or null, and the letter lookup filters on the stored pnt129 value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Data.SqlClient;


namespace Health
{
    public class HealthIssue
    {
        private int id;
        private string name;
        /// <summary>
        /// Holds the derived group code, not the raw pnt129 value.
        /// </summary>
        private string parentcode;

        public HealthIssue(int id, string name, string parentcode)
        {
            this.id = id;
            this.name = name;
            this.parentcode = parentcode;
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string NAME
        {
            get { return name; }
            set { name = value; }
        }
        public string PARENTCODE
        {
            get { return parentcode; }
            set { parentcode = value; }
        }

        public static List<HealthIssue> getINPHEALTHISSUE(string constring)
        {
            List<HealthIssue> list = new List<HealthIssue>();
            SqlConnection con = new SqlConnection(constring);
            string sql = "select syhdsy, syhdsydesc,pnt129,syhdsy from bo002 order by syhdsydesc";
            SqlCommand cmd = new SqlCommand(sql, con);
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // Columns are read by position, and the fourth selected column is never read. A
                // NULL id formats to "", which makes int.Parse below throw.
                string id = string.Format("{0}", dr[0]);
                string letparent = string.Format("{0}", dr[2]);
                string name = string.Format("{0}", dr[1]);

                // An empty pnt129 falls back to the description, so "fever" with no code yields
                // "F".
                if (letparent == "")
                {
                    letparent = name;
                }

                string let;
                // A code longer than one character is cut to its first character and uppercased,
                // so "abc" becomes "A". A one-character code is kept as is, so "b" stays
                // lowercase, and an empty result stays empty.
                if (letparent.Length > 1)
                {
                    let = letparent.Remove(1).ToUpper();
                }
                else
                {
                    let = letparent;
                }
                list.Add(new HealthIssue(int.Parse(id), name, let));
            }
            dr.Close();
            con.Close();
            return list;
        }
        public static HealthIssue getINPHEALTHISSUEbyid(string constring, int id)
        {
            // Stays null when no row matches the id; only the first row read is used.
            HealthIssue model = null;
            SqlConnection con = new SqlConnection(constring);
            string sql = "select syhdsy, syhdsydesc,pnt129 from bo002 where syhdsy=" + id;
            SqlCommand cmd = new SqlCommand(sql, con);
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                string idd = string.Format("{0}", dr[0]);
                string letparent = string.Format("{0}", dr[2]);
                string name = string.Format("{0}", dr[1]);

                if (letparent == "")
                {
                    letparent = name;
                }

                string let;
                if (letparent.Length > 1)
                {
                    let = letparent.Remove(1).ToUpper();
                }
                else
                {
                    let = letparent;
                }
                model = new HealthIssue(int.Parse(idd), name, let);
            }
            dr.Close();
            con.Close();
            return model;
        }
        public static List<HealthIssue> getINPHEALTHISSUEbyLet(string constring, string let)
        {
            List<HealthIssue> list = new List<HealthIssue>();
            SqlConnection con = new SqlConnection(constring);
            string sql = "select syhdsy, syhdsydesc,pnt129 from bo002 where pnt129=@let";
            SqlCommand cmd = new SqlCommand(sql, con);
            // A null letter becomes an empty string. The match is on the raw pnt129 column, so a
            // row whose code is "abc" is found only by "abc", yet its PARENTCODE is "A".
            cmd.Parameters.AddWithValue("@let", let ?? string.Empty);
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                string id = string.Format("{0}", dr[0]);
                string letparent = string.Format("{0}", dr[2]);
                string name = string.Format("{0}", dr[1]);

                if (letparent == "")
                {
                    letparent = name;
                }

                string letter;
                if (letparent.Length > 1)
                {
                    letter = letparent.Remove(1).ToUpper();
                }
                else
                {
                    letter = letparent;
                }
                list.Add(new HealthIssue(int.Parse(id), name, letter));
            }
            dr.Close();
            con.Close();
            return list;
        }

    }

}
