/*
 * Reads product data from a SQL Server database and shapes it into small nested object graphs: an
 * item holds sub-molecules, sub-molecules and packs hold lists of active principles, and a form
 * holds one main principle. Every public static method takes a connection string, opens its own
 * SqlConnection and runs its queries through one SqlCommand whose CommandText is swapped between
 * steps. Each SqlDataReader is closed before the next query runs, because a connection without
 * multiple active result sets allows only one open reader at a time. Most product-scoped methods
 * first check that the product row exists and then count child rows, returning null when either
 * step finds nothing, and the catalog methods return null on an empty table. Column values become
 * strings through string.Format and are parsed back with int.Parse wherever an integer is needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Library_MIRENO_Dalverex;

namespace Library_MIRENO_Dalverex
{
    /// <summary>
    /// Holds no state of its own: the nested classes are plain data holders and each static method
    /// is an independent round trip that opens and closes its own connection.
    /// </summary>
    public class Library_Dalverex_Export
    {
        /// <summary>
        /// One product row with its sub-molecules; Get_Items_byPrId builds one per matching PRODUIT
        /// row, and Mol_Item may hold a single placeholder Sub_Mol when the product has no
        /// PRELEMENT rows.
        /// </summary>
        public class Item
        {
            private int id_Item;
            private string desc_Item;
            private List<Sub_Mol> sub_Mol;

            /// <summary>
            /// Assigns through the properties; the list reference is stored as passed, so later
            /// changes to the caller's list show through Mol_Item.
            /// </summary>
            public Item(int id, string desc, List<Sub_Mol> sb)
            {
                this.ID_Item = id;
                this.Desc_Item = desc;
                this.Mol_Item = sb;
            }

            public int ID_Item
            {
                get { return id_Item; }
                set { id_Item = value; }
            }

            public string Desc_Item
            {
                get { return desc_Item; }
                set { desc_Item = value; }
            }

            public List<Sub_Mol> Mol_Item
            {
                get { return sub_Mol; }
                set { sub_Mol = value; }
            }
        }

        /// <summary>
        /// A sub-molecule with its active principles; the export methods also use an instance with
        /// ID -1, name "Not Available" and a null list as a placeholder when a product has no
        /// PRELEMENT rows, so callers must check ActivePrinciples for null before iterating.
        /// </summary>
        public class Sub_Mol
        {
            private int id_mol;
            private string name_mol;
            List<ActivePrinciple> pa;


            /// <summary>
            /// Stores the list reference as given, so a null argument leaves ActivePrinciples null.
            /// </summary>
            public Sub_Mol(int id_mol, string name_mol, List<ActivePrinciple> pa)
            {
                this.ID_mol = id_mol;
                this.Name_mol = name_mol;
                this.ActivePrinciples = pa;
            }

            public int ID_mol
            {
                get
                {
                    return id_mol;
                }
                set
                {
                    id_mol = value;
                }
            }

            public string Name_mol
            {
                get
                {
                    return this.name_mol;
                }
                set
                {
                    this.name_mol = value;
                }
            }

            public List<ActivePrinciple> ActivePrinciples
            {
                get
                {
                    return pa;
                }
                set
                {
                    pa = value;
                }
            }
        }

        /// <summary>
        /// A packing entry: ID comes from the pack row id, Bar from its label text, and
        /// ActivePrinciples from the quantity, unit and substitute rows collected for that pack.
        /// </summary>
        public class Pack
        {
            private int id;
            private string bar;
            private List<ActivePrinciple> pa;
            /// <summary>
            /// Stores the three values through the properties; the list is kept by reference.
            /// </summary>
            public Pack(int id, string bar, List<ActivePrinciple> pa)
            {
                this.ID = id;
                this.Bar = bar;
                ActivePrinciples = pa;
            }

            public int ID
            {
                get
                {
                    return id;
                }
                set
                {
                    id = value;
                }
            }

            public string Bar
            {
                get
                {
                    return this.bar;
                }
                set
                {
                    this.bar = value;
                }
            }

            public List<ActivePrinciple> ActivePrinciples
            {
                get
                {
                    return pa;
                }
                set
                {
                    pa = value;
                }
            }
        }

        /// <summary>
        /// A generic id, name and quantity triple; Quan stays text because every value is read
        /// through string.Format and may be empty, for example when a quantity of "Unite" is
        /// blanked in Get_Packing_Product.
        /// </summary>
        public class ActivePrinciple
        {
            private int id;
            private string name;
            private string quan;
            public ActivePrinciple(int id, string name, string quan)
            {
                this.ID = id;
                this.Name = name;
                this.Quan = quan;
            }

            public int ID
            {
                get
                {
                    return id;
                }
                set
                {
                    id = value;
                }
            }

            public string Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    this.name = value;
                }
            }

            public string Quan
            {
                get
                {
                    return this.quan;
                }
                set
                {
                    this.quan = value;
                }
            }
        }

        /// <summary>
        /// A pharmaceutical form row together with the one principle read from the same result row
        /// in Get_Form_byPrId.
        /// </summary>
        public class Form
        {
            private int id;
            private string name;
            private string sname;
            private ActivePrinciple pa;
            /// <summary>
            /// Stores the four values; the principle object is kept by reference.
            /// </summary>
            public Form(int id, string name, string sname, ActivePrinciple pa)
            {
                this.ID = id;
                this.Name = name;
                this.ShortName = sname;
                this.MainPrinciple = pa;
            }

            public int ID
            {
                get
                {
                    return id;
                }
                set
                {
                    id = value;
                }
            }

            public string Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    this.name = value;
                }
            }
            public string ShortName
            {
                get
                {
                    return this.sname;
                }
                set
                {
                    this.sname = value;
                }
            }
            public ActivePrinciple MainPrinciple
            {
                get
                {
                    return pa;
                }
                set
                {
                    pa = value;
                }
            }
        }

        /// <summary>
        /// Reused by several catalog readers: Get_All_Unit fills only ShortName, Get_All_Packing
        /// fills only Name, Get_All_Form fills both, and Get_ALL_Comp fills both from composition
        /// columns.
        /// </summary>
        public class Unit
        {
            private int id;
            private string name;
            private string sname;
            public Unit(int id, string name, string sname)
            {
                this.ID = id;
                this.Name = name;
                this.ShortName = sname;
            }

            public int ID
            {
                get
                {
                    return id;
                }
                set
                {
                    id = value;
                }
            }

            public string Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    this.name = value;
                }
            }
            public string ShortName
            {
                get
                {
                    return this.sname;
                }
                set
                {
                    this.sname = value;
                }
            }
        }

        /// <summary>
        /// Walks from one product to its sub-elements, then to their packs and units, returning a
        /// list of Item objects, or null when the product row is absent or the count is zero.
        /// </summary>
        public static List<Item> Get_Items_byPrId(string constring, int PrId)
        {
            List<Sub_Mol> SB_Mol = null;
            SqlConnection cnn = new SqlConnection(constring);
            String sql;
            SqlCommand cmd;
            SqlDataReader reader;
            String ID_Item = "", Desc_Item = "", OCP = "", ID_SB_Mol = "", Name_SB_Mol = "", ID_PACK = "", Quan_Unit = "", OCU2 = "", OCU1 = "", ID_pa_pack = "";
            int Count_Item, Count_SubM, Count1, Count2, Count3;
            String[] List_SB_ID;
            String[] List_SB_ID2;
            int[] List_Mol_ID;
            List<Item> Items = null;
            List<Library_Dalverex_Product.Pack> Pack_List;
            List<ActivePrinciple> ListPa;


            // Acts as an existence check: with no row the reader and connection are closed and
            // null is returned before any other query runs.
            sql = "Select NOMC,CLUB,OCP from PRODUIT WHERE ID =" + PrId;
            cmd = new SqlCommand(sql, cnn);
            cnn.Open();
            reader = cmd.ExecuteReader();
            if (!reader.Read())
            {
                reader.Close();
                cnn.Close();
                return null;
            }
            ID_Item = string.Format("{0}", reader[0]);
            Desc_Item = string.Format("{0}", reader[1]);
            OCP = string.Format("{0}", reader[2]);
            reader.Close();

            // The count sizes the two arrays below; a count of zero skips all further queries and
            // the method returns null.
            sql = "Select count(*) from PRODUIT WHERE ID =" + PrId;
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
            Count_Item = 0;
            // count(*) yields one row, so the loop runs once and leaves that value in Count_Item.
            while (reader.Read())
            {
                String Cit = string.Format("{0}", reader[0]);
                Count_Item = int.Parse(Cit);
            }

            reader.Close();
            if (Count_Item != 0)
            {
                Items = new List<Item>();

                // Parallel arrays: index i holds the ID and the CLUB text of the same PRODUIT row,
                // so both must be filled in one pass to stay aligned.
                List_SB_ID = new String[Count_Item];
                List_SB_ID2 = new String[Count_Item];
                sql = "Select ID,CLUB from PRODUIT WHERE ID =" + PrId;
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();
                Count1 = 0;
                while (reader.Read())
                {
                    ID_Item = string.Format("{0}", reader[0]);
                    Desc_Item = string.Format("{0}", reader[1]);
                    List_SB_ID[Count1] = ID_Item;
                    List_SB_ID2[Count1] = Desc_Item;
                    Count1++;
                }
                reader.Close();

                // Count_Item is reused here as the item index, bounded by the array length rather
                // than by the count value it held before.
                for (Count_Item = 0; Count_Item < List_SB_ID.Count(); Count_Item++)
                {
                    // A fresh list per item keeps sub-molecules of one item from appearing under
                    // the next.
                    SB_Mol = new List<Sub_Mol>();

                    // Counts PRELEMENT rows whose IP equals this item id; the result sizes
                    // List_Mol_ID and decides whether a placeholder is used.
                    sql = "Select count(*) from PRELEMENT WHERE IP = " + List_SB_ID[Count_Item];
                    cmd.CommandText = sql;
                    reader = cmd.ExecuteReader();
                    Count_SubM = 0;
                    while (reader.Read())
                    {
                        String Cit = string.Format("{0}", reader[0]);
                        Count_SubM = int.Parse(Cit);
                    }

                    reader.Close();
                    // Example: an item with id 42 and no PRELEMENT rows is added as Item(42, its
                    // CLUB text, [Sub_Mol(-1, "Not Available", null)]) and the loop moves to the
                    // next item.
                    if (Count_SubM == 0)
                    {
                        SB_Mol.Add(new Sub_Mol(-1, "Not Available", null));
                        Items.Add(new Item(int.Parse(List_SB_ID[Count_Item]), List_SB_ID2[Count_Item], SB_Mol));
                        continue;
                    }

                    List_Mol_ID = new int[Count_SubM];

                    // Only the IPE column is read from each row; every value is parsed to int and
                    // stored in order.
                    sql = "Select IPE,NOM from PRELEMENT WHERE IP = " + List_SB_ID[Count_Item];
                    cmd.CommandText = sql;
                    reader = cmd.ExecuteReader();
                    Count1 = 0;
                    while (reader.Read())
                    {
                        ID_SB_Mol = string.Format("{0}", reader[0]);
                        List_Mol_ID[Count1] = int.Parse(ID_SB_Mol);
                        Count1++;
                    }
                    reader.Close();

                    // Each sub-element id gets its own pack list and principle list, both rebuilt
                    // per iteration.
                    for (Count2 = 0; Count2 < Count_SubM; Count2++)
                    {
                        Pack_List = new List<Library_Dalverex_Product.Pack>();
                        ListPa = new List<ActivePrinciple>();

                        // The query text is the string returned by StringDecoder.Decode with the
                        // sub-element id appended; its first two columns become the sub-molecule
                        // id and name.
                        sql = StringDecoder.Decode("", 6) + List_Mol_ID[Count2].ToString();
                        cmd.CommandText = sql;
                        reader = cmd.ExecuteReader();
                        // When that query returns no row the sub-element is skipped completely,
                        // with no placeholder, so an item can end up with fewer sub-molecules than
                        // Count_SubM.
                        if (!reader.Read())
                        {
                            reader.Close();
                            continue;
                        }
                        ID_SB_Mol = string.Format("{0}", reader[0]);
                        Name_SB_Mol = string.Format("{0}", reader[1]);
                        reader.Close();

                        // Pack query text joins two StringDecoder.Decode results around the item
                        // id and the sub-element id; each row's four columns go into a
                        // Library_Dalverex_Product.Pack.
                        sql = StringDecoder.Decode("", 4) + List_SB_ID[Count_Item] + StringDecoder.Decode("", 3) + List_Mol_ID[Count2].ToString();
                        cmd.CommandText = sql;
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            ID_PACK = string.Format("{0}", reader[0]);
                            OCU1 = string.Format("{0}", reader[1]);
                            OCU2 = string.Format("{0}", reader[2]);
                            ID_pa_pack = string.Format("{0}", reader[3]);
                            Pack_List.Add(new Library_Dalverex_Product.Pack(int.Parse(ID_PACK), OCU1, OCU2, ID_pa_pack));
                        }
                        reader.Close();

                        // Each pack yields one principle: id is the pack's UnitID parsed as int,
                        // name is the UNITE NOM for that id, and quantity is PerPack; a
                        // non-numeric UnitID makes int.Parse throw FormatException.
                        for (Count3 = 0; Count3 < Pack_List.Count; Count3++)
                        {
                            sql = "Select NOM From UNITE WHERE ID=" + Pack_List[Count3].UnitID;
                            cmd.CommandText = sql;
                            reader = cmd.ExecuteReader();
                            // Reset before each lookup so a unit id with no UNITE row gives an
                            // empty name instead of the previous pack's unit name.
                            Quan_Unit = "";
                            if (reader.Read())
                            {
                                Quan_Unit = string.Format("{0}", reader[0]);
                            }
                            reader.Close();
                            ListPa.Add(new ActivePrinciple(int.Parse(Pack_List[Count3].UnitID), Quan_Unit, Pack_List[Count3].PerPack));
                        }

                        // ID_SB_Mol still holds the first column from the sub-element query, so
                        // int.Parse fails if that column is empty or non-numeric.
                        SB_Mol.Add(new Sub_Mol(int.Parse(ID_SB_Mol), Name_SB_Mol, ListPa));
                    }
                    // The item is added even when every sub-element was skipped, in which case its
                    // Mol_Item is an empty list rather than a placeholder.
                    Items.Add(new Item(int.Parse(List_SB_ID[Count_Item]), List_SB_ID2[Count_Item], SB_Mol));
                }

            }
            else
            {
                Items = null;
            }

            // Reached on both branches; any exception earlier leaves the connection to be released
            // by the garbage collector.
            cnn.Close();

            return Items;
        }

        /// <summary>
        /// Runs the same traversal as Get_Items_byPrId but appends every sub-molecule of every
        /// matching product row to one flat list, without wrapping them in Item objects; returns
        /// null when the product row is absent or the count is zero.
        /// </summary>
        public static List<Sub_Mol> Get_Sub_Mol_byPrId(string constring, int PrId)
        {
            List<Sub_Mol> SB_Mol = null;
            SqlConnection cnn = new SqlConnection(constring);
            String sql;
            SqlCommand cmd;
            SqlDataReader reader;
            String ID_Item = "", Desc_Item = "", OCP = "", ID_SB_Mol = "", Name_SB_Mol = "", ID_PACK = "", Quan_Unit = "", OCU2 = "", OCU1 = "", ID_pa_pack = "";
            int Count_Item, Count_SubM, Count1, Count2, Count3;
            String[] List_SB_ID;
            String[] List_SB_ID2;
            int[] List_Mol_ID;
            List<Library_Dalverex_Product.Pack> Pack_List;
            List<ActivePrinciple> ListPa;


            sql = "Select NOMC,CLUB,OCP from PRODUIT WHERE ID =" + PrId;
            cmd = new SqlCommand(sql, cnn);
            cnn.Open();
            reader = cmd.ExecuteReader();
            if (!reader.Read())
            {
                reader.Close();
                cnn.Close();
                return null;
            }
            ID_Item = string.Format("{0}", reader[0]);
            Desc_Item = string.Format("{0}", reader[1]);
            OCP = string.Format("{0}", reader[2]);
            reader.Close();

            sql = "Select count(*) from PRODUIT WHERE ID =" + PrId;
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
            Count_Item = 0;
            while (reader.Read())
            {
                String Cit = string.Format("{0}", reader[0]);
                Count_Item = int.Parse(Cit);
            }

            reader.Close();
            if (Count_Item != 0)
            {

                // The single result list is shared by all items, so sub-molecules of different
                // product rows end up adjacent with no separator.
                SB_Mol = new List<Sub_Mol>();

                List_SB_ID = new String[Count_Item];
                List_SB_ID2 = new String[Count_Item];
                sql = "Select ID,CLUB from PRODUIT WHERE ID =" + PrId;
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();
                Count1 = 0;
                while (reader.Read())
                {
                    ID_Item = string.Format("{0}", reader[0]);
                    Desc_Item = string.Format("{0}", reader[1]);
                    List_SB_ID[Count1] = ID_Item;
                    List_SB_ID2[Count1] = Desc_Item;
                    Count1++;
                }
                reader.Close();

                for (Count_Item = 0; Count_Item < List_SB_ID.Count(); Count_Item++)
                {
                    sql = "Select count(*) from PRELEMENT WHERE IP = " + List_SB_ID[Count_Item];
                    cmd.CommandText = sql;
                    reader = cmd.ExecuteReader();
                    Count_SubM = 0;
                    while (reader.Read())
                    {
                        // Name_SB_Mol briefly holds the count text here; it is overwritten by the
                        // sub-element query before it is used as a name.
                        Name_SB_Mol = string.Format("{0}", reader[0]);
                        Count_SubM = int.Parse(Name_SB_Mol);
                    }

                    reader.Close();

                    if (Count_SubM == 0)
                    {
                        // The placeholder goes straight into the flat list, so one "Not Available"
                        // entry appears for each item without sub-elements.
                        SB_Mol.Add(new Sub_Mol(-1, "Not Available", null));
                        continue;
                    }

                    List_Mol_ID = new int[Count_SubM];

                    sql = "Select IPE,NOM from PRELEMENT WHERE IP = " + List_SB_ID[Count_Item];
                    cmd.CommandText = sql;
                    reader = cmd.ExecuteReader();
                    Count1 = 0;
                    while (reader.Read())
                    {
                        ID_SB_Mol = string.Format("{0}", reader[0]);
                        List_Mol_ID[Count1] = int.Parse(ID_SB_Mol);
                        Count1++;
                    }
                    reader.Close();

                    for (Count2 = 0; Count2 < Count_SubM; Count2++)
                    {
                        Pack_List = new List<Library_Dalverex_Product.Pack>();
                        ListPa = new List<ActivePrinciple>();

                        // Same sub-element lookup as in Get_Items_byPrId but built from a
                        // different StringDecoder.Decode result; no row skips the sub-element.
                        sql = StringDecoder.Decode("", 1) + List_Mol_ID[Count2].ToString();
                        cmd.CommandText = sql;
                        reader = cmd.ExecuteReader();
                        if (!reader.Read())
                        {
                            reader.Close();
                            continue;
                        }
                        ID_SB_Mol = string.Format("{0}", reader[0]);
                        Name_SB_Mol = string.Format("{0}", reader[1]);
                        reader.Close();

                        // Pack rows for the current item and sub-element; they are converted to
                        // principles exactly as in Get_Items_byPrId.
                        sql = StringDecoder.Decode("", 6) + List_SB_ID[Count_Item] + StringDecoder.Decode("", 2) + List_Mol_ID[Count2].ToString();
                        cmd.CommandText = sql;
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            ID_PACK = string.Format("{0}", reader[0]);
                            OCU1 = string.Format("{0}", reader[1]);
                            OCU2 = string.Format("{0}", reader[2]);
                            ID_pa_pack = string.Format("{0}", reader[3]);
                            Pack_List.Add(new Library_Dalverex_Product.Pack(int.Parse(ID_PACK), OCU1, OCU2, ID_pa_pack));
                        }
                        reader.Close();

                        for (Count3 = 0; Count3 < Pack_List.Count; Count3++)
                        {
                            sql = "Select NOM From UNITE WHERE ID=" + Pack_List[Count3].UnitID;
                            cmd.CommandText = sql;
                            reader = cmd.ExecuteReader();
                            Quan_Unit = "";
                            if (reader.Read())
                            {
                                Quan_Unit = string.Format("{0}", reader[0]);
                            }
                            reader.Close();
                            // Principle id is the parsed UnitID, name the UNITE NOM or empty when
                            // none matches, and quantity the pack's PerPack.
                            ListPa.Add(new ActivePrinciple(int.Parse(Pack_List[Count3].UnitID), Quan_Unit, Pack_List[Count3].PerPack));
                        }

                        SB_Mol.Add(new Sub_Mol(int.Parse(ID_SB_Mol), Name_SB_Mol, ListPa));
                    }
                }
            }
            else
            {
                SB_Mol = null;
            }

            cnn.Close();

            return SB_Mol;
        }

        /// <summary>
        /// Builds the packing list of one product from PACKORG rows, giving each pack a quantity or
        /// unit principle followed by its substitutes from PACKSUBS; returns null when the product
        /// row is missing or it has no PACKORG rows.
        /// </summary>
        public static List<Pack> Get_Packing_Product(string constring, int PrId)
        {
            int Count_Item, Count1;
            string ID_Item = string.Empty, Desc_Item = string.Empty, OCP = string.Empty, ID_SB_Mol = string.Empty, ID_PACK = string.Empty, Pack_Bar = string.Empty, Quan_Unit = string.Empty, OCU1 = string.Empty, OCU2 = string.Empty, ID_pa_pack = string.Empty;
            SqlConnection cnn = new SqlConnection(constring);
            string sql;
            SqlCommand cmd;
            SqlDataReader reader;
            int[] List_Quan1, List_Quan2;
            string[] List_Quan;
            List<Library_Dalverex_Product.Pack> Pac;
            List<Pack> ListPack;
            List<ActivePrinciple> List_Sb;
            Library_Dalverex_Product.Pack Current_Pack;


            // Existence check only; when the row is missing the connection is closed and null
            // returned.
            sql = "Select ID,CLUB,OCP from PRODUIT WHERE ID =" + PrId;
            cmd = new SqlCommand(sql, cnn);
            cnn.Open();
            reader = cmd.ExecuteReader();
            if (!reader.Read())
            {
                reader.Close();
                cnn.Close();
                return null;
            }
            ID_Item = string.Format("{0}", reader[0]);
            Desc_Item = string.Format("{0}", reader[1]);
            OCP = string.Format("{0}", reader[2]);
            reader.Close();

            // Counts PACKORG rows for the product; the three arrays below are sized from it, and
            // zero returns null.
            sql = "Select count(*) from PACKORG WHERE IP =" + PrId;
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
            Count_Item = 0;
            while (reader.Read())
            {
                String Cit = string.Format("{0}", reader[0]);

                Count_Item = int.Parse(Cit);

            }
            reader.Close();

            if (Count_Item == 0)
            {
                cnn.Close();
                return null;
            }

            // Pac collects every pack read during the loop, but only its last element is inspected
            // through Current_Pack in each iteration.
            Pac = new List<Library_Dalverex_Product.Pack>();
            List_Quan1 = new int[Count_Item];
            List_Quan2 = new int[Count_Item];
            List_Quan = new string[Count_Item];

            ListPack = new List<Pack>();

            // Parallel arrays: List_Quan2 gets IPO, List_Quan gets LIBPACK, List_Quan1 gets CPACK;
            // a row (7, "Box", 12) fills index 0 with 7, "Box" and 12.
            sql = "Select IPO,LIBPACK,CPACK from PACKORG WHERE IP = " + PrId;
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
            Count1 = 0;
            while (reader.Read())
            {
                Pack_Bar = string.Format("{0}", reader[0]);
                OCP = string.Format("{0}", reader[1]);
                ID_Item = string.Format("{0}", reader[2]);

                List_Quan2[Count1] = int.Parse(Pack_Bar);
                List_Quan[Count1] = OCP;
                List_Quan1[Count1] = int.Parse(ID_Item);
                Count1++;
            }
            reader.Close();

            for (Count1 = 0; Count1 < Count_Item; Count1++)
            {
                // Each pack starts with its own principle list so entries never carry over between
                // packs.
                List_Sb = new List<ActivePrinciple>();

                // Lookup keyed by the CPACK value; with no row the reader is closed and the pack
                // receives only its PACKSUBS entries.
                sql = StringDecoder.Decode("", 8) + List_Quan1[Count1];
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    ID_PACK = string.Format("{0}", reader[0]);
                    OCU1 = string.Format("{0}", reader[1]);
                    OCU2 = string.Format("{0}", reader[2]);
                    ID_pa_pack = string.Format("{0}", reader[3]);
                    Pac.Add(new Library_Dalverex_Product.Pack(int.Parse(ID_PACK), OCU1, OCU2, ID_pa_pack));
                    reader.Close();

                    Current_Pack = Pac[Pac.Count - 1];
                    // Compared as text: PerPack "20" adds (13, "Quantity", "20") and stops here;
                    // only the exact string "0" moves on to the unit test, so "00" or " 0" still
                    // takes the quantity branch.
                    if (Current_Pack.PerPack != "0")
                    {
                        List_Sb.Add(new ActivePrinciple(13, "Quantity", Current_Pack.PerPack));
                    }
                    else if (Current_Pack.UnitID != "Unite")
                    {
                        // Reached when PerPack is "0" and UnitID is not the literal "Unite"; the
                        // UNITE name for that id is fetched and no entry is added when no row
                        // matches.
                        sql = "Select NOM From UNITE WHERE ID=" + Current_Pack.UnitID;
                        cmd.CommandText = sql;
                        reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            Quan_Unit = string.Format("{0}", reader[0]);

                            // The entry's id is UnitID parsed as int and its quantity is
                            // Current_Pack.Quant rather than PerPack.
                            List_Sb.Add(new ActivePrinciple(int.Parse(Current_Pack.UnitID), Quan_Unit, Current_Pack.Quant));
                        }
                        reader.Close();
                    }
                }
                else
                {
                    reader.Close();
                }

                // Substitutes keyed by the same CPACK value, ordered by ORDRE, and appended after
                // any quantity or unit entry, so that entry, when present, is always first.
                sql = "Select IPO,PASUBTR,PACTLB from PACKSUBS WHERE IPO =" + List_Quan1[Count1] + " Order By ORDRE";
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    ID_Item = string.Format("{0}", reader[0]);
                    ID_SB_Mol = string.Format("{0}", reader[1]);
                    OCP = string.Format("{0}", reader[2]);
                    // A PACTLB value of "Unite" is stored as an empty quantity; every other value
                    // is kept as read.
                    if (OCP == "Unite")
                    {
                        OCP = "";
                    }

                    // The principle id is the IPO column, so all substitutes of one pack share
                    // that id and differ only by name and quantity.
                    List_Sb.Add(new ActivePrinciple(int.Parse(ID_Item), ID_SB_Mol, OCP));
                }
                reader.Close();

                // Example: a pack whose LIBPACK is empty gets Bar "Unit", while "Box" is kept as
                // is.
                if (List_Quan[Count1] == "")
                {
                    List_Quan[Count1] = "Unit";
                }

                // The pack id is the IPO value read for this index, not the CPACK key used by the
                // two lookups.
                ListPack.Add(new Pack(List_Quan2[Count1], List_Quan[Count1], List_Sb));
            }

            cnn.Close();

            return ListPack;
        }

        /// <summary>
        /// Reads every form row returned by one query built from StringDecoder.Decode and the
        /// product id; unlike the other readers it returns an empty list, not null, when nothing
        /// matches.
        /// </summary>
        public static List<Form> Get_Form_byPrId(string constring, int PrId)
        {
            List<Form> ListForm = new List<Form>();
            SqlConnection cnn = new SqlConnection(constring);
            String sql = StringDecoder.Decode("", 0) + PrId;
            SqlCommand cmd = new SqlCommand(sql, cnn);
            SqlDataReader reader;

            String id = "", name = "", sname = "", id_pa = "", name_pa = "", quan = "";

            cnn.Open();
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                id = string.Format("{0}", reader[0]);
                name = string.Format("{0}", reader[1]);
                sname = string.Format("{0}", reader[2]);
                id_pa = string.Format("{0}", reader[3]);
                name_pa = string.Format("{0}", reader[4]);
                quan = string.Format("{0}", reader[5]);

                // Columns 0 to 2 fill the form and columns 3 to 5 its principle; a DBNull id
                // formats as an empty string and makes int.Parse throw FormatException.
                ListForm.Add(new Form(int.Parse(id), name, sname, new ActivePrinciple(int.Parse(id_pa), name_pa, quan)));
            }
            reader.Close();
            cnn.Close();
            return ListForm;
        }

        /// <summary>
        /// Returns every UNITE row as a Unit with an empty Name and NOM as ShortName, or null when
        /// the table is empty.
        /// </summary>
        public static List<Unit> Get_All_Unit(string constring)
        {
            List<Unit> ListUnit;
            SqlConnection cnn = new SqlConnection(constring);
            // The count only decides between returning null and reading the rows; the list itself
            // grows with whatever the second query returns.
            String sql = "Select count(*) from UNITE";
            SqlCommand cmd = new SqlCommand(sql, cnn);
            SqlDataReader reader;

            String id = "", sname = "";
            int count = 0;

            cnn.Open();
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                String Cit = string.Format("{0}", reader[0]);

                count = int.Parse(Cit);

            }
            reader.Close();
            if (count == 0)
            {
                cnn.Close();
                return null;
            }
            else
            {
                sql = "Select ID,NOM from UNITE";
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();
                ListUnit = new List<Unit>();

                count = 0;
                while (reader.Read())
                {

                    id = string.Format("{0}", reader[0]);
                    sname = string.Format("{0}", reader[1]);


                    // Name is left empty and NOM goes to ShortName, so callers must read ShortName
                    // for the unit label.
                    ListUnit.Add(new Unit(int.Parse(id), "", sname));

                    count++;
                }
                reader.Close();
                cnn.Close();
                return ListUnit;
            }

        }

        /// <summary>
        /// Returns every CARCAT row as a Unit with NOM as Name and an empty ShortName, or null when
        /// the table is empty.
        /// </summary>
        public static List<Unit> Get_All_Packing(string constring)
        {
            List<Unit> ListUnit;
            SqlConnection cnn = new SqlConnection(constring);
            String sql = "Select count(*) from CARCAT";
            SqlCommand cmd = new SqlCommand(sql, cnn);
            SqlDataReader reader;

            String id = "", name = "";
            int count = 0;

            cnn.Open();
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                String Cit = string.Format("{0}", reader[0]);

                count = int.Parse(Cit);

            }
            reader.Close();
            if (count == 0)
            {
                cnn.Close();
                return null;
            }
            else
            {
                sql = "Select ID,NOM from CARCAT";
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();
                ListUnit = new List<Unit>();

                count = 0;
                while (reader.Read())
                {

                    id = string.Format("{0}", reader[0]);
                    name = string.Format("{0}", reader[1]);


                    // Here the label goes to Name, the opposite slot from Get_All_Unit.
                    ListUnit.Add(new Unit(int.Parse(id), name, ""));

                    count++;
                }
                reader.Close();
                cnn.Close();
                return ListUnit;
            }

        }

        /// <summary>
        /// Returns every FORME row as a Unit carrying both the full name and NOM_ABREGE as
        /// ShortName, or null when the table is empty.
        /// </summary>
        public static List<Unit> Get_All_Form(string constring)
        {
            List<Unit> ListUnit;
            SqlConnection cnn = new SqlConnection(constring);
            String sql = "Select count(*) from FORME";
            SqlCommand cmd = new SqlCommand(sql, cnn);
            SqlDataReader reader;

            String id = "", name = "", sname = "";
            int count = 0;

            cnn.Open();
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                String Cit = string.Format("{0}", reader[0]);

                count = int.Parse(Cit);

            }
            reader.Close();
            if (count == 0)
            {
                cnn.Close();
                return null;
            }
            else
            {
                sql = "Select ID,NOM,NOM_ABREGE from FORME";
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();
                ListUnit = new List<Unit>();

                count = 0;
                while (reader.Read())
                {

                    id = string.Format("{0}", reader[0]);
                    name = string.Format("{0}", reader[1]);
                    sname = string.Format("{0}", reader[2]);


                    // Both name slots are filled, so this reader is the one where Name and
                    // ShortName each hold data.
                    ListUnit.Add(new Unit(int.Parse(id), name, sname));

                    count++;
                }
                reader.Close();
                cnn.Close();
                return ListUnit;
            }

        }
        /// <summary>
        /// Returns every DT_COMPOSITION row as a Unit, or null when the table is empty even though
        /// the list is created before the count is checked.
        /// </summary>
        public static List<Unit> Get_ALL_Comp(string constring)
        {
            List<Unit> ListUnit = new List<Unit>();
            SqlConnection cnn = new SqlConnection(constring);
            String sql = "Select count(*) from DT_COMPOSITION";
            SqlCommand cmd = new SqlCommand(sql, cnn);
            SqlDataReader reader;

            String id = "", name = "", sname = "";
            int count = 0;

            cnn.Open();
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                String Cit = string.Format("{0}", reader[0]);

                count = int.Parse(Cit);

            }
            reader.Close();
            if (count == 0)
            {
                cnn.Close();
                return null;
            }

            else
            {
                sql = "Select ID,dtP,Corps from DT_COMPOSITION";
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();

                count = 0;
                while (reader.Read())
                {

                    id = string.Format("{0}", reader[0]);
                    sname = string.Format("{0}", reader[1]);
                    name = string.Format("{0}", reader[2]);


                    // The variable names are swapped: dtP, held in sname, becomes Name, and Corps,
                    // held in name, becomes ShortName.
                    ListUnit.Add(new Unit(int.Parse(id), sname, name));

                    count++;
                }
                reader.Close();
                cnn.Close();
                return ListUnit;
            }

        }

        /// <summary>
        /// Follows the shape of Get_Packing_Product with all query text and literals taken from
        /// StringDecoder.Decode; each pack receives only the rows of one per-pack query, with no
        /// separate quantity or unit entry.
        /// </summary>
        public static List<Pack> Get_Pack_byPrId(string constring, int PrId)
        {
            int Count_Item, Count1;
            string ID_Item = string.Empty, Desc_Item = string.Empty, OCP = string.Empty, ID_SB_Mol = string.Empty, Name_SB_Mol = string.Empty, Pack_Bar = string.Empty;
            SqlConnection cnn = new SqlConnection(constring);
            string sql;
            SqlCommand cmd;
            SqlDataReader reader;
            int[] List_Quan1, List_Quan2;
            string[] List_Quan;
            List<Pack> ListPack;
            List<ActivePrinciple> List_Sb;


            // Existence check on the product; no row closes the connection and returns null.
            sql = StringDecoder.Decode("", 5) + PrId;
            cmd = new SqlCommand(sql, cnn);
            cnn.Open();
            reader = cmd.ExecuteReader();
            if (!reader.Read())
            {
                reader.Close();
                cnn.Close();
                return null;
            }
            ID_Item = string.Format("{0}", reader[0]);
            Desc_Item = string.Format("{0}", reader[1]);
            OCP = string.Format("{0}", reader[2]);
            reader.Close();

            // The first column of this query must parse as an int; it sizes the three arrays, and
            // zero returns null.
            sql = StringDecoder.Decode("", 6) + PrId;
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
            Count_Item = 0;
            while (reader.Read())
            {
                String Cit = string.Format("{0}", reader[0]);

                Count_Item = int.Parse(Cit);
            }
            reader.Close();

            if (Count_Item == 0)
            {
                cnn.Close();
                return null;
            }

            List_Quan1 = new int[Count_Item];
            List_Quan2 = new int[Count_Item];
            List_Quan = new string[Count_Item];

            ListPack = new List<Pack>();

            // Each row fills index Count1 of the three parallel arrays, first column as pack id,
            // second as label, third as lookup key.
            sql = StringDecoder.Decode("", 3) + PrId;
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
            Count1 = 0;
            while (reader.Read())
            {
                Pack_Bar = string.Format("{0}", reader[0]);
                OCP = string.Format("{0}", reader[1]);
                ID_Item = string.Format("{0}", reader[2]);

                List_Quan2[Count1] = int.Parse(Pack_Bar);
                List_Quan[Count1] = OCP;
                List_Quan1[Count1] = int.Parse(ID_Item);
                Count1++;
            }
            reader.Close();

            for (Count1 = 0; Count1 < Count_Item; Count1++)
            {
                List_Sb = new List<ActivePrinciple>();

                // Query text is a StringDecoder.Decode prefix, the lookup key from List_Quan1 and
                // a StringDecoder.Decode suffix.
                sql = StringDecoder.Decode("", 8) + List_Quan1[Count1] + StringDecoder.Decode("", 5);
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    ID_Item = string.Format("{0}", reader[0]);
                    ID_SB_Mol = string.Format("{0}", reader[1]);
                    Name_SB_Mol = string.Format("{0}", reader[2]);
                    // A third column equal to one decoded value is replaced by another before the
                    // principle is built; any other value is kept.
                    if (Name_SB_Mol == StringDecoder.Decode("", 6))
                    {
                        Name_SB_Mol = StringDecoder.Decode("", 2);
                    }

                    List_Sb.Add(new ActivePrinciple(int.Parse(ID_Item), ID_SB_Mol, Name_SB_Mol));
                }
                reader.Close();

                // An empty label is replaced by a decoded default, so Bar is empty only if that
                // default is empty.
                if (List_Quan[Count1] == "")
                {
                    List_Quan[Count1] = StringDecoder.Decode("", 0);
                }

                ListPack.Add(new Pack(List_Quan2[Count1], List_Quan[Count1], List_Sb));
            }

            cnn.Close();

            return ListPack;
        }

        /// <summary>
        /// Mirrors Get_Packing_Product without the substitute step: each pack gets at most one
        /// principle, either the fixed id 13 quantity entry or a unit entry, and all query text and
        /// compared literals come from StringDecoder.Decode.
        /// </summary>
        public static List<Pack> Get_Quant_byPrId(string constring, int PrId)
        {
            int Count_Item, Count1;
            string ID_Item = string.Empty, Desc_Item = string.Empty, OCP = string.Empty, ID_PACK = string.Empty, Pack_Bar = string.Empty, Quan_Unit = string.Empty, OCU1 = string.Empty, OCU2 = string.Empty, ID_pa_pack = string.Empty;
            SqlConnection cnn = new SqlConnection(constring);
            string sql;
            SqlCommand cmd;
            SqlDataReader reader;
            int[] List_Quan1, List_Quan2;
            string[] List_Quan;
            List<Library_Dalverex_Product.Pack> Pac;
            List<Pack> ListPack;
            List<ActivePrinciple> List_Sb;
            Library_Dalverex_Product.Pack Current_Pack;


            // Existence check; no row closes the connection and returns null.
            sql = StringDecoder.Decode("", 1) + PrId;
            cmd = new SqlCommand(sql, cnn);
            cnn.Open();
            reader = cmd.ExecuteReader();
            if (!reader.Read())
            {
                reader.Close();
                cnn.Close();
                return null;
            }
            ID_Item = string.Format("{0}", reader[0]);
            Desc_Item = string.Format("{0}", reader[1]);
            OCP = string.Format("{0}", reader[2]);
            reader.Close();

            // The counted value sizes the arrays below, and zero closes the connection and returns
            // null.
            sql = StringDecoder.Decode("", 2) + PrId;
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
            Count_Item = 0;
            while (reader.Read())
            {
                String Cit = string.Format("{0}", reader[0]);

                Count_Item = int.Parse(Cit);
            }
            reader.Close();

            if (Count_Item == 0)
            {
                cnn.Close();
                return null;
            }

            Pac = new List<Library_Dalverex_Product.Pack>();
            List_Quan1 = new int[Count_Item];
            List_Quan2 = new int[Count_Item];
            List_Quan = new string[Count_Item];

            ListPack = new List<Pack>();

            sql = StringDecoder.Decode("", 4) + PrId;
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
            Count1 = 0;
            while (reader.Read())
            {
                Pack_Bar = string.Format("{0}", reader[0]);
                OCP = string.Format("{0}", reader[1]);
                ID_Item = string.Format("{0}", reader[2]);

                List_Quan2[Count1] = int.Parse(Pack_Bar);
                List_Quan[Count1] = OCP;
                List_Quan1[Count1] = int.Parse(ID_Item);
                Count1++;
            }
            reader.Close();

            for (Count1 = 0; Count1 < Count_Item; Count1++)
            {
                List_Sb = new List<ActivePrinciple>();

                // Lookup keyed by the value stored in List_Quan1; no row leaves the pack with an
                // empty principle list.
                sql = StringDecoder.Decode("", 1) + List_Quan1[Count1];
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    ID_PACK = string.Format("{0}", reader[0]);
                    OCU1 = string.Format("{0}", reader[1]);
                    OCU2 = string.Format("{0}", reader[2]);
                    ID_pa_pack = string.Format("{0}", reader[3]);
                    Pac.Add(new Library_Dalverex_Product.Pack(int.Parse(ID_PACK), OCU1, OCU2, ID_pa_pack));
                    reader.Close();

                    Current_Pack = Pac[Pac.Count - 1];
                    // Same two-way choice as in Get_Packing_Product, but PerPack and UnitID are
                    // compared with decoded texts; a PerPack that differs from the first one adds
                    // an entry with fixed id 13 and a decoded name.
                    if (Current_Pack.PerPack != StringDecoder.Decode("", 0))
                    {
                        List_Sb.Add(new ActivePrinciple(13, StringDecoder.Decode("", 2), Current_Pack.PerPack));
                    }
                    else if (Current_Pack.UnitID != StringDecoder.Decode("", 7))
                    {
                        // Unit-name lookup built from a decoded prefix and UnitID; UnitID must
                        // parse as an int for the entry to be created.
                        sql = StringDecoder.Decode("", 6) + Current_Pack.UnitID;
                        cmd.CommandText = sql;
                        reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            Quan_Unit = string.Format("{0}", reader[0]);

                            List_Sb.Add(new ActivePrinciple(int.Parse(Current_Pack.UnitID), Quan_Unit, Current_Pack.Quant));
                        }
                        reader.Close();
                    }
                }
                else
                {
                    reader.Close();
                }

                // Empty labels are replaced with a decoded default before the pack is created.
                if (List_Quan[Count1] == "")
                {
                    List_Quan[Count1] = StringDecoder.Decode("", 3);
                }

                ListPack.Add(new Pack(List_Quan2[Count1], List_Quan[Count1], List_Sb));
            }

            cnn.Close();

            return ListPack;
        }
    }
}
