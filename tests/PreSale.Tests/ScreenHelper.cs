using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Bralerio.Shared.Report.Crystal;
using Bralerio.Windows.Forms.VMGold.MF;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PreSale.Tests
{
	/// <summary>
	/// Opens a screen as the start does and works its controls by their designer names.
	/// </summary>
	public class ScreenHelper : IDisposable
	{
		public readonly Form Screen;
		/// <summary>
		/// The text of each message box shown, answered with Answer.
		/// </summary>
		public readonly List<string> Messages = new List<string>();
		public DialogResult Answer = DialogResult.OK;
		private Timer messageTimer = new Timer();

		public ScreenHelper(string name)
		{
			Screen = Program.CreateScreen(name);
			Screen.Show();
			Application.DoEvents();
			messageTimer.Interval = 100;
			messageTimer.Tick += new EventHandler(AnswerMessage);
			messageTimer.Start();
		}

		/// <summary>
		/// The screen's field of that name: a control, an error provider.
		/// </summary>
		public T Get<T>(string name)
		{
			return (T)Screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Screen);
		}

		/// <summary>
		/// Runs the report as the Preview button does; the report that the engine was given.
		/// </summary>
		public IReport Preview()
		{
			((BaseCrystalReportForm)Screen).ExecuteReport(ExecutionType.Preview);
			Application.DoEvents();
			return ((BaseCrystalReportForm)Screen).ReportLoader.ReportEngine.Report;
		}

		/// <summary>
		/// The text of the report viewers that are open.
		/// </summary>
		public string ViewerText()
		{
			string text = "";
			foreach (Form form in OpenForms())
			{
				if (form is Standins.ReportViewer)
					text += ((Standins.ReportViewer)form).Content.Text;
			}
			return text;
		}

		public void Click(string name)
		{
			Get<Button>(name).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Closes the message box that is open with Answer, keeping its text.
		/// </summary>
		private void AnswerMessage(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.Modal)
				{
					// Mono's message box keeps its text in this field.
					Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
					form.DialogResult = Answer;
					return;
				}
			}
		}

		public void Dispose()
		{
			messageTimer.Stop();
			foreach (Form form in new List<Form>(OpenForms()))
				form.Close();
			Application.DoEvents();
		}

		public static IEnumerable<Form> OpenForms()
		{
			foreach (Form form in Application.OpenForms)
				yield return form;
		}
	}
}
