/*
 * Checks pairs of drug products, pairs of molecules, or a diagnosis and a product against
 * reference tables in a SQL Server database, and returns printable findings. Each check first
 * loads both sides through helper lookups, then compares the loaded identifiers pairwise and
 * collects message strings. Each check returns null when a product or diagnosis cannot be found,
 * and most also return null when a side has no molecules, codes or labels. Stored texts that are
 * encrypted are decrypted with a RijndaelManaged decryptor built from RijndaelDecryptor.Key and
 * Iv, read as UTF-16 and passed through del_tegi. A returned result list is never left empty: when
 * no finding is added, one empty or blank string is appended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Library_MIRENO_Dalverex
{
    /// <summary>
    /// Holds the static therapy checks together with the small data holders they build and return;
    /// the outer class itself has no fields.
    /// </summary>
    public class Library_Dalverex_Check_Therapy
    {
        #region Constructors

        /// <summary>
        /// Has no body; every check in the class is static and needs no instance.
        /// </summary>
        public Library_Dalverex_Check_Therapy()
        {
        }

        #endregion

        /// <summary>
        /// Pairs one product's identifier and name with the molecule list and code list loaded for
        /// it; the duplicate check builds one per product and compares the two.
        /// </summary>
        public class MoleculeAtcGroup
        {
            /// <summary>
            /// Comes from the resolved product record's Id, not from the product id passed to the
            /// check.
            /// </summary>
            private int id;
            private string name;
            /// <summary>
            /// Molecules from getMol for the product; the duplicate check compares them by ID.
            /// </summary>
            private List<Molecule> mol;
            /// <summary>
            /// Codes from getAtcbyProdId; the duplicate check compares them by Code, first in full
            /// and then by shortened prefixes.
            /// </summary>
            private List<Atc> atc;


            public int ID
            {
                get { return this.id; }
                set { this.id = value; }
            }

            public string NAME
            {
                get { return this.name; }
                set { this.name = value; }
            }

            public List<Molecule> MOL
            {
                get { return this.mol; }
                set { this.mol = value; }
            }

            public List<Atc> ATC
            {
                get { return this.atc; }
                set { this.atc = value; }
            }

            /// <summary>
            /// Stores the given list objects themselves, so later changes to those lists show
            /// through MOL and ATC.
            /// </summary>
            public MoleculeAtcGroup(int id, string name, List<Molecule> mol, List<Atc> atc)
            {
                this.name = name;
                this.id = id;
                this.MOL = mol;
                this.ATC = atc;
            }
        }

        /// <summary>
        /// An identifier and display name read from the precaution group link table; the duplicate
        /// check compares the ID and prints the NAME.
        /// </summary>
        public class Molecule
        {
            private int id;
            private string name;

            public int ID
            {
                get { return this.id; }
                set { this.id = value; }
            }

            public string NAME
            {
                get { return this.name; }
                set { this.name = value; }
            }

            public Molecule(int id, string name)
            {
                this.name = name;
                this.id = id;
            }

            /// <summary>
            /// Reads every link row for prodid and keeps the first column as an integer id and the
            /// second as the name. Columns are read by position because the query selects all
            /// columns, so a change in the table's column order changes what is read. Returns an
            /// empty list, not null, when no row qualifies.
            /// </summary>
            public static List<Molecule> getMol(string constring, int prodid)
            {
                List<Molecule> list = new List<Molecule>();
                string s = "";
                string s2 = "";
                // Each call opens and closes a connection of its own; nothing is shared with the
                // caller.
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(constring);
                string sqltext = "select * from Pharm.DrugPrecautionsGroupLink where ProdId = @prodid";
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(sqltext, conn);
                command.Parameters.AddWithValue("@prodid", prodid);
                conn.Open();

                System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {

                    // string.Format turns a DBNull column into an empty string, and the test below
                    // uses that to skip rows with a missing id or name.
                    s = string.Format("{0}", reader[0]);
                    s2 = string.Format("{0}", reader[1]);

                    if (s == "" || s == null || s2 == "" || s2 == null)
                        continue;
                    // A first column that is not a whole number, such as "12a", makes int.Parse
                    // throw; the empty catch drops that row and the loop keeps reading.
                    try
                    {
                        int id = int.Parse(s);

                        Molecule m = new Molecule(id, s2);
                        list.Add(m);
                    }
                    catch { }
                }

                if (!reader.IsClosed)
                {
                    reader.Close();
                }

                conn.Close();


                return list;
            }
        }

        /// <summary>
        /// A code with its name and a third text value read from the same row; the duplicate check
        /// compares codes as plain strings.
        /// </summary>
        public class Atc
        {
            private string code;
            private string name;
            private string parcode;


            public string Code
            {
                get { return this.code; }
                set { this.code = value; }
            }

            public string NAME
            {
                get { return this.name; }
                set { this.name = value; }
            }

            public string ParCode
            {
                get { return this.parcode; }
                set { this.parcode = value; }
            }

            public Atc(string code, string name, string parcode)
            {
                this.name = name;
                this.Code = code;
                this.ParCode = parcode;
            }

            /// <summary>
            /// Reads every DrugsATCLink row for prodid and builds one Atc per row from columns 0, 1
            /// and 2, in that order. Rows whose first column is null or empty are skipped, but the
            /// name and third value may be empty. Returns an empty list when nothing qualifies.
            /// </summary>
            public static List<Atc> getAtcbyProdId(string constring, int prodid)
            {
                List<Atc> list = new List<Atc>();
                string code = "";
                string p1 = "";
                string p2 = "";
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(constring);
                string sqltext = "select * from DrugsATCLink where ProdId = @prodid";
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(sqltext, conn);
                command.Parameters.AddWithValue("@prodid", prodid);
                conn.Open();

                System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {

                    // DBNull in any column formats as an empty string; only an empty first column
                    // causes the row to be skipped.
                    code = string.Format("{0}", reader[0]);
                    p1 = string.Format("{0}", reader[1]);
                    p2 = string.Format("{0}", reader[2]);

                    if (code == "" || code == null)
                        continue;
                    // The empty catch keeps the loop going if building or adding an entry throws.
                    try
                    {
                        Atc atc = new Atc(code, p1, p2);
                        list.Add(atc);
                    }
                    catch { }
                }

                if (!reader.IsClosed)
                {
                    reader.Close();
                }

                conn.Close();


                return list;
            }

            /// <summary>
            /// Looks up a DrugsATC row whose Code equals par and builds an Atc from its first three
            /// columns. Only the first matching row is used, null is returned when there is none,
            /// and the connection is closed on both paths. The duplicate check calls it with a
            /// five- or four-character code prefix to get the name printed for a prefix match.
            /// </summary>
            public static Atc getAtcbyCode(string constring, string par)
            {
                string p1 = "";
                string p2 = "";
                string p3 = "";

                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(constring);

                string sqlnop = "select * from DrugsATC where Code = @code";

                System.Data.SqlClient.SqlCommand command1 = new System.Data.SqlClient.SqlCommand(sqlnop, conn);
                // The code is bound as an equality parameter, so a shortened prefix matches only a
                // row whose Code is exactly that prefix.
                command1.Parameters.AddWithValue("@code", par);
                conn.Open();
                System.Data.SqlClient.SqlDataReader reader1 = command1.ExecuteReader();
                // A second matching row, if any, is never read.
                if (reader1.Read())
                {
                    p1 = string.Format("{0}", reader1[0]);
                    p2 = string.Format("{0}", reader1[1]);
                    p3 = string.Format("{0}", reader1[2]);
                    reader1.Close();
                    Atc b_atc = new Atc(p1, p2, p3);
                    conn.Close();

                    return b_atc;
                }

                conn.Close();

                return null;
            }
        }
        //Функция проверяет соблюдение стандартов лечения в ДУБЛИКАТНОЙ ТЕРАПИИ
        public static TherapyCheckResult Check_Therapy_Dubl(string constring, int PrId1, int PrId2)
        {
            // Loads the molecules and codes of both products and reports every overlap between
            // them. Product 1 is resolved and loaded completely before product 2. A missing
            // product, or a product with no molecules or no codes, ends the check with null. Flag
            // comes back false once one overlap is found. Messages holds one entry per overlapping
            // pair, so the same name can appear more than once if a list carries duplicates.
            List<Molecule> mol1;
            List<Molecule> mol2;

            List<Atc> atc1;
            List<Atc> atc2;

            // Holds product 1's group at index 0 and product 2's at index 1; the comparisons below
            // read them by those indexes.
            List<MoleculeAtcGroup> lmol = new List<MoleculeAtcGroup>();

            Library_Dalverex_Product.ProductName v_idre1;
            Library_Dalverex_Product.ProductName v_idre2;

            TherapyCheckResult n_nfs;

            // Collects the messages; this same list object is placed in the result.
            List<string> line = new List<string>();


            string atcout1;
            string atcout2;
            // Starts true and is only ever set to false, each time an overlap message is added.
            bool ok = true;
            string outr = "";
            string outr1 = "";

            // Resolves the product record whose Id and RName become the group's id and name and
            // the names in the result.
            v_idre1 = Library_Dalverex_Product.Get_IdRE_byPrId(constring, PrId1);

            if (v_idre1 == null)
            {
                return null;
            }

            // Loaded with the caller's PrId1, not with the resolved product's Id.
            mol1 = Library_Dalverex_Check_Therapy.Molecule.getMol(constring, PrId1);
            if (mol1.Count == 0)
            {
                return null;
            }

            atc1 = Library_Dalverex_Check_Therapy.Atc.getAtcbyProdId(constring, PrId1);
            if (atc1.Count == 0)
            {
                return null;
            }

            // Both counts are known to be positive here because the empty cases returned above.
            if (mol1.Count > 0 && atc1.Count > 0)
            {

                Library_Dalverex_Check_Therapy.MoleculeAtcGroup m_a = new Library_Dalverex_Check_Therapy.MoleculeAtcGroup(v_idre1.Id, v_idre1.RName, mol1, atc1);
                lmol.Add(m_a);
            }

            // Product 2 is looked up only after product 1 is fully loaded, so a failure on product
            // 1 returns before any query for product 2.
            v_idre2 = Library_Dalverex_Product.Get_IdRE_byPrId(constring, PrId2);
            if (v_idre2 == null)
            {
                return null;
            }

            mol2 = Library_Dalverex_Check_Therapy.Molecule.getMol(constring, PrId2);
            if (mol2.Count == 0)
            {
                return null;
            }

            atc2 = Library_Dalverex_Check_Therapy.Atc.getAtcbyProdId(constring, PrId2);
            if (atc2.Count == 0)
            {
                return null;
            }

            if (mol2.Count > 0 && atc2.Count > 0)
            {

                Library_Dalverex_Check_Therapy.MoleculeAtcGroup m_a = new Library_Dalverex_Check_Therapy.MoleculeAtcGroup(v_idre2.Id, v_idre2.RName, mol2, atc2);
                lmol.Add(m_a);
            }

            line.Clear();
            if (lmol.Count > 1)
            {


                // Compares every molecule of product 1 with every molecule of product 2 by ID; a
                // match adds the name as spelled in product 1's list, padded with spaces.
                for (int i = 0; i < lmol[0].MOL.Count; i++)
                {
                    int x1 = lmol[0].MOL[i].ID;
                    for (int j = 0; j < lmol[1].MOL.Count; j++)
                    {
                        int y1 = lmol[1].MOL[j].ID;
                        if (x1 == y1)
                        {
                            ok = false;
                            outr = "  " + lmol[0].MOL[i].NAME + "  ";
                            line.Add(outr);
                        }
                    }
                }

                // Each pair of codes is tested in stages: the full code, then the first five
                // characters, then the first four characters. A pair that matches at an earlier
                // stage does not go on to the later ones, so one pair adds at most one message.
                if (lmol[0].ATC.Count > 0 && lmol[1].ATC.Count > 0)
                {
                    for (int i = 0; i < lmol[0].ATC.Count; i++)
                    {
                        for (int j = 0; j < lmol[1].ATC.Count; j++)
                        {
                            // Copied into locals because the shortening below rewrites them; the
                            // codes stored in the groups stay unchanged.
                            atcout1 = lmol[0].ATC[i].Code;
                            atcout2 = lmol[1].ATC[j].Code;

                            if (atcout1 == atcout2)
                            {
                                ok = false;
                                // A full-code match prints the name stored with product 1's code.
                                outr1 = "        " + lmol[0].ATC[i].NAME + "   ";
                                line.Add(outr1);
                            }
                            else
                            {
                                // Example: ABCDE12 and ABCDE34 differ in full, but both become
                                // ABCDE here and match. ABCDE12 and ABCDF12 differ at five
                                // characters and are then compared as ABCD and ABCD, which match.
                                if ((atcout1.Length >= 5) && (atcout2.Length >= 5))
                                {
                                    if (atcout1.Length > 5)
                                    {
                                        string b1 = atcout1.Remove(5);
                                        atcout1 = b1;
                                    }
                                    if (atcout2.Length > 5)
                                    {
                                        string b2 = atcout2.Remove(5);
                                        atcout2 = b2;
                                    }
                                    // The name printed for a prefix match comes from the DrugsATC
                                    // row for product 1's shortened code, not from either
                                    // product's own code. The lookup runs before the comparison,
                                    // so every pair that reaches this stage costs one query even
                                    // when the prefixes differ.
                                    Library_Dalverex_Check_Therapy.Atc btc = Library_Dalverex_Check_Therapy.Atc.getAtcbyCode(constring, atcout1);
                                    if (atcout1 == atcout2)
                                    {
                                        ok = false;
                                        outr1 = "     " + btc.NAME + "       ";
                                        line.Add(outr1);
                                    }
                                    else
                                    {
                                        // Both codes are exactly five characters at this point, so
                                        // this test passes and both are cut to four.
                                        if ((atcout1.Length >= 4) && (atcout2.Length >= 4))
                                        {
                                            if (atcout1.Length > 4)
                                            {
                                                string b1 = atcout1.Remove(4);
                                                atcout1 = b1;
                                            }
                                            if (atcout2.Length > 4)
                                            {
                                                string b2 = atcout2.Remove(4);
                                                atcout2 = b2;
                                            }
                                            Library_Dalverex_Check_Therapy.Atc btc2 = Library_Dalverex_Check_Therapy.Atc.getAtcbyCode(constring, atcout1);
                                            if (atcout1 == atcout2)
                                            {
                                                ok = false;
                                                outr1 = "     " + btc2.NAME + "   ";
                                                line.Add(outr1);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when at least one code is shorter than five
                                    // characters. Such pairs are compared only on their first four
                                    // characters, and a pair where either code is shorter than
                                    // four gets no test beyond the full-code one.
                                    if ((atcout1.Length >= 4) && (atcout2.Length >= 4))
                                    {
                                        if (atcout1.Length > 4)
                                        {
                                            string b1 = atcout1.Remove(4);
                                            atcout1 = b1;
                                        }
                                        if (atcout2.Length > 4)
                                        {
                                            string b2 = atcout2.Remove(4);
                                            atcout2 = b2;
                                        }
                                        Library_Dalverex_Check_Therapy.Atc btc = Library_Dalverex_Check_Therapy.Atc.getAtcbyCode(constring, atcout1);
                                        if (atcout1 == atcout2)
                                        {
                                            ok = false;
                                            outr1 = "   " + btc.NAME + "    ";
                                            line.Add(outr1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // A passing pair gets one empty message so Messages is not an empty list; with
                // overlaps the list already holds the findings.
                if (ok == true)
                {
                    outr1 = "";
                    line.Add(outr1);
                    n_nfs = new TherapyCheckResult(v_idre1.RName, v_idre2.RName, ok, line);
                }
                else
                {
                    n_nfs = new TherapyCheckResult(v_idre1.RName, v_idre2.RName, ok, line);
                }

            }
            else
            {
                // Fallback result: the pair passes with a single whitespace message.
                ok = true;
                outr1 = "        ";
                line.Add(outr1);
                n_nfs = new TherapyCheckResult(v_idre1.RName, v_idre2.RName, ok, line);
            }

            return n_nfs;
        }

        /// <summary>
        /// Outcome of the duplicate and allergy checks: the two names compared, Flag true when no
        /// conflict was added, and the message lines. The constructor keeps the list passed in, not
        /// a copy.
        /// </summary>
        public class TherapyCheckResult
        {
            private string name1;
            private string name2;
            private bool flg;
            private List<string> lstr;


            public string NAME1
            {
                get { return this.name1; }
                set { this.name1 = value; }
            }

            public string NAME2
            {
                get { return this.name2; }
                set { this.name2 = value; }
            }

            public bool Flag
            {
                get { return this.flg; }
                set { this.flg = value; }
            }

            public List<string> Messages
            {
                get { return this.lstr; }
                set { this.lstr = value; }
            }

            public TherapyCheckResult(string name1, string name2, bool flg, List<string> lstr)
            {
                this.name1 = name1;
                this.name2 = name2;
                this.Flag = flg;
                this.Messages = lstr;

            }
        }

        /// <summary>
        /// Reports interaction texts between two products by pairing every record identifier loaded
        /// for product 1 with every one loaded for product 2. Each product goes through the same
        /// chain: product record, ReadFirstValue, labels, groups, then a QueryService built from
        /// them; a failure at any link returns null. Texts found for each pair are decrypted,
        /// cleaned and collected, with the reference texts kept at the same index in a second list.
        /// </summary>
        public static InteractionResult Check_Therapy_Interaction(string constring, int PrId1, int PrId2)
        {

            List<QueryService.ItemGroup> groups1;
            List<QueryService.ItemGroup> groups2;
            List<QueryService.NamedValue> labels1;
            List<QueryService.NamedValue> labels2;
            List<QueryService> services;

            int MnnId1;
            int MnnId2;
            int cnt;

            Library_Dalverex_Product.ProductName v_idre1;
            Library_Dalverex_Product.ProductName v_idre2;
            QueryService.Options options;
            QueryService service;

            InteractionResult n_nfs;

            // line1 collects description or link texts and ref1 collects reference texts, with one
            // entry each per matching row.
            List<string> line1 = new List<string>();
            List<string> ref1 = new List<string>();

            // Product 1's service is added first and product 2's second; because the query
            // searches both directions, the order only decides which side is bound as @id1.
            services = new List<QueryService>();

            v_idre1 = Library_Dalverex_Product.Get_IdRE_byPrId(constring, PrId1);
            if (v_idre1 == null)
            {
                return null;
            }

            // A value of -1 is treated as failure and ends the check with null.
            MnnId1 = QueryService.ReadFirstValue(constring, v_idre1.Id);
            if (MnnId1 == -1)
            {
                return null;
            }

            // An empty label list ends the check with null before any groups are loaded.
            labels1 = QueryService.LoadLabels(constring, v_idre1.Id);
            if (labels1.Count == 0)
            {
                return null;
            }

            // The value from ReadFirstValue is passed on to group loading and to Options; the
            // molecule variants pass 1 in both places instead.
            groups1 = QueryService.LoadGroups(constring, labels1, MnnId1);
            if (groups1 == null)
            {
                return null;
            }

            options = new QueryService.Options(true, v_idre1.RName, v_idre1.Id, "", "", "", MnnId1);
            if (options == null)
            {
                return null;
            }

            service = new QueryService(options, groups1);
            if (service == null)
            {
                return null;
            }

            services.Add(service);


            v_idre2 = Library_Dalverex_Product.Get_IdRE_byPrId(constring, PrId2);
            if (v_idre2 == null)
            {
                return null;
            }

            MnnId2 = QueryService.ReadFirstValue(constring, v_idre2.Id);
            if (MnnId2 == -1)
            {
                return null;
            }

            labels2 = QueryService.LoadLabels(constring, v_idre2.Id);
            if (labels2.Count == 0)
            {
                return null;
            }

            groups2 = QueryService.LoadGroups(constring, labels2, MnnId2);
            if (groups2 == null)
            {
                return null;
            }

            options = new QueryService.Options(true, v_idre2.RName, v_idre2.Id, "", "", "", MnnId2);
            if (options == null)
            {
                return null;
            }

            service = new QueryService(options, groups2);
            if (service == null)
            {
                return null;
            }

            services.Add(service);

            if (services.Count < 2)
            {
                return null;
            }



            // Must run before Key and Iv are read, since the decryptor below is created from them.
            // One decryptor serves every encrypted column of every row in this call.
            RijndaelDecryptor.InitializeKeys();

            RijndaelManaged RM = new RijndaelManaged();

            ICryptoTransform decryptor = RM.CreateDecryptor(RijndaelDecryptor.Key, RijndaelDecryptor.Iv);

            // One connection and one command are reused for every pair. By default a SqlConnection
            // allows only one open reader at a time, so each reader is closed before the next
            // query runs.
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(constring);
            conn.Open();

            string sqltext = "";

            // Created with empty text; the real query and its parameters are set for each pair
            // inside the loops.
            System.Data.SqlClient.SqlCommand command1 = new System.Data.SqlClient.SqlCommand(sqltext, conn);

            int i1;
            int f1;
            int r1;
            int i2;
            int f2;
            int r2;
            string refs1 = "";
            string desc1 = "";
            string link1 = "";

            byte[] b36;


            // With two services the outer loop runs once and the inner service loop once, so every
            // record of product 1 is paired with every record of product 2; for example, 3 records
            // against 4 records gives 12 queries.
            for (cnt = 0; cnt < services.Count - 1; cnt++)
            {
                for (f1 = 0; f1 < services[cnt].GetGroups().Count; f1++)
                {
                    for (r1 = 0; r1 < services[cnt].GetGroups()[f1].GetRecords().Count; r1++)
                    {
                        // i1 is the record id from product 1's side, held fixed while all of
                        // product 2's records are tried against it.
                        i1 = services[cnt].GetGroups()[f1].GetRecords()[r1].GetId();

                        for (int cnt1 = cnt + 1; cnt1 < services.Count; cnt1++)
                        {
                            for (f2 = 0; f2 < services[cnt1].GetGroups().Count; f2++)
                            {
                                for (r2 = 0; r2 < services[cnt1].GetGroups()[f2].GetRecords().Count; r2++)
                                {
                                    i2 = services[cnt1].GetGroups()[f2].GetRecords()[r2].GetId();

                                    // The UNION of both directions finds a link stored either way
                                    // round, and it drops identical rows that appear in both
                                    // halves.
                                    sqltext = " SELECT H_Interactions_desc.Description, H_Interactions_desc.Link_ref, H_Interactions.IN_Link_ref1 FROM H_Interactions_desc INNER JOIN H_Interactions ON H_Interactions_desc.ID_Interactions = H_Interactions.ID_Interactions where H_Interactions.MI1ID = @id1 AND H_Interactions.MI1TID  = 1 AND H_Interactions.MI2ID = @id2 AND H_Interactions.MI2TID = 1 AND type_interactions = 3 AND t_desc = 'RU' UNION SELECT H_Interactions_desc.Description, H_Interactions_desc.Link_ref, H_Interactions.IN_Link_ref1 FROM H_Interactions_desc INNER JOIN H_Interactions ON H_Interactions_desc.ID_Interactions = H_Interactions.ID_Interactions where H_Interactions.MI2ID = @id1 AND H_Interactions.MI2TID  = 1 AND H_Interactions.MI1ID = @id2 AND H_Interactions.MI1TID = 1  AND type_interactions = 3 AND t_desc = 'RU'";

                                    command1.CommandText = sqltext;
                                    // Cleared first because the reused command would otherwise
                                    // still hold @id1 and @id2 from the previous pair.
                                    command1.Parameters.Clear();
                                    // The ids are bound as string parameters here, while the
                                    // precaution checks bind the same kind of ids as integers.
                                    command1.Parameters.AddWithValue("@id1", i1.ToString());
                                    command1.Parameters.AddWithValue("@id2", i2.ToString());
                                    System.Data.SqlClient.SqlDataReader reader1 = command1.ExecuteReader();

                                    while (reader1.Read())
                                    {
                                        // Column 0 is the description as encrypted bytes. A value
                                        // exactly two bytes long is taken as having no text and is
                                        // not decrypted. Any other value is decrypted, read as
                                        // UTF-16 and cleaned by del_tegi.
                                        b36 = (byte[])reader1.GetValue(0);
                                        if (b36.Length == 2)
                                        {
                                            desc1 = "";
                                        }
                                        else
                                        {
                                            MemoryStream msDecrypt = new MemoryStream(b36);

                                            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                                            // Decrypted output is never longer than the encrypted
                                            // input, so a buffer of the input's length holds it;
                                            // the resize trims the buffer to the number of bytes
                                            // actually read.
                                            byte[] fromEncrypt = new byte[b36.Length];


                                            Array.Resize(ref fromEncrypt, csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length));

                                            // The crypto stream is closed before the memory stream
                                            // it reads from.
                                            csDecrypt.Close();

                                            msDecrypt.Close();

                                            // UnicodeEncoding reads UTF-16 little-endian, so the
                                            // decrypted bytes are taken as two bytes per code
                                            // unit.
                                            desc1 = (new UnicodeEncoding()).GetString(fromEncrypt);

                                            desc1 = del_tegi(desc1);
                                        }

                                        // Column 1 is decoded the same way into the link text.
                                        b36 = (byte[])reader1.GetValue(1);
                                        if (b36.Length == 2)
                                        {
                                            link1 = "";
                                        }
                                        else
                                        {
                                            MemoryStream msDecrypt = new MemoryStream(b36);

                                            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                                            byte[] fromEncrypt = new byte[b36.Length];


                                            Array.Resize(ref fromEncrypt, csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length));

                                            csDecrypt.Close();

                                            msDecrypt.Close();

                                            link1 = (new UnicodeEncoding()).GetString(fromEncrypt);

                                            link1 = del_tegi(link1);
                                        }

                                        // Column 2 is decoded the same way into the reference text
                                        // that goes to the second list.
                                        b36 = (byte[])reader1.GetValue(2);
                                        if (b36.Length == 2)
                                        {
                                            refs1 = "";
                                        }
                                        else
                                        {
                                            MemoryStream msDecrypt = new MemoryStream(b36);

                                            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                                            byte[] fromEncrypt = new byte[b36.Length];


                                            Array.Resize(ref fromEncrypt, csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length));

                                            csDecrypt.Close();

                                            msDecrypt.Close();

                                            refs1 = (new UnicodeEncoding()).GetString(fromEncrypt);

                                            refs1 = del_tegi(refs1);
                                        }

                                        // When the link text is empty the description is used
                                        // instead. Each row still adds exactly one entry to each
                                        // list, so the two lists stay aligned by index.
                                        if (link1 == null || link1 == "")
                                            link1 = desc1;

                                        line1.Add(link1);
                                        ref1.Add(refs1);
                                    }

                                    // Closed before the next pair's query, since the command and
                                    // connection are shared.
                                    reader1.Close();
                                }
                            }
                        }
                    }
                }
            }

            // Closed once after all pairs. The connection is opened only after both sides have
            // loaded, so an early null return leaves no connection open.
            conn.Close();

            // Leaves one empty entry in each list when no pair produced a row, so callers get at
            // least one line.
            if (line1.Count <= 0)
            {
                line1.Add("");
                ref1.Add("");
            }

            // The names come from the resolved product records, in the order the ids were passed.
            n_nfs = new InteractionResult(v_idre1.RName, v_idre2.RName, line1, ref1);

            return n_nfs;
        }

        /// <summary>
        /// Uses the same pairing and decryption as Check_Therapy_Interaction, but each side starts
        /// from a molecule id through LoadLabelsByCode instead of from a product. The display names
        /// are the names of each side's first label. Group loading and Options receive 1 where the
        /// product version passes the ReadFirstValue result, and Options gets an empty name and -1
        /// as its id.
        /// </summary>
        public static InteractionResult Check_Therapy_Interaction_Molecule(string constring, int MolId1, int MolId2)
        {
            List<QueryService.ItemGroup> groups1;
            List<QueryService.ItemGroup> groups2;
            List<QueryService.NamedValue> labels1;
            List<QueryService.NamedValue> labels2;
            List<QueryService> services;

            int cnt;


            QueryService.Options options;
            QueryService service;
            string aa1;
            string aa2;

            InteractionResult n_nfs;

            List<string> line1 = new List<string>();
            List<string> ref1 = new List<string>();

            services = new List<QueryService>();

            // A molecule id for which no labels load ends the check with null.
            labels1 = QueryService.LoadLabelsByCode(constring, MolId1);
            if (labels1.Count == 0)
            {
                return null;
            }

            // Only the first label's name is kept for the result, even when several labels are
            // loaded.
            aa1 = labels1[0].GetName();

            groups1 = QueryService.LoadGroups(constring, labels1, 1);
            if (groups1 == null)
            {
                return null;
            }

            options = new QueryService.Options(true, "", -1, "", "", "", 1);
            if (options == null)
            {
                return null;
            }

            service = new QueryService(options, groups1);
            if (service == null)
            {
                return null;
            }

            services.Add(service);


            labels2 = QueryService.LoadLabelsByCode(constring, MolId2);
            if (labels2.Count == 0)
            {
                return null;
            }

            aa2 = labels2[0].GetName();

            groups2 = QueryService.LoadGroups(constring, labels2, 1);
            if (groups2 == null)
            {
                return null;
            }

            options = new QueryService.Options(true, "", -1, "", "", "", 1);
            if (options == null)
            {
                return null;
            }

            service = new QueryService(options, groups2);
            if (service == null)
            {
                return null;
            }

            services.Add(service);

            if (services.Count < 2)
            {
                return null;
            }



            // Keys are initialized only after both sides have loaded; the decryptor is then shared
            // by all rows.
            RijndaelDecryptor.InitializeKeys();

            RijndaelManaged RM = new RijndaelManaged();

            ICryptoTransform decryptor = RM.CreateDecryptor(RijndaelDecryptor.Key, RijndaelDecryptor.Iv);

            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(constring);
            conn.Open();

            string sqltext = "";

            System.Data.SqlClient.SqlCommand command1 = new System.Data.SqlClient.SqlCommand(sqltext, conn);

            int i1;
            int f1;
            int r1;
            int i2;
            int f2;
            int r2;
            string refs1 = "";
            string desc1 = "";
            string link1 = "";

            byte[] b36;


            // Pairs each record id of the first molecule with each record id of the second, with
            // one query per pair.
            for (cnt = 0; cnt < services.Count - 1; cnt++)
            {
                for (f1 = 0; f1 < services[cnt].GetGroups().Count; f1++)
                {
                    for (r1 = 0; r1 < services[cnt].GetGroups()[f1].GetRecords().Count; r1++)
                    {
                        i1 = services[cnt].GetGroups()[f1].GetRecords()[r1].GetId();

                        for (int cnt1 = cnt + 1; cnt1 < services.Count; cnt1++)
                        {
                            for (f2 = 0; f2 < services[cnt1].GetGroups().Count; f2++)
                            {
                                for (r2 = 0; r2 < services[cnt1].GetGroups()[f2].GetRecords().Count; r2++)
                                {
                                    i2 = services[cnt1].GetGroups()[f2].GetRecords()[r2].GetId();

                                    sqltext = " SELECT H_Interactions_desc.Description, H_Interactions_desc.Link_ref, H_Interactions.IN_Link_ref1 FROM H_Interactions_desc INNER JOIN H_Interactions ON H_Interactions_desc.ID_Interactions = H_Interactions.ID_Interactions where H_Interactions.MI1ID = @id1 AND H_Interactions.MI1TID  = 1 AND H_Interactions.MI2ID = @id2 AND H_Interactions.MI2TID = 1 AND type_interactions = 3 AND t_desc = 'RU' UNION SELECT H_Interactions_desc.Description, H_Interactions_desc.Link_ref, H_Interactions.IN_Link_ref1 FROM H_Interactions_desc INNER JOIN H_Interactions ON H_Interactions_desc.ID_Interactions = H_Interactions.ID_Interactions where H_Interactions.MI2ID = @id1 AND H_Interactions.MI2TID  = 1 AND H_Interactions.MI1ID = @id2 AND H_Interactions.MI1TID = 1  AND type_interactions = 3 AND t_desc = 'RU'";

                                    command1.CommandText = sqltext;
                                    command1.Parameters.Clear();
                                    command1.Parameters.AddWithValue("@id1", i1.ToString());
                                    command1.Parameters.AddWithValue("@id2", i2.ToString());
                                    System.Data.SqlClient.SqlDataReader reader1 = command1.ExecuteReader();

                                    while (reader1.Read())
                                    {
                                        // Same two-byte rule as in the product version: such a
                                        // value yields an empty text instead of a decrypted one.
                                        b36 = (byte[])reader1.GetValue(0);
                                        if (b36.Length == 2)
                                        {
                                            desc1 = "";
                                        }
                                        else
                                        {
                                            MemoryStream msDecrypt = new MemoryStream(b36);

                                            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                                            byte[] fromEncrypt = new byte[b36.Length];


                                            Array.Resize(ref fromEncrypt, csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length));

                                            csDecrypt.Close();

                                            msDecrypt.Close();

                                            desc1 = (new UnicodeEncoding()).GetString(fromEncrypt);

                                            desc1 = del_tegi(desc1);
                                        }

                                        b36 = (byte[])reader1.GetValue(1);
                                        if (b36.Length == 2)
                                        {
                                            link1 = "";
                                        }
                                        else
                                        {
                                            MemoryStream msDecrypt = new MemoryStream(b36);

                                            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                                            byte[] fromEncrypt = new byte[b36.Length];


                                            Array.Resize(ref fromEncrypt, csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length));

                                            csDecrypt.Close();

                                            msDecrypt.Close();

                                            link1 = (new UnicodeEncoding()).GetString(fromEncrypt);

                                            link1 = del_tegi(link1);
                                        }

                                        b36 = (byte[])reader1.GetValue(2);
                                        if (b36.Length == 2)
                                        {
                                            refs1 = "";
                                        }
                                        else
                                        {
                                            MemoryStream msDecrypt = new MemoryStream(b36);

                                            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                                            byte[] fromEncrypt = new byte[b36.Length];


                                            Array.Resize(ref fromEncrypt, csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length));

                                            csDecrypt.Close();

                                            msDecrypt.Close();

                                            refs1 = (new UnicodeEncoding()).GetString(fromEncrypt);

                                            refs1 = del_tegi(refs1);
                                        }

                                        // Falls back to the description when there is no link
                                        // text, keeping line1 and ref1 the same length.
                                        if (link1 == null || link1 == "")
                                            link1 = desc1;

                                        line1.Add(link1);
                                        ref1.Add(refs1);
                                    }

                                    reader1.Close();
                                }
                            }
                        }
                    }
                }
            }

            conn.Close();

            // Same rule as the product version: one empty entry in each list when nothing matched.
            if (line1.Count <= 0)
            {
                line1.Add("");
                ref1.Add("");
            }

            n_nfs = new InteractionResult(aa1, aa2, line1, ref1);

            return n_nfs;

        }


        /// <summary>
        /// Outcome of the interaction, precaution and disease checks: two display names and two
        /// parallel lists, where Ref at an index belongs to Desc at the same index. The checks
        /// append one empty entry when nothing was found, so neither list is returned empty.
        /// </summary>
        public class InteractionResult
        {
            private string name1;
            private string name2;
            private List<string> desc;
            private List<string> refe;


            public string NAME1
            {
                get { return this.name1; }
                set { this.name1 = value; }
            }

            public string NAME2
            {
                get { return this.name2; }
                set { this.name2 = value; }
            }

            public List<string> Desc
            {
                get { return this.desc; }
                set { this.desc = value; }
            }

            public List<string> Ref
            {
                get { return this.refe; }
                set { this.refe = value; }
            }

            public InteractionResult(string name1, string name2, List<string> desc, List<string> refe)
            {
                this.name1 = name1;
                this.name2 = name2;
                this.Desc = desc;
                this.Ref = refe;

            }
        }

        /// <summary>
        /// Looks up precaution names that link the two products' record ids, loading each side
        /// exactly as Check_Therapy_Interaction does. The stored names are plain text, so nothing
        /// is decrypted. Each row adds its name to the first list and an empty string to the
        /// second.
        /// </summary>
        public static InteractionResult Check_Therapy_Interaction_Prec(string constring, int PrId1, int PrId2)
        {

            List<QueryService.ItemGroup> groups1;
            List<QueryService.ItemGroup> groups2;
            List<QueryService.NamedValue> labels1;
            List<QueryService.NamedValue> labels2;
            List<QueryService> services;

            int MnnId1;
            int MnnId2;
            int cnt;

            Library_Dalverex_Product.ProductName v_idre1;
            Library_Dalverex_Product.ProductName v_idre2;
            QueryService.Options options;
            QueryService service;

            InteractionResult n_nfs;

            List<string> line1 = new List<string>();
            List<string> ref1 = new List<string>();

            services = new List<QueryService>();

            v_idre1 = Library_Dalverex_Product.Get_IdRE_byPrId(constring, PrId1);
            if (v_idre1 == null)
            {
                return null;
            }

            MnnId1 = QueryService.ReadFirstValue(constring, v_idre1.Id);
            if (MnnId1 == -1)
            {
                return null;
            }

            labels1 = QueryService.LoadLabels(constring, v_idre1.Id);
            if (labels1.Count == 0)
            {
                return null;
            }

            groups1 = QueryService.LoadGroups(constring, labels1, MnnId1);
            if (groups1 == null)
            {
                return null;
            }

            options = new QueryService.Options(true, v_idre1.RName, v_idre1.Id, "", "", "", MnnId1);
            if (options == null)
            {
                return null;
            }

            service = new QueryService(options, groups1);
            if (service == null)
            {
                return null;
            }

            services.Add(service);


            v_idre2 = Library_Dalverex_Product.Get_IdRE_byPrId(constring, PrId2);
            if (v_idre2 == null)
            {
                return null;
            }

            MnnId2 = QueryService.ReadFirstValue(constring, v_idre2.Id);
            if (MnnId2 == -1)
            {
                return null;
            }

            labels2 = QueryService.LoadLabels(constring, v_idre2.Id);
            if (labels2.Count == 0)
            {
                return null;
            }

            groups2 = QueryService.LoadGroups(constring, labels2, MnnId2);
            if (groups2 == null)
            {
                return null;
            }

            options = new QueryService.Options(true, v_idre2.RName, v_idre2.Id, "", "", "", MnnId2);
            if (options == null)
            {
                return null;
            }

            service = new QueryService(options, groups2);
            if (service == null)
            {
                return null;
            }

            services.Add(service);

            if (services.Count < 2)
            {
                return null;
            }

            //Конец проверки препаратов



            //Проверяем в читателе базы на наличие комбинации
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(constring);

            // No keys or decryptor are set up here, since the precaution names are read as plain
            // text.
            conn.Open();

            string sqltext = "";

            System.Data.SqlClient.SqlCommand command1 = new System.Data.SqlClient.SqlCommand(sqltext, conn);

            int i1;
            int f1;
            int r1;
            int i2;
            int f2;
            int r2;
            string desc1 = "";

            // Every record of product 1 is tried against every record of product 2. The UNION
            // searches both directions, and both sides must have the type MNN.
            for (cnt = 0; cnt < services.Count - 1; cnt++)
            {
                for (f1 = 0; f1 < services[cnt].GetGroups().Count; f1++)
                {
                    for (r1 = 0; r1 < services[cnt].GetGroups()[f1].GetRecords().Count; r1++)
                    {
                        i1 = services[cnt].GetGroups()[f1].GetRecords()[r1].GetId();

                        for (int cnt1 = cnt + 1; cnt1 < services.Count; cnt1++)
                        {
                            for (f2 = 0; f2 < services[cnt1].GetGroups().Count; f2++)
                            {
                                for (r2 = 0; r2 < services[cnt1].GetGroups()[f2].GetRecords().Count; r2++)
                                {
                                    i2 = services[cnt1].GetGroups()[f2].GetRecords()[r2].GetId();

                                    sqltext = "SELECT prec82.PrecNames.PrefPrecName FROM prec82.PrecNames INNER JOIN prec82.PrecLinksFreeTxt ON prec82.PrecNames.PrecNameID = prec82.PrecLinksFreeTxt.PrecNameID where prec82.PrecLinksFreeTxt.G1  = @id1 AND prec82.PrecLinksFreeTxt.G1_MNN_ATC_IDType = 'MNN' AND prec82.PrecLinksFreeTxt.G2 = @id2 AND prec82.PrecLinksFreeTxt.G2_MNN_ATC_IDType = 'MNN' UNION SELECT prec82.PrecNames.PrefPrecName FROM prec82.PrecNames INNER JOIN prec82.PrecLinksFreeTxt ON prec82.PrecNames.PrecNameID = prec82.PrecLinksFreeTxt.PrecNameID where prec82.PrecLinksFreeTxt.G1  = @id2 AND prec82.PrecLinksFreeTxt.G1_MNN_ATC_IDType = 'MNN' AND prec82.PrecLinksFreeTxt.G2 = @id1 AND prec82.PrecLinksFreeTxt.G2_MNN_ATC_IDType = 'MNN'";
                                    command1.CommandText = sqltext;
                                    command1.Parameters.Clear();
                                    // Bound as integers here, unlike the interaction checks, which
                                    // bind the same kind of ids as strings.
                                    command1.Parameters.AddWithValue("@id1", i1);
                                    command1.Parameters.AddWithValue("@id2", i2);
                                    // Each reader is closed before the next pair reuses the
                                    // command.
                                    System.Data.SqlClient.SqlDataReader reader = command1.ExecuteReader();

                                    while (reader.Read())
                                    {
                                        // A null name becomes an empty string through
                                        // string.Format and is still added.
                                        desc1 = string.Format("{0}", reader[0]);
                                        line1.Add(desc1);
                                        // An empty reference per row keeps Ref the same length as
                                        // Desc.
                                        ref1.Add("");
                                    }

                                    reader.Close();
                                }
                            }
                        }
                    }
                }
            }

            conn.Close();

            // When no row matched, one empty entry is left in each list.
            if (line1.Count <= 0)
            {
                line1.Add("");
                ref1.Add("");
            }

            n_nfs = new InteractionResult(v_idre1.RName, v_idre2.RName, line1, ref1);

            return n_nfs;
        }


        /// <summary>
        /// Precaution lookup for two molecule ids. Sides are loaded through LoadLabelsByCode with 1
        /// in place of the product value, as in Check_Therapy_Interaction_Molecule. The pair loop
        /// and query match Check_Therapy_Interaction_Prec. The names in the result are each side's
        /// first label name.
        /// </summary>
        public static InteractionResult Check_Therapy_Interaction_Prec_Molecule(string constring, int MolId1, int MolId2)
        {

            List<QueryService.ItemGroup> groups1;
            List<QueryService.ItemGroup> groups2;
            List<QueryService.NamedValue> labels1;
            List<QueryService.NamedValue> labels2;
            List<QueryService> services;

            int cnt;


            QueryService.Options options;
            QueryService service;
            string aa1;
            string aa2;

            InteractionResult n_nfs;

            List<string> line1 = new List<string>();
            List<string> ref1 = new List<string>();

            services = new List<QueryService>();

            labels1 = QueryService.LoadLabelsByCode(constring, MolId1);
            if (labels1.Count == 0)
            {
                return null;
            }

            aa1 = labels1[0].GetName();

            groups1 = QueryService.LoadGroups(constring, labels1, 1);
            if (groups1 == null)
            {
                return null;
            }

            options = new QueryService.Options(true, "", -1, "", "", "", 1);
            if (options == null)
            {
                return null;
            }

            service = new QueryService(options, groups1);
            if (service == null)
            {
                return null;
            }

            services.Add(service);


            labels2 = QueryService.LoadLabelsByCode(constring, MolId2);
            if (labels2.Count == 0)
            {
                return null;
            }

            aa2 = labels2[0].GetName();

            groups2 = QueryService.LoadGroups(constring, labels2, 1);
            if (groups2 == null)
            {
                return null;
            }

            options = new QueryService.Options(true, "", -1, "", "", "", 1);
            if (options == null)
            {
                return null;
            }

            service = new QueryService(options, groups2);
            if (service == null)
            {
                return null;
            }

            services.Add(service);

            if (services.Count < 2)
            {
                return null;
            }


            // The shared connection is opened only after both sides have loaded.
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(constring);
            conn.Open();

            string sqltext = "";

            System.Data.SqlClient.SqlCommand command1 = new System.Data.SqlClient.SqlCommand(sqltext, conn);

            int i1;
            int f1;
            int r1;
            int i2;
            int f2;
            int r2;
            string desc1 = "";

            // One query runs per pair of record ids, first side against second.
            for (cnt = 0; cnt < services.Count - 1; cnt++)
            {
                for (f1 = 0; f1 < services[cnt].GetGroups().Count; f1++)
                {
                    for (r1 = 0; r1 < services[cnt].GetGroups()[f1].GetRecords().Count; r1++)
                    {
                        i1 = services[cnt].GetGroups()[f1].GetRecords()[r1].GetId();

                        for (int cnt1 = cnt + 1; cnt1 < services.Count; cnt1++)
                        {
                            for (f2 = 0; f2 < services[cnt1].GetGroups().Count; f2++)
                            {
                                for (r2 = 0; r2 < services[cnt1].GetGroups()[f2].GetRecords().Count; r2++)
                                {
                                    i2 = services[cnt1].GetGroups()[f2].GetRecords()[r2].GetId();

                                    sqltext = "SELECT prec82.PrecNames.PrefPrecName FROM prec82.PrecNames INNER JOIN prec82.PrecLinksFreeTxt ON prec82.PrecNames.PrecNameID = prec82.PrecLinksFreeTxt.PrecNameID where prec82.PrecLinksFreeTxt.G1  = @id1 AND prec82.PrecLinksFreeTxt.G1_MNN_ATC_IDType = 'MNN' AND prec82.PrecLinksFreeTxt.G2 = @id2 AND prec82.PrecLinksFreeTxt.G2_MNN_ATC_IDType = 'MNN' UNION SELECT prec82.PrecNames.PrefPrecName FROM prec82.PrecNames INNER JOIN prec82.PrecLinksFreeTxt ON prec82.PrecNames.PrecNameID = prec82.PrecLinksFreeTxt.PrecNameID where prec82.PrecLinksFreeTxt.G1  = @id2 AND prec82.PrecLinksFreeTxt.G1_MNN_ATC_IDType = 'MNN' AND prec82.PrecLinksFreeTxt.G2 = @id1 AND prec82.PrecLinksFreeTxt.G2_MNN_ATC_IDType = 'MNN'";
                                    command1.CommandText = sqltext;
                                    command1.Parameters.Clear();
                                    command1.Parameters.AddWithValue("@id1", i1);
                                    command1.Parameters.AddWithValue("@id2", i2);
                                    System.Data.SqlClient.SqlDataReader reader = command1.ExecuteReader();

                                    while (reader.Read())
                                    {
                                        desc1 = string.Format("{0}", reader[0]);
                                        line1.Add(desc1);
                                        ref1.Add("");
                                    }

                                    reader.Close();
                                }
                            }
                        }
                    }
                }
            }

            conn.Close();

            // An empty result still carries one empty entry in each list.
            if (line1.Count <= 0)
            {
                line1.Add("");
                ref1.Add("");
            }

            n_nfs = new InteractionResult(aa1, aa2, line1, ref1);

            return n_nfs;

        }

        //Функция проверяет соблюдение стандартов лечения ЛЕКАРСТВЕННОЙ АЛЛЕРГИИ
        public static TherapyCheckResult Check_Therapy_Allergy(string constring, int PrId1, int PrId2)
        {
            // Compares the substance classes of the molecules in two products. Only a missing
            // product returns null; a product with no molecules or no classes leaves nothing to
            // compare, and the result then passes with Flag true. Classes are matched by id first.
            // For ids that differ, the link table is asked for stored advice between the two
            // classes.
            List<Allergy.GDDBMol> mol1;
            List<Allergy.GDDBMol> mol2;

            List<Allergy.SubClass> sub1;
            List<Allergy.SubClass> sub2;

            List<Allergy.MolClass> sub11;
            List<Allergy.MolClass> sub12;

            // Each of these lists receives at most one entry, for its product, so the outer loops
            // over them run once or not at all.
            List<Allergy.Allergy_Prod> all_pr = new List<Allergy.Allergy_Prod>();
            List<Allergy.Allergy_Prod> all_pr2 = new List<Allergy.Allergy_Prod>();

            Library_Dalverex_Product.ProductName v_idre1;
            Library_Dalverex_Product.ProductName v_idre2;

            TherapyCheckResult n_nfs;

            List<string> line = new List<string>();


            int i;
            int k;
            int l;
            int n;
            int k2;
            int k3;
            int m1;

            int mol_1;
            int sub_1;
            string shab;
            string str;
            string sqltext;

            // Turned false either by a shared class or by non-empty advice for a pair of classes.
            bool ok = true;

            Allergy.MolClass MPR;

            byte[] b36;

            // The decryptor is built before either product is looked up, and it is reused for
            // every advice row.
            RijndaelDecryptor.InitializeKeys();

            RijndaelManaged RM = new RijndaelManaged();

            ICryptoTransform decryptor = RM.CreateDecryptor(RijndaelDecryptor.Key, RijndaelDecryptor.Iv);

            v_idre1 = Library_Dalverex_Product.Get_IdRE_byPrId(constring, PrId1);

            if (v_idre1 == null)
            {
                return null;
            }

            // An empty molecule list is not an error here; product 1 simply contributes nothing to
            // compare.
            mol1 = Allergy.GDDBMol.getGDDBMol_byPrId(constring, PrId1);

            if (mol1.Count > 0)
            {
                sub11 = new List<Allergy.MolClass>();

                // Molecules without any class are left out, so a product whose molecules all lack
                // classes adds no entry to all_pr.
                for (i = 0; i < mol1.Count; i++)
                {
                    sub1 = Allergy.SubClass.getSubstanceClass(constring, mol1[i].ID);

                    if (sub1.Count > 0)
                    {
                        MPR = new Allergy.MolClass(mol1[i], sub1);
                        sub11.Add(MPR);
                    }

                }

                if (sub11.Count > 0)
                    all_pr.Add(new Allergy.Allergy_Prod(v_idre1.Id, v_idre1.RName, sub11));
            }


            // Product 2 is looked up even when product 1 had no classes, so a missing product 2
            // still returns null.
            v_idre2 = Library_Dalverex_Product.Get_IdRE_byPrId(constring, PrId2);

            if (v_idre2 == null)
            {
                return null;
            }

            mol2 = Allergy.GDDBMol.getGDDBMol_byPrId(constring, PrId2);

            if (mol2.Count > 0)
            {
                sub12 = new List<Allergy.MolClass>();

                for (i = 0; i < mol2.Count; i++)
                {
                    sub2 = Allergy.SubClass.getSubstanceClass(constring, mol2[i].ID);

                    if (sub2.Count > 0)
                    {
                        MPR = new Allergy.MolClass(mol2[i], sub2);
                        sub12.Add(MPR);
                    }

                }

                if (sub12.Count > 0)
                    all_pr2.Add(new Allergy.Allergy_Prod(v_idre2.Id, v_idre2.RName, sub12));
            }


            // The comparison runs only when both products contributed classes; otherwise ok stays
            // true.
            if ((all_pr.Count > 0) && (all_pr2.Count > 0))
            {

                // The connection is opened only when both sides have classes to compare.
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(constring);
                conn.Open();
                sqltext = "";
                System.Data.SqlClient.SqlCommand command1 = new System.Data.SqlClient.SqlCommand(sqltext, conn);


                // Every class id of product 1 is checked against every class id of product 2; for
                // example, 2 classes against 3 makes 6 comparisons, each with at most one query.
                for (m1 = 0; m1 < all_pr.Count; m1++)
                {
                    for (mol_1 = 0; mol_1 < all_pr[m1].MolClasses.Count; mol_1++)
                    {
                        for (sub_1 = 0; sub_1 < all_pr[m1].MolClasses[mol_1].SubClasses.Count; sub_1++)
                        {
                            k2 = all_pr[m1].MolClasses[mol_1].SubClasses[sub_1].ID;

                            for (k = 0; k < all_pr2.Count; k++)
                            {
                                for (l = 0; l < all_pr2[k].MolClasses.Count; l++)
                                {
                                    for (n = 0; n < all_pr2[k].MolClasses[l].SubClasses.Count; n++)
                                    {
                                        // Reset for every pair so advice found for an earlier pair
                                        // is not added again.
                                        str = "";

                                        k3 = all_pr2[k].MolClasses[l].SubClasses[n].ID;

                                        // Equal ids mean both products share a class; the name
                                        // printed is the class name as listed for product 2.
                                        if (k2 == k3)
                                        {
                                            ok = false;

                                            line.Add("  " + all_pr2[k].MolClasses[l].SubClasses[n].NAME + "     ");
                                        }
                                        else
                                        {
                                            // ID_Type 2 rows are searched in both directions,
                                            // since a link may be stored with the ids in either
                                            // order.
                                            sqltext = " select Advice, Advice_Ref from GDDBMolClass_GDDBMolClass_Link where ID_i  = @id1 AND ID_j = @id2 AND ID_Type = 2 UNION select Advice, Advice_Ref from GDDBMolClass_GDDBMolClass_Link where ID_i  = @id2 AND ID_j = @id1 AND ID_Type =  2";


                                            command1.CommandText = sqltext;
                                            command1.Parameters.Clear();
                                            // Class ids are bound as strings, as in the
                                            // interaction checks.
                                            command1.Parameters.AddWithValue("@id1", k2.ToString());
                                            command1.Parameters.AddWithValue("@id2", k3.ToString());

                                            System.Data.SqlClient.SqlDataReader reader1 = command1.ExecuteReader();


                                            // Only the first row is read, and only its Advice
                                            // column; a two-byte value counts as no advice.
                                            if (reader1.Read())
                                            {
                                                b36 = (byte[])reader1.GetValue(0);
                                                if (b36.Length != 2)
                                                {
                                                    MemoryStream msDecrypt = new MemoryStream(b36);

                                                    CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                                                    byte[] fromEncrypt = new byte[b36.Length];


                                                    Array.Resize(ref fromEncrypt, csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length));

                                                    csDecrypt.Close();

                                                    msDecrypt.Close();

                                                    shab = (new UnicodeEncoding()).GetString(fromEncrypt);

                                                    if (shab == "")
                                                    {
                                                        str = "";
                                                    }
                                                    else
                                                    {
                                                        str = shab;
                                                    }
                                                }

                                            }

                                            // Closed whether or not a row was found, before the
                                            // next pair reuses the command.
                                            reader1.Close();

                                            // Emptiness is tested before del_tegi runs, so advice
                                            // that becomes empty after cleaning is still added as
                                            // an empty line and still sets ok to false.
                                            if (str != "")
                                            {
                                                ok = false;

                                                str = del_tegi(str);

                                                line.Add(str);
                                            }

                                        }
                                    }
                                }
                            }
                        }

                    }

                }

                conn.Close();

            }

            // A passing result gets one empty message so Messages is not empty; a failing one
            // already holds its findings.
            if (ok == true)
            {
                line.Add("");
                n_nfs = new TherapyCheckResult(v_idre1.RName, v_idre2.RName, ok, line);
            }
            else
            {
                n_nfs = new TherapyCheckResult(v_idre1.RName, v_idre2.RName, ok, line);
            }


            return n_nfs;
        }

        /// <summary>
        /// Returns the text after a fixed chain of String.Replace calls. Each call works on the
        /// output of the one before, so a character produced by one step can be rewritten or
        /// removed by a later step; moving, adding or dropping a step changes the final text.
        /// Replace is called on the argument directly, so a null argument throws
        /// NullReferenceException. Every decrypted text in this class passes through it, but the
        /// plain precaution names do not.
        /// </summary>
        protected static string  del_tegi(string ss)
        {
            string s2;

            // Each step rebinds s3 to the new string, since Replace returns a new string and
            // leaves the old one unchanged.
            string s3 = ss;

            s2 = s3.Replace("™", "");
            s3 = s2;

            s2 = s3.Replace("˜", "ˆ");
            s3 = s2;

            s2 = s3.Replace("œ", "“");
            s3 = s2;

            s2 = s3.Replace("š", "œ");
            s3 = s2;

            s2 = s3.Replace("–", "–");
            s3 = s2;

            s2 = s3.Replace("™", "š");
            s3 = s2;

            s2 = s3.Replace("š", "–");
            s3 = s2;

            s2 = s3.Replace("˜", "“");
            s3 = s2;

            s2 = s3.Replace("“", "");
            s3 = s2;

            s2 = s3.Replace("ˆ", "˜");
            s3 = s2;

            s2 = s3.Replace("œ", "");
            s3 = s2;

            s2 = s3.Replace("–", "–");
            s3 = s2;

            s2 = s3.Replace("“", "");
            s3 = s2;

            s2 = s3.Replace("’", "“");
            s3 = s2;

            s2 = s3.Replace("ˆ", "");
            s3 = s2;

            s2 = s3.Replace("™", "“");
            s3 = s2;

            s2 = s3.Replace("’", "“");
            s3 = s2;

            s2 = s3.Replace("“", "–");
            s3 = s2;

            s2 = s3.Replace("ˆ", "’");
            s3 = s2;

            s2 = s3.Replace("š", "”");
            s3 = s2;

            s2 = s3.Replace("™", "");
            s3 = s2;

            s2 = s3.Replace("™", "™");
            s3 = s2;

            s2 = s3.Replace("”", "š");
            s3 = s2;

            s2 = s3.Replace("™", "œ");
            s3 = s2;

            s2 = s3.Replace("”", "");
            s3 = s2;

            s2 = s3.Replace("š", "–");
            s3 = s2;

            s2 = s3.Replace("œ", "");
            s3 = s2;

            s2 = s3.Replace("˜", "š");
            s3 = s2;

            s2 = s3.Replace("”", "");
            s3 = s2;

            s2 = s3.Replace("œ", "œ");
            s3 = s2;

            s2 = s3.Replace("œ", "š");
            s3 = s2;

            s2 = s3.Replace("˜", "š");
            s3 = s2;

            s2 = s3.Replace("™", "™");
            s3 = s2;

            s2 = s3.Replace("ˆ", "˜");
            s3 = s2;

            s2 = s3.Replace("–", "“");
            s3 = s2;

            s2 = s3.Replace("’", "");
            s3 = s2;

            s2 = s3.Replace("ˆ", "");
            s3 = s2;

            s2 = s3.Replace("ˆ", "");
            s3 = s2;

            s2 = s3.Replace("œ", "œ");
            s3 = s2;

            s2 = s3.Replace("˜", "ˆ");
            s3 = s2;

            s2 = s3.Replace("™", "œ");
            s3 = s2;

            s2 = s3.Replace("œ", "“");
            s3 = s2;

            s2 = s3.Replace("™", "");
            s3 = s2;

            s2 = s3.Replace("–", "");
            s3 = s2;

            return s3;
        }

        //Function checks Contra-indications with diagnosis and medications
        public static InteractionResult Check_Therapy_Disease(string constring, int DId, int PrId)
        {
            // Checks one diagnosis against one product. For each record id loaded for the product,
            // an ID_Type 2 row of INPHealthIssues_MNN gives the advice text and an ID_Type 1 row
            // gives the reference. Groups are loaded with LoadGroupsByName, and only one service
            // is built because there is a single product. A finding is added only when its advice
            // text is non-empty.
            string sqltext;

            Health.HealthIssue ip1;

            List<QueryService.NamedValue> labels1;
            List<QueryService.ItemGroup> groups1;
            // Holds the single service built for the product.
            List<QueryService> services = new List<QueryService>();

            Library_Dalverex_Product.ProductName v_idre;
            int i = 0;
            int j = 0;
            int r = 0;
            int MnnId;
            int DID;
            int kd;

            QueryService.Options options;
            QueryService service;
            string desc = "";
            string refs = "";
            string qq;
            string qq1;

            InteractionResult n_nfs;

            byte[] b36;

            List<string> line1 = new List<string>();
            List<string> ref1 = new List<string>();


            // A null issue, or one with an Id of zero or less, ends the check with null.
            ip1 = Health.HealthIssue.getINPHEALTHISSUEbyid(constring, DId);

            if (!((ip1 != null) && (ip1.Id > 0)))
            {
                return null;
            }

            v_idre = Library_Dalverex_Product.Get_IdRE_byPrId(constring, PrId);

            if (v_idre == null)
            {
                return null;
            }

            // A value of -1 from ReadFirstValue ends the check with null.
            MnnId = QueryService.ReadFirstValue(constring, v_idre.Id);

            if (MnnId == -1)
            {
                return null;
            }

            labels1 = QueryService.LoadLabels(constring, v_idre.Id);

            if (labels1.Count == 0)
            {
                return null;
            }

            groups1 = QueryService.LoadGroupsByName(constring, labels1, MnnId);

            if (groups1 == null)
            {
                return null;
            }

            options = new QueryService.Options(true, v_idre.RName, v_idre.Id, "", "", "", MnnId);

            if (options == null)
            {
                return null;
            }

            service = new QueryService(options, groups1);

            if (service == null)
            {
                return null;
            }

            services.Add(service);


            // Keys must be initialized before Key and Iv are used to build the decryptor that all
            // rows share.
            RijndaelDecryptor.InitializeKeys();

            RijndaelManaged RM = new RijndaelManaged();

            ICryptoTransform decryptor = RM.CreateDecryptor(RijndaelDecryptor.Key, RijndaelDecryptor.Iv);

            // With one service, i runs once, and every record id of the product is looked up
            // against the diagnosis id.
            if ((ip1.Id > 0) && (services.Count > 0))
            {

                // One connection and command serve both queries for every record; each reader is
                // closed before the next query.
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(constring);
                conn.Open();
                sqltext = "";

                System.Data.SqlClient.SqlCommand command1 = new System.Data.SqlClient.SqlCommand(sqltext, conn);

                DID = ip1.Id;

                for (i = 0; i < services.Count; i++)
                {
                    for (j = 0; j < services[i].GetGroups().Count; j++)
                    {
                        for (r = 0; r < services[i].GetGroups()[j].GetRecords().Count; r++)
                        {
                            // kd is the record id sent as ID_Prod_Subst; the diagnosis id goes in
                            // as @did.
                            kd = services[i].GetGroups()[j].GetRecords()[r].GetId();

                            sqltext = "select Advice, Advice_Ref from INPHealthIssues_MNN where INPHealthIssues_ID  = @did and ID_Type = 2 AND ID_Prod_Subst = @subst";
                            command1.CommandText = sqltext;
                            command1.Parameters.Clear();
                            command1.Parameters.AddWithValue("@did", DID.ToString());
                            command1.Parameters.AddWithValue("@subst", kd.ToString());

                            System.Data.SqlClient.SqlDataReader reader1 = command1.ExecuteReader();

                            // Reset for every record so text from a previous record is not added
                            // again.
                            desc = "";

                            if (reader1.Read())
                            {

                                // Column 0 (Advice) and column 1 (Advice_Ref) are both decrypted;
                                // a two-byte value gives an empty text.
                                b36 = (byte[])reader1.GetValue(0);
                                if (b36.Length == 2)
                                {
                                    qq = "";
                                }
                                else
                                {
                                    MemoryStream msDecrypt = new MemoryStream(b36);

                                    CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                                    byte[] fromEncrypt = new byte[b36.Length];


                                    Array.Resize(ref fromEncrypt, csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length));

                                    csDecrypt.Close();

                                    msDecrypt.Close();

                                    qq = (new UnicodeEncoding()).GetString(fromEncrypt);

                                    qq = del_tegi(qq);

                                }

                                b36 = (byte[])reader1.GetValue(1);
                                if (b36.Length == 2)
                                {
                                    qq1 = "";
                                }
                                else
                                {
                                    MemoryStream msDecrypt = new MemoryStream(b36);

                                    CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                                    byte[] fromEncrypt = new byte[b36.Length];


                                    Array.Resize(ref fromEncrypt, csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length));

                                    csDecrypt.Close();

                                    msDecrypt.Close();

                                    qq1 = (new UnicodeEncoding()).GetString(fromEncrypt);

                                    qq1 = del_tegi(qq1);

                                }

                                // The Advice_Ref text wins when it is non-empty, and the Advice
                                // text is used only when Advice_Ref is empty. Example: Advice "A"
                                // with Advice_Ref "B" gives "B"; Advice "A" with an empty
                                // Advice_Ref gives "A".
                                if (qq1 != "")
                                {
                                    desc = qq1;
                                }
                                else
                                {
                                    desc = qq;
                                }
                            }

                            // Must be closed before the second query runs on the same connection.
                            reader1.Close();

                            // Second query: the same diagnosis and record but ID_Type 1. Only its
                            // Advice column is decrypted, and that text becomes the reference.
                            sqltext = "select Advice, Advice_Ref from INPHealthIssues_MNN where INPHealthIssues_ID = @did and ID_Type = 1 AND ID_Prod_Subst = @subst";
                            command1.CommandText = sqltext;
                            command1.Parameters.Clear();
                            command1.Parameters.AddWithValue("@did", DID.ToString());
                            command1.Parameters.AddWithValue("@subst", kd.ToString());

                            reader1 = command1.ExecuteReader();

                            refs = "";

                            if (reader1.Read())
                            {

                                // Only the Advice column of the ID_Type 1 row is read; a two-byte
                                // value leaves the reference empty.
                                b36 = (byte[])reader1.GetValue(0);
                                if (b36.Length == 2)
                                {
                                    refs = "";
                                }
                                else
                                {
                                    MemoryStream msDecrypt = new MemoryStream(b36);

                                    CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

                                    byte[] fromEncrypt = new byte[b36.Length];


                                    Array.Resize(ref fromEncrypt, csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length));


                                    csDecrypt.Close();

                                    msDecrypt.Close();

                                    qq = (new UnicodeEncoding()).GetString(fromEncrypt);

                                    refs = del_tegi(qq);
                                }
                            }

                            reader1.Close();

                            // A record with no ID_Type 2 advice is skipped even if an ID_Type 1
                            // reference exists, which keeps both lists aligned.
                            if (desc != "")
                            {
                                line1.Add(desc);
                                ref1.Add(refs);
                            }
                        }
                    }
                }


                conn.Close();

            }


            // When no record had advice, one empty entry is left in each list.
            if (line1.Count <= 0)
            {
                line1.Add("");
                ref1.Add("");
            }

            // The diagnosis name comes first and the product name second.
            n_nfs = new InteractionResult(ip1.NAME, v_idre.RName, line1, ref1);

            return n_nfs;
        }

    }

}
