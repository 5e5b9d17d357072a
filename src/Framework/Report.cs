using System.Collections;
using System.Data;

namespace Bralerio.Shared.Report
{
	public enum ReportPageFormat { A4, A4Portrait, Landscape }

	/// <summary>
	/// The calculation behind one report: reads its parameters, writes any outputs back into
	/// them and returns the report's data.
	/// </summary>
	public interface IReportProcess
	{
		ReportDataSourceCollection ProcessData(ProcessParameters processParameters);
	}

	public class ProcessParameter
	{
		public string Name;
		public object Value;

		public ProcessParameter(string name, object value)
		{
			Name = name;
			Value = value;
		}
	}

	public class ProcessParameters : CollectionBase
	{
		public void Add(ProcessParameter parameter)
		{
			List.Add(parameter);
		}

		/// <summary>
		/// The parameter of that name, or null.
		/// </summary>
		public ProcessParameter Item(string name)
		{
			foreach (ProcessParameter parameter in List)
			{
				if (parameter.Name == name)
					return parameter;
			}
			return null;
		}
	}

	public class ReportDataSource
	{
		public DataSet DataSource;

		/// <summary>
		/// The table in a data set of its own.
		/// </summary>
		public ReportDataSource(DataTable table)
		{
			DataSource = new DataSet();
			DataSource.Tables.Add(table);
		}
	}

	public class ReportDataSourceCollection : CollectionBase
	{
		public void Add(ReportDataSource dataSource)
		{
			List.Add(dataSource);
		}

		public ReportDataSource Item(int index)
		{
			return (ReportDataSource)List[index];
		}
	}
}
