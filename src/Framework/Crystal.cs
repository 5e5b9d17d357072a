/*
 * The report object model that the pre-sale processes fill in, and the engine that shows it. A
 * Report carries a title, a subtitle, field definitions and a collection of data sources.
 * ReportEngine.Preview flattens the fields into name and value string pairs, gathers each source's
 * DataSet in collection order and opens a ReportViewer with them. ReportLoader owns one engine,
 * built together with the loader; callers set the report on that engine and then call Preview.
 */
using System.Collections;
using System.Data;
using Bralerio.Shared.Report;

namespace Bralerio.Shared.Report.Crystal
{
	#region Enumerations
	public enum ExecutionType { Preview }
	public enum ReportSourceType { Local, ReportFile, LowEnded }
	public enum ReportObjectType { Text, ReportObject, CrystalReport, SubReport }
	public enum ReportFieldType { Parameter, DBField, ParameterField }
	#endregion

	#region Interfaces
	public interface ILetterHead
	{
	}

	public interface IReportSource
	{
		ReportSourceType SourceType { get; set; }
		string ReportName { get; set; }
	}

	public interface IReport
	{
		string ReportTitle { get; set; }
		string ReportSubTitle { get; set; }
		string ReportName { get; set; }
		ReportPageFormat PageFormat { get; set; }
		IReportSource ReportSource { get; set; }
		ILetterHead LetterHead { get; set; }
		FieldDefinitions ReportFieldDefinitions { get; set; }
		ReportDataSourceCollection DataSource { get; set; }
	}

	public interface IReportEngine
	{
		IReport Report { get; set; }
		void Preview();
	}

	public interface IReportLoader
	{
		bool CancelExecution { get; set; }
		IReportEngine ReportEngine { get; }
	}
	#endregion

	#region Report source and fields
	public class ReportSource : IReportSource
	{
		private ReportSourceType sourceType;
		private string reportName;

		public ReportSourceType SourceType { get { return sourceType; } set { sourceType = value; } }
		public string ReportName { get { return reportName; } set { reportName = value; } }
	}

	/// <summary>
	/// One named value that the report prints: a parameter, a text object or a formula field.
	/// </summary>
	public class FieldDefinition
	{
		/// <summary>
		/// ObjectType and ObjectName say which report object holds the value, and FieldType says
		/// how it is bound. Only FieldName and Value reach the viewer.
		/// </summary>
		public ReportObjectType ObjectType;
		public string ObjectName;
		public ReportFieldType FieldType;
		public string FieldName;
		public object Value;

		public FieldDefinition(ReportObjectType objectType, string objectName, ReportFieldType fieldType, string fieldName, object value)
		{
			ObjectType = objectType;
			ObjectName = objectName;
			FieldType = fieldType;
			FieldName = fieldName;
			Value = value;
		}
	}

	public class FieldDefinitions : CollectionBase
	{
		public void Add(FieldDefinition fieldDefinition)
		{
			List.Add(fieldDefinition);
		}

		/// <summary>
		/// The field of that name, or null.
		/// </summary>
		public FieldDefinition Item(string fieldName)
		{
			// This is a linear search with ordinal, case-sensitive matching. When names repeat,
			// the first one added wins, so a later Add with the same name never replaces a value.
			foreach (FieldDefinition fieldDefinition in List)
			{
				if (fieldDefinition.FieldName == fieldName)
					return fieldDefinition;
			}
			return null;
		}
	}
	#endregion

	#region Engine and loader
	/// <summary>
	/// Holds the report to run and hands it, finished, to the viewer. No .rpt template is read:
	/// the viewer shows the title, the field values and the data tables.
	/// </summary>
	public class ReportEngine : IReportEngine
	{
		private IReport report;

		public IReport Report { get { return report; } set { report = value; } }

		/// <summary>
		/// Report must be set, and both ReportFieldDefinitions and DataSource must be non-null,
		/// because neither loop checks for null.
		/// </summary>
		public void Preview()
		{
			ArrayList fields = new ArrayList();
			ArrayList dataSets = new ArrayList();
			foreach (FieldDefinition field in report.ReportFieldDefinitions)
				fields.Add(new string[] { field.FieldName, System.Convert.ToString(field.Value) });
			for (int index = 0; index < report.DataSource.Count; index++)
				dataSets.Add(report.DataSource.Item(index).DataSource);
			// The typed ToArray calls need every collected DataSource to be a DataSet. The viewer
			// receives the fields and the tables in the order they were added.
			new Standins.ReportViewer(report.ReportTitle, report.ReportSubTitle,
				(string[][])fields.ToArray(typeof(string[])), (DataSet[])dataSets.ToArray(typeof(DataSet))).Show();
		}
	}

	public class ReportLoader : IReportLoader
	{
		private bool cancelExecution;
		/// <summary>
		/// This engine is created with the loader and never replaced, since the property has no
		/// setter. Callers always configure this same instance.
		/// </summary>
		private IReportEngine reportEngine = new ReportEngine();

		public bool CancelExecution { get { return cancelExecution; } set { cancelExecution = value; } }
		public IReportEngine ReportEngine { get { return reportEngine; } }
	}
	#endregion
}

namespace Bralerio.Shared.Report.Crystal.VMGold
{
	/// <summary>
	/// A plain holder for the IReport properties. Every member starts null or default, so a caller
	/// must assign ReportFieldDefinitions and DataSource before Preview.
	/// </summary>
	public class Report : IReport
	{
		private string reportTitle;
		private string reportSubTitle;
		private string reportName;
		private ReportPageFormat pageFormat;
		private IReportSource reportSource;
		private ILetterHead letterHead;
		private FieldDefinitions reportFieldDefinitions;
		private ReportDataSourceCollection dataSource;

		public string ReportTitle { get { return reportTitle; } set { reportTitle = value; } }
		public string ReportSubTitle { get { return reportSubTitle; } set { reportSubTitle = value; } }
		public string ReportName { get { return reportName; } set { reportName = value; } }
		public ReportPageFormat PageFormat { get { return pageFormat; } set { pageFormat = value; } }
		public IReportSource ReportSource { get { return reportSource; } set { reportSource = value; } }
		public ILetterHead LetterHead { get { return letterHead; } set { letterHead = value; } }
		public FieldDefinitions ReportFieldDefinitions { get { return reportFieldDefinitions; } set { reportFieldDefinitions = value; } }
		public ReportDataSourceCollection DataSource { get { return dataSource; } set { dataSource = value; } }
	}
}
