using System.Collections.Generic;
using System.Data.SqlClient;

internal class QueryService
{
    public class Options
    {
        private int count;

        private string title;

        private bool isActive;

        private string code;

        private string prefix;

        private string suffix;

        private int priority;

        public int GetCount()
        {
            int result = this.count;
            return result;
        }

        public void SetCount(int value)
        {
            this.count = value;
        }

        public string GetTitle()
        {
            string result = this.title;
            return result;
        }

        public void SetTitle(string value)
        {
            this.title = value;
        }

        public bool GetIsActive()
        {
            bool result = this.isActive;
            return result;
        }

        public void SetIsActive(bool value)
        {
            this.isActive = value;
        }

        public string GetCode()
        {
            string result = this.code;
            return result;
        }

        public void SetCode(string value)
        {
            this.code = value;
        }

        public string GetPrefix()
        {
            string result = this.prefix;
            return result;
        }

        public void SetPrefix(string value)
        {
            this.prefix = value;
        }

        public string GetSuffix()
        {
            string result = this.suffix;
            return result;
        }

        public void SetSuffix(string value)
        {
            this.suffix = value;
        }

        public int GetPriority()
        {
            int result = this.priority;
            return result;
        }

        public void SetPriority(int value)
        {
            this.priority = value;
        }

        public Options(bool isActive, string title, int count, string code, string prefix, string suffix, int priority)
        {
            this.isActive = isActive;
            this.title = title;
            this.count = count;
            this.code = code;
            this.prefix = prefix;
            this.suffix = suffix;
            this.SetPriority(priority);
        }
    }

    public class ItemGroup
    {
        private NamedValue item;

        private List<Record> records;

        public NamedValue GetItem()
        {
            NamedValue result = this.item;
            return result;
        }

        public void SetItem(NamedValue value)
        {
            this.item = value;
        }

        public List<Record> GetRecords()
        {
            List<Record> result = this.records;
            return result;
        }

        public void SetRecords(List<Record> value)
        {
            this.records = value;
        }

        public ItemGroup(NamedValue item, List<Record> records)
        {
            this.SetItem(item);
            this.SetRecords(records);
        }
    }

    public class NamedValue
    {
        private int key;

        private string name;

        public int GetKey()
        {
            int result = this.key;
            return result;
        }

        public void SetKey(int value)
        {
            this.key = value;
        }

        public string GetName()
        {
            string result = this.name;
            return result;
        }

        public void SetName(string value)
        {
            this.name = value;
        }

        public NamedValue(int key, string name)
        {
            this.SetKey(key);
            this.SetName(name);
        }
    }

    public class Record
    {
        private int id;

        private string label;

        private int weight;

        public int GetId()
        {
            int result = this.id;
            return result;
        }

        public void SetId(int value)
        {
            this.id = value;
        }

        public string GetLabel()
        {
            string result = this.label;
            return result;
        }

        public void SetLabel(string label)
        {
            this.label = label;
        }

        public int GetWeight()
        {
            int result = this.weight;
            return result;
        }

        public void SetWeight(int value)
        {
            this.weight = value;
        }

        public Record(int id, string label, int weight)
        {
            this.SetId(id);
            this.SetLabel(label);
            this.SetWeight(weight);
        }
    }

    private Options options;

    private List<ItemGroup> groups;

    public Options GetOptions()
    {
        Options result = this.options;
        return result;
    }

    public void SetOptions(Options value)
    {
        this.options = value;
    }

    public List<ItemGroup> GetGroups()
    {
        List<ItemGroup> result = this.groups;
        return result;
    }

    public void SetGroups(List<ItemGroup> value)
    {
        this.groups = value;
    }

    public QueryService(Options options, List<ItemGroup> groups)
    {
        this.SetOptions(options);
        this.SetGroups(groups);
    }

    public static List<NamedValue> LoadLabels(string connectionString, int code)
    {
        List<int> list = new List<int>();
        List<int> list2 = new List<int>();
        List<NamedValue> result = new List<NamedValue>();
        SqlConnection sqlConnection = new SqlConnection(connectionString);
        string cmdText = StringDecoder.Decode("", 3) + code + StringDecoder.Decode("", 4);
        SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
        sqlConnection.Open();
        SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
        while (sqlDataReader.Read())
        {
            string text = string.Format(StringDecoder.Decode("", 2), sqlDataReader[1]);
            string text2 = string.Format(StringDecoder.Decode("", 5), sqlDataReader[0]);
            if (text != "" && text != null && text2 != "" && text2 != null)
            {
                try
                {
                    int item = int.Parse(text2);
                    int item2 = int.Parse(text);
                    list.Add(item);
                    list2.Add(item2);
                }
                catch
                {
                }
            }
        }
        sqlDataReader.Close();
        if (list.Count > 0 && list.Count == list2.Count)
        {
            for (int num = 0; num < list.Count; num++)
            {
                cmdText = StringDecoder.Decode("", 2) + list2[num] + StringDecoder.Decode("", 0) + list[num];
                sqlCommand.CommandText = cmdText;
                sqlDataReader = sqlCommand.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    string text2 = string.Format(StringDecoder.Decode("", 5), sqlDataReader[0]);
                    NamedValue item3 = new NamedValue(list[num], text2);
                    result.Add(item3);
                }
                sqlDataReader.Close();
            }
        }
        sqlConnection.Close();

