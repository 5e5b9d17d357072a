/*
 * Collects a customer name, AMC, fund, frequency, installment count, load, installment amount and
 * start day, and turns them into a historical SIP report run through the base form's report
 * loader. On load the form reads the report folder, fills the start day list with 1 to 28, and
 * loads the AMC and frequency lookups. Picking an AMC then loads that AMC's funds. ExecuteReport
 * checks the inputs and shows any failures beside their controls; otherwise it calls
 * ProcessReportData, which builds the report in GetReportObject. GetReportPath must have run
 * first, because GetReportSource puts the stored path in front of the file name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Bralerio.AppServices.BridgeFactory.VMGold.MF;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.Shared;
using Bralerio.Shared.VMGold.MF;
using Bralerio.Shared.DataAccess;
using System.Data;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Bralerio.Shared.Report.Crystal;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report.Crystal.VMGold;
using System.Configuration;
using Bralerio.Shared.Report;
using Exception = System.Exception;

namespace Bralerio.Windows.Forms.VMGold.MF
{
	/// <summary>
	/// Derives from BaseCrystalReportForm and uses its ReportLoader, LetterHead, ApplicationUser
	/// and ProcessError. ExecuteReport is overridden so that it validates and prepares the report
	/// before handing over to the base implementation.
	/// </summary>
	public class HistoricalSIP : BaseCrystalReportForm
	{
		#region Private Variables

		/// <summary>
		/// Caption for the message boxes this form shows. It is read from the AppName setting in
		/// the constructor.
		/// </summary>
		private string applicationName = "";

        /// <summary>
        /// Created in GetReportPath only to look up the server path.
        /// </summary>
        private Client client;

        /// <summary>
        /// Reloaded from this.ReportLoader at several steps. Its CancelExecution flag is how
        /// validation, the no-data case and the NAV prompt stop a run.
        /// </summary>
        private IReportLoader rptLoader;
        private IReportEngine rptEngine;
        /// <summary>
        /// Built in GetReportObject, which also returns it, and handed to the report engine in
        /// ProcessReportData.
        /// </summary>
        private IReport report;

        /// <summary>
        /// Folder prefix set by GetReportPath. GetReportSource appends the report file name to it
        /// directly, with no separator added.
        /// </summary>
        private string reportFilePath = "";
        /// <summary>
        /// Report process bridge for the HistoricalSIP kind. Its ProcessData call turns the process
        /// parameters into the report's data source.
        /// </summary>
        private IReportProcess iReportProcess = null;
        /// <summary>
        /// Lookup bridge that serves the AMC, fund and frequency lists.
        /// </summary>
        private ILookUpBridge iMFLookUpBridge = null;

        private DataTable amcDataTable = null;
        /// <summary>
        /// Its DefaultView, not the table itself, is bound to the frequency combo. That way the row
        /// filter set in FillCombo decides what the user can pick.
        /// </summary>
        private DataTable frequencyDataTable = null;
		private DataLib dataLibrary = null;
        private UltraTextBoxEx utxtCustName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private UltraComboEx ucmbexFund;
        private UltraComboEx ucmbexAMC;
        private Infragistics.Win.Misc.UltraLabel ulblFund;
        private Infragistics.Win.Misc.UltraLabel ulblAMC;
        private UltraNumericEditorEx unumLoad;
        private UltraTextBoxEx utxtInstallmentAmt;
        private UltraTextBoxEx utxtNumberOfInstallment;
        private UltraComboEx ucmbexFrequency;
        private Infragistics.Win.Misc.UltraLabel ulblInstallmentAmount;
        private Infragistics.Win.Misc.UltraLabel ulblLoad;
        private Infragistics.Win.Misc.UltraLabel ulblNumberofInstallments;
        private Infragistics.Win.Misc.UltraLabel ulblFrequency;
        private Infragistics.Win.Misc.UltraLabel ulblStartDay;
        private UltraComboEx ucmbStartDay;
        /// <summary>
        /// Shows per-control messages. The AMC handler and ExecuteReport set them, and the
        /// Validated and value-change handlers clear them.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// Owns errorProvider1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// These codes are compared with the frequency combo's LookUpID value in
        /// CalculateStartDate; FREQUENCY_MONTHLY is also the default selection.
        /// </summary>
        private const Char FREQUENCY_MONTHLY = 'M';
        private const Char FREQUENCY_HALFYEARLY = 'H';
        private const Char FREQUENCY_YEARLY = 'Y';
        private const Char FREQUENCY_QUATERLY = 'Q';

		#endregion

		#region Constructor

        public HistoricalSIP(DataLib dataLib)
        {
            // A failure while building the bridges or reading settings goes to ProcessError
            // instead of escaping, so the form is still created. Any bridge field not reached
            // before the failure stays null.
            try
            {
                InitializeComponent();

                dataLibrary = dataLib;
                // Both factories receive the same DataLib reference, so lookups and report
                // processing share one data access object.
                LookUpBridgeFactory lookupFactory = new LookUpBridgeFactory(dataLibrary);
                MFREPreSaleBridgeFactory reFactory = new MFREPreSaleBridgeFactory(dataLibrary);

                iMFLookUpBridge = lookupFactory.GetLookUpBridge();
                iReportProcess = reFactory.GetMFREPreSaleBridge(REPreSale.HistoricalSIP);

                applicationName = System.Configuration.ConfigurationSettings.AppSettings["AppName"];
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

		#endregion

		#region Dispose

		/// <summary>
		/// Releases the designer's components only when called with disposing true, then lets the
		/// base form clean up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Dispose

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridLayout ultraGridLayout1 = new Infragistics.Win.UltraWinGrid.UltraGridLayout("1");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(14141001);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridLayout ultraGridLayout2 = new Infragistics.Win.UltraWinGrid.UltraGridLayout("2");
            Infragistics.Win.UltraWinGrid.UltraGridLayout ultraGridLayout3 = new Infragistics.Win.UltraWinGrid.UltraGridLayout("3");
            Infragistics.Win.UltraWinGrid.UltraGridLayout ultraGridLayout4 = new Infragistics.Win.UltraWinGrid.UltraGridLayout("4");
            Infragistics.Win.UltraWinGrid.UltraGridLayout ultraGridLayout5 = new Infragistics.Win.UltraWinGrid.UltraGridLayout("5");
            Infragistics.Win.UltraWinGrid.UltraGridLayout ultraGridLayout6 = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucmbStartDay = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
            this.ulblStartDay = new Infragistics.Win.Misc.UltraLabel();
            this.unumLoad = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
            this.utxtInstallmentAmt = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
            this.utxtNumberOfInstallment = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
            this.ucmbexFrequency = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
            this.ulblInstallmentAmount = new Infragistics.Win.Misc.UltraLabel();
            this.ulblLoad = new Infragistics.Win.Misc.UltraLabel();
            this.ulblNumberofInstallments = new Infragistics.Win.Misc.UltraLabel();
            this.ulblFrequency = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbexFund = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
            this.ucmbexAMC = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
            this.ulblFund = new Infragistics.Win.Misc.UltraLabel();
            this.ulblAMC = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtCustName = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbStartDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInstallmentAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtNumberOfInstallment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbexFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbexFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbexAMC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCustName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
            this.ultraGroupBox1.Controls.Add(this.ucmbStartDay);
            this.ultraGroupBox1.Controls.Add(this.ulblStartDay);
            this.ultraGroupBox1.Controls.Add(this.unumLoad);
            this.ultraGroupBox1.Controls.Add(this.utxtInstallmentAmt);
            this.ultraGroupBox1.Controls.Add(this.utxtNumberOfInstallment);
            this.ultraGroupBox1.Controls.Add(this.ucmbexFrequency);
            this.ultraGroupBox1.Controls.Add(this.ulblInstallmentAmount);
            this.ultraGroupBox1.Controls.Add(this.ulblLoad);
            this.ultraGroupBox1.Controls.Add(this.ulblNumberofInstallments);
            this.ultraGroupBox1.Controls.Add(this.ulblFrequency);
            this.ultraGroupBox1.Controls.Add(this.ucmbexFund);
            this.ultraGroupBox1.Controls.Add(this.ucmbexAMC);
            this.ultraGroupBox1.Controls.Add(this.ulblFund);
            this.ultraGroupBox1.Controls.Add(this.ulblAMC);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.utxtCustName);
            this.ultraGroupBox1.HeaderAppearance.FontData.BoldAsString = "True";
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 10);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(407, 257);
            this.ultraGroupBox1.TabIndex = 3;
            this.ultraGroupBox1.Text = "SIP Performance Chart";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ucmbStartDay
            // 
            this.ucmbStartDay.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.ucmbStartDay.Appearance.BackColorDisabled = System.Drawing.SystemColors.Window;
            this.ucmbStartDay.Appearance.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.ucmbStartDay.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucmbStartDay.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ucmbStartDay.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.ucmbStartDay.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucmbStartDay.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            ultraGridLayout1.Key = "1";
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "1";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "2";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "3";
            valueListItem4.DataValue = "ValueListItem3";
            valueList1.ValueListItems.Add(valueListItem1);
            valueList1.ValueListItems.Add(valueListItem2);
            valueList1.ValueListItems.Add(valueListItem3);
            valueList1.ValueListItems.Add(valueListItem4);
            ultraGridLayout1.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            ultraGridLayout2.Key = "2";
            ultraGridLayout3.Key = "3";
            ultraGridLayout4.Key = "4";
            ultraGridLayout5.Key = "5";
            this.ucmbStartDay.Layouts.Add(ultraGridLayout1);
            this.ucmbStartDay.Layouts.Add(ultraGridLayout2);
            this.ucmbStartDay.Layouts.Add(ultraGridLayout3);
            this.ucmbStartDay.Layouts.Add(ultraGridLayout4);
            this.ucmbStartDay.Layouts.Add(ultraGridLayout5);
            this.ucmbStartDay.Layouts.Add(ultraGridLayout6);
            this.ucmbStartDay.LimitToList = true;
            this.ucmbStartDay.Location = new System.Drawing.Point(140, 224);
            this.ucmbStartDay.Name = "ucmbStartDay";
            this.ucmbStartDay.Size = new System.Drawing.Size(40, 23);
            this.ucmbStartDay.TabIndex = 24;
            this.ucmbStartDay.ValueChangedEx += new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx.ValueChangedExHandler(this.ucmbStartDay_ValueChangedEx);
            // 
            // ulblStartDay
            // 
            this.ulblStartDay.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblStartDay.AutoSize = true;
            this.ulblStartDay.Location = new System.Drawing.Point(8, 228);
            this.ulblStartDay.Name = "ulblStartDay";
            this.ulblStartDay.Size = new System.Drawing.Size(51, 15);
            this.ulblStartDay.TabIndex = 23;
            this.ulblStartDay.Text = "&Start Day";
            this.ulblStartDay.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // unumLoad
            // 
            this.unumLoad.Appearance.BackColor = System.Drawing.Color.White;
            this.unumLoad.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.unumLoad.Appearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.unumLoad.Appearance.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumLoad.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumLoad.FormatString = "0.00";
            this.unumLoad.Location = new System.Drawing.Point(140, 170);
            this.unumLoad.MaskInput = "{double:3.2}";
            this.unumLoad.MaxValue = 100;
            this.unumLoad.MinValue = 0;
            this.unumLoad.Name = "unumLoad";
            this.unumLoad.Nullable = true;
            this.unumLoad.NullText = "0.00";
            this.unumLoad.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unumLoad.PromptChar = ' ';
            this.unumLoad.Size = new System.Drawing.Size(40, 20);
            this.unumLoad.TabIndex = 20;
            this.unumLoad.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.unumLoad.UseAppStyling = false;
            this.unumLoad.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unumLoad.Validated += new System.EventHandler(this.unumLoad_Validated);
            // 
            // utxtInstallmentAmt
            // 
            this.utxtInstallmentAmt.Appearance.BackColorDisabled = System.Drawing.SystemColors.Window;
            this.utxtInstallmentAmt.Appearance.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.utxtInstallmentAmt.Appearance.TextHAlignAsString = "Right";
            this.utxtInstallmentAmt.InputType = Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxInputType.DecimalNonZero;
            this.utxtInstallmentAmt.Location = new System.Drawing.Point(140, 196);
            this.utxtInstallmentAmt.MaxLength = 6;
            this.utxtInstallmentAmt.Name = "utxtInstallmentAmt";
            this.utxtInstallmentAmt.ShowOverflowIndicator = true;
            this.utxtInstallmentAmt.Size = new System.Drawing.Size(66, 22);
            this.utxtInstallmentAmt.TabIndex = 22;
            this.utxtInstallmentAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtInstallmentAmt_KeyPress);
            this.utxtInstallmentAmt.Validated += new System.EventHandler(this.utxtInstallmentAmt_Validated);
            // 
            // utxtNumberOfInstallment
            // 
            this.utxtNumberOfInstallment.Appearance.BackColorDisabled = System.Drawing.SystemColors.Window;
            this.utxtNumberOfInstallment.Appearance.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.utxtNumberOfInstallment.Appearance.TextHAlignAsString = "Right";
            this.utxtNumberOfInstallment.InputType = Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxInputType.DecimalNonZero;
            this.utxtNumberOfInstallment.Location = new System.Drawing.Point(140, 142);
            this.utxtNumberOfInstallment.MaxLength = 3;
            this.utxtNumberOfInstallment.Name = "utxtNumberOfInstallment";
            this.utxtNumberOfInstallment.ShowOverflowIndicator = true;
            this.utxtNumberOfInstallment.Size = new System.Drawing.Size(40, 22);
            this.utxtNumberOfInstallment.TabIndex = 18;
            this.utxtNumberOfInstallment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtNumberOfInstallment_KeyPress);
            this.utxtNumberOfInstallment.Validated += new System.EventHandler(this.utxtNumberOfInstallment_Validated);
            // 
            // ucmbexFrequency
            // 
            this.ucmbexFrequency.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.ucmbexFrequency.Appearance.BackColorDisabled = System.Drawing.SystemColors.Window;
            this.ucmbexFrequency.Appearance.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.ucmbexFrequency.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucmbexFrequency.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ucmbexFrequency.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.ucmbexFrequency.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucmbexFrequency.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ucmbexFrequency.LimitToList = true;
            this.ucmbexFrequency.Location = new System.Drawing.Point(140, 113);
            this.ucmbexFrequency.Name = "ucmbexFrequency";
            this.ucmbexFrequency.NullText = "(None)";
            this.ucmbexFrequency.Size = new System.Drawing.Size(96, 23);
            this.ucmbexFrequency.TabIndex = 16;
            this.ucmbexFrequency.ValueChangedEx += new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx.ValueChangedExHandler(this.ucmbexFrequency_ValueChangedEx);
            // 
            // ulblInstallmentAmount
            // 
            this.ulblInstallmentAmount.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblInstallmentAmount.AutoSize = true;
            this.ulblInstallmentAmount.Location = new System.Drawing.Point(8, 200);
            this.ulblInstallmentAmount.Name = "ulblInstallmentAmount";
            this.ulblInstallmentAmount.Size = new System.Drawing.Size(103, 15);
            this.ulblInstallmentAmount.TabIndex = 21;
            this.ulblInstallmentAmount.Text = "&Installment Amount";
            this.ulblInstallmentAmount.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ulblLoad
            // 
            this.ulblLoad.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblLoad.AutoSize = true;
            this.ulblLoad.Location = new System.Drawing.Point(8, 173);
            this.ulblLoad.Name = "ulblLoad";
            this.ulblLoad.Size = new System.Drawing.Size(28, 15);
            this.ulblLoad.TabIndex = 19;
            this.ulblLoad.Text = "&Load";
            this.ulblLoad.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ulblNumberofInstallments
            // 
            this.ulblNumberofInstallments.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblNumberofInstallments.AutoSize = true;
            this.ulblNumberofInstallments.Location = new System.Drawing.Point(8, 146);
            this.ulblNumberofInstallments.Name = "ulblNumberofInstallments";
            this.ulblNumberofInstallments.Size = new System.Drawing.Size(122, 15);
            this.ulblNumberofInstallments.TabIndex = 17;
            this.ulblNumberofInstallments.Text = "&Number of Installments";
            this.ulblNumberofInstallments.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ulblFrequency
            // 
            this.ulblFrequency.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblFrequency.AutoSize = true;
            this.ulblFrequency.Location = new System.Drawing.Point(8, 117);
            this.ulblFrequency.Name = "ulblFrequency";
            this.ulblFrequency.Size = new System.Drawing.Size(56, 15);
            this.ulblFrequency.TabIndex = 15;
            this.ulblFrequency.Text = "Fre&quency";
            this.ulblFrequency.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ucmbexFund
            // 
            this.ucmbexFund.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.ucmbexFund.Appearance.BackColorDisabled = System.Drawing.SystemColors.Window;
            this.ucmbexFund.Appearance.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.ucmbexFund.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucmbexFund.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ucmbexFund.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.ucmbexFund.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucmbexFund.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ucmbexFund.LimitToList = true;
            this.ucmbexFund.Location = new System.Drawing.Point(140, 84);
            this.ucmbexFund.Name = "ucmbexFund";
            this.ucmbexFund.NullText = "(None)";
            this.ucmbexFund.Size = new System.Drawing.Size(245, 23);
            this.ucmbexFund.TabIndex = 7;
            this.ucmbexFund.ValueChanged += new System.EventHandler(this.ucmbexFund_ValueChanged);
            // 
            // ucmbexAMC
            // 
            this.ucmbexAMC.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.ucmbexAMC.Appearance.BackColorDisabled = System.Drawing.SystemColors.Window;
            this.ucmbexAMC.Appearance.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.ucmbexAMC.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucmbexAMC.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ucmbexAMC.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.ucmbexAMC.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucmbexAMC.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ucmbexAMC.LimitToList = true;
            this.ucmbexAMC.Location = new System.Drawing.Point(140, 55);
            this.ucmbexAMC.Name = "ucmbexAMC";
            this.ucmbexAMC.NullText = "(None)";
            this.ucmbexAMC.Size = new System.Drawing.Size(96, 23);
            this.ucmbexAMC.TabIndex = 5;
            this.ucmbexAMC.ValueChangedEx += new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx.ValueChangedExHandler(this.ucmbexAMC_ValueChangedEx);
            // 
            // ulblFund
            // 
            this.ulblFund.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblFund.AutoSize = true;
            this.ulblFund.Location = new System.Drawing.Point(8, 88);
            this.ulblFund.Name = "ulblFund";
            this.ulblFund.Size = new System.Drawing.Size(29, 15);
            this.ulblFund.TabIndex = 6;
            this.ulblFund.Text = "&Fund";
            this.ulblFund.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ulblAMC
            // 
            this.ulblAMC.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ulblAMC.AutoSize = true;
            this.ulblAMC.Location = new System.Drawing.Point(8, 59);
            this.ulblAMC.Name = "ulblAMC";
            this.ulblAMC.Size = new System.Drawing.Size(26, 15);
            this.ulblAMC.TabIndex = 4;
            this.ulblAMC.Text = "&AMC";
            this.ulblAMC.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(8, 31);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(88, 15);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "&Customer Name ";
            this.ultraLabel1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // utxtCustName
            // 
            this.utxtCustName.Appearance.BackColorDisabled = System.Drawing.SystemColors.Window;
            this.utxtCustName.Appearance.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.utxtCustName.Location = new System.Drawing.Point(140, 27);
            this.utxtCustName.MaxLength = 25;
            this.utxtCustName.Name = "utxtCustName";
            this.utxtCustName.Size = new System.Drawing.Size(245, 20);
            this.utxtCustName.TabIndex = 3;
            this.utxtCustName.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utxtCustName.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.utxtCustName.Validated += new System.EventHandler(this.utxtCustName_Validated);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // HistoricalSIP
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(426, 276);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "HistoricalSIP";
            this.Text = "Historical SIP Calculator";
            this.Load += new System.EventHandler(this.HistoricalSIP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucmbStartDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInstallmentAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtNumberOfInstallment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbexFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbexFund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbexAMC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCustName)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HistoricalSIP_Load(object sender, System.EventArgs e)
        {
            // GetReportPath runs first so that reportFilePath is set before any report can be
            // built. Any failure is passed to ProcessError, and the fills after the failing step
            // are skipped.
            try
            {
                GetReportPath();
                FillStartDayCombo();
                FillCombo();
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// AMC Value Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucmbexAMC_ValueChangedEx(object sender, System.EventArgs e)
        {
            try
            {
                DataTable dataTable = null;
                DBParameters dbParameters = new DBParameters();

                // Clearing the AMC empties and disables the fund combo, flags the AMC and puts
                // focus back on it, so no fund stays selected without an AMC.
                if (ucmbexAMC.Value == null)
                {
                    ucmbexFund.Text = "";
                    ucmbexFund.Enabled = false;
                    errorProvider1.SetError(ucmbexAMC, "AMC cannot be Blank.");
                    errorProvider1.SetError(ucmbexFund, "");
                    ucmbexAMC.Focus();
                    return;
                }

                // The fund text is cleared on every AMC change, so a fund picked under the
                // previous AMC is not kept.
                ucmbexFund.Enabled = true;
                ucmbexFund.Text = "";
                errorProvider1.SetError(ucmbexAMC, "");

                // Asks the fund lookup for the funds of the chosen AMC; fundID 0 and lookupType 3
                // are passed as given.
                dbParameters.Add(new DBParameter("amcID", ucmbexAMC.Value));
                dbParameters.Add(new DBParameter("fundID", 0));
                dbParameters.Add(new DBParameter("lookupType", 3));

                dataTable = iMFLookUpBridge.LookUpData(MFLookUpType.FundLookUp, dbParameters);

                // The column names used below must exist in the returned table. InceDate is hidden
                // here but read from the selected row in GetReportObject to limit the start date.
                ucmbexFund.DataSource = dataTable;
                ucmbexFund.DisplayMember = "FundShorName";
                ucmbexFund.ValueMember = "FundID";
                ucmbexFund.DisplayLayout.Bands[0].Columns["FundShorName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                ucmbexFund.DisplayLayout.Bands[0].Columns["FundFullName"].Hidden = true;
                ucmbexFund.DisplayLayout.Bands[0].Columns["FundID"].Hidden = true;
                ucmbexFund.DisplayLayout.Bands[0].Columns["InceDate"].Hidden = true;
                ucmbexFund.DisplayLayout.Bands[0].ColHeadersVisible = false;
                ucmbexFund.DisplayLayout.Bands[0].Columns["FundShorName"].Width = ucmbexFund.Width;
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Fund Value Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucmbexFund_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Only a non-empty fund clears the error, so an empty choice keeps any message
                // that ExecuteReport or the AMC handler set.
                if (ucmbexFund.Text != "")
                {
                    errorProvider1.SetError(ucmbexFund, "");
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Number Of Installment Validated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utxtNumberOfInstallment_Validated(object sender, System.EventArgs e)
        {
            try
            {
                // Validated fires after the control passes validation, so a message left by
                // ExecuteReport is removed once the user leaves the box. The next ExecuteReport
                // sets it again if the box is still empty.
                errorProvider1.SetError(utxtNumberOfInstallment, "");
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Installment Amount Validated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utxtInstallmentAmt_Validated(object sender, System.EventArgs e)
        {
            try
            {
                // Clears the amount message in the same way as for the installment count.
                errorProvider1.SetError(utxtInstallmentAmt, "");
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Frequency Value Changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucmbexFrequency_ValueChangedEx(object sender, System.EventArgs e)
        {
            try
            {
                // Clears on any change, including a change to no value. ExecuteReport reports an
                // empty frequency again on the next run.
                errorProvider1.SetError(ucmbexFrequency, "");
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Load validated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void unumLoad_Validated(object sender, System.EventArgs e)
        {
            try
            {
                // ExecuteReport never sets a message for load, and an empty load becomes 0 in
                // GetReportObject, so this only clears a message set elsewhere.
                errorProvider1.SetError(unumLoad, "");
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Start Day value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucmbStartDay_ValueChangedEx(object sender, System.EventArgs e)
        {
            try
            {
                // The start day message is cleared on any value change, even when the new value is
                // empty.
                errorProvider1.SetError(ucmbStartDay, "");
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Customer Name Validated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utxtCustName_Validated(object sender, System.EventArgs e)
        {
            try
            {
                errorProvider1.SetError(utxtCustName, "");
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }


        /// <summary>
        /// Gets the report path
        /// </summary>
        private void GetReportPath()
        {
            try
            {
                // The server path depends on the user's license type. A failure propagates to the
                // Load handler through the rethrow below.
                client = new Client();

                reportFilePath = client.GetServerPath(ApplicationUser.LicenseType);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Set Start Day Combo
        /// </summary>
        private void FillStartDayCombo()
        {
            DataTable tempDataTable = null;
            try
            {
                // One Byte column with one row per day from 1 to 28. The combo shows that single
                // column at full width without headers.
                tempDataTable = new DataTable();
                tempDataTable.Columns.Add("Number", typeof(Byte));
                for (int day = 1; day <= 28; day++)
                {
                    tempDataTable.Rows.Add(day);
                }
                ucmbStartDay.DataSource = tempDataTable;
                ucmbStartDay.DisplayLayout.Bands[0].ColHeadersVisible = false;
                ucmbStartDay.DisplayLayout.Bands[0].Columns[0].Width = ucmbStartDay.Width;
                // Preselects the first row, day 1, so a start day is chosen when the form opens.
                ucmbStartDay.Text = Convert.ToString(tempDataTable.Rows[0][0]);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Fills the AMC and Frequency combos
        /// </summary>
        private void FillCombo()
        {
            try
            {
                // The fund combo stays disabled until an AMC is picked and
                // ucmbexAMC_ValueChangedEx loads its funds.
                ucmbexFund.Enabled = false;

                amcDataTable = iMFLookUpBridge.LookUpData(MFLookUpType.AMCLookUp);
                ucmbexAMC.DataSource = amcDataTable;
                ucmbexAMC.DisplayMember = "LookupDescription";
                ucmbexAMC.ValueMember = "LookUpID";
                ucmbexAMC.DisplayLayout.Bands[0].Columns["LookupDescription"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                ucmbexAMC.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden = true;
                ucmbexAMC.DisplayLayout.Bands[0].ColHeadersVisible = false;
                ucmbexAMC.DisplayLayout.Bands[0].Columns["LookupDescription"].Width = ucmbexAMC.Width;

                frequencyDataTable = iMFLookUpBridge.LookUpData(MFLookUpType.ScheduleFrequency);
                // Rows whose LookUpID is D, F or W are filtered out of the view. Of the rows that
                // remain, only M, H, Y and Q move the start date in CalculateStartDate.
                frequencyDataTable.DefaultView.RowFilter = "LookUpID NOT IN('D', 'F', 'W')";
                ucmbexFrequency.DataSource = frequencyDataTable.DefaultView;
                ucmbexFrequency.DisplayMember = "LookupDescription";
                ucmbexFrequency.ValueMember = "LookUpID";
                ucmbexFrequency.DisplayLayout.Bands[0].Columns["LookupDescription"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                ucmbexFrequency.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden = true;
                ucmbexFrequency.DisplayLayout.Bands[0].ColHeadersVisible = false;
                ucmbexFrequency.DisplayLayout.Bands[0].Columns["LookupDescription"].Width = ucmbexFrequency.Width;
                // Preselects the FREQUENCY_MONTHLY code.
                ucmbexFrequency.Value = FREQUENCY_MONTHLY;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Process the Report
        /// </summary>
        public override void ExecuteReport(ExecutionType executionType)
        {
            try
            {
                // Every check runs before anything is thrown, so all missing inputs are collected
                // in one pass and shown together.
                rptLoader = this.ReportLoader;

                ErrorCollection errorCollection = new ErrorCollection();
                // Only presence is checked here. Number formats are left to the conversions in
                // GetReportObject, and their exceptions come back through the bare rethrows to the
                // final catch of this method.
                if (utxtCustName.Text.Trim() == "")
                {
                    errorCollection.Add(new Error(ErrorTypes.Application, SeverityTypes.Error, 0, "CustomerName", "Enter valid Customer Name."));
                }

                if (ucmbexAMC.Value == null)
                {
                    errorCollection.Add(new Error(ErrorTypes.Application, SeverityTypes.Error, 0, "AMC", "Select valid AMC."));
                }

                if (ucmbexFund.Value == null)
                {
                    errorCollection.Add(new Error(ErrorTypes.Application, SeverityTypes.Error, 0, "Fund", "Select valid Fund."));
                }

                if (ucmbexFrequency.Value == null)
                {
                    errorCollection.Add(new Error(ErrorTypes.Application, SeverityTypes.Error, 0, "Frequency", "Select valid Frequency."));
                }

                if (utxtNumberOfInstallment.Text.Trim() == "")
                {
                    errorCollection.Add(new Error(ErrorTypes.Application, SeverityTypes.Error, 0, "NumberOfInstallment", "Enter valid Number."));
                }

                if (utxtInstallmentAmt.Text.Trim() == "")
                {
                    errorCollection.Add(new Error(ErrorTypes.Application, SeverityTypes.Error, 0, "InstallmentAmount", "Enter valid Amount."));
                }

                if (ucmbStartDay.Value == null)
                {
                    errorCollection.Add(new Error(ErrorTypes.Application, SeverityTypes.Error, 0, "StartDay", "Select valid Start Day."));
                }

                // CancelExecution is set before the throw so the loader does not run this report.
                // The throw is caught just below in this same method.
                if (errorCollection.Filter(ErrorTypes.Application).Count >= 1)
                {
                    rptLoader.CancelExecution = true;
                    throw new Bralerio.AppServices.Exception.Exception(errorCollection);
                }

                rptLoader = this.ReportLoader;

                // Builds the report and gives it to the engine. base.ExecuteReport then runs with
                // whatever CancelExecution value GetReportObject left.
                ProcessReportData();

                base.ExecuteReport(executionType);
            }
            catch (Bralerio.AppServices.Exception.Exception ex)
            {
                // Each error's ErrorSource must match one of the names used when the errors were
                // added above; an error with any other source is skipped. Focus goes only to the
                // control of the error at index 0 in the filtered list. The index advances for
                // every error, including one that matches no case.
                if (ex.Errors.Filter(ErrorTypes.Application).Count > 0)
                {
                    int index = 0;
                    foreach (Error error in ex.Errors.Filter(ErrorTypes.Application))
                    {
                        switch (error.ErrorSource.Trim())
                        {
                            case "CustomerName":
                                errorProvider1.SetError(utxtCustName, error.ErrorMessage);
                                if (index == 0)
                                {
                                    utxtCustName.Focus();
                                }
                                break;

                            case "AMC":
                                errorProvider1.SetError(ucmbexAMC, error.ErrorMessage);
                                if (index == 0)
                                {
                                    ucmbexAMC.Focus();
                                }
                                break;

                            case "Fund":
                                errorProvider1.SetError(ucmbexFund, error.ErrorMessage);
                                if (index == 0)
                                {
                                    ucmbexFund.Focus();
                                }
                                break;

                            case "Frequency":
                                errorProvider1.SetError(ucmbexFrequency, error.ErrorMessage);
                                if (index == 0)
                                {
                                    ucmbexFrequency.Focus();
                                }
                                break;

                            case "NumberOfInstallment":
                                errorProvider1.SetError(utxtNumberOfInstallment, error.ErrorMessage);
                                if (index == 0)
                                {
                                    utxtNumberOfInstallment.Focus();
                                }
                                break;

                            case "InstallmentAmount":
                                errorProvider1.SetError(utxtInstallmentAmt, error.ErrorMessage);
                                if (index == 0)
                                {
                                    utxtInstallmentAmt.Focus();
                                }
                                break;

                            case "StartDay":
                                errorProvider1.SetError(ucmbStartDay, error.ErrorMessage);
                                if (index == 0)
                                {
                                    ucmbStartDay.Focus();
                                }
                                break;
                        }

                        index++;
                    }
                }
                else
                {
                    // An exception of this type without application errors goes to ProcessError.
                    // Any other exception type is rethrown to the caller by the catch below.
                    ProcessError(ex, HandlerBahaviourType.Default);
                }
            }
            catch
            {
                throw;
            }
        }

         /// <summary>
        /// Prepares the Report Data
        /// </summary>
        private void ProcessReportData()
        {
            try
            {
                // The engine is taken from the loader each time. It receives the report built by
                // GetReportObject, which is null when no data came back.
                rptLoader = this.ReportLoader;
                rptEngine = rptLoader.ReportEngine;

                report = GetReportObject();
                rptEngine.Report = report;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Calculate the start date
        /// </summary>
        /// <returns></returns>
        private DateTime CalculateStartDate()
        {
            // Counts back from the chosen day of the current month by the number of installments
            // times the frequency's period. For example, start day 5 in month 3 of year Y with 12
            // monthly installments gives day 5, month 3 of year Y-1. With Q and 4 installments the
            // result is the same, 12 months back.
            DateTime startDate;
            int numberOfInstallment = 0;
            string tempStartDate = "";

            try
            {
                // Throws if the box does not hold an integer; ExecuteReport has only checked that
                // it is not empty.
                numberOfInstallment = Convert.ToInt32(utxtNumberOfInstallment.Text);

                // The date is built as text in day/month/year order and parsed in that order,
                // whatever the current culture's date order. The start day list only holds 1 to
                // 28, so this day exists in every month.
                tempStartDate = ucmbStartDay.Value + "/" + DateTime.Today.Month + "/" + DateTime.Today.Year;
                startDate = DateTime.ParseExact(tempStartDate, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                // A code other than these four leaves the date in the current month.
                if (Convert.ToChar(ucmbexFrequency.Value) == FREQUENCY_MONTHLY)
                {
                    startDate = startDate.AddMonths(-numberOfInstallment);
                }
                else if (Convert.ToChar(ucmbexFrequency.Value) == FREQUENCY_HALFYEARLY)
                {
                    // Six months per installment, so 3 installments move the date back 18 months.
                    startDate = startDate.AddMonths(-(numberOfInstallment * 6));
                }
                else if (Convert.ToChar(ucmbexFrequency.Value) == FREQUENCY_YEARLY)
                {
                    // Because the day is never above 28, AddYears keeps the same day and month.
                    startDate = startDate.AddYears(-numberOfInstallment);
                }
                else if (Convert.ToChar(ucmbexFrequency.Value) == FREQUENCY_QUATERLY)
                {
                    startDate = startDate.AddMonths(-(numberOfInstallment * 3));
                }

                return startDate;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Converts the inception date to a start date on the selected start day
        /// </summary>
        /// <returns></returns>
        private DateTime ConvertInceptionToStartDate(DateTime inceptionDate)
        {
            // Keeps the inception month and year and swaps in the chosen start day, so the result
            // can fall before the inception day itself. For example, inception on day 20 with
            // start day 10 gives day 10 of that same month.
            string tempStartDate = "";

            try
            {
                // The same day/month/year text form as CalculateStartDate is used here, and it is
                // parsed in the same order.
                tempStartDate = ucmbStartDay.Value + "/" + inceptionDate.Month + "/" + inceptionDate.Year;

                return DateTime.ParseExact(tempStartDate, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// To Get Report Object
        /// </summary>
        /// <returns></returns>
        private IReport GetReportObject()
        {
            try
            {
                UInt16 noOfInst = 0;
                float load = 0;
                DateTime startdate;
                decimal XIRR = 0;
                decimal Dividends = 0;
                DateTime tempStartDate = default(DateTime);

                // A new report object is created on each run. It is stored in the report field and
                // also returned.
                report = new Bralerio.Shared.Report.Crystal.VMGold.Report();

                report.ReportTitle = "SIP Performance Chart";
                report.ReportName = "SIP Performance Chart";
                report.PageFormat = ReportPageFormat.A4;
                // GetReportSource reads reportFilePath, which is set during form load.
                report.ReportSource = GetReportSource();
                report.LetterHead = LetterHead;

                //** Loading dataset with data from Process Class
                Shared.Report.ProcessParameters processParameters = new Bralerio.Shared.Report.ProcessParameters();

                //** For FieldDefinations
                report.ReportFieldDefinitions = new FieldDefinitions();

                // An empty load is written back into the control as 0, and the ?Load field later
                // reads that 0 from the control.
                if (unumLoad.Value == System.DBNull.Value)
                {
                    unumLoad.Value = 0;
                }
                // Load is entered as a percentage between 0 and 100 and passed on as a fraction,
                // so 2.25 becomes 0.0225.
                load = Convert.ToSingle(unumLoad.Value) / 100;

                startdate = CalculateStartDate();

                // A fund with no inception date keeps the computed start date. Otherwise, a start
                // date earlier than inception is moved into the inception month by
                // ConvertInceptionToStartDate.
                if (ucmbexFund.SelectedRow.Cells["InceDate"].Value != System.DBNull.Value)
                {
                    if (startdate < Convert.ToDateTime(ucmbexFund.SelectedRow.Cells["InceDate"].Value))
                    {
                        tempStartDate = ConvertInceptionToStartDate(Convert.ToDateTime(ucmbexFund.SelectedRow.Cells["InceDate"].Value));
                    }
                    else
                    {
                        tempStartDate = startdate;
                    }
                }
                else
                {
                    tempStartDate = startdate;
                }

                // These parameter names are the keys the report process receives. XIRR and
                // DIVIDENDS go in as 0 and are read back from this same collection after
                // ProcessData.
                processParameters.Add(new ProcessParameter("STARTDATE", tempStartDate));
                processParameters.Add(new ProcessParameter("FUNDID", ucmbexFund.Value));
                processParameters.Add(new ProcessParameter("FREQUENCY", ucmbexFrequency.Value));
                processParameters.Add(new ProcessParameter("NUMBER_OF_INSTALLMENT", Convert.ToUInt16(utxtNumberOfInstallment.Text.Trim())));
                processParameters.Add(new ProcessParameter("LOAD", load));
                processParameters.Add(new ProcessParameter("INSTALLMENT_AMOUNT", Convert.ToDecimal(utxtInstallmentAmt.Text.Trim())));
                processParameters.Add(new ProcessParameter("XIRR", 0));
                processParameters.Add(new ProcessParameter("DIVIDENDS", 0));

                // The result is a collection of data sets, and only the first item's SIPTable is
                // inspected below.
                report.DataSource = iReportProcess.ProcessData(processParameters);

                // With no data the user is told, execution is cancelled and null is returned, so
                // ProcessReportData hands the engine a null report.
                if (report.DataSource.Count <= 0)
                {
                    Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("No transactions available for the selected criteria.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    rptLoader.CancelExecution = true;
                    return null;
                }
                else if (report.DataSource.Item(0).DataSource.Tables["SIPTable"].Rows.Count < Convert.ToInt32(utxtNumberOfInstallment.Text) && ucmbexFund.SelectedRow.Cells["InceDate"].Value != System.DBNull.Value)
                {
                    DialogResult result = Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("Only " + report.DataSource.Item(0).DataSource.Tables["SIPTable"].Rows.Count + " installment(s) possible, due to unavailability of NAV.\n\nWould you like to proceed?", applicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    switch (result)
                    {
                        case DialogResult.Yes:
                            noOfInst = Convert.ToUInt16(report.DataSource.Item(0).DataSource.Tables["SIPTable"].Rows.Count);
                            rptLoader.CancelExecution = false;
                            break;

                        case DialogResult.No:
                            rptLoader.CancelExecution = true;
                            break;
                    }                    
                }
                else
                {
                    noOfInst = Convert.ToUInt16(utxtNumberOfInstallment.Text);
                    rptLoader.CancelExecution = false;
                }
                // Read from the parameter collection after ProcessData and converted to decimal
                // for the report fields.
                XIRR = Convert.ToDecimal(processParameters.Item("XIRR").Value);
                Dividends = Convert.ToDecimal(processParameters.Item("DIVIDENDS").Value);

                // Five signature lines come from the user's common preferences, read under these
                // keys exactly as spelled.
                string emailSign1 = Convert.ToString(base.ApplicationUser.Preferences.CommonPreferences.Item("EmaiSign1"));
                string emailSign2 = Convert.ToString(base.ApplicationUser.Preferences.CommonPreferences.Item("EmaiSign2"));
                string emailSign3 = Convert.ToString(base.ApplicationUser.Preferences.CommonPreferences.Item("EmaiSign3"));
                string emailSign4 = Convert.ToString(base.ApplicationUser.Preferences.CommonPreferences.Item("EmaiSign4"));
                string emailSign5 = Convert.ToString(base.ApplicationUser.Preferences.CommonPreferences.Item("EmaiSign5"));

                // Each definition binds a named field in the main report, such as ?EmailSign1, to
                // a value, so these names must match the fields in the report file.
                FieldDefinition fdEmailSign1 = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?EmailSign1", emailSign1);
                report.ReportFieldDefinitions.Add(fdEmailSign1);
                FieldDefinition fdEmailSign2 = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?EmailSign2", emailSign2);
                report.ReportFieldDefinitions.Add(fdEmailSign2);
                FieldDefinition fdEmailSign3 = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?EmailSign3", emailSign3);
                report.ReportFieldDefinitions.Add(fdEmailSign3);
                FieldDefinition fdEmailSign4 = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?EmailSign4", emailSign4);
                report.ReportFieldDefinitions.Add(fdEmailSign4);
                FieldDefinition fdEmailSign5 = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?EmailSign5", emailSign5);
                report.ReportFieldDefinitions.Add(fdEmailSign5);

                // The report shows the adjusted start date rather than the date computed from
                // today, along with the installment count settled above.
                FieldDefinition fdStartDate = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?StartDate", tempStartDate);
                report.ReportFieldDefinitions.Add(fdStartDate);
                FieldDefinition fdXIRR = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?XIRR", XIRR);
                report.ReportFieldDefinitions.Add(fdXIRR);
                FieldDefinition fdDividends = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?Dividends", Dividends);
                report.ReportFieldDefinitions.Add(fdDividends);
                FieldDefinition fdCustomerName = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?CustomerName", utxtCustName.Text.Trim());
                report.ReportFieldDefinitions.Add(fdCustomerName);
                // Combo texts are passed as displayed, so the report shows names rather than IDs.
                FieldDefinition fdAMC = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?AMC", ucmbexAMC.Text);
                report.ReportFieldDefinitions.Add(fdAMC);
                FieldDefinition fdFund = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?Fund", ucmbexFund.Text);
                report.ReportFieldDefinitions.Add(fdFund);
                FieldDefinition fdFrequency = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?Frequency", ucmbexFrequency.Text);
                report.ReportFieldDefinitions.Add(fdFrequency);
                FieldDefinition fdNumberOfInstallments = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?NumberOfInstallments", noOfInst);
                report.ReportFieldDefinitions.Add(fdNumberOfInstallments);
                FieldDefinition fdLoad = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?Load", unumLoad.Value);
                report.ReportFieldDefinitions.Add(fdLoad);
                // The amount is passed as raw text here, while the process received it as a
                // decimal.
                FieldDefinition fdInstallmentAmt = new FieldDefinition(ReportObjectType.ReportObject, "MainReport", ReportFieldType.DBField, "?InstallmentAmount", utxtInstallmentAmt.Text);
                report.ReportFieldDefinitions.Add(fdInstallmentAmt);
            }
            catch
            {
                throw;
            }
            return report;
        }

        /// <summary>
        /// Gets the report source
        /// </summary>
        private IReportSource GetReportSource()
        {
            try
            {
                // The report is loaded from a file whose name is appended to reportFilePath with
                // no separator, so the stored path must end in one for the name to point inside
                // that folder.
                IReportSource reportSource = new ReportSource();
                reportSource.SourceType = ReportSourceType.ReportFile;
                reportSource.ReportName = reportFilePath + "HistoricalSIPCalculator.rpt";

                return reportSource;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Charactor key pressed handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CharactorHandler(object sender, KeyPressEventArgs e)
        {
            string key = "";
            int index = 0;
            string charList = "";

            try
            {
                // Any key that is not a digit or backspace is marked handled, so the text box
                // never receives it. A decimal point, minus sign or space is therefore refused in
                // both boxes that use this handler. With MaxLength 3 and 6, typed values top out
                // at 999 installments and an amount of 999999.
                key = e.KeyChar.ToString();

                charList = "0123456789\b";

                index = charList.IndexOf(key);

                if (index < 0)
                {
                    e.Handled = true;
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Events handling

        /// <summary>
        /// Number of installment key press
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utxtNumberOfInstallment_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typed digits are limited to three, so a typed count fits the UInt16 conversion
                // in GetReportObject.
                CharactorHandler(sender, e);
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Installment Amt key press
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utxtInstallmentAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Applies the same digit-only filter to the installment amount.
                CharactorHandler(sender, e);
            }
            catch (Exception ex)
            {
                ProcessError(ex, HandlerBahaviourType.Default);
            }
        }

        #endregion
    }
}
