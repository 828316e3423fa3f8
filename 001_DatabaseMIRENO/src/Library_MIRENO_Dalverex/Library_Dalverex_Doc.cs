/*
 * Reads document and preparation records from a SQL Server database through ADO.NET. Each public
 * static method opens its own connection from the given connection string and closes it on each
 * normal return. Name searches run a COUNT query first and run the row query only when it finds
 * matches; otherwise they return null. The description readers fetch one row, decrypt some binary
 * columns with a Rijndael transform built from RijndaelDecryptor's key and IV, decode every text
 * column as UTF-16, and pack the results into a 13-slot string array. The precaution readers turn
 * one row into a DocPrec of six Prec entries, each left null when its status text is empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

namespace Library_MIRENO_Dalverex
{
    /// <summary>
    /// Holds only static queries and nested result types, with no fields shared between calls, so
    /// the methods can be called in any order given a connection string.
    /// </summary>
    public class Library_Dalverex_Doc
    {
        /// <summary>
        /// Counts Docs rows whose ERROR flag is 0. The scalar is formatted to text and parsed back,
        /// so a count of 42 arrives as "42" and returns 42.
        /// </summary>
        public static Int32 get_count_Doc(string constring)
        {
            int output=0;
            SqlConnection conDalverex = new SqlConnection(constring);
            string commandtext = "SELECT COUNT(*) FROM Docs WHERE ERROR=0";
            
            SqlCommand command = new SqlCommand(commandtext, conDalverex);
            conDalverex.Open();
            SqlDataReader reader = command.ExecuteReader();
            string str = "";
            // COUNT(*) yields a single row. If no row were read, str would stay empty and the
            // check below would fall back to 0.
            if (reader.Read())
            {
                str = String.Format("{0}", reader[0]);
                reader.Close();
            }
            conDalverex.Close();

            // This check keeps Int32.Parse from ever receiving an empty string.
            if (str != "")
            {
                output = Int32.Parse(str);
            }
            else
            {
                output = 0;
            }
            return output;
        }

        /// <summary>
        /// Same count, limited to one ArticleId. Because art is an int, its text holds only digits
        /// and an optional minus sign, so 7 builds "...AND ArticleId=7".
        /// </summary>
        public static Int32 get_count_Doc_Article(string constring, int art)
        {
            int output;
            String m_art = art.ToString();
            SqlConnection conDalverex = new SqlConnection(constring);
            
            string commandtext = "SELECT COUNT(*) FROM Docs WHERE ERROR=0 AND ArticleId=" + m_art;

            SqlCommand command = new SqlCommand(commandtext, conDalverex);
            conDalverex.Open();
            SqlDataReader reader = command.ExecuteReader();
            output= 0;
            if (reader.Read())
            {
                m_art= String.Format("{0}", reader[0]);
                // The count goes through text and Int32.Parse, as in get_count_Doc. output stays 0
                // if no row is read.
                output = Int32.Parse(m_art);
                reader.Close();
            }
            conDalverex.Close();

            return output;
        }

        /// <summary>
        /// Returns the Ids of ERROR=0 documents whose RusName or EngName matches name. poz true
        /// means a prefix match and false means a substring match. Returns null, not an empty
        /// array, when the count is 0.
        /// </summary>
        public static Int32[] Get_DocID_byName(string constring, String name,bool poz)
        {
            String Qstr;
            Int32 count;
            Int32[] Output;
            SqlConnection conDalverex = new SqlConnection(constring);
            // AND binds tighter than OR in SQL, so ERROR=0 is repeated in each branch to cover
            // both name columns. Example with name "asp": when poz is true the pattern is 'asp%',
            // which matches "aspirin" but not "baspa". When poz is false the pattern is '%asp%',
            // which matches both.
            if(poz)
                Qstr = "SELECT COUNT(*) FROM Docs WHERE ERROR=0 AND RusName LIKE @name + '%' OR ERROR=0 AND EngName LIKE @name + '%'";
            else
                Qstr = "SELECT COUNT(*) FROM Docs WHERE ERROR=0 AND RusName LIKE '%' + @name + '%' OR ERROR=0 AND EngName LIKE '%' + @name + '%'";
            SqlCommand command = new SqlCommand(Qstr, conDalverex);
            // A null name becomes an empty string. That gives the pattern '%' or '%%', which
            // matches every non-null name. The value is passed as a parameter rather than spliced
            // into the SQL text.
            command.Parameters.AddWithValue("@name", name ?? "");
            conDalverex.Open();
            SqlDataReader reader = command.ExecuteReader();
            count = 0;
            String m_count;
            if (reader.Read())
            {
                m_count = String.Format("{0}", reader[0]);
                count = Int32.Parse(m_count);
                reader.Close();
            }
            // The early return skips the close at the end, so the connection is closed here.
            if (count == 0)
            {
                conDalverex.Close();
                return null;
            }

            // The array is sized from the first query's count. The second query reuses the same
            // command, and therefore the same bound @name, so it applies the same filter.
            Output = new Int32[count];
            if (poz)
                Qstr = "SELECT Id FROM Docs WHERE ERROR=0 AND RusName LIKE @name + '%' OR ERROR=0 AND EngName LIKE @name + '%'";
            else
                Qstr = "SELECT Id FROM Docs WHERE ERROR=0 AND RusName LIKE '%' + @name + '%' OR ERROR=0 AND EngName LIKE '%' + @name + '%'";
            command.CommandText = Qstr;
            // Ids are written in reader order, starting at index 0.
            reader = command.ExecuteReader();
            count = 0;
            while (reader.Read())
            {
                m_count = String.Format("{0}", reader[0]);
                Output[count] = Int32.Parse(m_count);
                count++;
            }
            reader.Close();
            conDalverex.Close();

            return Output;
        }

        /// <summary>
        /// Carries one search hit from Get_IdREA_byName: the document Id, both names and the
        /// ArticleId, each exposed through a plain get/set property.
        /// </summary>
        public class IdREA
        {
            private Int32 m_Id;
            private String m_Rusname;
            private String m_Engname;
            private Int32 m_art;
            public IdREA()
            { }
            public IdREA(Int32 d_Id, String RusName, String EngName, Int32 Art)
            {
                m_Id = d_Id;
                m_Rusname = RusName;
                m_Engname = EngName;
                m_art = Art;
            }
            public Int32 DocId
            {
                get { return m_Id; }
                set { m_Id = value; }
            }
            public String RName
            {
                get { return m_Rusname; }
                set { m_Rusname = value; }
            }

            public String EName
            {
                get { return m_Engname; }
                set { m_Engname = value; }
            }

            public Int32 ArticleId
            {
                get { return m_art; }
                set { m_art = value; }
            }
        }

        /// <summary>
        /// Works like Get_DocID_byName but returns each match's Id, RusName, EngName and ArticleId
        /// as IdREA objects. The count query only decides whether to return null, and the list
        /// grows as rows are read rather than being presized.
        /// </summary>
        public static List<IdREA> Get_IdREA_byName(string constring, String name, bool poz)
        {
            String Qstr;
            
            Int32 count;
            SqlConnection conDalverex = new SqlConnection(constring);
            if (poz)
                Qstr = "SELECT COUNT(*) FROM Docs WHERE ERROR=0 AND RusName LIKE @name + '%' OR ERROR=0 AND EngName LIKE @name + '%'";
            else
                Qstr = "SELECT COUNT(*) FROM Docs WHERE ERROR=0 AND RusName LIKE '%' + @name + '%' OR ERROR=0 AND EngName LIKE '%' + @name + '%'";
            SqlCommand command = new SqlCommand(Qstr, conDalverex);
            command.Parameters.AddWithValue("@name", name ?? "");
            conDalverex.Open();
            SqlDataReader reader = command.ExecuteReader();
            count = 0;
            String m_count;
            if (reader.Read())
            {
                m_count = String.Format("{0}", reader[0]);
                count = Int32.Parse(m_count);
                reader.Close();
            }
            List<IdREA> Output = new List<IdREA>();
            if (count == 0)
            {
                conDalverex.Close();
                return null;
            }

            if (poz)
                Qstr = "SELECT Id,RusName,EngName,ArticleId FROM Docs WHERE ERROR=0 AND RusName LIKE @name + '%' OR ERROR=0 AND EngName LIKE @name + '%'";
            else
                Qstr = "SELECT Id,RusName,EngName,ArticleId FROM Docs WHERE ERROR=0 AND RusName LIKE '%' + @name + '%' OR ERROR=0 AND EngName LIKE '%' + @name + '%'";
            // Swapping CommandText on the same command keeps the @name parameter bound from the
            // count query.
            command.CommandText = Qstr;
            reader = command.ExecuteReader();
            count = 0;

            while (reader.Read())
            {
                // Every column is formatted to text first. A DBNull name becomes "", while Id and
                // ArticleId go through Int32.Parse and so must hold integer text.
                String id = String.Format("{0}", reader[0]);
                String namer = String.Format("{0}", reader[1]);
                String namee = String.Format("{0}", reader[2]);
                String art = String.Format("{0}", reader[3]);

                Output.Add(new IdREA(Int32.Parse(id), namer, namee, Int32.Parse(art)));
                count++;
            }
            reader.Close();
            conDalverex.Close();
            return Output;
        }

        /// <summary>
        /// Reads one Docs row by ID into a 13-slot array. Slot i holds select-list column i+1 for i
        /// from 0 to 11, and slot 12 holds ArticleId as text. The type column is not returned and
        /// only chooses which columns get decrypted. Returns null when no row has that ID.
        /// </summary>
        public static String[] Get_Description_byDocID(string constring, Int32 ID)
        {
            Byte[] read;
            String[] Output = new String[13];
            // The keys are initialised before Key and Iv are read to build the decryptor. That
            // single transform is then used for every encrypted column of the row.
            RijndaelDecryptor.InitializeKeys();
            System.Security.Cryptography.RijndaelManaged
            RMCrypto = new System.Security.Cryptography.RijndaelManaged();
            System.Security.Cryptography.ICryptoTransform CTransform =
                RMCrypto.CreateDecryptor(RijndaelDecryptor.Key, RijndaelDecryptor.Iv);
            SqlConnection conDalverex = new SqlConnection(constring);

            // ID is an int, so the concatenated SQL text receives only its digits.
            string commandtext = "SELECT type,ErrorText,RName,RDescription,RSpec,NameG,LatNameG,OtherName,SoprName,Yazk,Ograny,Recom1,Recom2,ArticleId FROM Docs WHERE ID=" + ID.ToString();
            SqlCommand command = new SqlCommand(commandtext, conDalverex);
            conDalverex.Open();
            SqlDataReader reader = command.ExecuteReader();

            if (reader.Read())
            {
                // docType is compared exactly and case-sensitively below, so a value such as
                // "drug" takes the plain-text path.
                String docType = String.Format("{0}", reader[0]);

                // Decryption pattern: wrap the ciphertext in a MemoryStream, read it through a
                // CryptoStream into a buffer as long as the ciphertext, then shrink the buffer to
                // the count that Read returned. Block padding makes the plaintext no longer than
                // the ciphertext; for example, a 32-byte column might yield 26 bytes, and the
                // array is resized to 26. The column must hold a byte array, as the cast requires.
                read = (Byte[])reader.GetValue(1);
                System.IO.MemoryStream
                    msDecrypt = new System.IO.MemoryStream(read);
                System.Security.Cryptography.CryptoStream
                csDecrypt = new
                  System.Security.Cryptography.CryptoStream(msDecrypt, CTransform,
                  System.Security.Cryptography.CryptoStreamMode.Read);
                Byte[] bytes = new Byte[read.Length];
                Array.Resize(ref bytes, csDecrypt.Read(bytes, 0, bytes.Length));
                csDecrypt.Close();
                msDecrypt.Close();

                // UnicodeEncoding decodes UTF-16 little-endian at two bytes per character, so 26
                // bytes become 13 characters.
                Output[0] = new System.Text.UnicodeEncoding().GetString(bytes);

                // RName is decrypted the same way as the error text and lands in slot 1.
                read = (Byte[])reader.GetValue(2);
                msDecrypt = new System.IO.MemoryStream(read);
                csDecrypt = new
                  System.Security.Cryptography.CryptoStream(msDecrypt, CTransform,
                  System.Security.Cryptography.CryptoStreamMode.Read);
                bytes = new Byte[read.Length];
                Array.Resize(ref bytes, csDecrypt.Read(bytes, 0, bytes.Length));
                csDecrypt.Close();
                msDecrypt.Close();
                Output[1] = new System.Text.UnicodeEncoding().GetString(bytes);

                // RDescription is stored unencrypted and is only decoded.
                read = (Byte[])reader.GetValue(3);
                Output[2] = new System.Text.UnicodeEncoding().GetString(read);

                // RSpec is decrypted only for Drug and Form documents.
                if (docType == "Drug" || docType == "Form")
                {
                    read = (Byte[])reader.GetValue(4);
                    msDecrypt = new System.IO.MemoryStream(read);
                    csDecrypt = new
                      System.Security.Cryptography.CryptoStream(msDecrypt, CTransform,
                      System.Security.Cryptography.CryptoStreamMode.Read);
                    bytes = new Byte[read.Length];
                    Array.Resize(ref bytes, csDecrypt.Read(bytes, 0, bytes.Length));
                    csDecrypt.Close();
                    msDecrypt.Close();
                    Output[3] = new System.Text.UnicodeEncoding().GetString(bytes);
                }
                else
                {
                    // For every other type, the same column is read as plain UTF-16 bytes with no
                    // decryption.
                    read = (Byte[])reader.GetValue(4);
                    Output[3] = new System.Text.UnicodeEncoding().GetString(read);
                }
                // NameG, LatNameG and OtherName go straight from bytes to text for every document
                // type.
                read = (Byte[])reader.GetValue(5);
                Output[4] = new System.Text.UnicodeEncoding().GetString(read);
                read = (Byte[])reader.GetValue(6);
                Output[5] = new System.Text.UnicodeEncoding().GetString(read);
                read = (Byte[])reader.GetValue(7);
                Output[6] = new System.Text.UnicodeEncoding().GetString(read);

                // SoprName is decrypted only for FarmGr and Company documents and is plain text
                // for the rest.
                if (docType == "FarmGr" || docType == "Company")
                {
                    read = (Byte[])reader.GetValue(8);
                    msDecrypt = new System.IO.MemoryStream(read);
                    csDecrypt = new
                      System.Security.Cryptography.CryptoStream(msDecrypt, CTransform,
                      System.Security.Cryptography.CryptoStreamMode.Read);
                    bytes = new Byte[read.Length];
                    Array.Resize(ref bytes, csDecrypt.Read(bytes, 0, bytes.Length));
                    csDecrypt.Close();
                    msDecrypt.Close();
                    Output[7] = new System.Text.UnicodeEncoding().GetString(bytes);
                }
                else
                {
                    read = (Byte[])reader.GetValue(8);
                    Output[7] = new System.Text.UnicodeEncoding().GetString(read);
                }

                // Yazk is plain. Ograny, which fills slot 9, is decrypted whatever the type.
                read = (Byte[])reader.GetValue(9);
                Output[8] = new System.Text.UnicodeEncoding().GetString(read);
                read = (Byte[])reader.GetValue(10);
                msDecrypt = new System.IO.MemoryStream(read);
                csDecrypt = new
                  System.Security.Cryptography.CryptoStream(msDecrypt, CTransform,
                  System.Security.Cryptography.CryptoStreamMode.Read);
                bytes = new Byte[read.Length];
                Array.Resize(ref bytes, csDecrypt.Read(bytes, 0, bytes.Length));
                csDecrypt.Close();
                msDecrypt.Close();
                Output[9] = new System.Text.UnicodeEncoding().GetString(bytes);
                // Recom1 and Recom2 are plain. ArticleId is formatted with String.Format, so a
                // DBNull there becomes an empty string.
                read = (Byte[])reader.GetValue(11);
                Output[10] = new System.Text.UnicodeEncoding().GetString(read);
                read = (Byte[])reader.GetValue(12);
                Output[11] = new System.Text.UnicodeEncoding().GetString(read);
                Output[12] = String.Format("{0}", reader[13]);
            }
            else
            {
                // When no row matches, the connection is closed and the caller gets null instead
                // of an array.
                conDalverex.Close();
                return null;
            }
            reader.Close();
            conDalverex.Close();

            return Output;
        }

        /// <summary>
        /// Performs the same unpacking as Get_Description_byDocID, but reads the Preparations table
        /// keyed by Id and takes the first text from the Error column. Its encryption rules are
        /// narrower: RSpec is decrypted only for Drug, and SoprName only for Company.
        /// </summary>
        public static String[] Get_Description_byPrID(string constring, Int32 ID)
        {
            Byte[] read;
            String[] Output = new String[13];
            RijndaelDecryptor.InitializeKeys();
            System.Security.Cryptography.RijndaelManaged
            RMCrypto = new System.Security.Cryptography.RijndaelManaged();
            System.Security.Cryptography.ICryptoTransform CTransform =
                RMCrypto.CreateDecryptor(RijndaelDecryptor.Key, RijndaelDecryptor.Iv);
            SqlConnection conDalverex = new SqlConnection(constring);

            string commandtext = "SELECT type,Error,RName,RDescription,RSpec,NameG,LatNameG,OtherName,SoprName,Yazk,Ograny,Recom1,Recom2,ArticleId FROM Preparations WHERE Id=" + ID.ToString();
            SqlCommand command = new SqlCommand(commandtext, conDalverex);
            conDalverex.Open();
            SqlDataReader reader = command.ExecuteReader();
            // docType starts empty outside the read branch and is set and compared only inside it.
            String docType = "";
            if (reader.Read())
            {
               docType = String.Format("{0}", reader[0]);

                read = (Byte[])reader.GetValue(1);
                System.IO.MemoryStream
                    msDecrypt = new System.IO.MemoryStream(read);
                System.Security.Cryptography.CryptoStream
                csDecrypt = new
                  System.Security.Cryptography.CryptoStream(msDecrypt, CTransform,
                  System.Security.Cryptography.CryptoStreamMode.Read);
                Byte[] bytes = new Byte[read.Length];
                Array.Resize(ref bytes, csDecrypt.Read(bytes, 0, bytes.Length));
                csDecrypt.Close();
                msDecrypt.Close();

                Output[0] = new System.Text.UnicodeEncoding().GetString(bytes);

                read = (Byte[])reader.GetValue(2);
                msDecrypt = new System.IO.MemoryStream(read);
                csDecrypt = new
                  System.Security.Cryptography.CryptoStream(msDecrypt, CTransform,
                  System.Security.Cryptography.CryptoStreamMode.Read);
                bytes = new Byte[read.Length];
                Array.Resize(ref bytes, csDecrypt.Read(bytes, 0, bytes.Length));
                csDecrypt.Close();
                msDecrypt.Close();
                Output[1] = new System.Text.UnicodeEncoding().GetString(bytes);

                read = (Byte[])reader.GetValue(3);
                Output[2] = new System.Text.UnicodeEncoding().GetString(read);

                // Unlike the Docs reader, a Form row takes the plain-text path for RSpec here.
                if (docType == "Drug")
                {
                    read = (Byte[])reader.GetValue(4);
                    msDecrypt = new System.IO.MemoryStream(read);
                    csDecrypt = new
                      System.Security.Cryptography.CryptoStream(msDecrypt, CTransform,
                      System.Security.Cryptography.CryptoStreamMode.Read);
                    bytes = new Byte[read.Length];
                    Array.Resize(ref bytes, csDecrypt.Read(bytes, 0, bytes.Length));
                    csDecrypt.Close();
                    msDecrypt.Close();
                    Output[3] = new System.Text.UnicodeEncoding().GetString(bytes);
                }
                else
                {
                    read = (Byte[])reader.GetValue(4);
                    Output[3] = new System.Text.UnicodeEncoding().GetString(read);
                }
                read = (Byte[])reader.GetValue(5);
                Output[4] = new System.Text.UnicodeEncoding().GetString(read);
                read = (Byte[])reader.GetValue(6);
                Output[5] = new System.Text.UnicodeEncoding().GetString(read);
                read = (Byte[])reader.GetValue(7);
                Output[6] = new System.Text.UnicodeEncoding().GetString(read);

                // Unlike the Docs reader, a FarmGr row reads SoprName as plain text here.
                if (docType == "Company")
                {
                    read = (Byte[])reader.GetValue(8);
                    msDecrypt = new System.IO.MemoryStream(read);
                    csDecrypt = new
                      System.Security.Cryptography.CryptoStream(msDecrypt, CTransform,
                      System.Security.Cryptography.CryptoStreamMode.Read);
                    bytes = new Byte[read.Length];
                    Array.Resize(ref bytes, csDecrypt.Read(bytes, 0, bytes.Length));
                    csDecrypt.Close();
                    msDecrypt.Close();
                    Output[7] = new System.Text.UnicodeEncoding().GetString(bytes);
                }
                else
                {
                    read = (Byte[])reader.GetValue(8);
                    Output[7] = new System.Text.UnicodeEncoding().GetString(read);
                }

                read = (Byte[])reader.GetValue(9);
                Output[8] = new System.Text.UnicodeEncoding().GetString(read);
                read = (Byte[])reader.GetValue(10);
                msDecrypt = new System.IO.MemoryStream(read);
                csDecrypt = new
                  System.Security.Cryptography.CryptoStream(msDecrypt, CTransform,
                  System.Security.Cryptography.CryptoStreamMode.Read);
                bytes = new Byte[read.Length];
                Array.Resize(ref bytes, csDecrypt.Read(bytes, 0, bytes.Length));
                csDecrypt.Close();
                msDecrypt.Close();
                Output[9] = new System.Text.UnicodeEncoding().GetString(bytes);
                read = (Byte[])reader.GetValue(11);
                Output[10] = new System.Text.UnicodeEncoding().GetString(read);
                read = (Byte[])reader.GetValue(12);
                Output[11] = new System.Text.UnicodeEncoding().GetString(read);
                Output[12] = String.Format("{0}", reader[13]);
            }
            else
            {
                // When no row has this Id, the connection is closed and null is returned.
                conDalverex.Close();
                return null;
            }
            reader.Close();
            conDalverex.Close();
            return Output;
        }

        /// <summary>
        /// Pairs a message with a status string. The constructor assigns both through the
        /// properties.
        /// </summary>
        public class Prec
        {
            private String m_mes;
            private String m_stat;
            public Prec()
            { }
            public Prec(String mes, String stat)
            {
                Message = mes;
                Status = stat;
            }
            public String Message
            {
                get { return m_mes; }
                set { m_mes = value; }
            }
            public String Status
            {
                get { return m_stat; }
                set { m_stat = value; }
            }
        }

        /// <summary>
        /// Bundles six Prec entries. Any of them may be null when the row had no status text for
        /// that category.
        /// </summary>
        public class DocPrec
        {
            private Prec Preg_m;
            private Prec Nurs_m;
            private Prec Renal_m;
            private Prec Hepato_m;
            private Prec Elderly_m;
            private Prec Child_m;

            public DocPrec()
            {}
            /// <summary>
            /// The arguments map one to one onto the six properties, in the same order.
            /// </summary>
            public DocPrec(Prec preg, Prec nurs, Prec renal, Prec hepato, Prec elderly, Prec child)
            {
                Preg = preg;
                Nurs = nurs;
                Renal = renal;
                Hepato = hepato;
                Elderly = elderly;
                Child = child;
            }
            public Prec Preg
            {
                get { return Preg_m; }
                set { Preg_m = value; }
            }
            public Prec Nurs
            {
                get { return Nurs_m; }
                set { Nurs_m = value; }
            }
            public Prec Renal
            {
                get { return Renal_m; }
                set { Renal_m = value; }
            }
            public Prec Hepato
            {
                get { return Hepato_m; }
                set { Hepato_m = value; }
            }
            public Prec Elderly
            {
                get { return Elderly_m; }
                set { Elderly_m = value; }
            }
            public Prec Child
            {
                get { return Child_m; }
                set { Child_m = value; }
            }
        }

        /// <summary>
        /// Reads the Precautions row for a document and builds a DocPrec from it. Returns null when
        /// no row has that DocID.
        /// </summary>
        public static DocPrec Get_Prec_byDocID(string constring, Int32 ID)
        {
            Byte[] read;
            string[] Outprecaut = new string[13];
            Prec preg, nurs, renal, hepato, elderly, child;
            SqlConnection conDalverex = new SqlConnection(constring);
            String commandtext = "SELECT DocId,Preg,PregND,Nurs,NursND,RenalFailure,RenalND,HepatoFailure,HepatoND,Elderly,ElderlyND,Child,ChildND FROM Precautions WHERE DocID=" + ID.ToString();
            SqlCommand command = new SqlCommand(commandtext, conDalverex);
            conDalverex.Open();
            SqlDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                String myID = String.Format("{0}", reader[0]);

                // Slots 0, 3, 5, 7 and 9 come from binary columns decoded as UTF-16, and those
                // columns must hold byte arrays for the casts. Slots 1, 2, 4, 6, 8 and 10 come
                // from String.Format, so a DBNull there becomes "".
                read = (Byte[])reader.GetValue(1);
                Outprecaut[0] = new System.Text.UnicodeEncoding().GetString(read);
                Outprecaut[1] = String.Format("{0}", reader[2]);

                Outprecaut[2] = String.Format("{0}", reader[3]);
                read = (Byte[])reader.GetValue(4);
                Outprecaut[3] = new System.Text.UnicodeEncoding().GetString(read);
                Outprecaut[4] = String.Format("{0}", reader[5]);

                read = (Byte[])reader.GetValue(6);
                Outprecaut[5] = new System.Text.UnicodeEncoding().GetString(read);
                Outprecaut[6] = String.Format("{0}", reader[7]);

                read = (Byte[])reader.GetValue(8);
                Outprecaut[7] = new System.Text.UnicodeEncoding().GetString(read);
                Outprecaut[8] = String.Format("{0}", reader[9]);
                read = (Byte[])reader.GetValue(10);
                Outprecaut[9] = new System.Text.UnicodeEncoding().GetString(read);

                Outprecaut[10] = String.Format("{0}", reader[11]);
                // The reader and connection are closed before the Prec objects are built, since
                // those use only the copied strings.
                reader.Close();
                conDalverex.Close();
            }
            else
            {
                conDalverex.Close();
                return null;
            }
            // Each entry exists only when its status slot is non-empty; for example, a DBNull
            // PregND formats to "" and leaves preg null. Messages come from the decoded slot just
            // before the status slot, and nurs takes its message from slot 0, as preg does.
            if (Outprecaut[1] != "") { preg = new Prec(Outprecaut[0], Outprecaut[1]); } else { preg = null; }
            if (Outprecaut[2] != "") { nurs = new Prec(Outprecaut[0], Outprecaut[2]); } else { nurs = null; };
            if (Outprecaut[4] != "") { renal = new Prec(Outprecaut[3], Outprecaut[4]); } else { renal = null; };
            if (Outprecaut[6] != "") { hepato = new Prec(Outprecaut[5], Outprecaut[6]); } else { hepato = null; };
            if (Outprecaut[8] != "") { elderly = new Prec(Outprecaut[7], Outprecaut[8]); } else { elderly = null; };
            if (Outprecaut[10] != "") { child = new Prec(Outprecaut[9], Outprecaut[10]); } else { child = null; };
            // The entries are passed in DocPrec constructor order: preg, nurs, renal, hepato,
            // elderly, child.
            return new DocPrec(preg, nurs, renal, hepato, elderly,child);
        }

        /// <summary>
        /// Uses the same column-to-slot mapping as Get_Prec_byDocID, but reads PrepPrecautions and
        /// filters on its Id column instead of DocID.
        /// </summary>
        public static DocPrec Get_Prec_byPrID(string constring, Int32 ID)
        {
            Byte[] read;
            string[] Outprecaut = new string[13];
            Prec preg, nurs, renal, hepato, elderly, child;
            SqlConnection conDalverex = new SqlConnection(constring);
            String commandtext = "SELECT DocId,Preg,PregND,Nurs,NursND,RenalFailure,RenalND,HepatoFailure,HepatoND,Elderly,ElderlyND,Child,ChildND FROM PrepPrecautions WHERE Id=" + ID.ToString();
            SqlCommand command = new SqlCommand(commandtext, conDalverex);
            conDalverex.Open();
            SqlDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                String myID = String.Format("{0}", reader[0]);

                read = (Byte[])reader.GetValue(1);
                Outprecaut[0] = new System.Text.UnicodeEncoding().GetString(read);
                Outprecaut[1] = String.Format("{0}", reader[2]);

                Outprecaut[2] = String.Format("{0}", reader[3]);
                read = (Byte[])reader.GetValue(4);
                Outprecaut[3] = new System.Text.UnicodeEncoding().GetString(read);
                Outprecaut[4] = String.Format("{0}", reader[5]);

                read = (Byte[])reader.GetValue(6);
                Outprecaut[5] = new System.Text.UnicodeEncoding().GetString(read);
                Outprecaut[6] = String.Format("{0}", reader[7]);

                read = (Byte[])reader.GetValue(8);
                Outprecaut[7] = new System.Text.UnicodeEncoding().GetString(read);
                Outprecaut[8] = String.Format("{0}", reader[9]);
                read = (Byte[])reader.GetValue(10);
                Outprecaut[9] = new System.Text.UnicodeEncoding().GetString(read);

                // Slot 10 is the last one filled, so slots 11 and 12 of the array stay null.
                Outprecaut[10] = String.Format("{0}", reader[11]);
                reader.Close();
                conDalverex.Close();
            }
            else
            {
                conDalverex.Close();
                return null;
            }
            // The same rule applies here: an empty status slot leaves that category null, and
            // non-empty slots pair with the preceding decoded text.
            if (Outprecaut[1] != "") { preg = new Prec(Outprecaut[0], Outprecaut[1]); } else { preg = null; }
            if (Outprecaut[2] != "") { nurs = new Prec(Outprecaut[0], Outprecaut[2]); } else { nurs = null; };
            if (Outprecaut[4] != "") { renal = new Prec(Outprecaut[3], Outprecaut[4]); } else { renal = null; };
            if (Outprecaut[6] != "") { hepato = new Prec(Outprecaut[5], Outprecaut[6]); } else { hepato = null; };
            if (Outprecaut[8] != "") { elderly = new Prec(Outprecaut[7], Outprecaut[8]); } else { elderly = null; };
            if (Outprecaut[10] != "") { child = new Prec(Outprecaut[9], Outprecaut[10]); } else { child = null; };
            return new DocPrec(preg, nurs, renal, hepato, elderly, child);
        }

    }
}
