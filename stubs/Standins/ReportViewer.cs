// Stand-in for the Crystal Reports viewer, a renderer that is not rebuilt here. No .rpt
// template is read: the window lists the report's title, each field with its value, and every
// table of every data source as plain text.
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Standins
{
	public class ReportViewer : Form
	{
		public readonly TextBox Content = new TextBox();

		public ReportViewer(string title, string subTitle, string[][] fields, DataSet[] dataSets)
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine(title);
			if (!String.IsNullOrEmpty(subTitle))
				text.AppendLine(subTitle);
			text.AppendLine();
			foreach (string[] field in fields)
				text.AppendLine(field[0] + ": " + field[1]);
			foreach (DataSet dataSet in dataSets)
			{
				foreach (DataTable table in dataSet.Tables)
				{
					text.AppendLine();
					text.AppendLine("[" + table.TableName + "]");
					foreach (DataColumn column in table.Columns)
						text.Append(column.ColumnName).Append(" | ");
					text.AppendLine();
					foreach (DataRow row in table.Rows)
					{
						foreach (object item in row.ItemArray)
							text.Append(item is DateTime ? ((DateTime)item).ToShortDateString() : item is decimal || item is double ? String.Format("{0:0.####}", item) : Convert.ToString(item)).Append(" | ");
						text.AppendLine();
					}
				}
			}
			Text = title;
			Size = new Size(760, 560);
			Content.Multiline = true;
			Content.ReadOnly = true;
			Content.ScrollBars = ScrollBars.Both;
			Content.WordWrap = false;
			Content.Font = new Font(FontFamily.GenericMonospace, 9F);
			Content.Dock = DockStyle.Fill;
			Content.Text = text.ToString().Replace("\n", "\r\n").Replace("\r\r\n", "\r\n");
			Controls.Add(Content);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Content.Select(0, 0);
		}
	}
}
