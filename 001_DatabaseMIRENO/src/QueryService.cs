/*
 * Reads rows over SqlClient and turns them into small in-memory objects: NamedValue pairs of an
 * integer key and a name, Record rows of id, label and weight, and ItemGroup, which ties one
 * NamedValue to the Records found for it. Command texts are built by joining pieces from
 * StringDecoder.Decode with integer arguments, and cell values are turned into text with decoded
 * format strings before int.Parse. The label loaders run a first query that yields key pairs, then
 * one follow-up query per pair to get its name. The group loaders take such NamedValue lists and
 * run one query per item on a single open connection, silently skipping rows whose text is empty
 * or fails to parse. The instance only stores an Options and a group list, and the static loaders
 * use neither.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

internal class QueryService
{
    /// <summary>
    /// Mutable bag of seven settings exposed through Get/Set pairs; QueryService only stores it and
    /// no code here reads its values.
    /// </summary>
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
            return this.count;
        }

        public void SetCount(int value)
        {
            this.count = value;
        }

        public string GetTitle()
        {
            return this.title;
        }

        public void SetTitle(string value)
        {
            this.title = value;
        }

        public bool GetIsActive()
        {
            return this.isActive;
        }

        public void SetIsActive(bool value)
        {
            this.isActive = value;
        }

        public string GetCode()
        {
            return this.code;
        }

        public void SetCode(string value)
        {
            this.code = value;
        }

        public string GetPrefix()
        {
            return this.prefix;
        }

        public void SetPrefix(string value)
        {
            this.prefix = value;
        }

        public string GetSuffix()
        {
            return this.suffix;
        }

        public void SetSuffix(string value)
        {
            this.suffix = value;
        }

        public int GetPriority()
        {
            return this.priority;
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

    /// <summary>
    /// Pairs one NamedValue with the Records loaded for it; the group loaders build one only when
    /// at least one record was found, and the setter keeps the list reference it is given.
    /// </summary>
    public class ItemGroup
    {
        private NamedValue item;

        private List<Record> records;

        public NamedValue GetItem()
        {
            return this.item;
        }

        public void SetItem(NamedValue value)
        {
            this.item = value;
        }

        public List<Record> GetRecords()
        {
            return this.records;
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

    /// <summary>
    /// Integer key plus display name; the label loaders take the key from the first query's column
    /// 0 and the name from the follow-up query.
    /// </summary>
    public class NamedValue
    {
        private int key;

        private string name;

        public int GetKey()
        {
            return this.key;
        }

        public void SetKey(int value)
        {
            this.key = value;
        }

        public string GetName()
        {
            return this.name;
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

    /// <summary>
    /// One row of a group: id and weight are parsed integers, and the label is either decrypted
    /// bytes or formatted text, depending on which loader built it.
    /// </summary>
    public class Record
    {
        private int id;

        private string label;

        private int weight;

        public int GetId()
        {
            return this.id;
        }

        public void SetId(int value)
        {
            this.id = value;
        }

        public string GetLabel()
        {
            return this.label;
        }

        public void SetLabel(string label)
        {
            this.label = label;
        }

        public int GetWeight()
        {
            return this.weight;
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

    /// <summary>
    /// Held for callers only; none of the static loaders below touches options or groups.
    /// </summary>
    private Options options;

    private List<ItemGroup> groups;

    public Options GetOptions()
    {
        return this.options;
    }

    public void SetOptions(Options value)
    {
        this.options = value;
    }

    public List<ItemGroup> GetGroups()
    {
        return this.groups;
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

    /// <summary>
    /// Two-phase lookup: the first query, built around code, yields rows whose column 0 becomes a
    /// key and column 1 a linked key. For each pair, a second query built from both values is run,
    /// and column 0 of its first row becomes the name. A pair whose second query returns no row
    /// adds no entry, so the result can be shorter than the pair list, and it keeps the first
    /// query's row order.
    /// </summary>
    public static List<NamedValue> LoadLabels(string connectionString, int code)
    {
        List<int> keys = new List<int>();
        List<int> linkedKeys = new List<int>();
        List<NamedValue> result = new List<NamedValue>();
        // One connection serves both phases and every command runs on it, so each reader is closed
        // before the next ExecuteReader, since a SqlConnection allows one open reader by default.
        SqlConnection sqlConnection = new SqlConnection(connectionString);
        string cmdText = StringDecoder.Decode("", 3) + code + StringDecoder.Decode("", 4);
        SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
        sqlConnection.Open();
        SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
        while (sqlDataReader.Read())
        {
            string linkedKeyText = string.Format(StringDecoder.Decode("", 2), sqlDataReader[1]);
            string keyText = string.Format(StringDecoder.Decode("", 5), sqlDataReader[0]);
            if (linkedKeyText != "" && linkedKeyText != null && keyText != "" && keyText != null)
            {
                try
                {
                    // Both values are parsed before either is added, so a row where only one
                    // parses adds nothing and keys and linkedKeys stay index-aligned; e.g. key
                    // text 12 with linked text x throws on the second parse and neither list
                    // grows.
                    int key = int.Parse(keyText);
                    int linkedKey = int.Parse(linkedKeyText);
                    keys.Add(key);
                    linkedKeys.Add(linkedKey);
                }
                catch
                {
                }
            }
        }
        sqlDataReader.Close();
        // The loop below indexes both lists by the same i, so it runs only when they hold the same
        // number of entries.
        if (keys.Count > 0 && keys.Count == linkedKeys.Count)
        {
            for (int i = 0; i < keys.Count; i++)
            {
                // The same SqlCommand is reused by swapping its CommandText; the linked key goes
                // in before the key.
                cmdText = StringDecoder.Decode("", 2) + linkedKeys[i] + StringDecoder.Decode("", 0) + keys[i];
                sqlCommand.CommandText = cmdText;
                sqlDataReader = sqlCommand.ExecuteReader();
                // Only the first row is read; any further rows of the follow-up query are ignored.
                if (sqlDataReader.Read())
                {
                    string name = string.Format(StringDecoder.Decode("", 5), sqlDataReader[0]);
                    NamedValue namedValue = new NamedValue(keys[i], name);
                    result.Add(namedValue);
                }
                sqlDataReader.Close();
            }
        }
        sqlConnection.Close();

        return result;
    }

    /// <summary>
    /// Same two-phase flow as LoadLabels, but here the first command is one decoded prefix followed
    /// by code, and different decoded pieces are used for formatting and for the follow-up command.
    /// </summary>
    public static List<NamedValue> LoadLabelsByCode(string connectionString, int code)
    {
        List<int> keys = new List<int>();
        List<int> linkedKeys = new List<int>();
        List<NamedValue> result = new List<NamedValue>();

        SqlConnection sqlConnection = new SqlConnection(connectionString);
        string cmdText = StringDecoder.Decode("", 6) + code;
        SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
        sqlConnection.Open();
        SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
        while (sqlDataReader.Read())
        {
            string linkedKeyText = string.Format(StringDecoder.Decode("", 2), sqlDataReader[1]);
            string keyText = string.Format(StringDecoder.Decode("", 6), sqlDataReader[0]);
            if (linkedKeyText != "" && linkedKeyText != null && keyText != "" && keyText != null)
            {
                try
                {
                    int key = int.Parse(keyText);
                    int linkedKey = int.Parse(linkedKeyText);
                    keys.Add(key);
                    linkedKeys.Add(linkedKey);
                }
                catch
                {
                }
            }
        }
        sqlDataReader.Close();
        if (keys.Count > 0 && keys.Count == linkedKeys.Count)
        {
            for (int i = 0; i < keys.Count; i++)
            {
                cmdText = StringDecoder.Decode("", 5) + linkedKeys[i] + StringDecoder.Decode("", 3) + keys[i];
                sqlCommand.CommandText = cmdText;
                sqlDataReader = sqlCommand.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    string name = string.Format(StringDecoder.Decode("", 4), sqlDataReader[0]);
                    NamedValue namedValue = new NamedValue(keys[i], name);
                    result.Add(namedValue);
                }
                sqlDataReader.Close();
            }
        }
        sqlConnection.Close();

        return result;
    }

    /// <summary>
    /// Runs one command around code and parses column 0 of each row. Because result is overwritten
    /// on every row that parses, the value returned is the last parsable one, or -1 when there are
    /// no rows or none parse; e.g. rows 4, x, 9 return 9.
    /// </summary>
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
            string valueText = string.Format(StringDecoder.Decode("", 2), sqlDataReader[0]);
            if (valueText != "" && valueText != null)
            {
                try
                {
                    result = int.Parse(valueText);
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

    /// <summary>
    /// For each item, runs one command built from its key and keeps only rows whose column 2 weight
    /// equals the weight argument, so the filtering happens here rather than in the command. Result
    /// order follows items, with at most one group per item.
    /// </summary>
    public static List<ItemGroup> LoadGroups(string connectionString, List<NamedValue> items, int weight)
    {
        List<ItemGroup> result = new List<ItemGroup>();
        SqlConnection sqlConnection = new SqlConnection(connectionString);
        sqlConnection.Open();
        for (int i = 0; i < items.Count; i++)
        {
            string cmdText = StringDecoder.Decode("", 3) + items[i].GetKey() + StringDecoder.Decode("", 8);
            SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
            SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
            List<Record> records = new List<Record>();
            while (sqlDataReader.Read())
            {
                string idText = string.Format(StringDecoder.Decode("", 4), sqlDataReader[0]);
                // Column 1 is cast to a byte array and decrypted for every row, matching or not;
                // this runs before and outside the try, so a failure here ends the whole call
                // instead of skipping the row.
                byte[] encryptedLabel = (byte[])sqlDataReader.GetValue(1);
                string label = RijndaelDecryptor.Decrypt(encryptedLabel);
                string weightText = string.Format(StringDecoder.Decode("", 6), sqlDataReader[2]);
                if (idText != "" && idText != null && weightText != "" && weightText != null)
                {
                    try
                    {
                        int id = int.Parse(idText);
                        int rowWeight = int.Parse(weightText);
                        // Rows with another weight are dropped; e.g. with weight 2, a row whose
                        // weight text is 2 is kept and one with 3 is skipped.
                        if (weight == rowWeight)
                        {
                            Record record = new Record(id, label, rowWeight);
                            records.Add(record);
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
            // Items that yielded no matching record get no group, so they are absent from the
            // result.
            if (records.Count > 0)
            {
                ItemGroup group = new ItemGroup(items[i], records);
                result.Add(group);
            }
        }

        sqlConnection.Close();
        return result;
    }

    /// <summary>
    /// Unlike LoadGroups, the weight is placed in the command text between the item key and a
    /// closing piece, so no weight column is read back. Each Record is given the weight argument,
    /// and its label is column 1 formatted as text, with no decryption.
    /// </summary>
    public static List<ItemGroup> LoadGroupsByName(string connectionString, List<NamedValue> items, int weight)
    {
        List<ItemGroup> result = new List<ItemGroup>();
        SqlConnection sqlConnection = new SqlConnection(connectionString);
        sqlConnection.Open();
        for (int i = 0; i < items.Count; i++)
        {
            string[] cmdParts = new string[5];
            cmdParts[0] = StringDecoder.Decode("", 2);
            cmdParts[1] = "" + items[i].GetKey();
            cmdParts[2] = StringDecoder.Decode("", 5);
            cmdParts[3] = "" + weight;
            cmdParts[4] = StringDecoder.Decode("", 8);
            string cmdText = string.Concat(cmdParts);
            SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
            SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
            List<Record> records = new List<Record>();
            while (sqlDataReader.Read())
            {
                string idText = string.Format(StringDecoder.Decode("", 5), sqlDataReader[0]);
                string label = string.Format(StringDecoder.Decode("", 5), sqlDataReader[1]);
                // Only the id has to parse; a row is kept even when its label text is empty.
                if (idText != "" && idText != null)
                {
                    try
                    {
                        int id = int.Parse(idText);
                        Record record = new Record(id, label, weight);
                        records.Add(record);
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
            // As in LoadGroups, an item whose command returned no usable row produces no group.
            if (records.Count > 0)
            {
                ItemGroup group = new ItemGroup(items[i], records);
                result.Add(group);
            }
        }

        sqlConnection.Close();

        return result;
    }
}
