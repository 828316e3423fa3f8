namespace Test_MIRENO_Lib_Dalverex
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mireNoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSMI_MedProduct;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Interact_Molecule;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Interact_Molecule_Prec;
        private System.Windows.Forms.ToolStripMenuItem test1ToolStripMenuItem;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.ToolStripMenuItem всегоДокПоТипамToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиДокПоИмениToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиОписДокПоИмениToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem инструкцияПоИдДокToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem инструкцияПоИдПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem molToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всегоМолToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеИдМолToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem идИНазваниМолПоИмениМолToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem идИНазваниМолПоИдПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem идИНазваниеДокПоИдМолToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem идИНазваниеПродПоИдМолToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem расшпрОписПродПоИдМолToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem описаниеМолекулыПоИдМолToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всегоПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиРасшОписПродПоИмениToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиРасшОписПродПоИдПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдДокПоИдПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиРасшОписДокПоИдПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеИдПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеИдИНазвПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem companyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всегоToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеИдToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеИдИНазвToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдПоИмениToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдИНазвПоИмениToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдИНазвПоИдПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдПродПоИдКомпанииToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдИНазвПродПоИдКомпанииToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem кФУToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem кФУ1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдИНазвПродПоIdКФУToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиКФГПоИдПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem lev0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lev1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lev2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lev3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lev4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lev5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem нозологияToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдПродПоКодуНозToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиНозКодПоИдюПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem lev0ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem lev1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem lev2ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem lev3ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem аТХToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдПродПоКодуАТХToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиИдИНазвПродПоКодуАТХToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиАТХПоИдПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem lev0ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem levПоКодуToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem фотоToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem фото1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem фото2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиКодПоИдПродToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem фТГToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSMI_All_Product_by_type;
        private System.Windows.Forms.ToolStripMenuItem проверкаТерапииToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem взаимодПрепаратовToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem дублирТерапииToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem перекрАллергияToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сУчетомСопутствЗаболеванийToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem взаимодПрепаратовпредосторожностиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всегоЗаболToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem идЗабToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem идИНазвЗаболToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиЗаболПоИмениToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem проверкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem а1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Get_MP_byId;
        private System.Windows.Forms.ToolStripMenuItem TSMI_GetMPByName;
        private System.Windows.Forms.ToolStripMenuItem TSMI_GetMPbyNum;
        private System.Windows.Forms.ToolStripMenuItem TSMI_GetMPbynameCompany;
        private System.Windows.Forms.ToolStripMenuItem бАДToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSMI_get_BAD_byId;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Get_BAD_byName;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Get_BAD_byRegnum;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Get_BAD_byCompany;
        private System.Windows.Forms.ToolStripMenuItem TSMI_export_products;
        private System.Windows.Forms.ToolStripMenuItem TSMI_unit;
        private System.Windows.Forms.ToolStripMenuItem TSMI_fas;
        private System.Windows.Forms.ToolStripMenuItem TSMI_form;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Get_Pack_byIdPr;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Get_idPr_byBar;
        private System.Windows.Forms.ToolStripMenuItem getFormbyPridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Get_Basket_byIp;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Del_Basket_byIP;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Comp;

        // Строка для указания параметров подключения к БД.
        private string constring = "Data Source=127.0.0.1;Initial Catalog=MIRENO;Persist Security Info=True;User ID=sa;Password=<password>";

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
