using System.Collections;

namespace Bralerio.AppServices.Exception
{
	#region Enumerations
	public enum ErrorTypes { Validation, Application, Mandatory }
	public enum SeverityTypes { Critical, Error }
	public enum HandlerBahaviourType { Default }
	#endregion

	/// <summary>
	/// One error: what kind it is, how severe, and which field (source) it belongs to.
	/// </summary>
	public class Error
	{
		public ErrorTypes ErrorType;
		public SeverityTypes Severity;
		public int ErrorNumber;
		public string ErrorSource;
		public string ErrorMessage;

		public Error(ErrorTypes errorType, SeverityTypes severity, int errorNumber, string source, string message)
		{
			ErrorType = errorType;
			Severity = severity;
			ErrorNumber = errorNumber;
			ErrorSource = source;
			ErrorMessage = message;
		}
	}

	/// <summary>
	/// The errors of one run, kept in the order they were added.
	/// </summary>
	public class ErrorCollection : CollectionBase
	{
		public void Add(Error error)
		{
			List.Add(error);
		}

		/// <summary>
		/// The errors of one type, in the order they were added.
		/// </summary>
		public ErrorCollection Filter(ErrorTypes errorType)
		{
			ErrorCollection filtered = new ErrorCollection();
			foreach (Error error in List)
			{
				if (error.ErrorType == errorType)
					filtered.Add(error);
			}
			return filtered;
		}
	}

	/// <summary>
	/// Carries a collection of errors to the form that shows them.
	/// </summary>
	public class Exception : System.Exception
	{
		public ErrorCollection Errors;

		public Exception(ErrorCollection errors)
		{
			Errors = errors;
		}
	}
}
