/*
 * Reads and deletes rows of the Basket table that match a Name value. Each call opens its own
 * SqlConnection from the given connection string and closes it before returning. The read runs
 * twice on one parameterized command: a COUNT sizes an int array, then a select of ProdId fills
 * it. The nested Basket class holds an id, an ip string and a date.
 */
using System;
using System.Data.SqlClient;
namespace Library_MIRENO_Dalverex
{
    public class Library_Dalverex_Basket //Корзина
    {
        /// <summary>
        /// Returns null, not an empty array, when nothing matches; a null name is sent as an empty
        /// string, so it matches only rows whose Name is empty.
        /// </summary>
        public static int[] Get_Basket_byName(string constring, string name)//Получить все ИДыТоваров
        {
            int[] s = null;
            int j = 0;//индекс для массива[s]
            int v = 0;//содержит число ИД
            var conn = new SqlConnection(constring);
            string sqlExpression = "SELECT Count(ProdID) FROM [Basket]" +
                "WHERE [Name]=@name";
            SqlCommand command = new SqlCommand(sqlExpression, conn);
            command.Parameters.AddWithValue("@name", name ?? string.Empty);
            conn.Open();
            SqlDataReader reader = command.ExecuteReader();
            // COUNT yields a single row, so this loop runs once and leaves v holding the number of
            // matching rows.
            while (reader.Read())
            {
                var count = String.Format("{0}", reader[0]);
                v = int.Parse(count);
            }
            reader.Close();
            // Zero matches close the connection early and return null, so callers must check for
            // null before indexing.
            if (v == 0)
            {
                conn.Close();
                return s = null;
            }
            else
            {
                s = new int[v];
                sqlExpression = "SELECT ProdId FROM [Basket]" +
                "WHERE [Name]=@name";
                // Only the text changes; the @name parameter added earlier stays on the command
                // and is sent again with the second query.
                command.CommandText = sqlExpression;
                reader = command.ExecuteReader();
                // j fills the array in row order, and the array length comes from the earlier
                // count.
                for (j = 0; reader.Read(); j++)
                {
                    var ProdId = String.Format("{0}", reader[0]);
                    s[j] = int.Parse(ProdId);
                }
                reader.Close();
                conn.Close();
                return s;
            }
        }
        /// <summary>
        /// Returns the rows removed as reported by ExecuteNonQuery, e.g. 3 when three basket rows
        /// share the name, or 0 when none do.
        /// </summary>
        public static int Del_Basket_byName(string constring, string name)
        {
            int i;
            var conn = new SqlConnection(constring);
            string strSQL = "Delete " +
           "From Basket " +
           "Where [Name] = @name";
            var myCommand = new SqlCommand(strSQL, conn);
            myCommand.Parameters.AddWithValue("@name", name ?? string.Empty);
            conn.Open();
            i = myCommand.ExecuteNonQuery();
            conn.Close();
            return i;
        }
        public class Basket
        {
            int id; string ip; DateTime dat;
            /// <summary>
            /// The constructor takes ip before id, unlike the order of the properties, so
            /// positional callers must match this order.
            /// </summary>
            public Basket(string ip, int id, DateTime dt)
            {
                this.ID = id;
                this.IP = ip;
                this.Dat = dt;
            }
            public int ID
            {
                get { return id; }
                set { id = value; }
            }
            public string IP
            {
                get { return ip; }
                set { ip = value; }
            }
            public DateTime Dat
            {
                get { return dat; }
                set { dat = value; }
            }
        }
    }
}