        return result;
    }

    public static List<NamedValue> LoadLabelsByCode(string connectionString, int code)
    {
        List<int> list = new List<int>();
        List<int> list2 = new List<int>();
        List<NamedValue> result = new List<NamedValue>();

        SqlConnection sqlConnection = new SqlConnection(connectionString);
        string cmdText = StringDecoder.Decode("", 6) + code;
        SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
        sqlConnection.Open();
        SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
        while (sqlDataReader.Read())
        {
            string text = string.Format(StringDecoder.Decode("", 2), sqlDataReader[1]);
            string text2 = string.Format(StringDecoder.Decode("", 6), sqlDataReader[0]);
            if (text != "" && text != null && text2 != "" && text2 != null)
            {
                try
                {
                    int item = int.Parse(text2);
                    int item2 = int.Parse(text);
                    list.Add(item);
                    list2.Add(item2);
                }
                catch
                {
                }
            }
        }
        sqlDataReader.Close();
        if (list.Count > 0 && list.Count == list2.Count)
        {
            for (int num = 0; num < list.Count; num++)
            {
                cmdText = StringDecoder.Decode("", 5) + list2[num] + StringDecoder.Decode("", 3) + list[num];
                sqlCommand.CommandText = cmdText;
                sqlDataReader = sqlCommand.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    string text2 = string.Format(StringDecoder.Decode("", 4), sqlDataReader[0]);
                    NamedValue item3 = new NamedValue(list[num], text2);
                    result.Add(item3);
                }
                sqlDataReader.Close();
            }
        }
        sqlConnection.Close();

        return result;
    }

    public static int ReadFirstValue(string connectionString, int code)
    {
        int result = -1;
        SqlConnection sqlConnection = new SqlConnection(connectionString);
        string cmdText = StringDecoder.Decode("", 3) + code + StringDecoder.Decode("", 6);
        SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
        sqlConnection.Open();
        SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
        while (sqlDataReader.Read())
        {
            string text = string.Format(StringDecoder.Decode("", 2), sqlDataReader[0]);
            if (text != "" && text != null)
            {
                try
                {
                    result = int.Parse(text);
                }
                catch
                {
                }
            }
        }
        if (!sqlDataReader.IsClosed)
        {
            sqlDataReader.Close();
        }
        sqlConnection.Close();
        return result;
    }

    public static List<ItemGroup> LoadGroups(string connectionString, List<NamedValue> items, int weight)
    {
        List<ItemGroup> result = new List<ItemGroup>();
        SqlConnection sqlConnection = new SqlConnection(connectionString);
        sqlConnection.Open();
        for (int num = 0; num < items.Count; num++)
        {
            string text = StringDecoder.Decode("", 3) + items[num].GetKey() + StringDecoder.Decode("", 8);
            SqlCommand sqlCommand = new SqlCommand(text, sqlConnection);
            SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
            List<Record> list = new List<Record>();
            while (sqlDataReader.Read())
            {
                string text4 = string.Format(StringDecoder.Decode("", 4), sqlDataReader[0]);
                byte[] array = (byte[])sqlDataReader.GetValue(1);
                string text2 = RijndaelDecryptor.Decrypt(array);
                string text3 = string.Format(StringDecoder.Decode("", 6), sqlDataReader[2]);
                if (text4 != "" && text4 != null && text3 != "" && text3 != null)
                {
                    try
                    {
                        int id = int.Parse(text4);
                        int num2 = int.Parse(text3);
                        if (weight == num2)
                        {
                            Record item = new Record(id, text2, num2);
                            list.Add(item);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            if (!sqlDataReader.IsClosed)
            {
                sqlDataReader.Close();
            }
            if (list.Count > 0)
            {
                ItemGroup item2 = new ItemGroup(items[num], list);
                result.Add(item2);
            }
        }

        sqlConnection.Close();
        return result;
    }

    public static List<ItemGroup> LoadGroupsByName(string connectionString, List<NamedValue> items, int weight)
    {
        List<ItemGroup> result = new List<ItemGroup>();
        SqlConnection sqlConnection = new SqlConnection(connectionString);
        sqlConnection.Open();
        for (int num = 0; num < items.Count; num++)
        {
            string[] array = new string[5];
            array[0] = StringDecoder.Decode("", 2);
            array[1] = "" + items[num].GetKey();
            array[2] = StringDecoder.Decode("", 5);
            array[3] = "" + weight;
            array[4] = StringDecoder.Decode("", 8);
            string cmdText = string.Concat(array);
            SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
            SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
            List<Record> list = new List<Record>();
            while (sqlDataReader.Read())
            {
                string text = string.Format(StringDecoder.Decode("", 5), sqlDataReader[0]);
                string text2 = string.Format(StringDecoder.Decode("", 5), sqlDataReader[1]);
                if (text != "" && text != null)
                {
                    try
                    {
                        int id = int.Parse(text);
                        Record item = new Record(id, text2, weight);
                        list.Add(item);
                    }
                    catch
                    {
                    }
                }
            }
            if (!sqlDataReader.IsClosed)
            {
                sqlDataReader.Close();
            }
            if (list.Count > 0)
            {
                ItemGroup item2 = new ItemGroup(items[num], list);
                result.Add(item2);
            }
        }

        sqlConnection.Close();

        return result;
    }
}
