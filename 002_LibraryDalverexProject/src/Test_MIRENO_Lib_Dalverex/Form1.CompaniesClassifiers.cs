/*
 * Menu click handlers on Form1 run fixed sample queries against the product, company, KFU, ICD and
 * ATC lookup classes of Library_MIRENO_Dalverex and print the results into listBox2. Every handler
 * clears listBox2 first and passes the form's constring field to each library call. Each query
 * uses hard-coded arguments, such as product id 1255, company id 104 or code "A02BC01", and takes
 * no user input. A null return is treated as "nothing found" and printed as a message. Otherwise
 * each element becomes one line, or a block of lines for full product records. Handlers that run
 * several queries use if/else so that a null from one query does not stop the next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Library_MIRENO_Dalverex;

namespace Test_MIRENO_Lib_Dalverex
{
  public partial class Form1 : Form
  { 
    /// Функции меню
    // Обработчик пункта: Получить  идентификаторы и названия  всех продуктов.
    private void TSMI_Get_AllPrIdRE_Click(object sender, EventArgs e)
    {
      // Получить  идентификаторы и названия  всех продуктов
      listBox2.Items.Clear();
      // A header line and a blank line come before the results, so the list always shows which
      // menu item produced it, even when the query finds nothing.
      listBox2.Items.Add("Получить  идентификаторы и названия  всех продуктов.");
      listBox2.Items.Add("");

      // Get_ALL_PIdRE receives only constring, so the whole product list comes back from one call.
      // Each ProductName supplies Id, RName and EName.
      List<Library_Dalverex_Product.ProductName> str = Library_Dalverex_Product.Get_ALL_PIdRE(constring);
      // Only null is handled as empty here. An empty non-null list passes this check, the loop
      // runs zero times, and only the header and blank line remain.
      if (str == null)
      {
        listBox2.Items.Add("Ничего не найдено");
        return;
      };
      for (int i = 0; i < str.Count; i++)
      {
        // Concatenation turns Id into text, and a null RName or EName becomes an empty string. For
        // example, id 7 with no English name prints as "7, Name, ".
        listBox2.Items.Add(str[i].Id+", "+str[i].RName+", "+ str[i].EName);
      }
    }

    // Обработчик пункта: Метод Tot_Num_Comp - Всего компаний
    private void TSMI_Get_Count_Comp_Click(object sender, EventArgs e)
    {
      // Всего компаний
      listBox2.Items.Clear(); 
      // Tot_Num_Comp returns a plain int, so there is no null branch. Whatever count comes back,
      // including 0, is printed directly.
      int count = Library_Dalverex_Company.Tot_Num_Comp(constring);
      listBox2.Items.Add("Всего компаний: "+ count);
    }

    // Обработчик пункта: Получить  идентификаторы  всех компаний
    private void TSMI_Get_All_CompId_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      listBox2.Items.Add("Получить  идентификаторы  всех компаний.");
      listBox2.Items.Add("");
      // This call returns an int array rather than a list, so the loop below uses Length instead
      // of Count.
      int[] str = Library_Dalverex_Company.Get_ALL_CompID(constring);
      if (str == null)
      {
        listBox2.Items.Add("ничего не найдено");
        return;
      };
      listBox2.Items.Add("Список CompId: ");
      for (int i = 0; i < str.Length; i++)
      {
        // Each id goes on its own line under the "Список CompId:" header.
        listBox2.Items.Add(str[i].ToString());
      }
    }

    // Обработчик пункта: Получить  идентификаторы и названия  всех компаний
    private void TSMI_Get_All_CIdRE_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      listBox2.Items.Add("Получить  идентификаторы и названия  всех компаний.");
      listBox2.Items.Add("");

      // BilingualName carries CompanyId, RName and EName, printed in the same three-field layout
      // as the product names above.
      List<Library_Dalverex_Company.BilingualName> str = Library_Dalverex_Company.Get_ALL_CIdRE(constring);
      if (str == null)
      {
        listBox2.Items.Add("Ничего не найдено");
        return;
      };
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].CompanyId + ", " + str[i].RName + ", " + str[i].EName);
      }
    }


    // Обработчик пункта: Поиск ID компаний по фрагменту названия.
    private void TSMI_Get_CId_byName_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Поиск ID компаний по фрагменту названия.");
      listBox2.Items.Add("");
      // The fragment "kr" and the flag true are fixed test arguments. The meaning of the flag is
      // decided inside Get_CompID_byName; this handler only passes it through.
      int[] str = Library_Dalverex_Company.Get_CompID_byName(constring, "kr", true);
      if (str == null)
      {
        listBox2.Items.Add("Поиск по фрагменту <kr>: ничего не найдено");
        return;
      };

      // The fragment is repeated in the message text. If the argument in the call above changes,
      // this string and the one in the null branch must be changed to match.
      listBox2.Items.Add("Поиск по фрагменту <kr>: ");
      for (int i = 0; i < str.Length; i++)
      {
        listBox2.Items.Add(str[i].ToString());
      }
    }

    // Обработчик пункта: Поиск ID и названий компаний по фрагменту названия
    private void TSMI_Find_CIdRE_byName_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Поиск ID и названий компаний по фрагменту названия.");
      listBox2.Items.Add("");
      // This uses the same fragment and flag as the id-only search but also returns names, so the
      // two outputs can be compared line for line.
      List<Library_Dalverex_Company.BilingualName> str = Library_Dalverex_Company.Get_CIdRE_byName(constring, "kr", true);
      if (str == null)
      {
        listBox2.Items.Add("Поиск по фрагменту <kr>: Ничего не найдено");
        return;
      };

      listBox2.Items.Add("Поиск по фрагменту <kr>: ");
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].CompanyId + ", " + str[i].RName + ", " + str[i].EName);
      }
    }

    // Обработчик пункта: Поиск производителя, имеющего регистрационное удостоверение на продукт, по идентификатору продукта
    private void TSMI_Get_CIdRE_byPrId_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear(); 
      listBox2.Items.Add("Поиск производителя, имеющего регистрационное удостоверение на продукт, по идентификатору продукта.");
      listBox2.Items.Add("");
      
      // Get_CIdRE_byPrId returns a single BilingualName, not a list, so at most one manufacturer
      // is printed for product 1255.
      Library_Dalverex_Company.BilingualName str = Library_Dalverex_Company.Get_CIdRE_byPrId(constring, 1255);
      if (str == null)
      {
        listBox2.Items.Add("Поиск по ProdId=1255: Ничего не найдено");
        return;
      };

      listBox2.Items.Add("Поиск по ProdId=1255: ");
        // There is no loop because there is only one record; its three fields are joined on one
        // line.
        listBox2.Items.Add(str.CompanyId + ", " + str.RName + ", " + str.EName);
    }
    
    // Обработчик пункта: Поиск ID продуктов по идентификатору производителя
    private void TSMI_Find_PrId_byCompId_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Поиск ID продуктов по идентификатору производителя.");
      listBox2.Items.Add("");
      // Company id 104 is hard-coded here and appears again in both messages below, so all three
      // must change together.
      int[] str = Library_Dalverex_Company.Get_ProdId_byCompID(constring, 104);
      if (str == null)
      {
        listBox2.Items.Add("Поиск по CompId=104: ничего не найдено");
        return;
      };
      listBox2.Items.Add("(Поиск по CompId=104) список ProdId: ");
      for (int i = 0; i < str.Length; i++)
      {
        listBox2.Items.Add(str[i].ToString());
      }
    }
    
    // Обработчик пункта: Поиск продуктов по идентификатору производителя
    private void TSMI_Find_PidREDNZC_byCompId_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Поиск продуктов по идентификатору производителя.");
      listBox2.Items.Add("");
      // This returns full product records for company 104, and each record expands into a six-line
      // block below.
      List<Library_Dalverex_Company.ProductRecord> str = Library_Dalverex_Company.Get_PIdREDNZC_byCompID(constring, 104);
      if (str == null)
      {
        listBox2.Items.Add("Поиск по CompID = 104:  ничего не найдено");
        return;
      };

      listBox2.Items.Add("Поиск по CompID = 104: ");
      listBox2.Items.Add("");
      // Each record prints as a block: id and names, registration date, registration number,
      // release form, composition, then a blank separator. Two records therefore add 12 lines
      // after the header.
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].ProductId + ", " + str[i].RName + ", " + str[i].EName);
        // DATE is turned into text by the default string conversion of its type, so its format
        // depends on that type.
        listBox2.Items.Add("Дата рег.:  " + str[i].DATE);
        listBox2.Items.Add("Рег. номер: " + str[i].NUMBER);
        listBox2.Items.Add("Форма выпуска: " + str[i].ZIP);
        listBox2.Items.Add("Состав: " + str[i].COMPOS);
        listBox2.Items.Add("");
      }
    }
    
    // Обработчик пункта: Получить ID продукта по ID КФУ.
    private void TSMI_Get_PrId_byIdKFU_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Получить ID продукта по ID КФУ.");
      listBox2.Items.Add("");
      // This handler and the next both use KFU id 16468, so their outputs describe the same
      // classifier entry: this one gives ids only, the next gives full records.
      int[] str = Library_Dalverex_KFU.Get_KFU_ProdID_byIdKFU(constring, 16468);
      if (str == null)
      {
        listBox2.Items.Add("Поиск по IdKFU=16468: ничего не найдено");
        return;
      };
      listBox2.Items.Add("(Поиск по IdKFU=16468) список ProdId: ");
      for (int i = 0; i < str.Length; i++)
      {
        listBox2.Items.Add(str[i].ToString());
      }
    }

    // Обработчик пункта: Получить описание продукта по ID КФУ.
    private void TSMI_Get_PrIdREDNZC_byIdKFU_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Получить описание продукта по ID КФУ.");
      listBox2.Items.Add("");
      // Library_Dalverex_KFU.ProductRecord is a separate type from the company one, and its id
      // field is named PrId rather than ProductId. The printed layout is otherwise identical.
      List<Library_Dalverex_KFU.ProductRecord> str = Library_Dalverex_KFU.Get_KFU_PIdREDNZC_byIdKFU(constring, 16468);
      if (str == null)
      {
        listBox2.Items.Add("Поиск по IdKFU=16468:  ничего не найдено");
        return;
      };

      listBox2.Items.Add("Поиск по IdKFU=16468: ");
      listBox2.Items.Add("");
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].PrId + ", " + str[i].RName + ", " + str[i].EName);
        listBox2.Items.Add("Дата рег.:  " + str[i].DATE);
        listBox2.Items.Add("Рег. номер: " + str[i].NUMBER);
        listBox2.Items.Add("Форма выпуска: " + str[i].ZIP);
        listBox2.Items.Add("Состав: " + str[i].COMPOS);
        listBox2.Items.Add("");
      }
    }
    
    // Обработчик пункта: Получить название КФ группы по идентификатору продукта.
    private void TSMI_Get_CFG_byPrId_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Получить название КФ группы по идентификатору продукта.");
      listBox2.Items.Add("");
      // Get_CFG_group_byPrId returns a single string. Null is the only "not found" case, and any
      // other value is printed after the label.
      string str = Library_Dalverex_KFU.Get_CFG_group_byPrId(constring, 6767);
      if (str == null)
      {
        listBox2.Items.Add("Поиск по ProdId=6767: ничего не найдено");
        return;
      };
      listBox2.Items.Add("(Поиск по ProdId=6767) Название КФ группы: " + str);
    }
    
    // Обработчик пункта: KFU Level0.
    private void TSMI_Get_KFU_Level0_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      // Level0 takes no code argument; it is the only KFU level query here without a parent code.
      List<Library_Dalverex_KFU.CodeEntry> str = Library_Dalverex_KFU.Get_KFU_IdCN_byLevel0(constring);
      if (str == null)
      {
        listBox2.Items.Add("KFU Level0:  ничего не найдено");
        return;
      };

      listBox2.Items.Add("KFU Level0:");
      listBox2.Items.Add("");
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].Id + ", " + str[i].Code + ", " + str[i].Name);
      }
    }
    
    // Обработчик пункта: KFU Level1.
    private void TSMI_Get_KFU_Level1_ByCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      // Levels 1 to 5 each pass a code one dotted segment longer than the level before: "01",
      // "01.01", and so on up to "01.01.01.01.01". Each CodeEntry prints as Id, Code, Name.
      List<Library_Dalverex_KFU.CodeEntry> str = Library_Dalverex_KFU.Get_KFU_IdCN_byLevel1(constring, "01");
      if (str == null)
      {
        listBox2.Items.Add("KFU Level1:  ничего не найдено");
        return;
      };

      listBox2.Items.Add("KFU Level1:");
      listBox2.Items.Add("");
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].Id + ", " + str[i].Code + ", " + str[i].Name);
      }
    }
    
    // Обработчик пункта: KFU Level2.
    private void TSMI_Get_KFU_Level2_byCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      // This level passes the two-segment code "01.01"; the loop and output format match Level1
      // and only the label differs.
      List<Library_Dalverex_KFU.CodeEntry> str = Library_Dalverex_KFU.Get_KFU_IdCN_byLevel2(constring, "01.01");
      if (str == null)
      {
        listBox2.Items.Add("KFU Level2:  ничего не найдено");
        return;
      };

      listBox2.Items.Add("KFU Level2:");
      listBox2.Items.Add("");
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].Id + ", " + str[i].Code + ", " + str[i].Name);
      }
    }
    
    // Обработчик пункта: KFU Level3.
    private void TSMI_Get_KFU_Level3_byCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      // This level passes the three-segment code "01.01.01".
      List<Library_Dalverex_KFU.CodeEntry> str = Library_Dalverex_KFU.Get_KFU_IdCN_byLevel3(constring, "01.01.01");
      if (str == null)
      {
        listBox2.Items.Add("KFU Level3:  ничего не найдено");
        return;
      };

      listBox2.Items.Add("KFU Level3:");
      listBox2.Items.Add("");
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].Id + ", " + str[i].Code + ", " + str[i].Name);
      }
    }
    
    // Обработчик пункта: KFU Level4.
    private void TSMI_Get_KFU_Level4_byCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      List<Library_Dalverex_KFU.CodeEntry> str = Library_Dalverex_KFU.Get_KFU_IdCN_byLevel4(constring, "01.01.01.01");
      if (str == null)
      {
        listBox2.Items.Add("KFU Level4:  ничего не найдено");
        return;
      };

      listBox2.Items.Add("KFU Level4:");
      listBox2.Items.Add("");
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].Id + ", " + str[i].Code + ", " + str[i].Name);
      }
    }
    
    // Обработчик пункта: KFU Level5.
    private void TSMI_Get_KFU_Level5_byCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      // This level passes the five-segment code "01.01.01.01.01", the deepest KFU level these
      // handlers query.
      List<Library_Dalverex_KFU.CodeEntry> str = Library_Dalverex_KFU.Get_KFU_IdCN_byLevel5(constring, "01.01.01.01.01");
      if (str == null)
      {
        listBox2.Items.Add("KFU Level5:  ничего не найдено");
        return;
      };

      listBox2.Items.Add("KFU Level5:");
      listBox2.Items.Add("");
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].Id + ", " + str[i].Code + ", " + str[i].Name);
      }
    }

    // Обработчик пункта: Получить ID продукта по нозологическому коду.
    private void TSMI_Get_ICD_PrId_byCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Получить ID продукта по нозологическому коду");
      listBox2.Items.Add("");
      // The ICD lookup by the fixed code "H93.0" returns product ids as an int array, mirroring
      // the KFU id lookup above.
      int[] str = Library_Dalverex_ICD.Get_ICD_ProdID_byICDCode(constring, "H93.0");
      if (str == null)
      {
        listBox2.Items.Add("Поиск по ICDCode='H93.0': ничего не найдено");
        return;
      };
      listBox2.Items.Add("(Поиск по ICDCode='H93.0') список ProdId: ");
      for (int i = 0; i < str.Length; i++)
      {
        listBox2.Items.Add(str[i].ToString());
      }
    }
    
    // Обработчик пункта: Получить информацию о продукте по нозологическому коду.
    private void TSMI_Get_PrIdREDNZC_byCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Получить информацию о продукте по нозологическому коду");
      listBox2.Items.Add("");
      // This fills the same six-line record block as the other record handlers, using the PrId
      // field of Library_Dalverex_ICD.ProductRecord.
      List<Library_Dalverex_ICD.ProductRecord> str = Library_Dalverex_ICD.Get_ICD_PIdREZDN_byICDCode(constring, "H93.0");
      if (str == null)
      {
        listBox2.Items.Add("Поиск по ICDCode='H93.0':  ничего не найдено");
        return;
      };

      listBox2.Items.Add("Поиск по ICDCode='H93.0': ");
      listBox2.Items.Add("");
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].PrId + ", " + str[i].RName + ", " + str[i].EName);
        listBox2.Items.Add("Дата рег.:  " + str[i].DATE);
        listBox2.Items.Add("Рег. номер: " + str[i].NUMBER);
        listBox2.Items.Add("Форма выпуска: " + str[i].ZIP);
        listBox2.Items.Add("Состав: " + str[i].COMPOS);
        listBox2.Items.Add("");
      }
    }

    // Обработчик пункта: Заболевания (I CD-10) Первый.
    private void TSMI_Get_ICD_Level0_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      // IcdEntry exposes lowercase fields icdcode, code and name, printed in that order on each
      // line.
      List<Library_Dalverex_ICD.IcdEntry> str = Library_Dalverex_ICD.Get_ICD_IcCN_byLev0(constring);
      if (str == null)
      {
        listBox2.Items.Add("ICD Level0:  ничего не найдено");
        return;
      };

      listBox2.Items.Add("ICD Level0:");
      listBox2.Items.Add("");
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].icdcode+ ", " + str[i].code + ", " + str[i].name);
      }
    }
    
    // Обработчик пункта: Заболевания (I CD-10) Второй "A04.0"...
    private void TSMI_Get_ICD_Level1_byCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      // Three queries run in turn, each with its own label. Because if/else is used instead of
      // return, a null for "A04.0" still lets "A00-B99" and "U00-U99" be tried.
      List<Library_Dalverex_ICD.IcdEntry> str = Library_Dalverex_ICD.Get_ICD_IcCN_byLev1(constring, "A04.0");
      if (str == null)
      {
        listBox2.Items.Add("ICD Level1 (поиск по коду 'A04.0'):  ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("ICD Level1 (поиск по коду 'A04.0'):");
        for (int i = 0; i < str.Count; i++)
        {
          listBox2.Items.Add(str[i].icdcode + ", " + str[i].code + ", " + str[i].name);
        }
      } 
      // A blank line separates the result block of each query from the next one.
      listBox2.Items.Add("");
      
      // The second query reuses str; the previous list is simply replaced by the new result.
      str = Library_Dalverex_ICD.Get_ICD_IcCN_byLev1(constring, "A00-B99");
      if (str == null)
      {
        listBox2.Items.Add("ICD Level1 (поиск по коду 'A00-B99'):  ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("ICD Level1 (поиск по коду 'A00-B99'):");
        for (int i = 0; i < str.Count; i++)
        {
          listBox2.Items.Add(str[i].icdcode + ", " + str[i].code + ", " + str[i].name);
        }
      }
      listBox2.Items.Add("");

      // The third query follows the same pattern, and its label embeds the same code string as the
      // argument.
      str = Library_Dalverex_ICD.Get_ICD_IcCN_byLev1(constring, "U00-U99");
      if (str == null)
      {
        listBox2.Items.Add("ICD Level1 (поиск по коду 'U00-U99'):  ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("ICD Level1 (поиск по коду 'U00-U99'):");
        for (int i = 0; i < str.Count; i++)
        {
          listBox2.Items.Add(str[i].icdcode + ", " + str[i].code + ", " + str[i].name);
        }
      }
      listBox2.Items.Add("");
    }
    
    // Обработчик пункта: Заболевания (I CD-10) Третий "A04.0"...
    private void TSMI_Get_ICD_Level2_byCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      // This handler follows the same three-query pattern as Level1, with "A00-A99" instead of
      // "A00-B99" as the middle code.
      List<Library_Dalverex_ICD.IcdEntry> str = Library_Dalverex_ICD.Get_ICD_IcCN_byLev2(constring, "A04.0");
      if (str == null)
      {
        listBox2.Items.Add("ICD Level2 (поиск по коду 'A04.0'):  ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("ICD Level2 (поиск по коду 'A04.0'):");
        for (int i = 0; i < str.Count; i++)
        {
          listBox2.Items.Add(str[i].icdcode + ", " + str[i].code + ", " + str[i].name);
        }
      }
      listBox2.Items.Add("");

      // Only the code and the label change from the Level1 handler; the output lines use the same
      // icdcode, code, name order.
      str = Library_Dalverex_ICD.Get_ICD_IcCN_byLev2(constring, "A00-A99");
      if (str == null)
      {
        listBox2.Items.Add("ICD Level2 (поиск по коду 'A00-A99'):  ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("ICD Level2 (поиск по коду 'A00-A99'):");
        for (int i = 0; i < str.Count; i++)
        {
          listBox2.Items.Add(str[i].icdcode + ", " + str[i].code + ", " + str[i].name);
        }
      }
      listBox2.Items.Add("");

      str = Library_Dalverex_ICD.Get_ICD_IcCN_byLev2(constring, "U00-U99");
      if (str == null)
      {
        listBox2.Items.Add("ICD Level2 (поиск по коду 'U00-U99'):  ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("ICD Level2 (поиск по коду 'U00-U99'):");
        for (int i = 0; i < str.Count; i++)
        {
          listBox2.Items.Add(str[i].icdcode + ", " + str[i].code + ", " + str[i].name);
        }
      }
      listBox2.Items.Add("");
    }
    
    // Обработчик пункта: Заболевания (I CD-10) Четвертый "A04.0"...
    private void TSMI_Get_ICD_Level3_byCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
      // Level3 tries "A04.0", then "A04", then "U05". Each result is labelled separately, so an
      // empty result for one code is visible next to results for the others.
      List<Library_Dalverex_ICD.IcdEntry> str = Library_Dalverex_ICD.Get_ICD_IcCN_byLev3(constring, "A04.0");
      if (str == null)
      {
        listBox2.Items.Add("ICD Level3 (поиск по коду 'A04.0'):  ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("ICD Level3 (поиск по коду 'A04.0'):");
        for (int i = 0; i < str.Count; i++)
        {
          listBox2.Items.Add(str[i].icdcode + ", " + str[i].code + ", " + str[i].name);
        }
      }
      listBox2.Items.Add("");

      // The second query passes the shorter code "A04", one character group shorter than the first
      // argument.
      str = Library_Dalverex_ICD.Get_ICD_IcCN_byLev3(constring, "A04");
      if (str == null)
      {
        listBox2.Items.Add("ICD Level3 (поиск по коду 'A04'):  ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("ICD Level3 (поиск по коду 'A04'):");
        for (int i = 0; i < str.Count; i++)
        {
          listBox2.Items.Add(str[i].icdcode + ", " + str[i].code + ", " + str[i].name);
        }
      }
      listBox2.Items.Add("");

      // The third query passes "U05"; its null branch still appends the blank line that closes the
      // output.
      str = Library_Dalverex_ICD.Get_ICD_IcCN_byLev3(constring, "U05");
      if (str == null)
      {
        listBox2.Items.Add("ICD Level3 (поиск по коду 'U05'):  ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("ICD Level3 (поиск по коду 'U05'):");
        for (int i = 0; i < str.Count; i++)
        {
          listBox2.Items.Add(str[i].icdcode + ", " + str[i].code + ", " + str[i].name);
        }
      }
      listBox2.Items.Add("");
    }

    // Обработчик пункта: Получить код АТХ по идентификатору продукта.
    private void TSMI_Get_ATC_Code_byPrId_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Получить код АТХ по идентификатору продукта.");
      listBox2.Items.Add("");
      // Two product ids are looked up. The first uses if/else, so the second query below still
      // runs when this one returns null.
      string[] str = Library_Dalverex_ATC.Get_ATCCode_byPrId(constring, 100000);
      if (str == null)
      {
        listBox2.Items.Add("Поиск по ProdId=100000: ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("Поиск по ProdId=100000: ");
        for (int i = 0; i < str.Length; i++)
        {
          // The elements are already strings, so they are added unchanged, one code per line.
          listBox2.Items.Add(str[i]);
        }
      }
      
      listBox2.Items.Add("");
      // This second lookup returns early on null. That changes nothing, because no further output
      // follows it.
      str = Library_Dalverex_ATC.Get_ATCCode_byPrId(constring, 6767);
      if (str == null)
      {
        listBox2.Items.Add("Поиск по ProdId=6767: ничего не найдено");
        return;
      };
      listBox2.Items.Add("Поиск по ProdId=6767: ");
      for (int i = 0; i < str.Length; i++)
      {
        listBox2.Items.Add(str[i]);
      }
    }
    
    // Обработчик пункта: Получить идентификатор продукта по коду АТХ.
    private void TSMI_Get_PrId_byATCCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Получить идентификатор продукта по коду АТХ.");
      listBox2.Items.Add("");
      // This handler uses the same two-query pattern with the ATC codes "A01AA08" and then
      // "A02BC01". The results are int arrays of product ids.
      int[] str = Library_Dalverex_ATC.Get_ATC_ProdID_byCode(constring, "A01AA08");
      if (str == null)
      {
        listBox2.Items.Add("Поиск по ICDCode='A01AA08': ничего не найдено");
      }
      else
      {
        listBox2.Items.Add("(Поиск по ICDCode='A01AA08') список ProdId: ");
        for (int i = 0; i < str.Length; i++)
        {
          listBox2.Items.Add(str[i].ToString());
        }
      }

      listBox2.Items.Add("");
      // Only this second lookup uses early return, matching the ATC code handler above.
      str = Library_Dalverex_ATC.Get_ATC_ProdID_byCode(constring, "A02BC01");
      if (str == null)
      {
        listBox2.Items.Add("Поиск по ICDCode='A02BC01': ничего не найдено");
        return;
      };
      listBox2.Items.Add("(Поиск по ICDCode='A02BC01') список ProdId: ");
      for (int i = 0; i < str.Length; i++)
      {
        listBox2.Items.Add(str[i].ToString());
      }
    }
    
    // Обработчик пункта: Прочитать инф. о продукте по коду АТХ.
    private void TSMI_Get_ATC_PrIdREDNZC_byCode_Click(object sender, EventArgs e)
    {
      listBox2.Items.Clear();
     
      listBox2.Items.Add("Прочитать инф. о продукте по коду АТХ.");
      listBox2.Items.Add("");
      // The lookup uses "A02BC01", the same code whose product ids the previous handler lists, so
      // the two outputs can be checked against each other. Library_Dalverex_ATC.ProductRecord
      // names its id field ProductId.
      List<Library_Dalverex_ATC.ProductRecord> str = Library_Dalverex_ATC.Get_ATC_PIdREDNZC_byCode(constring, "A02BC01");
      if (str == null)
      {
        listBox2.Items.Add("Поиск по ATCCode='A02BC01':  ничего не найдено");
        return;
      };

      listBox2.Items.Add("Поиск по ATCCode='A02BC01': ");
      listBox2.Items.Add("");
      // Each record prints as the same six-line block as the company, KFU and ICD record handlers,
      // ending with a blank separator line.
      for (int i = 0; i < str.Count; i++)
      {
        listBox2.Items.Add(str[i].ProductId + ", " + str[i].RName + ", " + str[i].EName);
        listBox2.Items.Add("Дата рег.:  " + str[i].DATE);
        listBox2.Items.Add("Рег. номер: " + str[i].NUMBER);
        listBox2.Items.Add("Форма выпуска: " + str[i].ZIP);
        listBox2.Items.Add("Состав: " + str[i].COMPOS);
        listBox2.Items.Add("");
      }
    }
  }
}
