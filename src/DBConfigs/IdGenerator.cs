/*
 * Describes how a primary key gets its value. There is an empty base type with four subclasses:
 * the Guid and Identity kinds carry no data, the sequence kind carries one sequence name, and the
 * increment kind names a table and three of its columns. The key generator dialog builds one of
 * these and assigns it to a key's IdGenerator. It also keeps an increment generator as the
 * configuration's shared increment table.
 */
using System;
using System.Xml.Serialization;

namespace DaoLiteMappingTool.DBConfigs
{
	#region Genernator的各种类型
	[Serializable]
	public class Genernator
	{
		public Genernator()
		{
		}
	}

	/// <summary>
	/// Increment生成器
	/// </summary>
	[Serializable]
	public class IncGenernator : Genernator
	{
		/// <summary>
		/// Name of the table that holds the increment records; the dialog fills it from the chosen
		/// TableInfo.TableName.
		/// </summary>
		private string incTableName = "";

		/// <summary>
		/// 增量记录名称
		/// </summary>
		public string IncTableName
		{
			get { return incTableName; }
			set { incTableName = value; }
		}


		private string tableField = "";
		/// <summary>
		/// Increment增量表名的字段
		/// </summary>
		public string TableField
		{
			get { return tableField; }
			set { tableField = value; }
		}



		private string idField = "";
		/// <summary>
		///Increment增量表的主键字段
		/// </summary>
		public string IdField
		{
			get { return idField; }
			set { idField = value; }
		}


		private string valueField = "";
		/// <summary>
		///Increment增量表的Value字段
		/// </summary>
		public string ValueField
		{
			get { return valueField; }
			set { valueField = value; }
		}

		/// <summary>
		/// Argument order is table, table-name column, id column, value column; the dialog passes
		/// the FieldName of each chosen column in that order.
		/// </summary>
		public IncGenernator(string incTableName, string tableField, string idField, string valueField)
		{
			this.incTableName = incTableName;
			this.tableField = tableField;
			this.idField = idField;
			this.valueField = valueField;
		}



	}

	/// <summary>
	/// Sequence生成器
	/// </summary>
	[Serializable]
	public class SeqGenernator : Genernator
	{
		private string seqName = "";
		/// <summary>
		/// Sequence名称
		/// </summary>
		public string SeqName
		{
			get { return seqName; }
			set { seqName = value; }
		}

		/// <summary>
		/// The dialog passes the trimmed text of the selected sequence entry here.
		/// </summary>
		public SeqGenernator(string seqName)
		{
			this.seqName = seqName;
		}
	}

	/// <summary>
	/// Guid生成
	/// </summary>
	[Serializable]
	public class GuidGenernator : Genernator
	{
		public GuidGenernator()
		{
		}
	}

	/// <summary>
	/// Identity生成器
	/// </summary>
	[Serializable]
	public class IdentityGenernator : Genernator
	{
		public IdentityGenernator()
		{
		}
	}
	#endregion
}
