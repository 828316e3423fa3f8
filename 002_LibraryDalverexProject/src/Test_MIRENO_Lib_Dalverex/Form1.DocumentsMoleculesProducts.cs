/*
 * Runs a fixed set of read-only queries against the Dalverex library's document, molecule and
 * product classes and writes the results as plain lines into listBox2. The constructor reads the
 * "sqlserver" connection string from the executable's configuration into constring. Every handler
 * then passes constring as the first argument to a static library call. Each handler clears the
 * list box, adds a heading, calls one or more library methods with hard-coded name fragments, ids
 * or type codes, and prints either a not-found line when the result is null or one line per
 * returned item. Handlers share no state besides constring and the list box, so they can run in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Library_MIRENO_Dalverex;

namespace Test_MIRENO_Lib_Dalverex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the designer controls first, then loads the connection string; constring must be
        /// set before any handler runs, since every handler reads it.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // ConfigurationUserLevel.None opens the application's own .exe.config rather than a
            // per-user file, so every user of this executable shares the same connection string.
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            // The named indexer returns null when no "sqlserver" entry exists; ToString then
            // throws a NullReferenceException and the form is never constructed. For an existing
            // entry, ToString yields the connection string text itself.
            constring = config.ConnectionStrings.ConnectionStrings["sqlserver"].ToString();
        }

        /// <summary>
        /// Prints a single document total; clearing the list box first keeps the count from
        /// appearing beneath output left by an earlier handler.
        /// </summary>
        private void TSMI_All_docs_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            // get_count_Doc returns a plain int, so unlike the search handlers there is no null
            // check, and whatever number comes back is printed as is.
            int num = Library_Dalverex_Doc.get_count_Doc(constring);
            listBox2.Items.Add("Всего документов: " + num.ToString());
        }

        /// <summary>
        /// Queries the document count once for each article id from 1 to 5 and prints each count
        /// beside its own label, so the output is always exactly five lines in that order.
        /// </summary>
        private void TSMI_count_Docs_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            // The second argument is the article id; only the label on the following line ties
            // that id to its meaning, so changing an id means changing its label too.
            int num = Library_Dalverex_Doc.get_count_Doc_Article(constring, 1);
            listBox2.Items.Add("Всего описаний АВ: " + num.ToString());
            num = Library_Dalverex_Doc.get_count_Doc_Article(constring, 2);
            listBox2.Items.Add("Всего полных инструкций, утвержденных производителем: " + num.ToString());
            num = Library_Dalverex_Doc.get_count_Doc_Article(constring, 3);
            listBox2.Items.Add("Всего коротких инструкций, утвержденных производителем: " + num.ToString());
            num = Library_Dalverex_Doc.get_count_Doc_Article(constring, 4);
            listBox2.Items.Add("Всего ТКФС: " + num.ToString());
            num = Library_Dalverex_Doc.get_count_Doc_Article(constring, 5);
            listBox2.Items.Add("Всего инструкций: " + num.ToString());
        }

        /// <summary>
        /// Runs two name-fragment searches for document ids and prints the ids found for each. A
        /// null result prints the not-found line, while a non-null but empty array prints only the
        /// heading with nothing beneath it.
        /// </summary>
        private void TSMI_Find_Doc_byName_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск ID документа по фрагменту названия.");
            listBox2.Items.Add("");

            int[] listid;
            // The fragment and the flag true are passed straight to the library; this form does
            // not interpret the flag and only branches on whether the returned array is null.
            listid = Library_Dalverex_Doc.Get_DocID_byName(constring, "hgjhg", true);
            if (listid == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <hgjhg>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <hgjhg>: ");
                // Ids are printed one per line in the order the array holds them; nothing is
                // sorted or de-duplicated here.
                for (int i = 0; i < listid.Length; i++)
                {
                    listBox2.Items.Add(listid[i].ToString());
                }
            }

            listBox2.Items.Add("");
            // The same array variable is reused for the second search, so the first result is no
            // longer reachable once this call returns.
            listid = Library_Dalverex_Doc.Get_DocID_byName(constring, "dex", true);
            if (listid == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <dex>:  ничего не найдено");
                // Returning here skips the heading and the loop; since nothing follows the loop,
                // the handler would end at this point either way.
                return;
            }
            listBox2.Items.Add("Поиск по фрагменту <dex>: ");
            for (int i = 0; i < listid.Length; i++)
            {
                listBox2.Items.Add(listid[i].ToString());
            }
        }

        /// <summary>
        /// Runs the same two searches as the id-only handler, but each hit is a
        /// Library_Dalverex_Doc.IdREA record printed as document id, both names and article id.
        /// </summary>
        private void TSMI_Find_dIDREA_byName_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск ID, названия и типа док. по фрагменту названия.");
            listBox2.Items.Add("");

            List<Library_Dalverex_Doc.IdREA> listid;
            listid = Library_Dalverex_Doc.Get_IdREA_byName(constring, "hgjhg", true);
            if (listid == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <hgjhg>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <hgjhg>: ");
                for (int i = 0; i < listid.Count; i++)
                {
                    // Fields are joined with single spaces, unlike the molecule and product
                    // handlers, which use a comma and a space; an empty name leaves two spaces in
                    // a row.
                    listBox2.Items.Add(listid[i].DocId.ToString() + " " + listid[i].RName + " " + listid[i].EName + " " + listid[i].ArticleId.ToString());
                }
            }

            listBox2.Items.Add("");
            listid = Library_Dalverex_Doc.Get_IdREA_byName(constring, "dex", true);
            if (listid == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <dex>:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по фрагменту <dex>: ");
            for (int i = 0; i < listid.Count; i++)
            {
                listBox2.Items.Add(listid[i].DocId.ToString() + " " + listid[i].RName + " " + listid[i].EName + " " + listid[i].ArticleId.ToString());
            }
        }

        /// <summary>
        /// Fetches the description text for six fixed document ids and prints every returned string
        /// as its own line, separating the blocks with blank lines.
        /// </summary>
        private void TSMI_Get_Descr_byDocID_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить описание препарата по идентификатору документа.");
            listBox2.Items.Add("");
            // Get_Description_byDocID returns an array of strings, and each element becomes one
            // list box line; a three-element result for 18001 would show as the heading plus three
            // lines.
            string[] text = Library_Dalverex_Doc.Get_Description_byDocID(constring, 18001);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <18001>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <18001>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }

            listBox2.Items.Add("");
            text = Library_Dalverex_Doc.Get_Description_byDocID(constring, 18089);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <18089>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <18089>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }

            listBox2.Items.Add("");
            text = Library_Dalverex_Doc.Get_Description_byDocID(constring, 3200);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <3200>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <3200>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }

            listBox2.Items.Add("");
            text = Library_Dalverex_Doc.Get_Description_byDocID(constring, 36);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <36>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <36>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }
            listBox2.Items.Add("");
            text = Library_Dalverex_Doc.Get_Description_byDocID(constring, 21356);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <21356>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <21356>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }

            listBox2.Items.Add("");
            text = Library_Dalverex_Doc.Get_Description_byDocID(constring, 29269);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <29269>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <29269>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }
            // A trailing blank line closes the last block, matching the blank line placed before
            // each earlier search.
            listBox2.Items.Add("");
        }

        /// <summary>
        /// Uses the same display as the document-id description handler, but the library resolves
        /// the description from a product id; three fixed product ids are tried in turn.
        /// </summary>
        private void TSMI_Get_Descr_byProdId_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить описание препарата по идентификатору продукта.");
            listBox2.Items.Add("");
            
            // Product id 1255 also appears as a literal in the later molecule and document
            // handlers, so their output can be compared for that one product.
            string[] text = Library_Dalverex_Doc.Get_Description_byPrID(constring, 20954);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <20954>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <20954>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }

            listBox2.Items.Add("");
            text = Library_Dalverex_Doc.Get_Description_byPrID(constring, 1255);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <1255>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <1255>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }

            listBox2.Items.Add("");
            text = Library_Dalverex_Doc.Get_Description_byPrID(constring, 25325);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <25325>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <25325>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }

            listBox2.Items.Add("");
        }

        /// <summary>
        /// Prints the molecule total from Tot_Num_Mols as one labelled line, with no heading line.
        /// </summary>
        private void TSMI_Get_Count_Mol_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            int result = Library_Dalverex_Mol.Tot_Num_Mols(constring);
            listBox2.Items.Add("Всего молекул: " + result.ToString());
        }

        /// <summary>
        /// Runs three fragment searches for molecule ids. The second and third fragments look
        /// alike, but "ас" is written in Cyrillic letters and "as" in Latin letters, so they are
        /// different strings and may match different names.
        /// </summary>
        private void TSMI_Find_IdMol_byName_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск ID молекул по фрагменту названия.");
            listBox2.Items.Add("");

            int[] MID;
            MID = Library_Dalverex_Mol.Get_MolID_byName(constring, "hgjhg", true);
            if (MID == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <hgjhg>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <hgjhg>: ");
                for (int i = 0; i < MID.Length; i++)
                {
                    listBox2.Items.Add(MID[i].ToString());
                }
            }

            listBox2.Items.Add("");
            MID = Library_Dalverex_Mol.Get_MolID_byName(constring, "ас", true);
            if (MID == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <ас>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <ас>: ");
                for (int i = 0; i < MID.Length; i++)
                {
                    listBox2.Items.Add(MID[i].ToString());
                }
            }

            listBox2.Items.Add("");
            MID = Library_Dalverex_Mol.Get_MolID_byName(constring, "as", true);
            if (MID == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <as>:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по фрагменту <as>: ");
            for (int i = 0; i < MID.Length; i++)
            {
                listBox2.Items.Add(MID[i].ToString());
            }
        }

        /// <summary>
        /// Lists every molecule id the library returns, one per line after a heading; a null array
        /// prints only the not-found line and stops.
        /// </summary>
        private void TSMI_Get_All_MolId_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить список идентификаторов всех молекул.");
            listBox2.Items.Add("");

            int[] MID;
            // The whole id array is obtained before any line is added, and the loop then adds one
            // list item for each element.
            MID = Library_Dalverex_Mol.Get_ALL_MolID(constring);
            if (MID == null)
            {
                listBox2.Items.Add("ничего не найдено");
                return;
            }
            listBox2.Items.Add("Список MolId: ");
            for (int i = 0; i < MID.Length; i++)
            {
                listBox2.Items.Add(MID[i].ToString());
            }
        }

        /// <summary>
        /// Lists all molecules as MIdRE records, each printed as Id, RName and EName joined by a
        /// comma and a space.
        /// </summary>
        private void TSMI_Get_All_MIdRE_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить список идентификаторов и названия всех молекул.");
            listBox2.Items.Add("");

            List<Library_Dalverex_Mol.MIdRE> list = Library_Dalverex_Mol.Get_ALL_MIdRE(constring);
            if (list == null)
            {
                listBox2.Items.Add("ничего не найдено");
                return;
            }
            listBox2.Items.Add("Список MolId, RusName, EngName: ");
            for (int i = 0; i < list.Count; i++)
            {
                // Id is concatenated with a string, so its own ToString is applied implicitly; the
                // same formatting line is repeated in the search and product handlers that also
                // return MIdRE.
                listBox2.Items.Add(list[i].Id + ", " + list[i].RName + ", " + list[i].EName);
            }
        }

        /// <summary>
        /// Uses the same three fragments as the molecule-id search, but returns full MIdRE records
        /// so the names appear beside each id; true is passed as the flag in all three calls.
        /// </summary>
        private void TSMI_Get_MidRE_ByName_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск идентификаторов и названий молекул по фрагменту названия.");
            listBox2.Items.Add("");
            
            List<Library_Dalverex_Mol.MIdRE> list;
            list = Library_Dalverex_Mol.Get_MIdRE_byName(constring, "hgjhg", true);
            if (list == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <hgjhg>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <hgjhg>: ");
                for (int i = 0; i < list.Count; i++)
                {
                    listBox2.Items.Add(list[i].Id + ", " + list[i].RName + ", " + list[i].EName);
                }
            }
            listBox2.Items.Add("");

            list = Library_Dalverex_Mol.Get_MIdRE_byName(constring, "ас", true);
            if (list == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <ас>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <ас>: ");
                for (int i = 0; i < list.Count; i++)
                {
                    listBox2.Items.Add(list[i].Id + ", " + list[i].RName + ", " + list[i].EName);
                }
            }
            listBox2.Items.Add("");

            list = Library_Dalverex_Mol.Get_MIdRE_byName(constring, "as", true);
            if (list == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <as>:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по фрагменту <as>: ");
            for (int i = 0; i < list.Count; i++)
            {
                listBox2.Items.Add(list[i].Id + ", " + list[i].RName + ", " + list[i].EName);
            }
        }

        /// <summary>
        /// Looks up the molecules linked to products 1255 and 790 and prints each one as id and
        /// names.
        /// </summary>
        private void TSMI_Get_MIdRE_byProdID_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск идентификаторов и названий молекул по ид. продукта.");
            listBox2.Items.Add("");

            List<Library_Dalverex_Mol.MIdRE> list;
            list = Library_Dalverex_Mol.Get_MIdRE_byPrId(constring, 1255);
            if (list == null)
            {
                listBox2.Items.Add("Поиск по ProdID <1255>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по ProdID <1255>: ");
                for (int i = 0; i < list.Count; i++)
                {
                    listBox2.Items.Add(list[i].Id + ", " + list[i].RName + ", " + list[i].EName);
                }
            }

            // No blank separator is added before this second search, so its heading follows
            // straight after the last line of the first result.
            list = Library_Dalverex_Mol.Get_MIdRE_byPrId(constring, 790);
            if (list == null)
            {
                listBox2.Items.Add("Поиск по ProdID <790>:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по ProdID <790>: ");
            for (int i = 0; i < list.Count; i++)
            {
                listBox2.Items.Add(list[i].Id + ", " + list[i].RName + ", " + list[i].EName);
            }
        }

        /// <summary>
        /// Lists documents for molecule 1107 using Library_Dalverex_Mol.IdREA, a nested type of the
        /// molecule class separate from the document class's IdREA. It is printed with the same
        /// four fields, comma-separated here.
        /// </summary>
        private void TSMI_Get_DIdREA_byMolID_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск документов по идентификатору молекулы.");
            listBox2.Items.Add("");

            List<Library_Dalverex_Mol.IdREA> list = Library_Dalverex_Mol.Get_DIdREA_byMolId(constring, 1107);
            if (list == null)
            {
                listBox2.Items.Add("Поиск по MolId <1107>:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по MolId <1107>: ");
            for (int i = 0; i < list.Count; i++)
            {
                listBox2.Items.Add(list[i].DocId + ", " + list[i].RName + ", " + list[i].EName + ", " + list[i].ArticleId);
            }
        }

        /// <summary>
        /// Lists the products linked to molecule 1107 as IdRE records, each showing the id and the
        /// two names.
        /// </summary>
        private void TSMI_Get_PrIdRE_byMolId_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск продуктов по идентификатору молекулы.");
            listBox2.Items.Add("");

            List<Library_Dalverex_Mol.IdRE> list = Library_Dalverex_Mol.Get_PIdRE_byMolID(constring, 1107);
            if (list == null)
            {
                listBox2.Items.Add("Поиск по MolId <1107>:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по MolId <1107>: ");
            for (int i = 0; i < list.Count; i++)
            {
                listBox2.Items.Add(list[i].Id + ", " + list[i].RName + ", " + list[i].EName);
            }
        }

        /// <summary>
        /// Extended product listing for molecule 1107. Each IdREDNZC record becomes a block of five
        /// labelled lines (id and names, registration date, registration number, release form,
        /// composition) followed by a blank line.
        /// </summary>
        private void TSMI_Get_PIdREDNZC_byMolID_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск продуктов (расш. описание) по идентификатору молекулы.");
            listBox2.Items.Add("");

            List<Library_Dalverex_Mol.IdREDNZC> list = Library_Dalverex_Mol.Get_PIdREDNZC_byMolID(constring, 1107);
            if (list == null)
            {
                listBox2.Items.Add("Поиск по MolId <1107>:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по MolId <1107>: ");
            listBox2.Items.Add("");
            for (int i = 0; i < list.Count; i++)
            {
                // PrId is converted explicitly while the names are appended as they are; a null
                // name concatenates as an empty string, so the line still prints.
                listBox2.Items.Add(list[i].PrId.ToString() + ", " + list[i].RName + ", " + list[i].EName);
                // DATE is formatted by its parameterless ToString, so if it is a DateTime the text
                // follows the current culture's date format.
                listBox2.Items.Add("Дата рег.:  " + list[i].DATE.ToString());
                listBox2.Items.Add("Рег. номер: " + list[i].NUMBER);
                listBox2.Items.Add("Форма выпуска: " + list[i].ZIP);
                listBox2.Items.Add("Состав: " + list[i].COMPOS);
                listBox2.Items.Add("");
            }
        }

        /// <summary>
        /// Prints the active-substance description for molecules 1107 and 752, one returned string
        /// per line, using the same null-or-lines pattern as the document description handler.
        /// </summary>
        private void TSMI_Get_DescrMol_byMolId_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить описание активного вещества по идентификатору молекулы.");
            listBox2.Items.Add("");

            string[] text = Library_Dalverex_Mol.Get_MDescription_byMolId(constring, 1107);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <1107>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <1107>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }

            listBox2.Items.Add("");
            text = Library_Dalverex_Mol.Get_MDescription_byMolId(constring, 752);
            if (text == null)
            {
                listBox2.Items.Add("Поиск по id <752>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id <752>: ");
                for (int i = 0; i < text.Length; i++)
                {
                    listBox2.Items.Add(text[i]);
                }
            }

            listBox2.Items.Add("");
        }

        /// <summary>
        /// Unlike the molecule count, this handler adds a heading and a blank line before the total
        /// from the one-argument Tot_Num_Products call.
        /// </summary>
        private void TSMI_Get_Count_Prod_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить число продуктов.");
            listBox2.Items.Add("");
            int result = Library_Dalverex_Product.Tot_Num_Products(constring);
            listBox2.Items.Add("Всего продуктов: " + result.ToString());
        }

        /// <summary>
        /// Calls the two-argument Tot_Num_Products once for each of six product type codes in a
        /// fixed order and prints each count with its label.
        /// </summary>
        private void TSMI_All_Product_by_type_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            // Each code is passed unchanged as a string literal, so adding a type needs both a
            // call with its exact code and a matching label line.
            int num = Library_Dalverex_Product.Tot_Num_Products(constring, "GRZ");
            listBox2.Items.Add("Всего государственно-регистрируемых: " + num.ToString());
            num = Library_Dalverex_Product.Tot_Num_Products(constring, "KsaZ");
            listBox2.Items.Add("Всего Ксапта_Зоологический: " + num.ToString());
            num = Library_Dalverex_Product.Tot_Num_Products(constring, "KsaI");
            listBox2.Items.Add("Всего Ксапта_Иноземная: " + num.ToString());
            num = Library_Dalverex_Product.Tot_Num_Products(constring, "LSdl");
            listBox2.Items.Add("Всего лекарственных средств для/при: " + num.ToString());
            num = Library_Dalverex_Product.Tot_Num_Products(constring, "Unk");
            listBox2.Items.Add("Всего неизвестного типа: " + num.ToString());
            num = Library_Dalverex_Product.Tot_Num_Products(constring, "OV");
            listBox2.Items.Add("Всего ограниченного выпуска: " + num.ToString());
        }

        /// <summary>
        /// Runs three product-id searches by name fragment; only the first supplies a fourth
        /// argument, "DRUG", and only its heading mentions that type.
        /// </summary>
        private void TSMI_Find_PrId_byName_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск ID продуктов по фрагменту названия.");
            listBox2.Items.Add("");

            int[] PrID;
            PrID = Library_Dalverex_Product.Get_ProdID_byName(constring, "ter", true, "DRUG");
            if (PrID == null)
            {
                // This not-found line does not mention DRUG, so it reads the same as it would for
                // a search without the fourth argument.
                listBox2.Items.Add("Поиск по фрагменту <ter>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <ter> для продуктов типа DRUG: ");
                for (int i = 0; i < PrID.Length; i++)
                {
                    listBox2.Items.Add(PrID[i].ToString());
                }
            }

            listBox2.Items.Add("");
            // As in the molecule search, "де" is Cyrillic and "de" is Latin, so these two calls
            // send different strings.
            PrID = Library_Dalverex_Product.Get_ProdID_byName(constring, "де", true);
            if (PrID == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <де>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <де>: ");
                for (int i = 0; i < PrID.Length; i++)
                {
                    listBox2.Items.Add(PrID[i].ToString());
                }
            }

            listBox2.Items.Add("");
            PrID = Library_Dalverex_Product.Get_ProdID_byName(constring, "de", true);
            if (PrID == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <de>:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по фрагменту <de>: ");
            for (int i = 0; i < PrID.Length; i++)
            {
                listBox2.Items.Add(PrID[i].ToString());
            }
        }

        /// <summary>
        /// Searches extended product records by the fragment "des", first with no fourth argument
        /// and then with "SUBS", whose heading labels the results as substances. Both calls pass
        /// false as the flag, unlike the other name searches in this form.
        /// </summary>
        private void TSMI_Find_PIdREDNZC_byName_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск продуктов (расш. описание) по фрагменту названия.");
            listBox2.Items.Add("");

            List<Library_Dalverex_Product.ProductRegistration> list = Library_Dalverex_Product.Get_PIdREDNZC_byName(constring, "des", false);
            if (list == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <des>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <des>: ");
                listBox2.Items.Add("");
                // Each ProductRegistration is shown as the same five-line block used for IdREDNZC
                // records, so these loops and the molecule-based one must change together to keep
                // the output consistent.
                for (int i = 0; i < list.Count; i++)
                {
                    listBox2.Items.Add(list[i].PrId.ToString() + ", " + list[i].RName + ", " + list[i].EName);
                    listBox2.Items.Add("Дата рег.:  " + list[i].DATE.ToString());
                    listBox2.Items.Add("Рег. номер: " + list[i].NUMBER);
                    listBox2.Items.Add("Форма выпуска: " + list[i].ZIP);
                    listBox2.Items.Add("Состав: " + list[i].COMPOS);
                    listBox2.Items.Add("");
                }
            }

            // If the first search found nothing, the second heading follows directly after the
            // not-found line, because only the record blocks end in a blank line.
            list = Library_Dalverex_Product.Get_PIdREDNZC_byName(constring, "des", false, "SUBS");
            if (list == null)
            {
                listBox2.Items.Add("Поиск субстанций по фрагменту <des>:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск субстанций по фрагменту <des>: ");
            listBox2.Items.Add("");
            for (int i = 0; i < list.Count; i++)
            {
                listBox2.Items.Add(list[i].PrId.ToString() + ", " + list[i].RName + ", " + list[i].EName);
                listBox2.Items.Add("Дата рег.:  " + list[i].DATE.ToString());
                listBox2.Items.Add("Рег. номер: " + list[i].NUMBER);
                listBox2.Items.Add("Форма выпуска: " + list[i].ZIP);
                listBox2.Items.Add("Состав: " + list[i].COMPOS);
                listBox2.Items.Add("");
            }
        }

        /// <summary>
        /// Reads one Product for id 222 and prints nine labelled fields; the first five match the
        /// extended records, while Type, Market, Gnvls and DLO appear only here.
        /// </summary>
        private void TSMI_Find_PrIdREDNZC_byPrId_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Прочитать инф. о продукте (расш. описание), используя его ID.");
            listBox2.Items.Add("");

            // Get_Product_byProdID returns a single object rather than a list, so null is the only
            // not-found case checked.
            Library_Dalverex_Product.Product product = Library_Dalverex_Product.Get_Product_byProdID(constring, 222);
            if (product == null)
            {
                listBox2.Items.Add("Поиск по id = 222:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по id = 222: ");
            listBox2.Items.Add("");
            listBox2.Items.Add(product.PrId.ToString() + ", " + product.RName + ", " + product.EName);
            listBox2.Items.Add("Дата рег.:  " + product.DATE.ToString());
            listBox2.Items.Add("Рег. номер: " + product.NUMBER);
            listBox2.Items.Add("Форма выпуска: " + product.ZIP);
            listBox2.Items.Add("Состав: " + product.COMPOS);
            listBox2.Items.Add("Тип: " + product.Type);
            listBox2.Items.Add("Статус рег. уд.: " + product.Market);
            listBox2.Items.Add("Жнвлс: " + product.Gnvls);
            listBox2.Items.Add("ДЛО: " + product.DLO);
            listBox2.Items.Add("");
        }

        /// <summary>
        /// Prints the document ids linked to product 1255 and ends with a blank line in both the
        /// found and not-found cases.
        /// </summary>
        private void TSMI_Find_DocId_byPrId_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск ID документов, используя ID продукта.");
            listBox2.Items.Add("");

            int[] ID;
            ID = Library_Dalverex_Product.Get_DocID_byProdID(constring, 1255);
            if (ID == null)
            {
                listBox2.Items.Add("Поиск по id = 1255:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id = 1255: ");
                listBox2.Items.Add("");
                for (int i = 0; i < ID.Length; i++)
                {
                    listBox2.Items.Add(ID[i].ToString());
                }
            }

            listBox2.Items.Add("");
        }

        /// <summary>
        /// Uses the same product 1255 as the id-only handler, but each hit is a DocumentArticle
        /// printed with document id, both names and article id, comma-separated.
        /// </summary>
        private void TSMI_Find_DidREA_byPrId_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск идентификаторов, названий и типов документов, используя ID продукта.");
            listBox2.Items.Add("");

            List<Library_Dalverex_Product.DocumentArticle> list = Library_Dalverex_Product.Get_DIdREA_byProdID(constring, 1255);
            if (list == null)
            {
                listBox2.Items.Add("Поиск по ProdId = 1255 :  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по ProdId = 1255: ");
            for (int i = 0; i < list.Count; i++)
            {
                listBox2.Items.Add(list[i].DocId + ", " + list[i].RName + ", " + list[i].EName + ", " + list[i].ArticleId);
            }
        }

        /// <summary>
        /// Lists every product id, mirroring the all-molecules handler, including the early return
        /// that leaves only the not-found line when the array is null.
        /// </summary>
        private void TSMI_Get_AllIdPr_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить  идентификаторы  всех продуктов.");
            listBox2.Items.Add("");

            int[] PrID;
            // A non-null empty array prints the heading with no ids after it, which differs from
            // the not-found line shown for null.
            PrID = Library_Dalverex_Product.Get_ALL_ProdID(constring);
            if (PrID == null)
            {
                listBox2.Items.Add("ничего не найдено");
                return;
            }
            listBox2.Items.Add("Список ProdId: ");
            for (int i = 0; i < PrID.Length; i++)
            {
                listBox2.Items.Add(PrID[i].ToString());
            }
        }
    }
}
