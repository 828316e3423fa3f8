using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Library_MIRENO_Dalverex
{
    public class Library_Dalverex_ICD
    {
        public class ProductRecord //Class of information of Data
        {
            private int rId;
            private string rname;
            private string ename;
            private string date;
            private string number;
            private string zip;
            private string compos;

            public ProductRecord ()
            {

            }

            public ProductRecord (int P_Id , string rname , string ename , string Date , string Number , string Zip , string Compos)
            {
                this.rId = P_Id;
                this.rname = rname;
                this.ename = ename;
                this.date = Date;
                this.number = Number;
                this.zip = Zip;
                this.compos = Compos;
            }
            public int PrId { get { return this.rId; } set { this.rId = value; } }
            public string RName { get { return this.rname; } set { this.rname = value; } }
            public string EName { get { return this.ename; } set { this.ename = value; } }
            public string DATE { get { return this.date; } set { this.date = value; } }
            public string NUMBER { get { return this.number; } set { this.number = value; } }
            public string ZIP { get { return this.zip; } set { this.zip = value; } }
            public string COMPOS { get { return this.compos; } set { this.compos = value; } }

        }
         public class IcdEntry
        {
            private string ICDCode;
            private string sCode;
            private string sName;
            public IcdEntry()
            {

            }
            public IcdEntry(string ICDCode, string Code, string Name) 
            {
                this.ICDCode=ICDCode;
                this.sCode=Code;
                this.sName=Name;
            }
            public string icdcode { get { return this.ICDCode; } set { this.ICDCode = value; } }
            public string code { get { return this.sCode; } set { this.sCode = value; } }
            public string name { get { return this.sName; } set { this.sName = value; } }
        }

        private static string EscapeSqlText(string value) //Double the quotes of a text put into SQL
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static int[] Get_ICD_ProdID_byICDCode(string constring,string Code)//Get array of ID List in ICD_ID where require to Code of Chapter
        {
            int[] ICD_ID = default;
            int cou = default, i = default;
            string g = default, sql = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            int[] Temp = default; //Temp of array

             SqlConnection dbConnn = new SqlConnection( constring); //Connect database

            sql = "select count(ProdID) from ProductNozology where ICDCode = '" + EscapeSqlText(Code) + "'";

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            cou = 0;

            if (dr.Read() != false) //Read the Number of list
            {
                g = string.Format("{0}", dr[0]);
                cou = int.Parse(g);
                dr.Close();
            }

            if (cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return Temp = null;
            }


            sql = "select ProdID from ProductNozology where ICDCode = '" + EscapeSqlText(Code) + "' order by ProdID";

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();

            ICD_ID = new int[cou];

            i = 0;

            while (dr.Read() != false) //Add this list to ICD_ID[]
            { 
                g = string.Format("{0}", dr[0]);
                ICD_ID[i] = int.Parse(g);
                i = i + 1; //Count
            }
            dr.Close();

            dbConnn.Close();



            return Temp = ICD_ID;
        }


        public static string[] Get_ICD_ICDCode_byProdID(string constring,int id)
        {
            string[] ICD_ID = default;
            int cou = default, i = default;
            string g = default, sql = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            string[] Temp = default; //Temp of array

            SqlConnection dbConnn = new SqlConnection(constring); //Connect database

            sql = "select count(ICDCode) from ProductNozology where ProdID = " + id.ToString() + "";

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            cou = 0;

            if (dr.Read() != false) //Read the Number of list
            {
                g = string.Format("{0}", dr[0]);
                cou = int.Parse(g);
                dr.Close();
            }

            if (cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return Temp = null;
            }


            sql = "select ICDCode from ProductNozology where ProdID = " + id.ToString() + " order by ICDCode";

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();

            ICD_ID = new string[cou];

            i = 0;

            while (dr.Read() != false) //Add this list to ICD_ID[]
            {
                ICD_ID[i] = string.Format("{0}", dr[0]);
                i = i + 1; //Count
            }
            dr.Close();

            dbConnn.Close();



            return Temp = ICD_ID;
        }

        public static List<ProductRecord> Get_ICD_PIdREZDN_byICDCode(string constring,string Code)
        {
            int Cou = default, i = default;
            string g = default, sRName = default, sEName = default, sDate = default, sNumber = default, sZip = default, sCompos = default, sql = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            List<ProductRecord> rlist = default, Temp = default;

            SqlConnection dbConnn = new SqlConnection(constring);//Connect database

            sql = "select count(r.PrId) from ProductNozology p inner join REGDATA r on r.PrId = p.ProdID where p.ICDCode = '" + EscapeSqlText(Code) + "'";

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            Cou = 0;

            if (dr.Read() != false) //Read the Number of list
            {
                g = string.Format("{0}", dr[0]);
                Cou = int.Parse(g);
                dr.Close();
            }
            if (Cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return Temp = null;
            }


            sql = "select r.PrId, r.RUSNAME, r.ENGNAME, CONVERT(CHAR(10),r.NDATE,103), r.NUMBER, r.Zip, r.Compos from ProductNozology p inner join REGDATA r on r.PrId = p.ProdID where p.ICDCode = '" + EscapeSqlText(Code) + "' order by r.PrId";

            cmd.CommandText = sql;

            dr= cmd.ExecuteReader();

            rlist = new List<ProductRecord>();

            i = 0;

            while (dr.Read() != false)//Add this list to rlist
            {
                g = string.Format("{0}", dr[0]);

                sRName = string.Format("{0}", dr[1]);

                sEName = string.Format("{0}", dr[2]);

                sDate = string.Format("{0}", dr[3]);
              
                sNumber = string.Format("{0}", dr[4]);
                
                sZip = string.Format("{0}", dr[5]);
                
                sCompos = string.Format("{0}", dr[6]);
                
                rlist.Add(new ProductRecord (int.Parse(g), sRName, sEName, sDate, sNumber, sZip, sCompos));

                i = i + 1; //Count

            }

            dr.Close();

            dbConnn.Close();



            return Temp = rlist;
        }


        private string iCodeICD = "";

        public static List<IcdEntry> Get_ICD_IcCN_byLev0(string constring)  //Get code and name for Level 0 (Chapter)
        {
            int Cou = default;
            string g = default, sCode = default, sName = default, sql = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            List<IcdEntry> rIcCN = default, Temp = default; //Temp of array

            SqlConnection dbConnn = new SqlConnection(constring); //Connect database

            sql = "select count(ICDCode) from Nozology where Lev = 0";

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            Cou = 0;

            if (dr.Read() != false) //Read the Number of list
            {
                g = string.Format("{0}", dr[0]);
                Cou = int.Parse(g);
                dr.Close();
            }

            rIcCN = new List<IcdEntry>();

            if (Cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return Temp = null;
            }
            sql = "select ICDCode, Chapter, Name from Nozology where Lev = 0 order by ICDCode";

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();


            while (dr.Read() != false)  //Add this list to rIcCN
            {
                g = string.Format("{0}", dr[0]);

                sCode = string.Format("{0}", dr[1]);

                sName = string.Format("{0}", dr[2]);

                rIcCN.Add(new IcdEntry(g, sCode, sName));

            }

            dr.Close();

            dbConnn.Close();



            return Temp = rIcCN;
        }

        public static List<IcdEntry> Get_ICD_IcCN_byLev1(string constring,string Code)  //Get Code and name for Level 1 (Classes)
        {
            int Cou = default;
            string g = default, sCode = default, sName = default, sprefix = default, schap = default, sql = default;
            char[] prefix;
            SqlConnection dbConnn = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            List<IcdEntry> rIcCN = default, Temp = default; //Temp of array
            int lenCode; //Leantg of ICDcode
            prefix = new char[3]; //get a prefix of ICDCode in database

            rIcCN = new List<IcdEntry>();
            lenCode = Code.Length;
            if (7 < lenCode || lenCode < 7) //Check the length of Code
            {
                rIcCN.Add(new IcdEntry("Ошибка", "Неверная длина кода", "Код должен содержать 7 символов, например 'A00-B99'")); //Add to rIcCN
                return Temp = rIcCN;
            }

            sprefix = Code.Remove(3);

            Code.CopyTo(4, prefix, 0, 3);

            schap = prefix[0].ToString() + prefix[1].ToString() + prefix[2].ToString(); 

            dbConnn = new SqlConnection(constring);

            sql = "select count(ICDCode) from Nozology where Lev = 1 and CodeFrom >= '" + EscapeSqlText(sprefix) + "' and CodeTo <= '" + EscapeSqlText(schap) + "'"; //Check the number of list

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            Cou = 0;

            if (dr.Read() != false) //Read a Count list
            {
                g = string.Format("{0}", dr[0]);

                Cou = int.Parse(g);
                dr.Close();
            }

            if (Cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return Temp = null;
            }


            sql = "select ICDCode, Chapter, Name from Nozology where Lev = 1 and CodeFrom >= '" + EscapeSqlText(sprefix) + "' and CodeTo <= '" + EscapeSqlText(schap) + "' order by ICDCode"; //Loop a Fetch list

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();


            while (dr.Read() != false) //Add this list to rIcCN
            {
                g = string.Format("{0}", dr[0]);

                sCode = string.Format("{0}", dr[1]);

                sName = string.Format("{0}", dr[2]);

                rIcCN.Add(new IcdEntry(g, sCode, sName));
            }

            dr.Close();

            dbConnn.Close();



            return Temp = rIcCN;
        }


        public static List<IcdEntry> Get_ICD_IcCN_byLev2(string constring,string Code)  //Get Code and name for Level 2 (Groups)
        {
            int Cou = default;
            string g = default, sCode = default, sName = default, sprefix = default, sgroup = default, sql = default;
            char[] prefix;
            SqlConnection dbConnn = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            List<IcdEntry> rIcCN = default, Temp = default; //Temp of array
            int lenCode; //Leantg of ICDcode
            prefix = new char[3]; //get a prefix of ICDCode in database

            rIcCN = new List<IcdEntry>();
            lenCode = Code.Length;
            if (7 < lenCode || lenCode < 7) //Check the length of Code
            {
                rIcCN.Add(new IcdEntry("Ошибка", "Неверная длина кода", "Код должен содержать 7 символов, например 'A00-A99'")); //Add to rIcCN
                return Temp = rIcCN;
            }

            sprefix = Code.Remove(3);

            Code.CopyTo(4, prefix, 0, 3);

            sgroup = prefix[0].ToString() + prefix[1].ToString() + prefix[2].ToString();

            dbConnn = new SqlConnection(constring);

            sql = "select count(ICDCode) from Nozology where Lev = 2 and CodeFrom >= '" + EscapeSqlText(sprefix) + "' and CodeTo <= '" + EscapeSqlText(sgroup) + "'";  //Check the number Count

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            Cou = 0;

            if (dr.Read() != false) //Read a Count list
            {
                g = string.Format("{0}", dr[0]);

                Cou = int.Parse(g);
                dr.Close();
            }

            if (Cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return Temp = null;
            }

            sql = "select ICDCode, Chapter, Name from Nozology where Lev = 2 and CodeFrom >= '" + EscapeSqlText(sprefix) + "' and CodeTo <= '" + EscapeSqlText(sgroup) + "' order by ICDCode"; //Loop a Fetch list

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();


            while (dr.Read() != false) //Add this list to rIcCN
            {
                g = string.Format("{0}", dr[0]);

                sCode = string.Format("{0}", dr[1]);

                sName = string.Format("{0}", dr[2]);

                rIcCN.Add(new IcdEntry(g, sCode, sName));
            }

            dr.Close();

            dbConnn.Close();



            return Temp = rIcCN;
        }



        public static List<IcdEntry> Get_ICD_IcCN_byLev3(string constring,string Code)  //Get Code and name for Level 3
        {
            int Cou = default;
            string g = default, sCode = default, sName = default, sql = default; ;
            SqlConnection dbConnn = default;
            SqlCommand cmd = default;
            SqlDataReader dr = default;
            List<IcdEntry> rIcCN = default, Temp = default; //Temp of array
            int lenCode; //Leantg of ICDcode

            rIcCN = new List<IcdEntry>();
            lenCode = Code.Length;

            if (3 < lenCode || lenCode < 3) //Check the length of Code
            {
                rIcCN.Add(new IcdEntry("Ошибка", "Неверная длина кода", "Код должен содержать 3 символа, например 'A04'")); //Add to rIcCN
                return Temp = rIcCN;
            }

            dbConnn = new SqlConnection(constring);

            sql = "select count(ICDCode) from Nozology where Lev = 3 and CodeFrom = '" + EscapeSqlText(Code) + "'"; //Check the number Count

            cmd = new SqlCommand(sql, dbConnn);

            dbConnn.Open();

            dr = cmd.ExecuteReader();

            Cou = 0;

            if (dr.Read() != false) //Read a Count list
            {
                g = string.Format("{0}", dr[0]);

                Cou = int.Parse(g);
                dr.Close();
            }

            if (Cou == 0) //Check the number is 0
            {
                dbConnn.Close();
                return Temp = null;
            }

            sql = "select ICDCode, Chapter, Name from Nozology where Lev = 3 and CodeFrom = '" + EscapeSqlText(Code) + "' order by ICDCode";//Loop a Fetch list

            cmd.CommandText = sql;

            dr = cmd.ExecuteReader();


            while (dr.Read() != false) //Add this list to rIcCN
            {
                g = string.Format("{0}", dr[0]);

                sCode = string.Format("{0}", dr[1]);

                sName = string.Format("{0}", dr[2]);

                rIcCN.Add(new IcdEntry(g, sCode, sName));
            }

            dr.Close();

            dbConnn.Close();



            return Temp = rIcCN;
        }


    }
}
