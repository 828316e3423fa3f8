/*
 * Reads disease rows from the [Base].[Morbus] table in SQL Server: a total row count, every row as
 * an IdRE, or the rows whose GALENID appears in [Base].[Morbus2] or [Base].[Morbus3] next to a
 * value containing a search string. Each method opens its own connection from the given connection
 * string and closes it before returning. The list and id methods first run a COUNT(*) query and
 * return null when it yields zero. They then reuse the same command object with new text for the
 * row query, so the @name parameter added once serves both queries.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Library_MIRENO_Dalverex
{
		public class Library_Dalverex_Disease
		{
			/// <summary>
			/// One Morbus row: GALENID goes in Id, and the RNAME and ENAME columns are kept as
			/// text.
			/// </summary>
			public class IdRE
			{
				private int id;
				private string rname;
				private string ename;
				/// <summary>
				/// Leaves Id at 0 and both names null.
				/// </summary>
				public IdRE() { }
				public IdRE(int id, string rusname, string engname)
				{
					this.id = id;
					this.rname = rusname;
					this.ename = engname;
				}
		
				public int Id
				{
					get { return id; }
					set { id = value; }
				}

				public string RName
				{
					get { return rname; }
					set { rname = value; }
				}

				public string EName
				{
					get { return ename; }
					set { ename = value; }
				}

			};

			/// <summary>
			/// The scalar count is formatted to a string and parsed back; if the reader yields no
			/// row, res stays empty and 0 is returned.
			/// </summary>
			public static int get_count_Disease(string constring)
			{
				SqlConnection myConnection = new SqlConnection(constring);
				string myCommandString = "select  COUNT(*) from  [Base].[Morbus]";
				SqlCommand myCommand = new SqlCommand(myCommandString, myConnection);
				myConnection.Open();
				SqlDataReader Dr = myCommand.ExecuteReader();
				string res = "";
				while (Dr.Read())
				{
					res = String.Format("{0}", Dr[0]);				
				}
				Dr.Close();
				myConnection.Close();
				int n;
				if (res != "") { n = int.Parse(res); }
				else { n = 0; }
				return n;
			}

			/// <summary>
			/// With poz false the match runs against Morbus2.MORBUS2VAL, with poz true against
			/// Morbus3.MORBUS3VAL; when nothing matches the result is null, not an empty array.
			/// </summary>
			public static int[] Get_DisID_byName(string constring, string name, bool poz)
			{
				SqlConnection myConnection = new SqlConnection(constring);
				string sql;
				if (poz == false)
				{
					sql = "select  COUNT(*) from  [Base].[Morbus] " + "where [Base].[Morbus].[GALENID] in" + " (select [Base].[Morbus2].[MORBUSID] from [Base].[Morbus2] " + "where [Base].[Morbus2].[MORBUS2VAL] like '%' + @name + '%')";
				}
				else
				{
					sql = "select  COUNT(*) from  [Base].[Morbus] " + "where [Base].[Morbus].[GALENID] in" + " (select [Base].[Morbus3].[MORBUSID] from [Base].[Morbus3] " + "where [Base].[Morbus3].[MORBUS3VAL] like '%' + @name + '%')";
				}
				SqlCommand myCommand;
				myCommand = new SqlCommand(sql, myConnection);
				// A null name becomes "", giving the pattern '%%', which matches every non-null
				// value; a name of "abc" gives '%abc%'.
				myCommand.Parameters.AddWithValue("@name", name ?? "");
				myConnection.Open();
				SqlDataReader Dr = myCommand.ExecuteReader();
				string s2;
				int n = 0;
				while (Dr.Read())
				{
					s2 = String.Format("{0}", Dr[0]);
					n = int.Parse(s2);
				}
				// The reader is closed before the command runs again, because a connection holds
				// only one open reader unless multiple active result sets are enabled.
				Dr.Close();
				if (n == 0)
				{
					myConnection.Close();
					return null;
				}
				// The array is sized from the count, and the second query fills it in reader
				// order, one id per row.
				int[] id = new int[n];
				if (poz == false)
				{
					sql = "select [Base].[Morbus].[GALENID] from [Base].[Morbus] " + "where [Base].[Morbus].[GALENID] in" + " (select [Base].[Morbus2].[MORBUSID] from [Base].[Morbus2] " + "where [Base].[Morbus2].[MORBUS2VAL] like '%' + @name + '%')";					
				}
				else
				{
					sql = "select [Base].[Morbus].[GALENID] from [Base].[Morbus] " + "where [Base].[Morbus].[GALENID] in" + " (select [Base].[Morbus3].[MORBUSID] from [Base].[Morbus3] " + "where [Base].[Morbus3].[MORBUS3VAL] like '%' + @name + '%')";
				}
				// Only CommandText changes, so the @name parameter already on the command is
				// reused.
				myCommand.CommandText = sql;
				Dr = myCommand.ExecuteReader();
				int i = 0;
				while (Dr.Read())
				{
					 s2 = String.Format("{0}", Dr[0]);
					 id[i] = int.Parse(s2);
					i = i + 1;
				}
				Dr.Close();
				myConnection.Close();
				return id;
			}

			/// <summary>
			/// Returns null when the table is empty, otherwise a list of every row in the order the
			/// server returns them.
			/// </summary>
			public static List<IdRE> Get_ALL_DisIdRE(string constring)
			{
				SqlConnection myConnection = new SqlConnection(constring);

				string sql = "select  COUNT(*) from  [Base].[Morbus]";
				SqlCommand myCommand = new SqlCommand(sql, myConnection);
				myConnection.Open();
				SqlDataReader Dr = myCommand.ExecuteReader();
				string s;
				int n = 0;
				while (Dr.Read())
				{
					s = string.Format("{0}", Dr[0]);
					n = Int32.Parse(s);
				}
				Dr.Close();
				if (n == 0)
				{
					myConnection.Close();
					return null;
				}
				// The columns are read by position: 0 is the id, 1 and 2 are the names.
				sql = "select [Base].[Morbus].[GALENID], [Base].[Morbus].[RNAME],[Base].[Morbus].[ENAME]  from  [Base].[Morbus]";
				myCommand.CommandText = sql;
				 Dr = myCommand.ExecuteReader();
				 string rname,ename;
				List<IdRE> res = new List<IdRE>();
				for (int i = 0; Dr.Read(); i++)
				{
					s = string.Format("{0}", Dr[0]);
				    rname = string.Format("{0}", Dr[1]);
				    ename = string.Format("{0}", Dr[2]);
					// String.Format turns a database NULL name into an empty string, while the id
					// text must parse as an Int32 or the call throws.
					res.Add(new IdRE(Int32.Parse(s), rname, ename));

				}
				Dr.Close();
				myConnection.Close();
				return res;
			}

			/// <summary>
			/// Uses the same filter and poz switch as Get_DisID_byName, but returns each matching
			/// row's id together with both names.
			/// </summary>
			public static List<IdRE> Get_DisIdRE_byName(string constring, string name, bool poz)
			{
				SqlConnection myConnection = new SqlConnection(constring);
				string sql;
				if (poz == false)
				{
					sql = "select  COUNT(*) from  [Base].[Morbus] " + "where [Base].[Morbus].[GALENID] in" + " (select [Base].[Morbus2].[MORBUSID] from [Base].[Morbus2] " + "where [Base].[Morbus2].[MORBUS2VAL] like '%' + @name + '%')";
				}
				else
				{

					sql = "select  COUNT(*) from  [Base].[Morbus] " + "where [Base].[Morbus].[GALENID] in" + " (select [Base].[Morbus3].[MORBUSID] from [Base].[Morbus3] " + "where [Base].[Morbus3].[MORBUS3VAL] like '%' + @name + '%')";
				}
				SqlCommand myCommand;
				myCommand = new SqlCommand(sql, myConnection);
				myCommand.Parameters.AddWithValue("@name", name ?? "");
				myConnection.Open();
				SqlDataReader Dr = myCommand.ExecuteReader();
				string s;
				int n = 0;
				while (Dr.Read())
				{
					s = String.Format("{0}", Dr[0]);
					n = int.Parse(s);
				}
				Dr.Close();
				if (n == 0)
				{
					myConnection.Close();
					return null;
				}
				if (poz == false)
				{
					sql = "select [Base].[Morbus].[GALENID] , [Base].[Morbus].[RNAME],[Base].[Morbus].[ENAME] from [Base].[Morbus] " + "where [Base].[Morbus].[GALENID] in" + " (select [Base].[Morbus2].[MORBUSID] from [Base].[Morbus2] " + "where [Base].[Morbus2].[MORBUS2VAL] like '%' + @name + '%')";					
				}
				else
				{
					sql = "select [Base].[Morbus].[GALENID] , [Base].[Morbus].[RNAME],[Base].[Morbus].[ENAME] from [Base].[Morbus] " + "where [Base].[Morbus].[GALENID] in" + " (select [Base].[Morbus3].[MORBUSID] from [Base].[Morbus3] " + "where [Base].[Morbus3].[MORBUS3VAL] like '%' + @name + '%')";
				}
				// The @name parameter added for the count query is still on the command, so the
				// row query uses the same pattern.
				myCommand.CommandText = sql;
				Dr = myCommand.ExecuteReader();
				string rname,ename;		
				List<IdRE> res = new List<IdRE>();
				for (int i = 0; Dr.Read(); i++)
				{
					 s = String.Format("{0}", Dr[0]);
					 rname = String.Format("{0}", Dr[1]);
					 ename = String.Format("{0}", Dr[2]);
					res.Add(new IdRE(Int32.Parse(s), rname, ename));
					
				}
				Dr.Close();
				myConnection.Close();
				return res;
			}
}
}
