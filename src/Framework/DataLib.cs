using System.Collections;
using System.Data;
using Npgsql;

namespace Bralerio.Shared.DataAccess
{
	public class DBParameter
	{
		public string Name;
		public object Value;

		public DBParameter(string name, object value)
		{
			Name = name;
			Value = value;
		}
	}

	public class DBParameters : CollectionBase
	{
		public void Add(DBParameter parameter)
		{
			List.Add(parameter);
		}
	}

	/// <summary>
	/// Runs parameterised SQL against the database named by the connection string.
	/// </summary>
	public class DataLib
	{
		private string connectionString;

		public DataLib(string connectionString)
		{
			this.connectionString = connectionString;
		}

		/// <summary>
		/// The rows of the query, filled by a data adapter; each parameter is named @Name in the SQL.
		/// </summary>
		public DataTable GetDataTable(string sql, DBParameters parameters)
		{
			DataTable dataTable = new DataTable();
			using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
			using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
			{
				if (parameters != null)
				{
					foreach (DBParameter parameter in parameters)
						command.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
				new NpgsqlDataAdapter(command).Fill(dataTable);
			}
			return dataTable;
		}
	}
}
