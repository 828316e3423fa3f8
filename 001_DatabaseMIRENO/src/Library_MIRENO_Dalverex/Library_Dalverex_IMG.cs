/*
 * Fetches a product's image bytes with two queries on one connection. The first finds the largest
 * Name among Files rows whose SlObjectID belongs to an IMGPRODS entry with OBJ = 1 and [In] equal
 * to the product ID. The second parses that Name as an integer and uses it as the SlObjectID whose
 * Source is read.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace Library_MIRENO_Dalverex
{
    //---------------------------------------------------------------------------------------------------
    /// <summary>
    /// Класс для получения изображений продуктов из БД
    /// </summary>
    public class Library_Dalverex_IMG
    {
        //-----------------------------------------------------------------------------------------------
        /// <summary>
        /// Получение картинки по id продукта
        /// </summary>
        /// <param name="constring">Строка подключения</param>
        /// <param name="ID">ID продукта</param>
        public static byte[] Get_Image_byProdID(string constring, int ID)
        {
            SqlConnection con = new SqlConnection(constring);

            string T = "SELECT max([Name]) from Files where SlObjectID in (select ID from IMGPRODS where OBJ=1 and [In]=@ID)";
            SqlCommand com = new SqlCommand(T, con);
            com.Parameters.AddWithValue("@ID", ID);

            // Результат
            con.Open();
            SqlDataReader dr = com.ExecuteReader();

            int imag = 0;
            // A NULL maximum means no file matched, so null is returned before any parse.
            if (!dr.Read() || dr.IsDBNull(0))
            {
                con.Close();
                return null;
            }

            string s = string.Format("{0}", dr[0]);
            // int.Parse throws if the Name value is not numeric text.
            imag = int.Parse(s);

            dr.Close();

            T = "SELECT Source, [Date] FROM Files WHERE SlObjectID = " + imag.ToString();
            com.CommandText = T;

            // Результат
            dr = com.ExecuteReader();

            byte[] B = null;
            // Only the first row's Source is returned, and a NULL Source would fail the byte[]
            // cast.
            if (dr.Read())
            {
                B = (Byte[])dr.GetValue(0);
            }

            dr.Close();

            // Закрыть соединение
            con.Close();

            
            return B;
        }
    }

    //---------------------------------------------------------------------------------------------------
}
