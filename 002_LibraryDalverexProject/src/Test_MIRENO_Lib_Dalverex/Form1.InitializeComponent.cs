/*
 * Builds the form's twelve top-level menus, wiring each query item's Click to its handler, above a
 * docked list box and progress bar.
 */
namespace Test_MIRENO_Lib_Dalverex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using System.Data.SqlClient;
    using Library_MIRENO_Dalverex;
    using System.Collections.Generic;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout stays suspended while controls and menu items are added, then resumes so docking
        /// is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mireNoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.test1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всегоДокПоТипамToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиДокПоИмениToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиОписДокПоИмениToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.инструкцияПоИдДокToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.инструкцияПоИдПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.molToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всегоМолToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеИдМолToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.идИНазваниМолПоИмениМолToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.идИНазваниМолПоИдПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.идИНазваниеДокПоИдМолToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.идИНазваниеПродПоИдМолToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.расшпрОписПродПоИдМолToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.описаниеМолекулыПоИдМолToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всегоПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_All_Product_by_type = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиРасшОписПродПоИмениToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиРасшОписПродПоИдПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдДокПоИдПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиРасшОписДокПоИдПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеИдПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеИдИНазвПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.companyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всегоToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеИдToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеИдИНазвToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдПоИмениToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдИНазвПоИмениToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдИНазвПоИдПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдПродПоИдКомпанииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдИНазвПродПоИдКомпанииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.кФУToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.кФУ1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдИНазвПродПоIdКФУToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиКФГПоИдПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.lev0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lev1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lev2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lev3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lev4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lev5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.нозологияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдПродПоКодуНозToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиНозКодПоИдюПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиКодПоИдПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.lev0ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lev1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lev2ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lev3ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.аТХToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдПродПоКодуАТХToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиИдИНазвПродПоКодуАТХToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиАТХПоИдПродToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.lev0ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.levПоКодуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.фТГToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.а1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.фотоToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.фото1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.фото2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.проверкаТерапииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.взаимодПрепаратовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.взаимодПрепаратовпредосторожностиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Interact_Molecule = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Interact_Molecule_Prec = new System.Windows.Forms.ToolStripMenuItem();
            this.дублирТерапииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.перекрАллергияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сУчетомСопутствЗаболеванийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всегоЗаболToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиЗаболПоИмениToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.идЗабToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.идИНазвЗаболToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.проверкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_MedProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Get_MP_byId = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_GetMPByName = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_GetMPbyNum = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_GetMPbynameCompany = new System.Windows.Forms.ToolStripMenuItem();
            this.бАДToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_get_BAD_byId = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Get_BAD_byName = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Get_BAD_byRegnum = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Get_BAD_byCompany = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_export_products = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_unit = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_fas = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_form = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Get_Pack_byIdPr = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Get_idPr_byBar = new System.Windows.Forms.ToolStripMenuItem();
            this.getFormbyPridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Get_Basket_byIp = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Del_Basket_byIP = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Comp = new System.Windows.Forms.ToolStripMenuItem();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(0, 24);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBox1.Size = new System.Drawing.Size(927, 264);
            this.listBox1.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 274);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(927, 23);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 250);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(927, 24);
            this.statusBar1.TabIndex = 5;
            this.statusBar1.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mireNoToolStripMenuItem,
            this.molToolStripMenuItem,
            this.productToolStripMenuItem,
            this.companyToolStripMenuItem,
            this.кФУToolStripMenuItem,
            this.нозологияToolStripMenuItem,
            this.аТХToolStripMenuItem,
            this.фТГToolStripMenuItem,
            this.фотоToolStripMenuItem,
            this.проверкаТерапииToolStripMenuItem,
            this.TSMI_MedProduct,
            this.бАДToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(953, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mireNoToolStripMenuItem
            // 
            this.mireNoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.test1ToolStripMenuItem,
            this.всегоДокПоТипамToolStripMenuItem,
            this.найтиДокПоИмениToolStripMenuItem,
            this.найтиОписДокПоИмениToolStripMenuItem,
            this.инструкцияПоИдДокToolStripMenuItem,
            this.инструкцияПоИдПродToolStripMenuItem});
            this.mireNoToolStripMenuItem.Name = "mireNoToolStripMenuItem";
            this.mireNoToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.mireNoToolStripMenuItem.Text = "Document";
            // 
            // test1ToolStripMenuItem
            // 
            this.test1ToolStripMenuItem.Name = "test1ToolStripMenuItem";
            this.test1ToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.test1ToolStripMenuItem.Text = "Всего док.";
            this.test1ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_All_docs_Click);
            // 
            // всегоДокПоТипамToolStripMenuItem
            // 
            this.всегоДокПоТипамToolStripMenuItem.Name = "всегоДокПоТипамToolStripMenuItem";
            this.всегоДокПоТипамToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.всегоДокПоТипамToolStripMenuItem.Text = "Всего док. по типам";
            this.всегоДокПоТипамToolStripMenuItem.Click += new System.EventHandler(this.TSMI_count_Docs_Click);
            // 
            // найтиДокПоИмениToolStripMenuItem
            // 
            this.найтиДокПоИмениToolStripMenuItem.Name = "найтиДокПоИмениToolStripMenuItem";
            this.найтиДокПоИмениToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.найтиДокПоИмениToolStripMenuItem.Text = "Найти док. по имени";
            this.найтиДокПоИмениToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_Doc_byName_Click);
            // 
            // найтиОписДокПоИмениToolStripMenuItem
            // 
            this.найтиОписДокПоИмениToolStripMenuItem.Name = "найтиОписДокПоИмениToolStripMenuItem";
            this.найтиОписДокПоИмениToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.найтиОписДокПоИмениToolStripMenuItem.Text = "Найти опис. док по имени";
            this.найтиОписДокПоИмениToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_dIDREA_byName_Click);
            // 
            // инструкцияПоИдДокToolStripMenuItem
            // 
            this.инструкцияПоИдДокToolStripMenuItem.Name = "инструкцияПоИдДокToolStripMenuItem";
            this.инструкцияПоИдДокToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.инструкцияПоИдДокToolStripMenuItem.Text = "Инструкция по ид. док.";
            this.инструкцияПоИдДокToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_Descr_byDocID_Click);
            // 
            // инструкцияПоИдПродToolStripMenuItem
            // 
            this.инструкцияПоИдПродToolStripMenuItem.Name = "инструкцияПоИдПродToolStripMenuItem";
            this.инструкцияПоИдПродToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.инструкцияПоИдПродToolStripMenuItem.Text = "Инструкция по ид. прод.";
            this.инструкцияПоИдПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_Descr_byProdId_Click);
            // 
            // molToolStripMenuItem
            // 
            this.molToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.всегоМолToolStripMenuItem,
            this.найToolStripMenuItem,
            this.всеИдМолToolStripMenuItem,
            this.testToolStripMenuItem,
            this.идИНазваниМолПоИмениМолToolStripMenuItem,
            this.идИНазваниМолПоИдПродToolStripMenuItem,
            this.идИНазваниеДокПоИдМолToolStripMenuItem,
            this.идИНазваниеПродПоИдМолToolStripMenuItem,
            this.расшпрОписПродПоИдМолToolStripMenuItem,
            this.описаниеМолекулыПоИдМолToolStripMenuItem});
            this.molToolStripMenuItem.Name = "molToolStripMenuItem";
            this.molToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.molToolStripMenuItem.Text = "Molecule";
            // 
            // всегоМолToolStripMenuItem
            // 
            this.всегоМолToolStripMenuItem.Name = "всегоМолToolStripMenuItem";
            this.всегоМолToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.всегоМолToolStripMenuItem.Text = "Всего мол.";
            this.всегоМолToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_Count_Mol_Click);
            // 
            // найToolStripMenuItem
            // 
            this.найToolStripMenuItem.Name = "найToolStripMenuItem";
            this.найToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.найToolStripMenuItem.Text = "Найти ид. мол. по имени";
            this.найToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_IdMol_byName_Click);
            // 
            // всеИдМолToolStripMenuItem
            // 
            this.всеИдМолToolStripMenuItem.Name = "всеИдМолToolStripMenuItem";
            this.всеИдМолToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.всеИдМолToolStripMenuItem.Text = "Все ид. мол.";
            this.всеИдМолToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_All_MolId_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.testToolStripMenuItem.Text = "Все ид. и названия мол.";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_All_MIdRE_Click);
            // 
            // идИНазваниМолПоИмениМолToolStripMenuItem
            // 
            this.идИНазваниМолПоИмениМолToolStripMenuItem.Name = "идИНазваниМолПоИмениМолToolStripMenuItem";
            this.идИНазваниМолПоИмениМолToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.идИНазваниМолПоИмениМолToolStripMenuItem.Text = "ид. и названи мол. по имени мол.";
            this.идИНазваниМолПоИмениМолToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_MidRE_ByName_Click);
            // 
            // идИНазваниМолПоИдПродToolStripMenuItem
            // 
            this.идИНазваниМолПоИдПродToolStripMenuItem.Name = "идИНазваниМолПоИдПродToolStripMenuItem";
            this.идИНазваниМолПоИдПродToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.идИНазваниМолПоИдПродToolStripMenuItem.Text = "ид. и названи мол. по ид. прод.";
            this.идИНазваниМолПоИдПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_MIdRE_byProdID_Click);
            // 
            // идИНазваниеДокПоИдМолToolStripMenuItem
            // 
            this.идИНазваниеДокПоИдМолToolStripMenuItem.Name = "идИНазваниеДокПоИдМолToolStripMenuItem";
            this.идИНазваниеДокПоИдМолToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.идИНазваниеДокПоИдМолToolStripMenuItem.Text = "ид. и название док. по ид. мол.";
            this.идИНазваниеДокПоИдМолToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_DIdREA_byMolID_Click);
            // 
            // идИНазваниеПродПоИдМолToolStripMenuItem
            // 
            this.идИНазваниеПродПоИдМолToolStripMenuItem.Name = "идИНазваниеПродПоИдМолToolStripMenuItem";
            this.идИНазваниеПродПоИдМолToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.идИНазваниеПродПоИдМолToolStripMenuItem.Text = "ид. и название прод. по ид. мол.";
            this.идИНазваниеПродПоИдМолToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_PrIdRE_byMolId_Click);
            // 
            // расшпрОписПродПоИдМолToolStripMenuItem
            // 
            this.расшпрОписПродПоИдМолToolStripMenuItem.Name = "расшпрОписПродПоИдМолToolStripMenuItem";
            this.расшпрОписПродПоИдМолToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.расшпрОписПродПоИдМолToolStripMenuItem.Text = "расшир. опис. прод. по ид. мол.";
            this.расшпрОписПродПоИдМолToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_PIdREDNZC_byMolID_Click);
            // 
            // описаниеМолекулыПоИдМолToolStripMenuItem
            // 
            this.описаниеМолекулыПоИдМолToolStripMenuItem.Name = "описаниеМолекулыПоИдМолToolStripMenuItem";
            this.описаниеМолекулыПоИдМолToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.описаниеМолекулыПоИдМолToolStripMenuItem.Text = "описание молекулы по ид. мол.";
            this.описаниеМолекулыПоИдМолToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_DescrMol_byMolId_Click);
            // 
            // productToolStripMenuItem
            // 
            this.productToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.всегоПродToolStripMenuItem,
            this.TSMI_All_Product_by_type,
            this.найтиИдToolStripMenuItem,
            this.найтиРасшОписПродПоИмениToolStripMenuItem,
            this.найтиРасшОписПродПоИдПродToolStripMenuItem,
            this.найтиИдДокПоИдПродToolStripMenuItem,
            this.найтиРасшОписДокПоИдПродToolStripMenuItem,
            this.всеИдПродToolStripMenuItem,
            this.всеИдИНазвПродToolStripMenuItem,
            this.TSMI_export_products,
            this.TSMI_unit,
            this.TSMI_fas,
            this.TSMI_form,
            this.TSMI_Get_Pack_byIdPr,
            this.TSMI_Get_idPr_byBar,
            this.getFormbyPridToolStripMenuItem,
            this.TSMI_Get_Basket_byIp,
            this.TSMI_Del_Basket_byIP});
            this.productToolStripMenuItem.Name = "productToolStripMenuItem";
            this.productToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.productToolStripMenuItem.Text = "Product";
            // 
            // всегоПродToolStripMenuItem
            // 
            this.всегоПродToolStripMenuItem.Name = "всегоПродToolStripMenuItem";
            this.всегоПродToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.всегоПродToolStripMenuItem.Text = "Всего прод.";
            this.всегоПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_Count_Prod_Click);
            // 
            // TSMI_All_Product_by_type
            // 
            this.TSMI_All_Product_by_type.Name = "TSMI_All_Product_by_type";
            this.TSMI_All_Product_by_type.Size = new System.Drawing.Size(277, 22);
            this.TSMI_All_Product_by_type.Text = "Всего продуктов по типам";
            this.TSMI_All_Product_by_type.Click += new System.EventHandler(this.TSMI_All_Product_by_type_Click);
            // 
            // найтиИдToolStripMenuItem
            // 
            this.найтиИдToolStripMenuItem.Name = "найтиИдToolStripMenuItem";
            this.найтиИдToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.найтиИдToolStripMenuItem.Text = "Найти ид. прод. по имени";
            this.найтиИдToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_PrId_byName_Click);
            // 
            // найтиРасшОписПродПоИмениToolStripMenuItem
            // 
            this.найтиРасшОписПродПоИмениToolStripMenuItem.Name = "найтиРасшОписПродПоИмениToolStripMenuItem";
            this.найтиРасшОписПродПоИмениToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.найтиРасшОписПродПоИмениToolStripMenuItem.Text = "Найти расш. опис. прод. по имени";
            this.найтиРасшОписПродПоИмениToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_PIdREDNZC_byName_Click);
            // 
            // найтиРасшОписПродПоИдПродToolStripMenuItem
            // 
            this.найтиРасшОписПродПоИдПродToolStripMenuItem.Name = "найтиРасшОписПродПоИдПродToolStripMenuItem";
            this.найтиРасшОписПродПоИдПродToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.найтиРасшОписПродПоИдПродToolStripMenuItem.Text = "Найти расш. опис. прод. по ид. прод.";
            this.найтиРасшОписПродПоИдПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_PrIdREDNZC_byPrId_Click);
            // 
            // найтиИдДокПоИдПродToolStripMenuItem
            // 
            this.найтиИдДокПоИдПродToolStripMenuItem.Name = "найтиИдДокПоИдПродToolStripMenuItem";
            this.найтиИдДокПоИдПродToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.найтиИдДокПоИдПродToolStripMenuItem.Text = "Найти ид. док. по ид. прод.";
            this.найтиИдДокПоИдПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_DocId_byPrId_Click);
            // 
            // найтиРасшОписДокПоИдПродToolStripMenuItem
            // 
            this.найтиРасшОписДокПоИдПродToolStripMenuItem.Name = "найтиРасшОписДокПоИдПродToolStripMenuItem";
            this.найтиРасшОписДокПоИдПродToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.найтиРасшОписДокПоИдПродToolStripMenuItem.Text = "Найти расш. опис. док. по ид. прод.";
            this.найтиРасшОписДокПоИдПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_DidREA_byPrId_Click);
            // 
            // всеИдПродToolStripMenuItem
            // 
            this.всеИдПродToolStripMenuItem.Name = "всеИдПродToolStripMenuItem";
            this.всеИдПродToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.всеИдПродToolStripMenuItem.Text = "Все ид. прод.";
            this.всеИдПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_AllIdPr_Click);
            // 
            // всеИдИНазвПродToolStripMenuItem
            // 
            this.всеИдИНазвПродToolStripMenuItem.Name = "всеИдИНазвПродToolStripMenuItem";
            this.всеИдИНазвПродToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.всеИдИНазвПродToolStripMenuItem.Text = "Все ид. и назв. прод.";
            this.всеИдИНазвПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_AllPrIdRE_Click);
            // 
            // TSMI_export_products
            // 
            this.TSMI_export_products.Name = "TSMI_export_products";
            this.TSMI_export_products.Size = new System.Drawing.Size(277, 22);
            this.TSMI_export_products.Text = "Выгрузка препаратов в файл";
            this.TSMI_export_products.Click += new System.EventHandler(this.TSMI_export_products_Click);
            // 
            // TSMI_unit
            // 
            this.TSMI_unit.Name = "TSMI_unit";
            this.TSMI_unit.Size = new System.Drawing.Size(277, 22);
            this.TSMI_unit.Text = "Получить список единиц измерения";
            this.TSMI_unit.Click += new System.EventHandler(this.TSMI_unit_Click);
            // 
            // TSMI_fas
            // 
            this.TSMI_fas.Name = "TSMI_fas";
            this.TSMI_fas.Size = new System.Drawing.Size(277, 22);
            this.TSMI_fas.Text = "Получить список фасовок";
            this.TSMI_fas.Click += new System.EventHandler(this.TSMI_fas_Click);
            // 
            // TSMI_form
            // 
            this.TSMI_form.Name = "TSMI_form";
            this.TSMI_form.Size = new System.Drawing.Size(277, 22);
            this.TSMI_form.Text = "Получить список форм";
            this.TSMI_form.Click += new System.EventHandler(this.TSMI_form_Click);
            // 
            // TSMI_Get_Pack_byIdPr
            // 
            this.TSMI_Get_Pack_byIdPr.Name = "TSMI_Get_Pack_byIdPr";
            this.TSMI_Get_Pack_byIdPr.Size = new System.Drawing.Size(277, 22);
            this.TSMI_Get_Pack_byIdPr.Text = "Получить упаковки для  ид. продукта = 850";
            this.TSMI_Get_Pack_byIdPr.Click += new System.EventHandler(this.TSMI_Get_Pack_byIdPr_Click);
            // 
            // TSMI_Get_idPr_byBar
            // 
            this.TSMI_Get_idPr_byBar.Name = "TSMI_Get_idPr_byBar";
            this.TSMI_Get_idPr_byBar.Size = new System.Drawing.Size(277, 22);
            this.TSMI_Get_idPr_byBar.Text = "Получить  идентификаторы  продуктов по штрих коду < 3838989501778 > упаковки";
            this.TSMI_Get_idPr_byBar.Click += new System.EventHandler(this.TSMI_Get_idPr_byBar_Click);
            // 
            // getFormbyPridToolStripMenuItem
            // 
            this.getFormbyPridToolStripMenuItem.Name = "getFormbyPridToolStripMenuItem";
            this.getFormbyPridToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.getFormbyPridToolStripMenuItem.Text = "Получить элементы продукта по ид. продукта = 25206";
            this.getFormbyPridToolStripMenuItem.Click += new System.EventHandler(this.getFormbyPridToolStripMenuItem_Click);
            // 
            // TSMI_Get_Basket_byIp
            // 
            this.TSMI_Get_Basket_byIp.Name = "TSMI_Get_Basket_byIp";
            this.TSMI_Get_Basket_byIp.Size = new System.Drawing.Size(277, 22);
            this.TSMI_Get_Basket_byIp.Text = "Получить список препаратов из корзины для заданного клиента";
            this.TSMI_Get_Basket_byIp.Click += new System.EventHandler(this.TSMI_Get_Basket_byIp_Click);
            // 
            // TSMI_Del_Basket_byIP
            // 
            this.TSMI_Del_Basket_byIP.Name = "TSMI_Del_Basket_byIP";
            this.TSMI_Del_Basket_byIP.Size = new System.Drawing.Size(277, 22);
            this.TSMI_Del_Basket_byIP.Text = "Удалить препараты из корзины для заданного имени";
            this.TSMI_Del_Basket_byIP.Click += new System.EventHandler(this.TSMI_Del_Basket_byIP_Click);
            // 
            // companyToolStripMenuItem
            // 
            this.companyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.всегоToolStripMenuItem,
            this.всеИдToolStripMenuItem,
            this.всеИдИНазвToolStripMenuItem,
            this.найтиИдПоИмениToolStripMenuItem,
            this.найтиИдИНазвПоИмениToolStripMenuItem,
            this.найтиИдИНазвПоИдПродToolStripMenuItem,
            this.найтиИдПродПоИдКомпанииToolStripMenuItem,
            this.найтиИдИНазвПродПоИдКомпанииToolStripMenuItem,
            this.TSMI_Comp});
            this.companyToolStripMenuItem.Name = "companyToolStripMenuItem";
            this.companyToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.companyToolStripMenuItem.Text = "Company";
            // 
            // всегоToolStripMenuItem
            // 
            this.всегоToolStripMenuItem.Name = "всегоToolStripMenuItem";
            this.всегоToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.всегоToolStripMenuItem.Text = "Всего";
            this.всегоToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_Count_Comp_Click);
            // 
            // всеИдToolStripMenuItem
            // 
            this.всеИдToolStripMenuItem.Name = "всеИдToolStripMenuItem";
            this.всеИдToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.всеИдToolStripMenuItem.Text = "Все ид.";
            this.всеИдToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_All_CompId_Click);
            // 
            // всеИдИНазвToolStripMenuItem
            // 
            this.всеИдИНазвToolStripMenuItem.Name = "всеИдИНазвToolStripMenuItem";
            this.всеИдИНазвToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.всеИдИНазвToolStripMenuItem.Text = "Все ид. и назв.";
            this.всеИдИНазвToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_All_CIdRE_Click);
            // 
            // найтиИдПоИмениToolStripMenuItem
            // 
            this.найтиИдПоИмениToolStripMenuItem.Name = "найтиИдПоИмениToolStripMenuItem";
            this.найтиИдПоИмениToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.найтиИдПоИмениToolStripMenuItem.Text = "Найти ид. по имени";
            this.найтиИдПоИмениToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_CId_byName_Click);
            // 
            // найтиИдИНазвПоИмениToolStripMenuItem
            // 
            this.найтиИдИНазвПоИмениToolStripMenuItem.Name = "найтиИдИНазвПоИмениToolStripMenuItem";
            this.найтиИдИНазвПоИмениToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.найтиИдИНазвПоИмениToolStripMenuItem.Text = "Найти ид. и назв. по имени";
            this.найтиИдИНазвПоИмениToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_CIdRE_byName_Click);
            // 
            // найтиИдИНазвПоИдПродToolStripMenuItem
            // 
            this.найтиИдИНазвПоИдПродToolStripMenuItem.Name = "найтиИдИНазвПоИдПродToolStripMenuItem";
            this.найтиИдИНазвПоИдПродToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.найтиИдИНазвПоИдПродToolStripMenuItem.Text = "Найти ид. и назв. по ид. прод.";
            this.найтиИдИНазвПоИдПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_CIdRE_byPrId_Click);
            // 
            // найтиИдПродПоИдКомпанииToolStripMenuItem
            // 
            this.найтиИдПродПоИдКомпанииToolStripMenuItem.Name = "найтиИдПродПоИдКомпанииToolStripMenuItem";
            this.найтиИдПродПоИдКомпанииToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.найтиИдПродПоИдКомпанииToolStripMenuItem.Text = "Найти ид. прод. по ид. компании";
            this.найтиИдПродПоИдКомпанииToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_PrId_byCompId_Click);
            // 
            // найтиИдИНазвПродПоИдКомпанииToolStripMenuItem
            // 
            this.найтиИдИНазвПродПоИдКомпанииToolStripMenuItem.Name = "найтиИдИНазвПродПоИдКомпанииToolStripMenuItem";
            this.найтиИдИНазвПродПоИдКомпанииToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.найтиИдИНазвПродПоИдКомпанииToolStripMenuItem.Text = "Найти ид. и назв. прод. по ид. компании";
            this.найтиИдИНазвПродПоИдКомпанииToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Find_PidREDNZC_byCompId_Click);
            // 
            // TSMI_Comp
            // 
            this.TSMI_Comp.Name = "TSMI_Comp";
            this.TSMI_Comp.Size = new System.Drawing.Size(293, 22);
            this.TSMI_Comp.Text = "Получить список производителей";
            this.TSMI_Comp.Click += new System.EventHandler(this.TSMI_Comp_Click);
            // 
            // кФУToolStripMenuItem
            // 
            this.кФУToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.кФУ1ToolStripMenuItem,
            this.найтиИдИНазвПродПоIdКФУToolStripMenuItem,
            this.найтиКФГПоИдПродToolStripMenuItem,
            this.toolStripMenuItem2,
            this.lev0ToolStripMenuItem,
            this.lev1ToolStripMenuItem,
            this.lev2ToolStripMenuItem,
            this.lev3ToolStripMenuItem,
            this.lev4ToolStripMenuItem,
            this.lev5ToolStripMenuItem});
            this.кФУToolStripMenuItem.Name = "кФУToolStripMenuItem";
            this.кФУToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.кФУToolStripMenuItem.Text = "КФУ";
            // 
            // кФУ1ToolStripMenuItem
            // 
            this.кФУ1ToolStripMenuItem.Name = "кФУ1ToolStripMenuItem";
            this.кФУ1ToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.кФУ1ToolStripMenuItem.Text = "Найти ид. прод. по Id КФУ";
            this.кФУ1ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_PrId_byIdKFU_Click);
            // 
            // найтиИдИНазвПродПоIdКФУToolStripMenuItem
            // 
            this.найтиИдИНазвПродПоIdКФУToolStripMenuItem.Name = "найтиИдИНазвПродПоIdКФУToolStripMenuItem";
            this.найтиИдИНазвПродПоIdКФУToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.найтиИдИНазвПродПоIdКФУToolStripMenuItem.Text = "Найти ид. и назв. прод. по Id КФУ";
            this.найтиИдИНазвПродПоIdКФУToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_PrIdREDNZC_byIdKFU_Click);
            // 
            // найтиКФГПоИдПродToolStripMenuItem
            // 
            this.найтиКФГПоИдПродToolStripMenuItem.Name = "найтиКФГПоИдПродToolStripMenuItem";
            this.найтиКФГПоИдПродToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.найтиКФГПоИдПродToolStripMenuItem.Text = "Найти КФГ по ид. прод.";
            this.найтиКФГПоИдПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_CFG_byPrId_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem2.Text = "----------------------------";
            // 
            // lev0ToolStripMenuItem
            // 
            this.lev0ToolStripMenuItem.Name = "lev0ToolStripMenuItem";
            this.lev0ToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.lev0ToolStripMenuItem.Text = "lev0";
            this.lev0ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_KFU_Level0_Click);
            // 
            // lev1ToolStripMenuItem
            // 
            this.lev1ToolStripMenuItem.Name = "lev1ToolStripMenuItem";
            this.lev1ToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.lev1ToolStripMenuItem.Text = "lev1";
            this.lev1ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_KFU_Level1_ByCode_Click);
            // 
            // lev2ToolStripMenuItem
            // 
            this.lev2ToolStripMenuItem.Name = "lev2ToolStripMenuItem";
            this.lev2ToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.lev2ToolStripMenuItem.Text = "lev2";
            this.lev2ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_KFU_Level2_byCode_Click);
            // 
            // lev3ToolStripMenuItem
            // 
            this.lev3ToolStripMenuItem.Name = "lev3ToolStripMenuItem";
            this.lev3ToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.lev3ToolStripMenuItem.Text = "lev3";
            this.lev3ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_KFU_Level3_byCode_Click);
            // 
            // lev4ToolStripMenuItem
            // 
            this.lev4ToolStripMenuItem.Name = "lev4ToolStripMenuItem";
            this.lev4ToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.lev4ToolStripMenuItem.Text = "lev4";
            this.lev4ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_KFU_Level4_byCode_Click);
            // 
            // lev5ToolStripMenuItem
            // 
            this.lev5ToolStripMenuItem.Name = "lev5ToolStripMenuItem";
            this.lev5ToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.lev5ToolStripMenuItem.Text = "lev5";
            this.lev5ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_KFU_Level5_byCode_Click);
            // 
            // нозологияToolStripMenuItem
            // 
            this.нозологияToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.найтиИдПродПоКодуНозToolStripMenuItem,
            this.найтиНозКодПоИдюПродToolStripMenuItem,
            this.найтиКодПоИдПродToolStripMenuItem,
            this.toolStripMenuItem3,
            this.lev0ToolStripMenuItem1,
            this.lev1ToolStripMenuItem1,
            this.lev2ToolStripMenuItem1,
            this.lev3ToolStripMenuItem1});
            this.нозологияToolStripMenuItem.Name = "нозологияToolStripMenuItem";
            this.нозологияToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.нозологияToolStripMenuItem.Text = "Нозология";
            // 
            // найтиИдПродПоКодуНозToolStripMenuItem
            // 
            this.найтиИдПродПоКодуНозToolStripMenuItem.Name = "найтиИдПродПоКодуНозToolStripMenuItem";
            this.найтиИдПродПоКодуНозToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.найтиИдПродПоКодуНозToolStripMenuItem.Text = "Найти ид. прод. по коду ноз.";
            this.найтиИдПродПоКодуНозToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_ICD_PrId_byCode_Click);
            // 
            // найтиНозКодПоИдюПродToolStripMenuItem
            // 
            this.найтиНозКодПоИдюПродToolStripMenuItem.Name = "найтиНозКодПоИдюПродToolStripMenuItem";
            this.найтиНозКодПоИдюПродToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.найтиНозКодПоИдюПродToolStripMenuItem.Text = "Найти ид. и назв. прод. по коду ноз.";
            this.найтиНозКодПоИдюПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_PrIdREDNZC_byCode_Click);
            // 
            // найтиКодПоИдПродToolStripMenuItem
            // 
            this.найтиКодПоИдПродToolStripMenuItem.Name = "найтиКодПоИдПродToolStripMenuItem";
            this.найтиКодПоИдПродToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.найтиКодПоИдПродToolStripMenuItem.Text = "Найти код по ид. прод.";
            this.найтиКодПоИдПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_ICDCodes_byProdID_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(274, 22);
            this.toolStripMenuItem3.Text = "----------------------------";
            // 
            // lev0ToolStripMenuItem1
            // 
            this.lev0ToolStripMenuItem1.Name = "lev0ToolStripMenuItem1";
            this.lev0ToolStripMenuItem1.Size = new System.Drawing.Size(274, 22);
            this.lev0ToolStripMenuItem1.Text = "Lev0";
            this.lev0ToolStripMenuItem1.Click += new System.EventHandler(this.TSMI_Get_ICD_Level0_Click);
            // 
            // lev1ToolStripMenuItem1
            // 
            this.lev1ToolStripMenuItem1.Name = "lev1ToolStripMenuItem1";
            this.lev1ToolStripMenuItem1.Size = new System.Drawing.Size(274, 22);
            this.lev1ToolStripMenuItem1.Text = "Lev1";
            this.lev1ToolStripMenuItem1.Click += new System.EventHandler(this.TSMI_Get_ICD_Level1_byCode_Click);
            // 
            // lev2ToolStripMenuItem1
            // 
            this.lev2ToolStripMenuItem1.Name = "lev2ToolStripMenuItem1";
            this.lev2ToolStripMenuItem1.Size = new System.Drawing.Size(274, 22);
            this.lev2ToolStripMenuItem1.Text = "Lev2";
            this.lev2ToolStripMenuItem1.Click += new System.EventHandler(this.TSMI_Get_ICD_Level2_byCode_Click);
            // 
            // lev3ToolStripMenuItem1
            // 
            this.lev3ToolStripMenuItem1.Name = "lev3ToolStripMenuItem1";
            this.lev3ToolStripMenuItem1.Size = new System.Drawing.Size(274, 22);
            this.lev3ToolStripMenuItem1.Text = "Lev3";
            this.lev3ToolStripMenuItem1.Click += new System.EventHandler(this.TSMI_Get_ICD_Level3_byCode_Click);
            // 
            // аТХToolStripMenuItem
            // 
            this.аТХToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.найтиИдПродПоКодуАТХToolStripMenuItem,
            this.найтиИдИНазвПродПоКодуАТХToolStripMenuItem,
            this.найтиАТХПоИдПродToolStripMenuItem,
            this.toolStripMenuItem4,
            this.lev0ToolStripMenuItem2,
            this.levПоКодуToolStripMenuItem});
            this.аТХToolStripMenuItem.Name = "аТХToolStripMenuItem";
            this.аТХToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.аТХToolStripMenuItem.Text = "АТХ";
            // 
            // найтиИдПродПоКодуАТХToolStripMenuItem
            // 
            this.найтиИдПродПоКодуАТХToolStripMenuItem.Name = "найтиИдПродПоКодуАТХToolStripMenuItem";
            this.найтиИдПродПоКодуАТХToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.найтиИдПродПоКодуАТХToolStripMenuItem.Text = "Найти ид. прод. по коду АТХ";
            this.найтиИдПродПоКодуАТХToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_PrId_byATCCode_Click);
            // 
            // найтиИдИНазвПродПоКодуАТХToolStripMenuItem
            // 
            this.найтиИдИНазвПродПоКодуАТХToolStripMenuItem.Name = "найтиИдИНазвПродПоКодуАТХToolStripMenuItem";
            this.найтиИдИНазвПродПоКодуАТХToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.найтиИдИНазвПродПоКодуАТХToolStripMenuItem.Text = "Найти ид. и назв. прод. по коду АТХ";
            this.найтиИдИНазвПродПоКодуАТХToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_ATC_PrIdREDNZC_byCode_Click);
            // 
            // найтиАТХПоИдПродToolStripMenuItem
            // 
            this.найтиАТХПоИдПродToolStripMenuItem.Name = "найтиАТХПоИдПродToolStripMenuItem";
            this.найтиАТХПоИдПродToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.найтиАТХПоИдПродToolStripMenuItem.Text = "Найти АТХ по ид. прод.";
            this.найтиАТХПоИдПродToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_ATC_Code_byPrId_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(272, 22);
            this.toolStripMenuItem4.Text = "-------------------------------";
            // 
            // lev0ToolStripMenuItem2
            // 
            this.lev0ToolStripMenuItem2.Name = "lev0ToolStripMenuItem2";
            this.lev0ToolStripMenuItem2.Size = new System.Drawing.Size(272, 22);
            this.lev0ToolStripMenuItem2.Text = "Lev0";
            this.lev0ToolStripMenuItem2.Click += new System.EventHandler(this.TSMI_Get_ATC_Level0_Click);
            // 
            // levПоКодуToolStripMenuItem
            // 
            this.levПоКодуToolStripMenuItem.Name = "levПоКодуToolStripMenuItem";
            this.levПоКодуToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.levПоКодуToolStripMenuItem.Text = "Lev по коду";
            this.levПоКодуToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_ATC_Level_byCode_Click);
            // 
            // фТГToolStripMenuItem
            // 
            this.фТГToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.а1ToolStripMenuItem,
            this.f2ToolStripMenuItem,
            this.f3ToolStripMenuItem,
            this.f4ToolStripMenuItem});
            this.фТГToolStripMenuItem.Name = "фТГToolStripMenuItem";
            this.фТГToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.фТГToolStripMenuItem.Text = "ФТГ";
            // 
            // а1ToolStripMenuItem
            // 
            this.а1ToolStripMenuItem.Name = "а1ToolStripMenuItem";
            this.а1ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.а1ToolStripMenuItem.Text = "Получить ФТГ по ид. прод.";
            this.а1ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_FTG_byPrId_Click);
            // 
            // f2ToolStripMenuItem
            // 
            this.f2ToolStripMenuItem.Name = "f2ToolStripMenuItem";
            this.f2ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.f2ToolStripMenuItem.Text = "f2";
            // 
            // f3ToolStripMenuItem
            // 
            this.f3ToolStripMenuItem.Name = "f3ToolStripMenuItem";
            this.f3ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.f3ToolStripMenuItem.Text = "f3";
            // 
            // f4ToolStripMenuItem
            // 
            this.f4ToolStripMenuItem.Name = "f4ToolStripMenuItem";
            this.f4ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.f4ToolStripMenuItem.Text = "f4";
            // 
            // фотоToolStripMenuItem
            // 
            this.фотоToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.фото1ToolStripMenuItem,
            this.фото2ToolStripMenuItem});
            this.фотоToolStripMenuItem.Name = "фотоToolStripMenuItem";
            this.фотоToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.фотоToolStripMenuItem.Text = "Фото";
            // 
            // фото1ToolStripMenuItem
            // 
            this.фото1ToolStripMenuItem.Name = "фото1ToolStripMenuItem";
            this.фото1ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.фото1ToolStripMenuItem.Text = "Фото1";
            this.фото1ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_IMG_Get_Photo_Click);
            // 
            // фото2ToolStripMenuItem
            // 
            this.фото2ToolStripMenuItem.Name = "фото2ToolStripMenuItem";
            this.фото2ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.фото2ToolStripMenuItem.Text = "Фото2";
            this.фото2ToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Get_Photo_PrID_Click);
            // 
            // проверкаТерапииToolStripMenuItem
            // 
            this.проверкаТерапииToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.взаимодПрепаратовToolStripMenuItem,
            this.взаимодПрепаратовпредосторожностиToolStripMenuItem,
            this.TSMI_Interact_Molecule,
            this.TSMI_Interact_Molecule_Prec,
            this.дублирТерапииToolStripMenuItem,
            this.перекрАллергияToolStripMenuItem,
            this.сУчетомСопутствЗаболеванийToolStripMenuItem});
            this.проверкаТерапииToolStripMenuItem.Name = "проверкаТерапииToolStripMenuItem";
            this.проверкаТерапииToolStripMenuItem.Size = new System.Drawing.Size(113, 20);
            this.проверкаТерапииToolStripMenuItem.Text = "Проверка терапии";
            // 
            // взаимодПрепаратовToolStripMenuItem
            // 
            this.взаимодПрепаратовToolStripMenuItem.Name = "взаимодПрепаратовToolStripMenuItem";
            this.взаимодПрепаратовToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.взаимодПрепаратовToolStripMenuItem.Text = "Взаимод. препаратов";
            this.взаимодПрепаратовToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Interaction_Click);
            // 
            // взаимодПрепаратовпредосторожностиToolStripMenuItem
            // 
            this.взаимодПрепаратовпредосторожностиToolStripMenuItem.Name = "взаимодПрепаратовпредосторожностиToolStripMenuItem";
            this.взаимодПрепаратовпредосторожностиToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.взаимодПрепаратовпредосторожностиToolStripMenuItem.Text = "Взаимод. препаратов (предосторожности)";
            this.взаимодПрепаратовпредосторожностиToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Prec_Click);
            // 
            // TSMI_Interact_Molecule
            // 
            this.TSMI_Interact_Molecule.Name = "TSMI_Interact_Molecule";
            this.TSMI_Interact_Molecule.Size = new System.Drawing.Size(302, 22);
            this.TSMI_Interact_Molecule.Text = "Взаимод. молекул";
            this.TSMI_Interact_Molecule.Click += new System.EventHandler(this.TSMI_Interact_Molecule_Click);
            // 
            // TSMI_Interact_Molecule_Prec
            // 
            this.TSMI_Interact_Molecule_Prec.Name = "TSMI_Interact_Molecule_Prec";
            this.TSMI_Interact_Molecule_Prec.Size = new System.Drawing.Size(302, 22);
            this.TSMI_Interact_Molecule_Prec.Text = "Взаимод. молекул (предосторожности)";
            this.TSMI_Interact_Molecule_Prec.Click += new System.EventHandler(this.TSMI_Interact_Molecule_Prec_Click);
            // 
            // дублирТерапииToolStripMenuItem
            // 
            this.дублирТерапииToolStripMenuItem.Name = "дублирТерапииToolStripMenuItem";
            this.дублирТерапииToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.дублирТерапииToolStripMenuItem.Text = "Дублир. терапии";
            this.дублирТерапииToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Dubl_Click);
            // 
            // перекрАллергияToolStripMenuItem
            // 
            this.перекрАллергияToolStripMenuItem.Name = "перекрАллергияToolStripMenuItem";
            this.перекрАллергияToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.перекрАллергияToolStripMenuItem.Text = "Перекр. аллергия";
            this.перекрАллергияToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Allergy_Click);
            // 
            // сУчетомСопутствЗаболеванийToolStripMenuItem
            // 
            this.сУчетомСопутствЗаболеванийToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.всегоЗаболToolStripMenuItem,
            this.найтиЗаболПоИмениToolStripMenuItem,
            this.идЗабToolStripMenuItem,
            this.идИНазвЗаболToolStripMenuItem,
            this.toolStripMenuItem5,
            this.проверкаToolStripMenuItem});
            this.сУчетомСопутствЗаболеванийToolStripMenuItem.Name = "сУчетомСопутствЗаболеванийToolStripMenuItem";
            this.сУчетомСопутствЗаболеванийToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.сУчетомСопутствЗаболеванийToolStripMenuItem.Text = "с учетом сопутств. заболеваний";
            // 
            // всегоЗаболToolStripMenuItem
            // 
            this.всегоЗаболToolStripMenuItem.Name = "всегоЗаболToolStripMenuItem";
            this.всегоЗаболToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.всегоЗаболToolStripMenuItem.Text = "всего забол.";
            this.всегоЗаболToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Total_Dis_Click);
            // 
            // найтиЗаболПоИмениToolStripMenuItem
            // 
            this.найтиЗаболПоИмениToolStripMenuItem.Name = "найтиЗаболПоИмениToolStripMenuItem";
            this.найтиЗаболПоИмениToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.найтиЗаболПоИмениToolStripMenuItem.Text = "Полный список забол. ";
            this.найтиЗаболПоИмениToolStripMenuItem.Click += new System.EventHandler(this.TSMI_find_DisIdRE_Click);
            // 
            // идЗабToolStripMenuItem
            // 
            this.идЗабToolStripMenuItem.Name = "идЗабToolStripMenuItem";
            this.идЗабToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.идЗабToolStripMenuItem.Text = "ид. заб.";
            this.идЗабToolStripMenuItem.Click += new System.EventHandler(this.TSMI_find_DisId_byName_Click);
            // 
            // идИНазвЗаболToolStripMenuItem
            // 
            this.идИНазвЗаболToolStripMenuItem.Name = "идИНазвЗаболToolStripMenuItem";
            this.идИНазвЗаболToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.идИНазвЗаболToolStripMenuItem.Text = "ид. и назв. забол.";
            this.идИНазвЗаболToolStripMenuItem.Click += new System.EventHandler(this.TSMI_get_DisIRE_byName_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem5.Text = "-----------------------------";
            // 
            // проверкаToolStripMenuItem
            // 
            this.проверкаToolStripMenuItem.Name = "проверкаToolStripMenuItem";
            this.проверкаToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.проверкаToolStripMenuItem.Text = "проверка";
            this.проверкаToolStripMenuItem.Click += new System.EventHandler(this.TSMI_Des_Click);
            // 
            // TSMI_MedProduct
            // 
            this.TSMI_MedProduct.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_Get_MP_byId,
            this.TSMI_GetMPByName,
            this.TSMI_GetMPbyNum,
            this.TSMI_GetMPbynameCompany});
            this.TSMI_MedProduct.Name = "TSMI_MedProduct";
            this.TSMI_MedProduct.Size = new System.Drawing.Size(90, 20);
            this.TSMI_MedProduct.Text = "Мед. Изделия";
            // 
            // TSMI_Get_MP_byId
            // 
            this.TSMI_Get_MP_byId.Name = "TSMI_Get_MP_byId";
            this.TSMI_Get_MP_byId.Size = new System.Drawing.Size(282, 22);
            this.TSMI_Get_MP_byId.Text = "Получить МИ по ид.";
            this.TSMI_Get_MP_byId.Click += new System.EventHandler(this.TSMI_Get_MP_byId_Click);
            // 
            // TSMI_GetMPByName
            // 
            this.TSMI_GetMPByName.Name = "TSMI_GetMPByName";
            this.TSMI_GetMPByName.Size = new System.Drawing.Size(282, 22);
            this.TSMI_GetMPByName.Text = "Поиск МИ по названию";
            this.TSMI_GetMPByName.Click += new System.EventHandler(this.TSMI_GetMPByName_Click);
            // 
            // TSMI_GetMPbyNum
            // 
            this.TSMI_GetMPbyNum.Name = "TSMI_GetMPbyNum";
            this.TSMI_GetMPbyNum.Size = new System.Drawing.Size(282, 22);
            this.TSMI_GetMPbyNum.Text = "Поиск МИ по рег. номеру";
            this.TSMI_GetMPbyNum.Click += new System.EventHandler(this.TSMI_GetMPbyNum_Click);
            // 
            // TSMI_GetMPbynameCompany
            // 
            this.TSMI_GetMPbynameCompany.Name = "TSMI_GetMPbynameCompany";
            this.TSMI_GetMPbynameCompany.Size = new System.Drawing.Size(282, 22);
            this.TSMI_GetMPbynameCompany.Text = "Поиск МИ по названию производителя";
            this.TSMI_GetMPbynameCompany.Click += new System.EventHandler(this.TSMI_GetMPbynameCompany_Click);
            // 
            // бАДToolStripMenuItem
            // 
            this.бАДToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_get_BAD_byId,
            this.TSMI_Get_BAD_byName,
            this.TSMI_Get_BAD_byRegnum,
            this.TSMI_Get_BAD_byCompany});
            this.бАДToolStripMenuItem.Name = "бАДToolStripMenuItem";
            this.бАДToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.бАДToolStripMenuItem.Text = "БАД";
            // 
            // TSMI_get_BAD_byId
            // 
            this.TSMI_get_BAD_byId.Name = "TSMI_get_BAD_byId";
            this.TSMI_get_BAD_byId.Size = new System.Drawing.Size(288, 22);
            this.TSMI_get_BAD_byId.Text = "Получить БАД по ид.";
            this.TSMI_get_BAD_byId.Click += new System.EventHandler(this.TSMI_get_BAD_byId_Click);
            // 
            // TSMI_Get_BAD_byName
            // 
            this.TSMI_Get_BAD_byName.Name = "TSMI_Get_BAD_byName";
            this.TSMI_Get_BAD_byName.Size = new System.Drawing.Size(288, 22);
            this.TSMI_Get_BAD_byName.Text = "Поиск БАД по названию";
            this.TSMI_Get_BAD_byName.Click += new System.EventHandler(this.TSMI_Get_BAD_byName_Click);
            // 
            // TSMI_Get_BAD_byRegnum
            // 
            this.TSMI_Get_BAD_byRegnum.Name = "TSMI_Get_BAD_byRegnum";
            this.TSMI_Get_BAD_byRegnum.Size = new System.Drawing.Size(288, 22);
            this.TSMI_Get_BAD_byRegnum.Text = "Поиск БАД по рег. номеру";
            this.TSMI_Get_BAD_byRegnum.Click += new System.EventHandler(this.TSMI_Get_BAD_byRegnum_Click);
            // 
            // TSMI_Get_BAD_byCompany
            // 
            this.TSMI_Get_BAD_byCompany.Name = "TSMI_Get_BAD_byCompany";
            this.TSMI_Get_BAD_byCompany.Size = new System.Drawing.Size(288, 22);
            this.TSMI_Get_BAD_byCompany.Text = "Поиск БАД по названию производителя";
            this.TSMI_Get_BAD_byCompany.Click += new System.EventHandler(this.TSMI_Get_BAD_byCompany_Click);
            // 
            // listBox2
            // 
            this.listBox2.AllowDrop = true;
            this.listBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(0, 24);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(953, 459);
            this.listBox2.TabIndex = 1;
            // 
            // progressBar2
            // 
            this.progressBar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar2.Location = new System.Drawing.Point(0, 468);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(953, 23);
            this.progressBar2.TabIndex = 2;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(953, 491);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.menuStrip1);
            this.Name = "Form1";
            this.Text = "Test";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
