/*
 * Loads allergy entries from SQL Server and turns each row into an AllergyItem holding an integer
 * id, a name decrypted with Rijndael, and a parent code taken from the name's first character.
 * Both loaders build a decryptor from the static key and IV sources, run decoded command texts on
 * one connection, and decode each row the same way: a two-byte value means an empty name, anything
 * else is decrypted, read as UTF-16 and passed through del_tegi. getINPClass first reads a count
 * and returns null when it is zero, while getINPClass_byClId reads at most one row for the given
 * id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data.SqlClient;

namespace Allergy
{
    public class AllergyItem
    {
        /// <summary>
        /// Decoded once, when the type is first used; the loaders keep only the first 16 characters
        /// of this source for the key and the first 8 of the IV source.
        /// </summary>
        private static string keySource = StringDecoder.Decode("", 1);
        private static string ivSource = StringDecoder.Decode("", 2);


        private int _ID;
        private string _NAME;
        private string _PARENTCODE;

        public AllergyItem(int id, string name, string parentcode)
        {
            _ID = id;
            _NAME = name;
            _PARENTCODE = parentcode;
        }
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                _NAME = value;
            }
        }
        public string PARENTCODE
        {
            get
            {
                return _PARENTCODE;
            }
            set
            {
                _PARENTCODE = value;
            }
        }


        /// <summary>
        /// Returns an item for each row of the second query, or null rather than an empty list when
        /// the first query yields no row or a count of zero; the connection is closed on both of
        /// these paths.
        /// </summary>
        public static List<AllergyItem> getINPClass(string constring)
        {
            string id = null, strname = null, parentcode = null;

            List<AllergyItem> allergyclasses = new List<AllergyItem>();
            byte[] Key, IV;
            int rowCount;

            // Sixteen UTF-16 characters become 32 bytes, a 256-bit key.
            string key = keySource.Remove(16);//Chave
            Key = System.Text.Encoding.Unicode.GetBytes(key);
            // Eight UTF-16 characters become 16 bytes, matching Rijndael's default 128-bit block
            // size.
            string iv = ivSource.Remove(8);//Vetor de inicialização
            IV = System.Text.Encoding.Unicode.GetBytes(iv);
            System.Security.Cryptography.RijndaelManaged myRijndael = new System.Security.Cryptography.RijndaelManaged();
            // One decryptor is created per call and used for every row.
            System.Security.Cryptography.ICryptoTransform transform = myRijndael.CreateDecryptor(Key, IV);


            SqlConnection conn = new SqlConnection(constring);
            string execsp = StringDecoder.Decode("iA4ypNr0A+bvD2ZeEBXfzg==", 5);
            SqlCommand executesp = new SqlCommand(execsp, conn);
            
            conn.Open();



            SqlDataReader DaReader = executesp.ExecuteReader();
            rowCount = 0;

            // Only the first column of the first row is read, and it must parse as an integer or
            // int.Parse throws.
            if (DaReader.Read())
            {

                id = string.Format(StringDecoder.Decode("iA4ypNr0A+bvD2ZeEBXfzg==", 5), DaReader[0]);

                rowCount = int.Parse(id);
            }

            // The reader must be closed before the same command runs again, because a connection
            // allows only one open reader by default.
            DaReader.Close();


            if (rowCount == 0)
            {
                conn.Close();
                return null;
            }
            else
            {
                // The command object is reused with new text while its connection stays open.
                execsp = StringDecoder.Decode("ZypVFMC+Cl5QW1Isde17Mwyrp9JZ7wsa", 0);
                executesp.CommandText = execsp;

                DaReader = executesp.ExecuteReader();

                while (DaReader.Read())
                {

                    id =  string.Format(StringDecoder.Decode("ZypVFMC+Cl5QW1Isde17Mwyrp9JZ7wsa", 0), DaReader[0]);

                    // Column 1 must hold binary data; a DBNull value would fail this cast.
                    byte[] xBuff = (byte[])DaReader.GetValue(1); //DIVIDINDO O VALOR EM UMA POSIÇÃO, E PEGANDO SOMENTE O VALOR VARBYNARY


                    // A two-byte value is treated as an empty name and is not decrypted.
                    if (xBuff.Length == 2)
                    {

                        strname = "";


                    }

                    else
                    { //DECRIPTANDO AS STRINGS (NOME E CODIGO)


                        MemoryStream memoryStreamInput = new MemoryStream(xBuff);
                        System.Security.Cryptography.CryptoStream csDecrypt = new System.Security.Cryptography.CryptoStream(memoryStreamInput, transform, System.Security.Cryptography.CryptoStreamMode.Read);
                        // Padding only adds bytes, so the ciphertext length bounds the plaintext;
                        // the array is then shrunk to the count Read reports, e.g. 32 cipher bytes
                        // holding a 9-character name leave 18 bytes.
                        byte[] xBuff2 = new byte[xBuff.Length];
                        string result;

                        Array.Resize(ref xBuff2, csDecrypt.Read(xBuff2, 0, xBuff2.Length));
                        csDecrypt.Close();
                        memoryStreamInput.Close();


                        // Unicode is UTF-16 little-endian, two bytes per character, the same
                        // encoding used to build the key and IV.
                        result = System.Text.Encoding.Unicode.GetString(xBuff2);

                        result = del_tegi(result);
                        strname = result;




                    }


                    //Parent CODE - CÓDIGO DO PAI
                    if (strname.Length > 1)
                    {
                        // The parent code is the first character in upper case, e.g. "peanut"
                        // gives "P"; a name of one character or an empty name is kept as is,
                        // without upper-casing.
                        parentcode = strname.Remove(1).ToUpper();
                    }
                    else
                    {
                        parentcode = strname;
                    }

                    // The formatted id must parse as an integer or int.Parse throws.
                    allergyclasses.Add(new AllergyItem(int.Parse(id), strname, parentcode));
                }

                DaReader.Close();
                conn.Close();
                return allergyclasses;



            }

        }

        /// <summary>
        /// Removes every occurrence of a decoded substring from the decrypted text; both loaders
        /// call it before deriving the parent code.
        /// </summary>
        protected static string del_tegi(string ss)
        {
            return ss.Replace(StringDecoder.Decode("iA4ypNr0A+bvD2ZeEBXfzg==", 5), "");
        }

        /// <summary>
        /// Appends ClId as text to the decoded command and reads only the first row, so the list
        /// holds zero or one item; unlike getINPClass, a missing row yields an empty list, not
        /// null.
        /// </summary>
        public static List<AllergyItem> getINPClass_byClId(string constring, int ClId)
        {
            string id = null, strname = null, parentcode = null;
            List<AllergyItem> allergyclasses = new List<AllergyItem>();
            byte[] Key, IV;
            string key = keySource.Remove(16);
            Key = System.Text.Encoding.Unicode.GetBytes(key);
            string iv = ivSource.Remove(8);
            IV = System.Text.Encoding.Unicode.GetBytes(iv);
            System.Security.Cryptography.RijndaelManaged myRijndael = new System.Security.Cryptography.RijndaelManaged();
            System.Security.Cryptography.ICryptoTransform transform = myRijndael.CreateDecryptor(Key, IV);
            SqlConnection conn = new SqlConnection(constring);
            string execsp = StringDecoder.Decode("ZypVFMC+Cl5QW1Isde17MwCH3e44fAsDtK61/Z/YSfM=", 8) + ClId.ToString();
            SqlCommand executesp = new SqlCommand(execsp, conn);
            conn.Open();
            SqlDataReader DaReader = executesp.ExecuteReader();
            if (DaReader.Read())
            {
                // Row handling matches getINPClass: column 0 is formatted into the id, and column
                // 1 is decrypted unless it is two bytes long.
                id = string.Format(StringDecoder.Decode("ZypVFMC+Cl5QW1Isde17MwCH3e44fAsDtK61/Z/YSfM=", 4), DaReader[0]);
                byte[] xBuff = (byte[])DaReader.GetValue(1); //DIVIDINDO O VALOR EM UMA POSIÇÃO, E PEGANDO SOMENTE O VALOR VARBYNARY
                if (xBuff.Length == 2)
                {
                    strname = "";
                }
                else
                { //DECRIPTANDO AS STRINGS (NOME E CODIGO)
                    MemoryStream memoryStreamInput = new MemoryStream(xBuff);
                    System.Security.Cryptography.CryptoStream csDecrypt = new System.Security.Cryptography.CryptoStream(memoryStreamInput, transform, System.Security.Cryptography.CryptoStreamMode.Read);
                    byte[] xBuff2 = new byte[xBuff.Length];
                    string result;
                    Array.Resize(ref xBuff2, csDecrypt.Read(xBuff2, 0, xBuff2.Length));
                    csDecrypt.Close();
                    memoryStreamInput.Close();
                    result = System.Text.Encoding.Unicode.GetString(xBuff2);
                    result = del_tegi(result);
                    strname = result;
                }
                //Parent CODE - CÓDIGO DO PAI
                if (strname.Length > 1)
                {
                    parentcode = strname.Remove(1).ToUpper();
                }
                else
                {
                    parentcode = strname;
                }
                allergyclasses.Add(new AllergyItem(int.Parse(id), strname, parentcode));
            }
            DaReader.Close();
            conn.Close();
            return allergyclasses;
        }
    }
}
