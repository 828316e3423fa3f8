/*
 * Menu handlers of a WinForms test form that call the static Library_Dalverex_* methods with fixed
 * sample arguments and show the results as text lines in listBox2. Each handler clears listBox2
 * before writing and passes the shared constring to every library call. Most handlers treat a null
 * return as "nothing found" and write a single message line. The photo handlers decode the
 * returned bytes and show them in a modal Form2. The export handler walks every product ID and
 * writes nested per-product blocks to a file the user chooses, cleaning names with del_tegi.
 * ListMP renders the record lists for the handlers at the end of the class.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Library_MIRENO_Dalverex;
using System;

namespace Test_MIRENO_Lib_Dalverex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Lists the top-level ATC groups. Get_ATC_CN_byLev0 returns code/name pairs, and each pair
        /// becomes one "Code, Name" line under a header and a blank line. A null result writes a
        /// single not-found line and returns before the header, so the header appears only when a
        /// list came back. An empty list gives just the header and the blank line.
        /// </summary>
        private void TSMI_Get_ATC_Level0_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            // проверка ATC Level 0.
            List<Library_Dalverex_ATC.CodeNamePair> arrayOfATC = Library_Dalverex_ATC.Get_ATC_CN_byLev0(constring);
            if (arrayOfATC == null)
            {
                listBox2.Items.Add("ATC Level0:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("ATC Level0:");
            listBox2.Items.Add("");
            for (int i = 0; i < arrayOfATC.Count; i++)
            {
                listBox2.Items.Add(arrayOfATC[i].Code + ", " + arrayOfATC[i].Name);
            }
        }// Получить название группы препаратов по заданному лекарственному уровню.

        /// <summary>
        /// Walks one branch of the ATC tree by calling Get_ATC_CN_byCode with ever longer codes:
        /// "A", "A01", "A01A", "A01AA" and "A01AA30". The labels Level1 to Level4 follow the code
        /// lengths 1, 3, 4 and 5. Each lookup reuses arrayOfATC and does not return on null, so a
        /// missing level prints its not-found line and the later levels still run. A blank line
        /// separates the blocks.
        /// </summary>
        private void TSMI_Get_ATC_Level_byCode_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            List<Library_Dalverex_ATC.CodeNamePair> arrayOfATC = Library_Dalverex_ATC.Get_ATC_CN_byCode(constring, "A");
            if (arrayOfATC == null)
            {
                listBox2.Items.Add("ATC Level1 (поиск по коду 'A'):  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("ATC Level1 (поиск по коду 'A'):");
                for (int i = 0; i < arrayOfATC.Count; i++)
                {
                    listBox2.Items.Add(arrayOfATC[i].Code + ", " + arrayOfATC[i].Name);
                }
            }
            listBox2.Items.Add("");
            arrayOfATC = Library_Dalverex_ATC.Get_ATC_CN_byCode(constring, "A01");
            if (arrayOfATC == null)
            {
                listBox2.Items.Add("ATC Level2 (поиск по коду 'A01'):  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("ATC Level2 (поиск по коду 'A01'):");
                for (int i = 0; i < arrayOfATC.Count; i++)
                {
                    listBox2.Items.Add(arrayOfATC[i].Code + ", " + arrayOfATC[i].Name);
                }
            }
            listBox2.Items.Add("");
            arrayOfATC = Library_Dalverex_ATC.Get_ATC_CN_byCode(constring, "A01A");
            if (arrayOfATC == null)
            {
                listBox2.Items.Add("ATC Level3 (поиск по коду 'A01A'):  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("ATC Level3 (поиск по коду 'A01A'):");
                for (int i = 0; i < arrayOfATC.Count; i++)
                {
                    listBox2.Items.Add(arrayOfATC[i].Code + ", " + arrayOfATC[i].Name);
                }
            }
            listBox2.Items.Add("");
            arrayOfATC = Library_Dalverex_ATC.Get_ATC_CN_byCode(constring, "A01AA");
            if (arrayOfATC == null)
            {
                listBox2.Items.Add("ATC Level4 (поиск по коду 'A01AA'):  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("ATC Level4 (поиск по коду 'A01AA'):");
                for (int i = 0; i < arrayOfATC.Count; i++)
                {
                    listBox2.Items.Add(arrayOfATC[i].Code + ", " + arrayOfATC[i].Name);
                }
            }
            listBox2.Items.Add("");
            // For this last code only the null case writes a line. A non-null result is not
            // listed, so nothing follows the preceding blank line.
            arrayOfATC = Library_Dalverex_ATC.Get_ATC_CN_byCode(constring, "A01AA30");
            if (arrayOfATC == null)
            {
                listBox2.Items.Add("поиск по коду 'A01AA30':  ничего не найдено");
            }
        }// Получить название лекарственной группы с соответствующим кодом.

        /// <summary>
        /// Fetches the package photo bytes for product 135 and shows them in a modal Form2. A null
        /// byte array means there is no photo, and the handler ends after one message line.
        /// </summary>
        private void TSMI_IMG_Get_Photo_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить фото упаковки по ID продукта = 135");
            listBox2.Items.Add("");
            byte[] img = Library_Dalverex_IMG.Get_Image_byProdID(constring, 135);
            if (img == null)
            {
                listBox2.Items.Add("Для продукта с ID=135 нет фотографии.");
                return;
            }
            // The MemoryStream wraps the whole array from offset 0. Image.FromStream decodes
            // whatever image format the bytes hold and throws if they are not a valid image.
            Stream stream = new MemoryStream(img, 0, img.Length);
            //Выводим
            Form2 f2 = new Form2();

            Image picture = Image.FromStream(stream);
            // Form2 is sized to the picture's pixel size and the PictureBox is docked to fill it.
            // Form.Size includes the title bar and borders, so the client area is slightly smaller
            // than the picture.
            f2.pictureBox1.Size = picture.Size;
            f2.pictureBox1.Image = picture;
            f2.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            f2.pictureBox1.Dock = DockStyle.Fill;
            f2.pictureBox1.Visible = true;
            f2.Size = picture.Size;
            f2.Text = "Фотография упаковки";
            // ShowDialog blocks until Form2 is closed, so the disposals below run only after the
            // user closes the window.
            f2.ShowDialog();
            f2.Dispose();
            // picture is disposed before stream because an Image made by Image.FromStream needs
            // its source stream open for as long as the image is in use.
            picture.Dispose();
            stream.Dispose();
            
        }// Получить фото упаковки по ID продукта 135.

        /// <summary>
        /// Same flow as the photo handler for product 135, here for product 13691. The two handlers
        /// differ only in the ID and the message text.
        /// </summary>
        private void TSMI_Get_Photo_PrID_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить фото упаковки по ID продукта = 13691");
            listBox2.Items.Add("");
            byte[] img = Library_Dalverex_IMG.Get_Image_byProdID(constring, 13691);
            if (img == null)
            {
                listBox2.Items.Add("Для продукта с ID=13691 нет фотографии.");
                return;
            }
            Stream stream = new MemoryStream(img, 0, img.Length);
            //Выводим
            Form2 f2 = new Form2();
            
            Image picture = Image.FromStream(stream);
            f2.pictureBox1.Size = picture.Size;
            f2.pictureBox1.Image = picture;
            f2.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            f2.pictureBox1.Dock = DockStyle.Fill;
            f2.pictureBox1.Visible = true;
            f2.Size = picture.Size;
            f2.Text = "Фотография упаковки";
            f2.ShowDialog();
            f2.Dispose();
            picture.Dispose();
            stream.Dispose();
        }// Получить фото упаковки по ID продукта 13691.

        /// <summary>
        /// Reads the ICD codes tied to product 117 as a string array and writes one code per line.
        /// A null result gives the not-found line and returns; an empty array gives only the header
        /// line.
        /// </summary>
        private void TSMI_Get_ICDCodes_byProdID_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить нозологические коды по ID продукта");
            listBox2.Items.Add("");
            string[] ICDCodes = Library_Dalverex_ICD.Get_ICD_ICDCode_byProdID(constring, 117);
            if (ICDCodes == null)
            {
                listBox2.Items.Add("Поиск по ID=117: ничего не найдено");
                return;
            }                
            listBox2.Items.Add("(Поиск по ID=117) список ICDCode: ");
            for (int i=0; i<ICDCodes.Length; i++)
            {
                listBox2.Items.Add(ICDCodes[i]);
            }

        }// Получить нозологические коды по ID продукта.
        
        /// <summary>
        /// Runs the duplicate-therapy check on three fixed product pairs: (553, 552), (6767, 20722)
        /// and (6767, 2056). For each found result it writes the two names joined by " &lt;---&gt;
        /// ", then Flag as its own line, then every entry of Messages. A null result prints a
        /// not-found line, and the handler moves on to the next pair instead of returning.
        /// </summary>
        private void TSMI_Dubl_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Проверка препаратов на дублирование терапии.");
            listBox2.Items.Add("");
            Library_Dalverex_Check_Therapy.TherapyCheckResult temp;
            temp = Library_Dalverex_Check_Therapy.Check_Therapy_Dubl(constring, 553, 552);
            if (temp == null)
            {
                listBox2.Items.Add("Поиск по id = 553, 552:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id = 553, 552: ");
                listBox2.Items.Add("");
                listBox2.Items.Add(temp.NAME1+" <---> "+ temp.NAME2);
                listBox2.Items.Add(temp.Flag);
                for (int i = 0; i < temp.Messages.Count; i++)
                {
                    listBox2.Items.Add(temp.Messages[i]);
                }
            }
            listBox2.Items.Add("");
            // temp is reassigned for each pair, so each block shows only its own result. Message
            // lines from earlier pairs stay in the list above it.
            temp = Library_Dalverex_Check_Therapy.Check_Therapy_Dubl(constring, 6767, 20722);
            if (temp == null)
            {
                listBox2.Items.Add("Поиск по id = 6767, 20722:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id = 6767, 20722: ");
                listBox2.Items.Add("");
                listBox2.Items.Add(temp.NAME1 + " <---> " + temp.NAME2);
                listBox2.Items.Add(temp.Flag);
                for (int i = 0; i < temp.Messages.Count; i++)
                {
                    listBox2.Items.Add(temp.Messages[i]);
                }
            }
            listBox2.Items.Add("");
            temp = Library_Dalverex_Check_Therapy.Check_Therapy_Dubl(constring, 6767, 2056);
            if (temp == null)
            {
                listBox2.Items.Add("Поиск по id = 6767, 2056:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id = 6767, 2056: ");
                listBox2.Items.Add("");
                listBox2.Items.Add(temp.NAME1 + " <---> " + temp.NAME2);
                listBox2.Items.Add(temp.Flag);
                for (int i = 0; i < temp.Messages.Count; i++)
                {
                    listBox2.Items.Add(temp.Messages[i]);
                }
            }
        }// Проверка препаратов на дублирование терапии.

        /// <summary>
        /// Checks the interaction of products 6767 and 21161 through Check_Therapy_Interaction. A
        /// null result returns right after its not-found line. Otherwise the two names are shown,
        /// followed by the description/reference pairs.
        /// </summary>
        private void TSMI_Interaction_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Проверка на взаимодействие препаратов.");
            listBox2.Items.Add("");
            Library_Dalverex_Check_Therapy.InteractionResult temp;
            temp = Library_Dalverex_Check_Therapy.Check_Therapy_Interaction(constring, 6767, 21161);
            if (temp == null) 
            {
                listBox2.Items.Add("Поиск по id = 6767, 21161:  ничего не найдено");
                return;
            }
            else
            {
                listBox2.Items.Add("Поиск по id = 6767, 21161: ");
                listBox2.Items.Add("");
                listBox2.Items.Add(temp.NAME1 + " <---> " + temp.NAME2);
                // Desc and Ref are read in parallel by the same index, so Ref must hold at least
                // as many entries as Desc. Each Desc line is followed by its Ref line and a blank
                // line.
                for (int i=0; i<temp.Desc.Count; i++)
                {
                    listBox2.Items.Add(temp.Desc[i]);
                    listBox2.Items.Add(temp.Ref[i]);
                    listBox2.Items.Add("");
                }
            }
            listBox2.Items.Add("");
        }// Проверка препаратов на взаимодействие.

        /// <summary>
        /// Uses Check_Therapy_Interaction_Prec on the same pair, 6767 and 21161, with the same
        /// InteractionResult type. It lists only Desc, one line per entry, with no Ref lines or
        /// blank separators.
        /// </summary>
        private void TSMI_Prec_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Проверка на взаимодействие препаратов (вывод предосторожностей).");
            listBox2.Items.Add("");
            Library_Dalverex_Check_Therapy.InteractionResult temp;
            temp = Library_Dalverex_Check_Therapy.Check_Therapy_Interaction_Prec(constring, 6767, 21161);
            if (temp == null)
            {
                listBox2.Items.Add("Поиск по id = 6767, 21161:  ничего не найдено");
                return;
            }
            else
            {
                listBox2.Items.Add("Поиск по id = 6767, 21161: ");
                listBox2.Items.Add("");
                listBox2.Items.Add(temp.NAME1 + " <---> " + temp.NAME2);
                for (int i = 0; i < temp.Desc.Count; i++)
                {
                    listBox2.Items.Add(temp.Desc[i]);
                }
            }
            listBox2.Items.Add("");
        }// Проверка препаратов на взаимодействие с выводом предосторожностей.

        /// <summary>
        /// Cross-allergy check for two pairs that share product 2056: against 566 and against 6767.
        /// The layout matches the duplicate-therapy handler: names, Flag, then Messages. A null
        /// result is only reported and does not end the handler.
        /// </summary>
        private void TSMI_Allergy_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Проверка на возможную перекрестную аллергию.");
            listBox2.Items.Add("");
            Library_Dalverex_Check_Therapy.TherapyCheckResult temp;
            temp = Library_Dalverex_Check_Therapy.Check_Therapy_Allergy(constring, 2056, 566);
            if (temp == null)
            {
                listBox2.Items.Add("Поиск по id = 2056, 566:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id = 2056, 566: ");
                listBox2.Items.Add("");
                listBox2.Items.Add(temp.NAME1 + " <---> " + temp.NAME2);
                listBox2.Items.Add(temp.Flag);
                for (int i = 0; i < temp.Messages.Count; i++)
                {
                    listBox2.Items.Add(temp.Messages[i]);
                }
            }
            listBox2.Items.Add("");
            temp = Library_Dalverex_Check_Therapy.Check_Therapy_Allergy(constring, 2056, 6767);
            if (temp == null)
            {
                listBox2.Items.Add("Поиск по id = 2056, 6767:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по id = 2056, 6767: ");
                listBox2.Items.Add("");
                listBox2.Items.Add(temp.NAME1 + " <---> " + temp.NAME2);
                listBox2.Items.Add(temp.Flag);
                for (int i = 0; i < temp.Messages.Count; i++)
                {
                    listBox2.Items.Add(temp.Messages[i]);
                }
            }
            listBox2.Items.Add("");
        }// Проверка препаратов на возможную перекрестную аллергию.

        /// <summary>
        /// Same layout as the product interaction handler, but Check_Therapy_Interaction_Molecule
        /// takes IDs 1107 and 752. Desc and Ref are again paired by index, so Ref must be at least
        /// as long as Desc.
        /// </summary>
        private void TSMI_Interact_Molecule_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Проверка на взаимодействие молекул.");
            listBox2.Items.Add("");
            Library_Dalverex_Check_Therapy.InteractionResult temp;
            temp = Library_Dalverex_Check_Therapy.Check_Therapy_Interaction_Molecule(constring, 1107, 752);
            if (temp == null)
            {
                listBox2.Items.Add("Поиск по id = 1107, 752:  ничего не найдено");
                return;
            }
            else
            {
                listBox2.Items.Add("Поиск по id = 1107, 752: ");
                listBox2.Items.Add("");
                listBox2.Items.Add(temp.NAME1 + " <---> " + temp.NAME2);
                for (int i = 0; i < temp.Desc.Count; i++)
                {
                    listBox2.Items.Add(temp.Desc[i]);
                    listBox2.Items.Add(temp.Ref[i]);
                    listBox2.Items.Add("");
                }
            }
            listBox2.Items.Add("");
        }// Проверка молекул на взаимодействие.

        /// <summary>
        /// Precaution variant for IDs 1107 and 752. As in the product precaution handler, only Desc
        /// lines are written.
        /// </summary>
        private void TSMI_Interact_Molecule_Prec_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Проверка на взаимодействие молекул (вывод предосторожностей).");
            listBox2.Items.Add("");
            Library_Dalverex_Check_Therapy.InteractionResult temp;
            temp = Library_Dalverex_Check_Therapy.Check_Therapy_Interaction_Prec_Molecule(constring, 1107, 752);
            if (temp == null)
            {
                listBox2.Items.Add("Поиск по id = 1107, 752:  ничего не найдено");
                return;
            }
            else
            {
                listBox2.Items.Add("Поиск по id = 1107, 752: ");
                listBox2.Items.Add("");
                listBox2.Items.Add(temp.NAME1 + " <---> " + temp.NAME2);
                for (int i = 0; i < temp.Desc.Count; i++)
                {
                    listBox2.Items.Add(temp.Desc[i]);
                }
            }
            listBox2.Items.Add("");
        }// Проверка молекул на взаимодействие с выводом предосторожностей.

        /// <summary>
        /// get_count_Disease returns a plain int, so there is no null case here. The number is
        /// shown as is on one line.
        /// </summary>
        private void TSMI_Total_Dis_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            int num = Library_Dalverex_Disease.get_count_Disease(constring);
            listBox2.Items.Add("Всего заболеваний: " + num.ToString());
        }// Всего заболеваний.

        /// <summary>
        /// Lists every disease as "Id, RName, EName" under a header. With a null list, only the
        /// not-found line follows the header.
        /// </summary>
        private void TSMI_find_DisIdRE_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Полный список заболеваний.");
            listBox2.Items.Add("");
            List<Library_Dalverex_Disease.IdRE> str = Library_Dalverex_Disease.Get_ALL_DisIdRE(constring);
            if (str == null)
            {
                listBox2.Items.Add("ничего не найдено");
                return;
            }
            for (int i = 0; i < str.Count; i++)
            {
                listBox2.Items.Add(str[i].Id + ", " + str[i].RName + ", " + str[i].EName);
            }
        }// Полный список заболеваний.

        /// <summary>
        /// Looks up disease IDs by three name fragments, passing true, false and true as the last
        /// argument. listid is reused, and no null result stops the handler. Found IDs are written
        /// one per line through ToString, and a blank line separates the searches.
        /// </summary>
        private void TSMI_find_DisId_byName_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск ID заболевания по фрагменту названия.");
            listBox2.Items.Add("");
            int[] listid = Library_Dalverex_Disease.Get_DisID_byName(constring, "hgjhg", true);
            if (listid == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <hgjhg>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <hgjhg>: ");
                for (int i = 0; i < listid.Length; i++)
                {
                    listBox2.Items.Add(listid[i].ToString());
                }
            }
            listBox2.Items.Add("");
            listid = Library_Dalverex_Disease.Get_DisID_byName(constring, "грип", false);
            if (listid == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <грип>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <грип>: ");
                for (int i = 0; i < listid.Length; i++)
                {
                    listBox2.Items.Add(listid[i].ToString());
                }
            }
            listBox2.Items.Add("");
            listid = Library_Dalverex_Disease.Get_DisID_byName(constring, "гастр", true);
            if (listid == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <гастр>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <гастр>: ");
                for (int i = 0; i < listid.Length; i++)
                {
                    listBox2.Items.Add(listid[i].ToString());
                }
            }
        }// Поиск ID заболевания по фрагменту названия.

        /// <summary>
        /// Uses the same two fragments as the ID search, "грип" with false and "гастр" with true.
        /// Get_DisIdRE_byName returns IdRE records, and each is written as "Id, RName, EName".
        /// </summary>
        private void TSMI_get_DisIRE_byName_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Поиск ID и названия заболевания по фрагменту названия.");
            listBox2.Items.Add("");
            List<Library_Dalverex_Disease.IdRE> str = Library_Dalverex_Disease.Get_DisIdRE_byName(constring, "грип", false);
            if (str == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <грип>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <грип>: ");
                for (int i = 0; i < str.Count; i++)
                {
                    listBox2.Items.Add(str[i].Id + ", " + str[i].RName + ", " + str[i].EName);
                }
            }
            listBox2.Items.Add("");
            str = Library_Dalverex_Disease.Get_DisIdRE_byName(constring, "гастр", true);
            if (str == null)
            {
                listBox2.Items.Add("Поиск по фрагменту <гастр>:  ничего не найдено");
            }
            else
            {
                listBox2.Items.Add("Поиск по фрагменту <гастр>: ");
                for (int i = 0; i < str.Count; i++)
                {
                    listBox2.Items.Add(str[i].Id + ", " + str[i].RName + ", " + str[i].EName);
                }
            }
        }// Поиск ID и названия заболевания по фрагменту названия.

        /// <summary>
        /// Checks product 6767 against disease 1 through Check_Therapy_Disease, where the disease
        /// ID comes before the product ID. A null result returns after one line. Otherwise Desc and
        /// Ref are paired by index, and each pair is followed by a blank line.
        /// </summary>
        private void TSMI_Des_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Проверка препарата с учетом сопутствующего заболевания.");
            listBox2.Items.Add("");
            Library_Dalverex_Check_Therapy.InteractionResult temp;
            temp = Library_Dalverex_Check_Therapy.Check_Therapy_Disease(constring, 1, 6767);
            if (temp == null)
            {
                listBox2.Items.Add("Поиск по id заболевания = 1, id препарата = 6767:  ничего не найдено");
                return;
            }
            listBox2.Items.Add("Поиск по id заболевания = 1, id препарата = 6767: ");
            listBox2.Items.Add("");
            listBox2.Items.Add(temp.NAME1 + " <---> " + temp.NAME2);
            for (int i = 0; i < temp.Desc.Count; i++)
            {
                listBox2.Items.Add(temp.Desc[i]);
                listBox2.Items.Add(temp.Ref[i]);
                listBox2.Items.Add("");
            }
        }// Проверка препарата с учетом сопутствующего заболевания.
        
        //-----------------экспорт продуктов--------------------------
        private void TSMI_export_products_Click(object sender, EventArgs e)
        {
            // Writes a text dump of every product from Get_ALL_ProdID to a file the user chooses.
            // Each product gets a name line, a company line, its forms, its items with molecules
            // and active principles, its packings and quantities, and then a blank line. A part
            // the library returns as null is left out of the file, and a line "<tag> => productId"
            // goes to listBox2 instead, so the listbox collects the gaps.
            string path = "";
            listBox2.Items.Clear();

            // Everything down to the closing status lines runs only when the dialog returns OK. On
            // cancel, no file is opened.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                path = saveFileDialog1.FileName;
                statusBar1.Visible = true;
                statusBar1.Text = "Идет выгрузка данных.";
                int i, j, k;
                int[] src;
                List<Library_Dalverex_Export.Pack> packing;
                // new StreamWriter(path) creates the file, or overwrites an existing one, with
                // UTF-8 text. The using block closes it even if a library call throws inside the
                // loop.
                using (StreamWriter fs = new StreamWriter(path))
                {
                    fs.WriteLine("Тест выгрузка данных.");
                    fs.WriteLine("-------------------");
                    fs.Write("Начало выгрузки: ");
                    fs.WriteLine(DateTime.Now);
                    fs.WriteLine("-------------------");
                    
                    src = Library_Dalverex_Product.Get_ALL_ProdID(constring);
                    // src.Length is read directly, so Get_ALL_ProdID must return an array here,
                    // possibly an empty one.
                    fs.WriteLine("Всего  продуктов: " + src.Length);
                    fs.WriteLine("");
                    k = src.Length;

                    // With zero products, the file holds only the header and a count of 0. The
                    // closing block with the end time is written only inside this branch.
                    if (k > 0)
                    {
                        progressBar2.Minimum = 0;
                        // Maximum is k + 10 while the loop steps once per product, so the bar ends
                        // at k of k + 10. For 200 products it stops at 200 of 210.
                        progressBar2.Maximum = k + 10;
                        progressBar2.Step = 1;
                        progressBar2.Value = 0;
                        progressBar2.Visible = true;

                        for (i = 0; i < k; i++)
                        {
                            Library_Dalverex_Product.ProductName re;
                            // re's fields are read without a check, so a name record must exist
                            // for each listed ID. Its RName is passed through del_tegi.
                            re = Library_Dalverex_Product.Get_IdRE_byPrId(constring, src[i]);
                            fs.WriteLine(re.Id + ", " + del_tegi(re.RName));
                            Library_Dalverex_Company.BilingualName comp;
                            // The company line is "CompanyId, RName" with the name cleaned. A null
                            // company is reported as "comp => id" in listBox2.
                            comp = Library_Dalverex_Company.Get_CIdRE_byPrId(constring, src[i]);
                            if (comp == null)
                                listBox2.Items.Add("comp => " + src[i]);
                            else
                                fs.WriteLine(comp.CompanyId + ", " + del_tegi(comp.RName));


                            List<Library_Dalverex_Export.Form> export_form;
                            export_form = Library_Dalverex_Export.Get_Form_byPrId(constring, src[i]);
                            if (export_form == null)
                                listBox2.Items.Add("form => " + src[i]);
                            else
                            {
                                // Each form line holds the form ID, the cleaned ShortName, and
                                // then the ID, Name and Quan of MainPrinciple. MainPrinciple.Name
                                // is written without del_tegi.
                                for (j = 0; j < export_form.Count; j++)
                                {
                                    fs.WriteLine(export_form[j].ID + ", " + del_tegi(export_form[j].ShortName) + ", " + export_form[j].MainPrinciple.ID + ", " + export_form[j].MainPrinciple.Name + ", " + export_form[j].MainPrinciple.Quan);
                                }
                            }

                            List<Library_Dalverex_Export.Item> items = Library_Dalverex_Export.Get_Items_byPrId(constring, src[i]);
                            if (items == null)
                                listBox2.Items.Add("it => " + src[i]);
                            else
                            {
                                // Items nest three levels deep: an item line, then each molecule
                                // indented six spaces, then its active principles indented
                                // thirteen spaces. A molecule whose ActivePrinciples is null keeps
                                // its line in the file without children, and the gap is logged to
                                // listBox2.
                                for (j = 0; j < items.Count; j++)
                                {
                                    fs.WriteLine(items[j].ID_Item + ", " + items[j].Desc_Item);
                                    for (int z = 0; z < items[j].Mol_Item.Count; z++)
                                    {
                                        fs.WriteLine("      " + items[j].Mol_Item[z].ID_mol + "," + items[j].Mol_Item[z].Name_mol);
                                        if (items[j].Mol_Item[z].ActivePrinciples == null)
                                            listBox2.Items.Add("Mol_Item.PA is null => " + src[i]);
                                        else
                                        {
                                            for (int x = 0; x < items[j].Mol_Item[z].ActivePrinciples.Count; x++)
                                                fs.WriteLine("             " + items[j].Mol_Item[z].ActivePrinciples[x].ID + "," + items[j].Mol_Item[z].ActivePrinciples[x].Name + "," + items[j].Mol_Item[z].ActivePrinciples[x].Quan);
                                        }
                                    }
                                }
                            }

                            packing = Library_Dalverex_Export.Get_Pack_byPrId(constring, src[i]);
                            if (packing == null)
                                listBox2.Items.Add("pack => " + src[i]);
                            else
                            {
                                // Builds one line per packing: ID, a comma, Bar, a space, and then
                                // " ," followed by ID, cleaned Name and Quan for each active
                                // principle. For example, packing 5 with Bar 123 and one principle
                                // 7/"X"/10 gives "5,123  ,7,X,10", with two spaces.
                                for (j = 0; j < packing.Count; j++)
                                {
                                    string packing_item = "";
                                    for (int y = 0; y < packing[j].ActivePrinciples.Count; y++)
                                    {
                                        packing_item = packing_item + " ," + packing[j].ActivePrinciples[y].ID + "," + del_tegi(packing[j].ActivePrinciples[y].Name) + "," + packing[j].ActivePrinciples[y].Quan;
                                    }
                                    fs.WriteLine(packing[j].ID + "," + packing[j].Bar +" "+ packing_item);
                                }
                            }

                            // Get_Quant_byPrId returns the same Pack type, so the block reuses
                            // packing and writes the quantities in the same line format. Its null
                            // case is logged with the same "pack =>" prefix.
                            packing = Library_Dalverex_Export.Get_Quant_byPrId(constring, src[i]);
                            if (packing == null)
                                listBox2.Items.Add("pack => " + src[i]);
                            else
                            {
                                for (j = 0; j < packing.Count; j++)
                                {
                                    string packing_item = "";
                                    for (int y = 0; y < packing[j].ActivePrinciples.Count; y++)
                                    {
                                        packing_item = packing_item + " ," + packing[j].ActivePrinciples[y].ID + "," + del_tegi(packing[j].ActivePrinciples[y].Name) + "," + packing[j].ActivePrinciples[y].Quan;
                                    }
                                    fs.WriteLine(packing[j].ID + "," + packing[j].Bar + " " + packing_item);
                                }
                            }
                            // Step is 1, so after each finished product Value equals the number of
                            // products written so far.
                            progressBar2.Value += progressBar2.Step;
                            fs.WriteLine("");
                        }
                        fs.WriteLine("-------------------");
                        fs.Write("Конец выгрузки: ");
                        fs.WriteLine(DateTime.Now);
                        fs.WriteLine("-------------------");
                    }
                }
            }
            // These lines run whether or not a file was written, and they leave both the progress
            // bar and the status bar hidden.
            statusBar1.Text = "Список сформирован, записан в файл";
            progressBar2.Visible = false;
            statusBar1.Visible = false;
        }// Выгрузка препаратов в файл.

        /// <summary>
        /// Removes a fixed set of HTML-like marks from a name with successive Replace calls and
        /// returns the result; ss must not be null. Whole "&lt;SUP&gt;&amp;reg;&lt;/SUP&gt;",
        /// "&lt;SUP&gt;&amp;trade;&lt;/SUP&gt;" and the listed digit superscripts are dropped with
        /// their content, so "cm&lt;SUP&gt;2&lt;/SUP&gt;" becomes "cm". Other superscripts keep
        /// their tags. "&amp;times;" becomes "x", as in "10 &amp;times; 5" to "10 x 5". Because
        /// "&amp;amp;" is decoded first, "&amp;amp;times;" also ends as "x". &lt;SUB&gt; tags are
        /// removed, but their text is kept.
        /// </summary>
        protected string del_tegi(string ss)
        {
            string res;
            res = ss.Replace("<SUP>&reg;</SUP>", "");
            res = res.Replace("&loz;", "");
            res = res.Replace("&amp;", "&");
            res = res.Replace("&times;", "x");
            res = res.Replace("<SUP>&trade;</SUP>", "");
            res = res.Replace("<SUP>2</SUP>", "");
            res = res.Replace("<SUP>3</SUP>", "");
            res = res.Replace("<SUP>9</SUP>", "");
            res = res.Replace("<SUP>-9</SUP>", "");
            res = res.Replace("<SUB>", "");
            res = res.Replace("</SUB>", "");
            return res;
        }
        //-----------------------------------------------------------
        
        private void TSMI_unit_Click(object sender, EventArgs e)
        {
            // Lists measurement units as "ID, ShortName". The next three catalogue handlers reuse
            // the Unit type but print different fields.
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить список единиц измерения.");
            listBox2.Items.Add("");
            List<Library_Dalverex_Export.Unit> units;
            units = Library_Dalverex_Export.Get_All_Unit(constring);
            if (units == null)
            {
                listBox2.Items.Add("Cписок единиц измерения не найден");
                return;
            }
            listBox2.Items.Add("Список единиц измерения: ");
            for (int i=0; i<units.Count; i++)
                listBox2.Items.Add(units[i].ID + ", " + units[i].ShortName);
        }// Получить список единиц измерения.

        /// <summary>
        /// Packings come back as Unit records, and only ID and Name are shown. A null list gives
        /// the not-found line and returns.
        /// </summary>
        private void TSMI_fas_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить список фасовок.");
            listBox2.Items.Add("");
            List<Library_Dalverex_Export.Unit> units;
            units = Library_Dalverex_Export.Get_All_Packing(constring);
            if (units == null)
            {
                listBox2.Items.Add("Cписок фасовок не найден");
                return;
            }
            listBox2.Items.Add("Список фасовок: ");
            for (int i = 0; i < units.Count; i++)
                listBox2.Items.Add(units[i].ID + ", " + units[i].Name);
        }// Получить список фасовок.

        /// <summary>
        /// Forms are written as "ID, Name, ShortName". The trailing empty string adds nothing to
        /// the line.
        /// </summary>
        private void TSMI_form_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить список форм.");
            listBox2.Items.Add("");
            List<Library_Dalverex_Export.Unit> units;
            units = Library_Dalverex_Export.Get_All_Form(constring);
            if (units == null)
            {
                listBox2.Items.Add("Cписок форм не найден");
                return;
            }
            listBox2.Items.Add("Список форм: ");
            for (int i = 0; i < units.Count; i++)
                listBox2.Items.Add(units[i].ID + ", " + units[i].Name + ", " + units[i].ShortName +"");
        }// Получить список форм.

        /// <summary>
        /// Company Name and ShortName both pass through del_tegi, so neither may be null for a
        /// listed company.
        /// </summary>
        private void TSMI_Comp_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить список производителей.");
            listBox2.Items.Add("");
            List<Library_Dalverex_Export.Unit> comp;
            comp = Library_Dalverex_Export.Get_ALL_Comp(constring);
            if (comp == null)
            {
                listBox2.Items.Add("Cписок производителей не найден");
                return;
            }
            listBox2.Items.Add("Список производителей: ");
            for (int i = 0; i < comp.Count; i++)
                listBox2.Items.Add(comp[i].ID + ", " + del_tegi(comp[i].Name) + ", " + del_tegi(comp[i].ShortName) + "");
        }// Получить список производителей.

        /// <summary>
        /// Reads the basket for the key "123456". A null result and an empty array both count as an
        /// empty basket. Each ID is written with a trailing ", ".
        /// </summary>
        private void TSMI_Get_Basket_byIp_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить список препаратов из корзины для заданного клиента.");
            listBox2.Items.Add("");
            int[] ProdIds;
            ProdIds = Library_Dalverex_Basket.Get_Basket_byName(constring, "123456");
            if (ProdIds == null || ProdIds.Length == 0)
            {
                listBox2.Items.Add("123456 => корзина пуста");
                return;
            }
            listBox2.Items.Add("Список ID препаратов из корзины для GUID=123456 ");
            listBox2.Items.Add("");
            for(int i=0; i<ProdIds.Length;i++)
                listBox2.Items.Add(ProdIds[i] + ", ");
        }// Получить список препаратов из корзины для заданного клиента.

        /// <summary>
        /// Del_Basket_byName returns the number of removed entries, which is shown on its own line.
        /// This handler has no null or error branch.
        /// </summary>
        private void TSMI_Del_Basket_byIP_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Удалить препараты из корзины для заданного имени.");
            listBox2.Items.Add("");
            int n = Library_Dalverex_Basket.Del_Basket_byName(constring, "EXAMPLE-HOST\\test.user");            
            listBox2.Items.Add("Число удаленных из корзины препаратов name=EXAMPLE-HOST\\test.user :");
            listBox2.Items.Add("" + n);
        }// Удалить препараты из корзины для заданного имени.

        /// <summary>
        /// Lists the packings of product 850 in the export's packing layout, but without the
        /// principle ID. Each line is ID, Bar, a space, and then " ,Name,Quan" per active
        /// principle, with names cleaned by del_tegi.
        /// </summary>
        private void TSMI_Get_Pack_byIdPr_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить упаковки для  ид. продукта = 850");
            listBox2.Items.Add("");
            List<Library_Dalverex_Export.Pack> pack;
            pack = Library_Dalverex_Export.Get_Packing_Product(constring, 850);
            if (pack == null)
            {
                listBox2.Items.Add("Ид. = 850; Упаковок нет. ");
                return;
            }
            for(int i=0; i < pack.Count; i++)
            {
                string s = "";
                for (int j=0; j< pack[i].ActivePrinciples.Count;j++)
                {
                    s = s + " ," + del_tegi(pack[i].ActivePrinciples[j].Name) + "," + pack[i].ActivePrinciples[j].Quan;
                }

                listBox2.Items.Add(pack[i].ID + "," + pack[i].Bar + " " + s);
            }
        }// Получить упаковки для  ид. продукта = 850.

        private void TSMI_Get_idPr_byBar_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить  идентификаторы  продуктов по штрих коду < 3838989501778 > упаковки.");
            listBox2.Items.Add("");
            // The barcode is passed as a string. Several product IDs can come back for one
            // barcode, and each goes on its own line.
            int[] pr = Library_Dalverex_Product.Get_ProdID_byBar(constring, "3838989501778");
            if (pr == null)
            {
                listBox2.Items.Add("ничего не найдено");
                return;
            }
            listBox2.Items.Add("Список ProdId: "); 
            for (int i = 0; i < pr.Length; i++)
            {
                listBox2.Items.Add(pr[i].ToString());
            }
        }// Получить  идентификаторы  продуктов по штрих коду < 3838989501778 > упаковки.

        private void TSMI_Get_FTG_byPrId_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Получить название ФТ группы по идентификатору продукта.");
            listBox2.Items.Add("");
            // Returns a single group name string for product 6767. Null is the only not-found
            // case, and it ends the handler.
            string ftg = Library_Dalverex_KFU.Get_FТG_group_byPrId(constring, 6767);
            if (ftg == null)
            {
                listBox2.Items.Add("Поиск по ProdId=6767: ничего не найдено");
                return;
            }
            listBox2.Items.Add("(Поиск по ProdId=6767) Название ФТ группы: " + ftg);
        }// Получить название ФТ группы по идентификатору продукта.
        
        /// <summary>
        /// Shows the item, molecule and active-principle tree for product 25206 in the same
        /// indented layout as the export. Unlike the export, a molecule with a null
        /// ActivePrinciples list is skipped through continue, with no message.
        /// </summary>
        private void getFormbyPridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            listBox2.Items.Add("Get_Items_byPrId для PrId=25206");
            listBox2.Items.Add("");
            List<Library_Dalverex_Export.Item> items = Library_Dalverex_Export.Get_Items_byPrId(constring, 25206);
            if (items == null)
            {
                listBox2.Items.Add("items is null");
            }
            else
            {
                for (int i = 0; i < items.Count; i++)
                {
                    listBox2.Items.Add(items[i].ID_Item + ", " + items[i].Desc_Item);
                    for (int j = 0; j < items[i].Mol_Item.Count; j++)
                    {
                        listBox2.Items.Add("      " + items[i].Mol_Item[j].ID_mol + "," + items[i].Mol_Item[j].Name_mol);
                        if (items[i].Mol_Item[j].ActivePrinciples == null) continue;
                        for (int d = 0; d < items[i].Mol_Item[j].ActivePrinciples.Count; d++)
                            listBox2.Items.Add("             " + items[i].Mol_Item[j].ActivePrinciples[d].ID + "," + items[i].Mol_Item[j].ActivePrinciples[d].Name + "," + items[i].Mol_Item[j].ActivePrinciples[d].Quan);
                    }
                }
            }
            listBox2.Items.Add("");
            listBox2.Items.Add("");
            listBox2.Items.Add("");
            listBox2.Items.Add("Get_Sub_Mol_byPrId для PrId=18809");
            listBox2.Items.Add("");
        }

        //-----------------медицинские изделия и БАД--------------------------
        private void ListMP(string title, List<Library_Dalverex_MP.MP> mps)
        {
            // Shared renderer for the handlers below: it clears listBox2, writes the title, and
            // then for each record writes a blank line and nine labelled fields. A null list gives
            // a single "title:  ничего не найдено" line. An empty list gives only the title line.
            listBox2.Items.Clear();
            if (mps == null)
            {
                listBox2.Items.Add(title + ":  ничего не найдено");
                return;
            }
            listBox2.Items.Add(title + ":");
            for (int i = 0; i < mps.Count; i++)
            {
                listBox2.Items.Add("");
                listBox2.Items.Add("ID: " + mps[i].ID);
                listBox2.Items.Add("Рег. номер: " + mps[i].Num_reg);
                listBox2.Items.Add("Дата регистрации: " + mps[i].Date_reg);
                listBox2.Items.Add("Дата перерегистрации: " + mps[i].Date_unreg);
                listBox2.Items.Add("Название: " + mps[i].Med_prod);
                listBox2.Items.Add("Производитель: " + mps[i].Company);
                listBox2.Items.Add("Адрес: " + mps[i].Address);
                listBox2.Items.Add("Код: " + mps[i].Code);
                listBox2.Items.Add("Класс: " + mps[i].Classification);
            }
        }

        private void TSMI_Get_MP_byId_Click(object sender, EventArgs e)
        {
            // GetMPbyId returns one record, so it is wrapped in a one-element list to reuse
            // ListMP. Null stays null, so ListMP prints the not-found line.
            Library_Dalverex_MP.MP mp = Library_Dalverex_MP.GetMPbyId(constring, 1);
            ListMP("МИ по ид. 1", mp == null ? null : new List<Library_Dalverex_MP.MP> { mp });
        }// Получить МИ по ид.

        private void TSMI_GetMPByName_Click(object sender, EventArgs e)
        {
            // Search results are handed to ListMP unchanged, so null and empty results follow
            // ListMP's rules.
            ListMP("Поиск МИ по названию <бинт>", Library_Dalverex_MP.GetMPbyName(constring, "бинт"));
        }// Поиск МИ по названию.

        private void TSMI_GetMPbyNum_Click(object sender, EventArgs e)
        {
            ListMP("Поиск МИ по рег. номеру <ФСР>", Library_Dalverex_MP.GetMPbyNum(constring, "ФСР"));
        }// Поиск МИ по рег. номеру.

        private void TSMI_GetMPbynameCompany_Click(object sender, EventArgs e)
        {
            ListMP("Поиск МИ по названию производителя <Medi>", Library_Dalverex_MP.GetMPbyCompany(constring, "Medi"));
        }// Поиск МИ по названию производителя.

        private void TSMI_get_BAD_byId_Click(object sender, EventArgs e)
        {
            // The three-argument overloads take an extra string, here "BAD_Dalverex", which is
            // passed through to the library. The result uses the same ListMP layout and the same
            // null-to-list wrapping as the handler above.
            Library_Dalverex_MP.MP mp = Library_Dalverex_MP.GetMPbyId(constring, 1, "BAD_Dalverex");
            ListMP("БАД по ид. 1", mp == null ? null : new List<Library_Dalverex_MP.MP> { mp });
        }// Получить БАД по ид.

        private void TSMI_Get_BAD_byName_Click(object sender, EventArgs e)
        {
            ListMP("Поиск БАД по названию <витамин>", Library_Dalverex_MP.GetMPbyName(constring, "витамин", "BAD_Dalverex"));
        }// Поиск БАД по названию.

        private void TSMI_Get_BAD_byRegnum_Click(object sender, EventArgs e)
        {
            // The registration-number search is given the partial value "RU.77", and whatever list
            // comes back is rendered as is.
            ListMP("Поиск БАД по рег. номеру <RU.77>", Library_Dalverex_MP.GetMPbyNum(constring, "RU.77", "BAD_Dalverex"));
        }// Поиск БАД по рег. номеру.

        private void TSMI_Get_BAD_byCompany_Click(object sender, EventArgs e)
        {
            ListMP("Поиск БАД по названию производителя <Эвалар>", Library_Dalverex_MP.GetMPbyCompany(constring, "Эвалар", "BAD_Dalverex"));
        }// Поиск БАД по названию производителя.
    }
}
