/*
 * Reads medicinal product records from a SQL Server table and wraps each row in an MP object.
 * Every lookup opens its own connection from the given connection string and runs one select. It
 * copies each column of each row into a string through string.Format and disposes the connection
 * in a finally block. GetMPbyId selects eight named columns and keeps the caller's id, while the
 * name, number and company searches select all columns and parse the ID from the first one. The
 * list-returning searches give null instead of an empty list when nothing matches.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Library_MIRENO_Dalverex
{
    public class Library_Dalverex_MP
    {
        /// <summary>
        /// Holds one row as strings, apart from the integer ID; ID and Num_reg have protected
        /// setters, so outside code sets them only through the constructor, while the other fields
        /// can be changed afterwards.
        /// </summary>
        public class MP
        {
            // ID в базе
            private int _id = 0;
            public int ID
            {
                get { return _id; }
                protected set { _id = value; }
            }
            // Регистрационный номер
            private string _num_reg = "";
            public string Num_reg
            {
                get { return _num_reg; }
                protected set { _num_reg = value; }
            }
            // Дата регистрации
            private string _date_reg = "";
            public string Date_reg
            {
                get { return _date_reg; }
                set { _date_reg = value; }
            }
            // Дата перерегистрации
            private string _date_unreg = "";
            public string Date_unreg
            {
                get { return _date_unreg; }
                set { _date_unreg = value; }
            }
            // Название
            private string _med_prod = "";
            public string Med_prod
            {
                get { return _med_prod; }
                set { _med_prod = value; }
            }
            // Компания
            private string _company = "";
            public string Company
            {
                get { return _company; }
                set { _company = value; }
            }
            // Адрес компании
            private string _address = "";
            public string Address
            {
                get { return _address; }
                set { _address = value; }
            }
            // Код
            private string _code = "";
            public string Code
            {
                get { return _code; }
                set { _code = value; }
            }
            // Класс
            private string _class = "";
            public string Classification
            {
                get { return _class; }
                set { _class = value; }
            }

            /// <summary>
            /// Arguments map in order to the columns that follow ID, and the last one goes into
            /// Classification; a null argument is stored as null, replacing the empty-string
            /// default.
            /// </summary>
            public MP(int id, string num_reg, string date_reg, string date_unreg, string med_prod, string company, string address, string code, string class1)
            {
                ID = id;
                Num_reg = num_reg;
                Date_reg = date_reg;
                Date_unreg = date_unreg;
                Med_prod = med_prod;
                Company = company;
                Address = address;
                Code = code;
                Classification = class1;
            }
        }

        /// <summary>
        ///  Метод поиска данный о медпрепарате по ID в базе данных
        /// </summary>
        /// <param name="constring"> строка подключения к базе </param>
        /// <param name="id"> ID в базе </param>
        /// <returns> MP(class) </returns>
        static public MP GetMPbyId(string constring, int id, string table = "LS_Dalverex")
        {
            // Eight slots, one per selected column; ID is not read back because the id argument is
            // reused for the object.
            string[] values = new string[8];
            string query = "";
            MP mp = null;

            SqlConnection cn = new SqlConnection(constring);

            try
            {
                cn.Open();
                // The id is appended as its decimal text, so the filter is an exact numeric match
                // on ID.
                query = @"select
                            Num_reg, Date_reg, Date_unreg, Name, Company, Address, Code, Class
                        from " + table + @"
                        where ID = " + id.ToString();
                SqlCommand cmd = new SqlCommand(query, cn);
                SqlDataReader rdr = cmd.ExecuteReader();
                bool access = rdr.Read();
                // If several rows share the id, each pass overwrites mp and the last row read
                // wins; with no rows the loop never runs and null is returned.
                while (access)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // string.Format renders DBNull as an empty string and other values through
                        // ToString, so a null date or address column arrives as "" and dates
                        // arrive in the current culture's text form.
                        values[i] = string.Format(@"{0}", rdr[i]);
                    }
                    mp = new MP(id, values[0], values[1], values[2], values[3], values[4], values[5], values[6], values[7] );
                    access = rdr.Read();
                }
                rdr.Close();
            }
            finally
            {
                // Runs whether or not the query throws, so the connection is released on both
                // paths.
                if (cn != null) cn.Dispose();
            }

            return mp;
        }

        /// <summary>
        /// Метод поиска данный о медпрепарате по имени медпрепарата
        /// </summary>
        /// <param name="constring"> строка подключения к базе </param>
        /// <param name="name"> название медпрепарата </param>
        /// <returns> List[MP](class) </returns>
        public static List<MP> GetMPbyName(string constring, string name, string table = "LS_Dalverex")
        {
            List<MP> mps = new List<MP>();
            // Nine slots because select * is read as ID followed by the eight data columns in the
            // same order as GetMPbyId's column list; a table with other columns or another order
            // would shift every field.
            string[] values = new string[9];
            string query = "";
            MP mp = null;

            SqlConnection cn = new SqlConnection(constring);

            try
            {
                cn.Open();
                // The name is sent as a parameter and wrapped in % on both sides, so "asp" matches
                // any Name containing it; a null name becomes "" and the pattern matches every
                // non-null Name.
                query = @"select * from " + table + @" where Name like '%' + @name + '%'";
                SqlCommand cmd = new SqlCommand(query, cn);
                cmd.Parameters.AddWithValue("@name", name ?? "");
                SqlDataReader rdr = cmd.ExecuteReader();
                bool access = rdr.Read();
                while (access)
                {
                    for (int i = 0; i < 9; i++)
                    {
                        values[i] = string.Format(@"{0}", rdr[i]);
                    }
                    // The first column's text is parsed as an int; an empty or non-numeric value
                    // there throws FormatException, which leaves this method after the connection
                    // is disposed.
                    mp = new MP(int.Parse(values[0]), values[1], values[2], values[3], values[4], values[5], values[6], values[7], values[8]);
                    mps.Add(mp);

                    access = rdr.Read();
                }
                rdr.Close();
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }

            // Callers must test for null, because a search with no matching rows returns null
            // rather than an empty list.
            return mps.Count == 0 ? null : mps;
        }


        /// <summary>
        ///  Метод поиска данный о медпрепарате по регистрационному номеру
        /// </summary>
        /// <param name="constring"> строка подключения к базе </param>
        /// <param name="num"> регистрационный номер </param>
        /// <returns> List[MP](class) </returns>
        public static List<MP> GetMPbyNum(string constring, string num, string table = "LS_Dalverex")
        {
            List<MP> mps = new List<MP>();
            string[] values = new string[9];
            string query = "";
            MP mp = null;

            SqlConnection cn = new SqlConnection(constring);

            try
            {
                cn.Open();
                // Only a prefix match: % is added after the parameter alone, so "12" matches
                // "123/45" but not "5123"; a null number becomes "" and matches every non-null
                // Num_reg.
                query = @"select * from " + table + @" where Num_reg like @num + '%'";
                SqlCommand cmd = new SqlCommand(query, cn);
                cmd.Parameters.AddWithValue("@num", num ?? "");
                SqlDataReader rdr = cmd.ExecuteReader();
                bool access = rdr.Read();
                while (access)
                {
                    for (int i = 0; i < 9; i++)
                    {
                        values[i] = string.Format(@"{0}", rdr[i]);
                    }
                    // Same column mapping as the name search: values[0] becomes the ID and the
                    // remaining eight fill the object in column order.
                    mp = new MP(int.Parse(values[0]), values[1], values[2], values[3], values[4], values[5], values[6], values[7], values[8]);
                    mps.Add(mp);

                    access = rdr.Read();
                }
                rdr.Close();
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }

            // An empty result is reported as null, matching the other list searches.
            return mps.Count == 0 ? null : mps;
        }

        /// <summary>
        ///  Метод поиска данный о медпрепарате по компании
        /// </summary>
        /// <param name="constring"> строка подключения к базе </param>
        /// <param name="name"> название компании </param>
        /// <returns> List[MP](class) </returns>
        public static List<MP> GetMPbyCompany(string constring, string name, string table = "LS_Dalverex")
        {
            List<MP> mps = new List<MP>();
            string[] values = new string[9];
            string query = "";
            MP mp = null;

            SqlConnection cn = new SqlConnection(constring);

            try
            {
                cn.Open();
                // Contains match on Company, built the same way as the name search, so a fragment
                // of a company name is enough and a null name matches every non-null Company.
                query = @"select * from " + table + @" where Company like '%' + @name + '%'";
                SqlCommand cmd = new SqlCommand(query, cn);
                cmd.Parameters.AddWithValue("@name", name ?? "");
                SqlDataReader rdr = cmd.ExecuteReader();
                bool access = rdr.Read();
                while (access)
                {
                    for (int i = 0; i < 9; i++)
                    {
                        values[i] = string.Format(@"{0}", rdr[i]);
                    }
                    mp = new MP(int.Parse(values[0]), values[1], values[2], values[3], values[4], values[5], values[6], values[7], values[8]);
                    mps.Add(mp);

                    access = rdr.Read();
                }
                rdr.Close();
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }

            // Returns null when no company matched; otherwise the list holds one object per row,
            // in the order the reader returned them.
            return mps.Count == 0 ? null : mps;
        }
    }
}
