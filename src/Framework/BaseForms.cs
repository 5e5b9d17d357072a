using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report.Crystal;
using Bralerio.Windows.Forms.InfragisticsExtended;

namespace Bralerio.Windows.Forms.VMGold.MF
{
	/// <summary>
	/// The frame of every screen: a row of buttons under the screen's own controls, and the
	/// error message box.
	/// </summary>
	public class BaseForm : Form
	{
		private FlowLayoutPanel buttonPanel = new FlowLayoutPanel();

		public BaseForm()
		{
			buttonPanel.Dock = DockStyle.Bottom;
			buttonPanel.FlowDirection = FlowDirection.RightToLeft;
			buttonPanel.Height = 33;
			AddButton("C&lose", new EventHandler(Close_Click));
			Controls.Add(buttonPanel);
		}

		protected Button AddButton(string text, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Click += click;
			buttonPanel.Controls.Add(button);
			return button;
		}

		/// <summary>
		/// The screen's designer sets the client size for its own controls; the button row is
		/// added below them.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			ClientSize = new Size(ClientSize.Width, ClientSize.Height + buttonPanel.Height);
			base.OnLoad(e);
		}

		/// <summary>
		/// Shows the error's message, or each message of an application exception.
		/// </summary>
		protected void ProcessError(System.Exception exception)
		{
			string message = exception.Message;
			if (exception is Bralerio.AppServices.Exception.Exception)
			{
				message = "";
				foreach (Error error in ((Bralerio.AppServices.Exception.Exception)exception).Errors)
					message += error.ErrorMessage + Environment.NewLine;
			}
			UltraMessageBox.Show(message, ConfigurationManager.AppSettings["AppName"], MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		protected void ProcessError(System.Exception exception, HandlerBahaviourType handlerBahaviourType)
		{
			ProcessError(exception);
		}

		private void Close_Click(object sender, EventArgs e)
		{
			Close();
		}
	}

	/// <summary>
	/// A calculator screen: a Save button, shown only when IsSaveButtonVisible, and an error
	/// provider for the fields.
	/// </summary>
	public class BaseMiscellaneousForm : BaseForm
	{
		private Button saveButton;
		protected ErrorProvider errorProvider = new ErrorProvider();

		public BaseMiscellaneousForm()
		{
			saveButton = AddButton("&Save", null);
			saveButton.Visible = false;
			errorProvider.ContainerControl = this;
		}

		public bool IsSaveButtonVisible
		{
			get { return saveButton.Visible; }
			set { saveButton.Visible = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				errorProvider.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A report screen: its Preview button runs ExecuteReport, which the screen overrides to
	/// build the report before the base shows it.
	/// </summary>
	public class BaseCrystalReportForm : BaseForm
	{
		private IReportLoader reportLoader = new ReportLoader();

		public BaseCrystalReportForm()
		{
			AddButton("&Preview", new EventHandler(Preview_Click));
		}

		public IReportLoader ReportLoader
		{
			get { return reportLoader; }
		}

		public Standins.ApplicationUser ApplicationUser
		{
			get { return Standins.ApplicationUser.Current; }
		}

		/// <summary>
		/// This installation prints no letter head.
		/// </summary>
		public ILetterHead LetterHead
		{
			get { return null; }
		}

		/// <summary>
		/// Shows the engine's report in the viewer, unless the run was cancelled or there is no
		/// report.
		/// </summary>
		public virtual void ExecuteReport(ExecutionType executionType)
		{
			if (!reportLoader.CancelExecution && reportLoader.ReportEngine.Report != null)
				reportLoader.ReportEngine.Preview();
		}

		private void Preview_Click(object sender, EventArgs e)
		{
			try
			{
				ExecuteReport(ExecutionType.Preview);
			}
			catch (System.Exception ex)
			{
				ProcessError(ex);
			}
		}
	}
}
