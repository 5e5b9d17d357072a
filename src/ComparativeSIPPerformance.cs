/*
 * A fund-picker form for a comparative SIP performance report. On load it fills an available-funds
 * grid from a lookup bridge and binds an empty five-column selected-funds table to a second grid.
 * Buttons and double clicks move rows between the two DataTables, with at most five funds on the
 * selected side. ExecuteReport checks that at least two funds and a non-zero installment amount
 * are present, then calls ProcessReportData, GetReportObject and GetReportSource to build the
 * Crystal report. The selected table, the amount and the basis are passed to the report process,
 * and the loader's CancelExecution flag tells the base form whether to stop.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using System.Security.Principal;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;
using Bralerio.Shared.Report.Crystal;
using Bralerio.Shared.VMGold;
using Bralerio.Shared.VMGold.MF;

using Bralerio.AppServices.Exception;
using Bralerio.AppServices.BridgeFactory.VMGold.MF;
using Exception = System.Exception;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.Windows.Forms.InfragisticsExtended;

namespace Bralerio.Windows.Forms.VMGold.MF
{
	public class ComparativeSIPPerformance : BaseCrystalReportForm
	{
		
		/// <summary>
		/// Created in GetReportPath only to resolve the server folder that holds the report file.
		/// </summary>
		private Bralerio.Shared.VMGold.MF.Client client;
		/// <summary>
		/// Loader, engine and report are refreshed on every ExecuteReport run through
		/// ProcessReportData and GetReportObject.
		/// </summary>
		private Bralerio.Shared.Report.Crystal.IReportLoader rptLoader;		
		private Bralerio.Shared.Report.Crystal.IReportEngine rptEngine;
		private Bralerio.Shared.Report.Crystal.IReport report;
		
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
		private Infragistics.Win.Misc.UltraLabel ulblSelectMessage;
		private Infragistics.Win.Misc.UltraGroupBox ugrpbxAvailableFunds;
		private Infragistics.Win.Misc.UltraGroupBox ugrpbxSelectedFunds;		 
		private Infragistics.Win.Misc.UltraLabel ulblEnterAmount;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkFilter;
		private Infragistics.Win.Misc.UltraButton ubtnMoveRight;
		private Infragistics.Win.Misc.UltraButton ubtnMoveLeft;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugrdAvailableFunds;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugrdSelectedFunds;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uoptnBasis;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private UltraNumericEditorEx unumInstallmentAmount;
        private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Obtained from the lookup factory in the constructor; Load uses it to fetch the
		/// available-funds table.
		/// </summary>
		private Bralerio.AppServices.IBridge.VMGold.MF.ILookUpBridge iMFLookUpBridge = null;
		
		/// <summary>
		/// Bound to the available grid. AddToAvailableGrid writes rows back using its column names
		/// "LookUpID", "LookUpDescription", "AMC", "Fund Type" and "Fund Class".
		/// </summary>
		private System.Data.DataTable availableFundTable=null;
        /// <summary>
        /// Its column order is FundID, AMC, FundName, FundType, FundClass, and AddToSelectedGrid
        /// adds values by position in that order.
        /// </summary>
        private System.Data.DataTable selectedFundTable = null;		
		private string applicationName="";
		/// <summary>
		/// "ComparativeSIPPerformance.rpt" is appended to this value with no separator added, so it
		/// has to end with one.
		/// </summary>
		private string reportFilePath="";
		/// <summary>
		/// The report process for SIPPerformanceComparison; its ProcessData turns the parameters
		/// into the report's data source.
		/// </summary>
		private Bralerio.Shared.Report.IReportProcess iReportProcess = null;
		
		private DataLib dataLibrary;

        /// <summary>
        /// Any failure while creating the bridges goes to ProcessError instead of propagating, so
        /// the form is still constructed.
        /// </summary>
        public ComparativeSIPPerformance(Bralerio.Shared.DataAccess.DataLib dataLib)
        {
            try
            {
                InitializeComponent();
                this.dataLibrary = dataLib;
                Bralerio.AppServices.BridgeFactory.VMGold.MF.LookUpBridgeFactory oMFLookUpBridgeFactory = new LookUpBridgeFactory(dataLibrary);
                Bralerio.AppServices.BridgeFactory.VMGold.MF.MFREPreSaleBridgeFactory iMFREPreSaleBridgeFactory = new Bralerio.AppServices.BridgeFactory.VMGold.MF.MFREPreSaleBridgeFactory(dataLibrary);
                this.iMFLookUpBridge = oMFLookUpBridgeFactory.GetLookUpBridge();
                this.iReportProcess = iMFREPreSaleBridgeFactory.GetMFREPreSaleBridge(Shared.VMGold.MF.REPreSale.SIPPerformanceComparison);
                // "AppName" from the app settings is used as the caption of every message box on
                // this form.
                applicationName = ConfigurationSettings.AppSettings["AppName"];
            }
            catch (Exception ex)
            {
                ProcessError(ex);
            }
        }//End of constructor

        #region "Dispose"

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }//End of Dispose

        #endregion
	
		#region "Component Designer generated code"
        /// <summary>
        /// Besides the layout, this wires every event handler the form uses, including Load, the
        /// move buttons, the filter switch, both grids' row double clicks and the amount editor.
        /// The amount editor takes integers from 0 to 999999 and can be null, which it displays as
        /// "0". The basis option set starts at index 0, and its DataValue ("XIRR" or "Absolute") is
        /// what reaches the report.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ComparativeSIPPerformance));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Allow/Disallow Filter", Infragistics.Win.ToolTipImage.Default, "", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.unumInstallmentAmount = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnMoveRight = new Infragistics.Win.Misc.UltraButton();
            this.uchkFilter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ulblEnterAmount = new Infragistics.Win.Misc.UltraLabel();
            this.ugrpbxSelectedFunds = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugrdSelectedFunds = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugrpbxAvailableFunds = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugrdAvailableFunds = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ulblSelectMessage = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnMoveLeft = new Infragistics.Win.Misc.UltraButton();
            this.uoptnBasis = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unumInstallmentAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpbxSelectedFunds)).BeginInit();
            this.ugrpbxSelectedFunds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrdSelectedFunds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpbxAvailableFunds)).BeginInit();
            this.ugrpbxAvailableFunds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrdAvailableFunds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uoptnBasis)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox3
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.ultraGroupBox3.Appearance = appearance1;
            this.ultraGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBox3.Controls.Add(this.unumInstallmentAmount);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox3.Controls.Add(this.ubtnMoveRight);
            this.ultraGroupBox3.Controls.Add(this.uchkFilter);
            this.ultraGroupBox3.Controls.Add(this.ulblEnterAmount);
            this.ultraGroupBox3.Controls.Add(this.ugrpbxSelectedFunds);
            this.ultraGroupBox3.Controls.Add(this.ugrpbxAvailableFunds);
            this.ultraGroupBox3.Controls.Add(this.ulblSelectMessage);
            this.ultraGroupBox3.Controls.Add(this.ubtnMoveLeft);
            this.ultraGroupBox3.Controls.Add(this.uoptnBasis);
            this.ultraGroupBox3.Location = new System.Drawing.Point(8, 10);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(775, 396);
            this.ultraGroupBox3.TabIndex = 27;
            // 
            // unumInstallmentAmount
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColorDisabled = System.Drawing.Color.White;
            appearance21.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance21.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumInstallmentAmount.Appearance = appearance21;
            this.unumInstallmentAmount.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumInstallmentAmount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.unumInstallmentAmount.Location = new System.Drawing.Point(123, 342);
            this.unumInstallmentAmount.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.unumInstallmentAmount.MaskInput = "nnnnnn";
            this.unumInstallmentAmount.MaxValue = 999999;
            this.unumInstallmentAmount.MinValue = 0;
            this.unumInstallmentAmount.Name = "unumInstallmentAmount";
            this.unumInstallmentAmount.Nullable = true;
            this.unumInstallmentAmount.NullText = "0";
            this.unumInstallmentAmount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.unumInstallmentAmount.PromptChar = ' ';
            this.unumInstallmentAmount.Size = new System.Drawing.Size(53, 20);
            this.unumInstallmentAmount.TabIndex = 3;
            this.unumInstallmentAmount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unumInstallmentAmount.UseAppStyling = false;
            this.unumInstallmentAmount.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.unumInstallmentAmount.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unumInstallmentAmount.ValueChanged += new System.EventHandler(this.unumInstallmentAmount_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(10, 371);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(29, 15);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "&Basis";
            this.ultraLabel1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ubtnMoveRight
            // 
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.ubtnMoveRight.Appearance = appearance4;
            this.ubtnMoveRight.Location = new System.Drawing.Point(452, 150);
            this.ubtnMoveRight.Name = "ubtnMoveRight";
            this.ubtnMoveRight.Size = new System.Drawing.Size(27, 24);
            this.ubtnMoveRight.TabIndex = 0;
            this.ubtnMoveRight.Click += new System.EventHandler(this.ubtnMoveRight_Click);
            // 
            // uchkFilter
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.FontData.Name = "Trebuchet MS";
            appearance5.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.uchkFilter.Appearance = appearance5;
            this.uchkFilter.BackColor = System.Drawing.Color.Transparent;
            this.uchkFilter.Location = new System.Drawing.Point(419, 9);
            this.uchkFilter.Name = "uchkFilter";
            this.uchkFilter.Size = new System.Drawing.Size(26, 22);
            this.uchkFilter.Style = Infragistics.Win.EditCheckStyle.Switch;
            this.uchkFilter.TabIndex = 7;
            ultraToolTipInfo1.ToolTipText = "Allow/Disallow Filter";
            this.ultraToolTipManager1.SetUltraToolTip(this.uchkFilter, ultraToolTipInfo1);
            this.uchkFilter.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.uchkFilter.CheckedChanged += new System.EventHandler(this.uchkFilter_CheckedChanged);
            // 
            // ulblEnterAmount
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.ulblEnterAmount.Appearance = appearance20;
            this.ulblEnterAmount.AutoSize = true;
            this.ulblEnterAmount.Location = new System.Drawing.Point(10, 345);
            this.ulblEnterAmount.Name = "ulblEnterAmount";
            this.ulblEnterAmount.Size = new System.Drawing.Size(103, 15);
            this.ulblEnterAmount.TabIndex = 2;
            this.ulblEnterAmount.Text = "Installment &Amount";
            this.ulblEnterAmount.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ugrpbxSelectedFunds
            // 
            this.ugrpbxSelectedFunds.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Justified;
            this.ugrpbxSelectedFunds.Controls.Add(this.ugrdSelectedFunds);
            appearance6.FontData.BoldAsString = "True";
            this.ugrpbxSelectedFunds.HeaderAppearance = appearance6;
            this.ugrpbxSelectedFunds.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugrpbxSelectedFunds.Location = new System.Drawing.Point(486, 35);
            this.ugrpbxSelectedFunds.Name = "ugrpbxSelectedFunds";
            this.ugrpbxSelectedFunds.Size = new System.Drawing.Size(280, 301);
            this.ugrpbxSelectedFunds.TabIndex = 8;
            this.ugrpbxSelectedFunds.Text = "Selected Funds (Max. 5 Funds)";
            this.ugrpbxSelectedFunds.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
            // 
            // ugrdSelectedFunds
            // 
            this.ugrdSelectedFunds.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand2.CardSettings.MaxCardAreaCols = 1;
            ultraGridBand2.CardSettings.MaxCardAreaRows = 1;
            ultraGridBand2.CardSettings.ShowCaption = false;
            ultraGridBand2.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            this.ugrdSelectedFunds.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            appearance7.FontData.BoldAsString = "True";
            this.ugrdSelectedFunds.DisplayLayout.CaptionAppearance = appearance7;
            this.ugrdSelectedFunds.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugrdSelectedFunds.DisplayLayout.MaxColScrollRegions = 1;
            this.ugrdSelectedFunds.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugrdSelectedFunds.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugrdSelectedFunds.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugrdSelectedFunds.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugrdSelectedFunds.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ugrdSelectedFunds.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugrdSelectedFunds.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ugrdSelectedFunds.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugrdSelectedFunds.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance8.FontData.BoldAsString = "True";
            this.ugrdSelectedFunds.DisplayLayout.Override.FixedHeaderAppearance = appearance8;
            appearance9.FontData.BoldAsString = "True";
            this.ugrdSelectedFunds.DisplayLayout.Override.FixedRowAppearance = appearance9;
            this.ugrdSelectedFunds.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.SummaryCells;
            appearance10.FontData.BoldAsString = "True";
            appearance10.FontData.Name = "Trebuchet MS";
            appearance10.FontData.SizeInPoints = 8.25F;
            this.ugrdSelectedFunds.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugrdSelectedFunds.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance11.FontData.BoldAsString = "False";
            this.ugrdSelectedFunds.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance11;
            this.ugrdSelectedFunds.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButtonWithSortIndicator;
            this.ugrdSelectedFunds.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.ugrdSelectedFunds.DisplayLayout.Override.RowSelectorWidth = 10;
            this.ugrdSelectedFunds.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugrdSelectedFunds.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugrdSelectedFunds.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ugrdSelectedFunds.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.ugrdSelectedFunds.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugrdSelectedFunds.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugrdSelectedFunds.DisplayLayout.UseFixedHeaders = true;
            this.ugrdSelectedFunds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugrdSelectedFunds.Location = new System.Drawing.Point(2, 19);
            this.ugrdSelectedFunds.Name = "ugrdSelectedFunds";
            this.ugrdSelectedFunds.Size = new System.Drawing.Size(276, 280);
            this.ugrdSelectedFunds.TabIndex = 0;
            this.ugrdSelectedFunds.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugrdSelectedFunds_DoubleClickRow);
            // 
            // ugrpbxAvailableFunds
            // 
            this.ugrpbxAvailableFunds.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Justified;
            this.ugrpbxAvailableFunds.Controls.Add(this.ugrdAvailableFunds);
            appearance12.FontData.BoldAsString = "True";
            this.ugrpbxAvailableFunds.HeaderAppearance = appearance12;
            this.ugrpbxAvailableFunds.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugrpbxAvailableFunds.Location = new System.Drawing.Point(9, 35);
            this.ugrpbxAvailableFunds.Name = "ugrpbxAvailableFunds";
            this.ugrpbxAvailableFunds.Size = new System.Drawing.Size(436, 301);
            this.ugrpbxAvailableFunds.TabIndex = 6;
            this.ugrpbxAvailableFunds.Text = "Available Funds";
            this.ugrpbxAvailableFunds.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
            // 
            // ugrdAvailableFunds
            // 
            this.ugrdAvailableFunds.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand1.CardSettings.MaxCardAreaCols = 1;
            ultraGridBand1.CardSettings.MaxCardAreaRows = 1;
            ultraGridBand1.CardSettings.ShowCaption = false;
            ultraGridBand1.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            this.ugrdAvailableFunds.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance13.FontData.BoldAsString = "True";
            this.ugrdAvailableFunds.DisplayLayout.CaptionAppearance = appearance13;
            this.ugrdAvailableFunds.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugrdAvailableFunds.DisplayLayout.MaxColScrollRegions = 1;
            this.ugrdAvailableFunds.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugrdAvailableFunds.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugrdAvailableFunds.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugrdAvailableFunds.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugrdAvailableFunds.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ugrdAvailableFunds.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugrdAvailableFunds.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ugrdAvailableFunds.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugrdAvailableFunds.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugrdAvailableFunds.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.ugrdAvailableFunds.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance14.FontData.BoldAsString = "True";
            this.ugrdAvailableFunds.DisplayLayout.Override.FixedHeaderAppearance = appearance14;
            appearance15.FontData.BoldAsString = "True";
            this.ugrdAvailableFunds.DisplayLayout.Override.FixedRowAppearance = appearance15;
            this.ugrdAvailableFunds.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.SummaryCells;
            appearance16.FontData.BoldAsString = "True";
            appearance16.FontData.Name = "Trebuchet MS";
            appearance16.FontData.SizeInPoints = 8.25F;
            this.ugrdAvailableFunds.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.ugrdAvailableFunds.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance17.FontData.BoldAsString = "False";
            this.ugrdAvailableFunds.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance17;
            this.ugrdAvailableFunds.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButtonWithSortIndicator;
            this.ugrdAvailableFunds.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.ugrdAvailableFunds.DisplayLayout.Override.RowSelectorWidth = 10;
            this.ugrdAvailableFunds.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugrdAvailableFunds.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugrdAvailableFunds.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ugrdAvailableFunds.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.ugrdAvailableFunds.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugrdAvailableFunds.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugrdAvailableFunds.DisplayLayout.UseFixedHeaders = true;
            this.ugrdAvailableFunds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugrdAvailableFunds.Location = new System.Drawing.Point(2, 19);
            this.ugrdAvailableFunds.Name = "ugrdAvailableFunds";
            this.ugrdAvailableFunds.Size = new System.Drawing.Size(432, 280);
            this.ugrdAvailableFunds.TabIndex = 0;
            this.ugrdAvailableFunds.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugrdAvailableFunds_DoubleClickRow);
            // 
            // ulblSelectMessage
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.ulblSelectMessage.Appearance = appearance18;
            this.ulblSelectMessage.AutoSize = true;
            this.ulblSelectMessage.Location = new System.Drawing.Point(10, 15);
            this.ulblSelectMessage.Name = "ulblSelectMessage";
            this.ulblSelectMessage.Size = new System.Drawing.Size(373, 15);
            this.ulblSelectMessage.TabIndex = 4;
            this.ulblSelectMessage.Text = "Please select the Fund\'s for Comparison ( Max. 5 Fund\'s can be selected )";
            this.ulblSelectMessage.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ubtnMoveLeft
            // 
            appearance19.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            appearance19.Image = ((object)(resources.GetObject("appearance20.Image")));
            this.ubtnMoveLeft.Appearance = appearance19;
            this.ubtnMoveLeft.Location = new System.Drawing.Point(452, 178);
            this.ubtnMoveLeft.Name = "ubtnMoveLeft";
            this.ubtnMoveLeft.Size = new System.Drawing.Size(27, 24);
            this.ubtnMoveLeft.TabIndex = 1;
            this.ubtnMoveLeft.Click += new System.EventHandler(this.ubtnMoveLeft_Click);
            // 
            // uoptnBasis
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance22.FontData.BoldAsString = "True";
            appearance22.FontData.Name = "Trebuchet MS";
            appearance22.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.uoptnBasis.Appearance = appearance22;
            this.uoptnBasis.BackColor = System.Drawing.Color.Transparent;
            this.uoptnBasis.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uoptnBasis.CheckedIndex = 0;
            this.uoptnBasis.ItemOrigin = new System.Drawing.Point(3, 3);
            valueListItem1.DataValue = "XIRR";
            valueListItem1.DisplayText = "Yield (XIRR)";
            valueListItem2.DataValue = "Absolute";
            valueListItem2.DisplayText = "Absolute Return";
            this.uoptnBasis.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uoptnBasis.ItemSpacingHorizontal = 3;
            this.uoptnBasis.ItemSpacingVertical = 3;
            this.uoptnBasis.Location = new System.Drawing.Point(119, 366);
            this.uoptnBasis.Name = "uoptnBasis";
            this.uoptnBasis.Size = new System.Drawing.Size(200, 24);
            this.uoptnBasis.TabIndex = 5;
            this.uoptnBasis.Text = "Yield (XIRR)";
            this.uoptnBasis.UseAppStyling = false;
            this.uoptnBasis.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.uoptnBasis.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;            
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Default;
            // 
            // ComparativeSIPPerformance
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(791, 413);
            this.Controls.Add(this.ultraGroupBox3);
            this.Name = "ComparativeSIPPerformance";
            this.Text = "Comparative SIP Performance";
            this.Load += new System.EventHandler(this.ComparativeSIPPerformance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.unumInstallmentAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpbxSelectedFunds)).EndInit();
            this.ugrpbxSelectedFunds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugrdSelectedFunds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpbxAvailableFunds)).EndInit();
            this.ugrpbxAvailableFunds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugrdAvailableFunds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uoptnBasis)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion 
        #region "Form Load"
        /// <summary>
        /// GetReportPath runs before the grids are filled. Each grid is formatted only after its
        /// DataSource is set, because the Format methods look up columns that exist only once a
        /// band is bound.
        /// </summary>
        private void ComparativeSIPPerformance_Load(object sender, System.EventArgs e)
        {		
			try 
			{ 												
				GetReportPath();				
				// The returned table must contain the columns that FormatAvailableGrid and
				// AddToSelectedGrid look up by name.
				availableFundTable = iMFLookUpBridge.LookUpData(MFLookUpType.FundNamesForDirectTransactionReports);
				ugrdAvailableFunds.DataSource = availableFundTable;
				FormatAvailableGrid();

                // A new table is created on each load, so the selected list always starts empty.
                selectedFundTable = new System.Data.DataTable();
                selectedFundTable.Columns.Add("FundID", typeof(int));
                selectedFundTable.Columns.Add("AMC", typeof(string));
                selectedFundTable.Columns.Add("FundName", typeof(string));
                selectedFundTable.Columns.Add("FundType", typeof(string));
                selectedFundTable.Columns.Add("FundClass", typeof(string));

				ugrdSelectedFunds.DataSource = selectedFundTable;		
				FormatSelectedGrid();
			}
			catch(Exception ex)
			{
				ProcessError(ex);
			}
		}
        #endregion
        #region "Private Methods"
        private void GetReportPath()
		{		
			try
			{					
				client = new Client();				
				// The folder depends on the current user's license type.
				reportFilePath = client.GetServerPath(this.ApplicationUser.LicenseType);
			}
			catch
			{
				throw;
			}
		}

        /// <summary>
        /// Columns are looked up by name, so a missing column throws. The exception is rethrown to
        /// Load, which passes it to ProcessError.
        /// </summary>
        private void FormatAvailableGrid()
		{			
			try
			{				
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["Select"].Hidden = true;
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["Select"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["LookUpDescription"].Header.Caption = "Fund";
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["LookUpDescription"].Width = 210; 
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["LookUpDescription"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden = true;
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["LookupID"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["Fund Type"].Width = 110;
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["Fund Type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["Fund Class"].Width = 250;
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["Fund Class"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				
				// Only AMC keeps an active sort indicator, so the list appears ordered by AMC
				// ascending.
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["AMC"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;				
								
				// Along with UseFixedHeaders, this keeps the AMC and fund name columns in view
				// while the wider type and class columns scroll.
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["AMC"].Header.Fixed = true;
				ugrdAvailableFunds.DisplayLayout.Bands[0].Columns["LookUpDescription"].Header.Fixed = true;	

				// Preselecting the first row lets the move-right button work without a click
				// first.
				if(ugrdAvailableFunds.Rows.Count > 0)					
					ugrdAvailableFunds.Rows[0].Selected = true;
			}
			catch
			{
				throw;
			}			
		}

        /// <summary>
        /// Only the fund name and AMC are shown. FundID, FundType and FundClass stay hidden in the
        /// table so AddToAvailableGrid can rebuild a full available row.
        /// </summary>
        private void FormatSelectedGrid()
		{
			try
			{
				ugrdSelectedFunds.DisplayLayout.Bands[0].Columns["FundName"].Header.Caption = "Fund";
				ugrdSelectedFunds.DisplayLayout.Bands[0].Columns["FundName"].Width = 210; 
				ugrdSelectedFunds.DisplayLayout.Bands[0].Columns["FundName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

				ugrdSelectedFunds.DisplayLayout.Bands[0].Columns["FundID"].Hidden = true;
				ugrdSelectedFunds.DisplayLayout.Bands[0].Columns["FundID"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				
				ugrdSelectedFunds.DisplayLayout.Bands[0].Columns["AMC"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				
				ugrdSelectedFunds.DisplayLayout.Bands[0].Columns["FundType"].Hidden = true;
				ugrdSelectedFunds.DisplayLayout.Bands[0].Columns["FundClass"].Hidden = true;
			}
			catch
			{
				throw;
			}
		}

        /// <summary>
        /// When filtering is switched off, the filters are cleared before the filter row is
        /// disabled, so rows they hid become visible again.
        /// </summary>
        private void uchkFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(uchkFilter.Checked)							
					ugrdAvailableFunds.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;					
				else
				{
					ugrdAvailableFunds.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
					ugrdAvailableFunds.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;					
				}
			}
			catch(Exception ex)
			{
				ProcessError(ex);
			}
		}
        #endregion
        #region Execute Report
        /// <summary>
        /// Both checks set CancelExecution and return before base.ExecuteReport, so no report is
        /// produced when a check fails.
        /// </summary>
        public override void ExecuteReport(Bralerio.Shared.Report.Crystal.ExecutionType executionType) 
		{
			try 
			{                
				rptLoader = this.ReportLoader;
				
				// A count of 0 or 1 means fewer than two funds, which is rejected.
				if(ugrdSelectedFunds.Rows.Count <= 1)
				{							
					Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("Please select atleast 2 Funds for comparison. Maximum 5 Funds can " +
                        "\nbe selected.", applicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk); 
					rptLoader.CancelExecution = true;

					return;
				}
               
                // An emptied editor yields DBNull, and zero is rejected as well. The error icon
                // stays until unumInstallmentAmount_ValueChanged clears it.
                if (unumInstallmentAmount.Value == DBNull.Value || Convert.ToDouble(unumInstallmentAmount.Value) == 0)
                {
                    errorProvider1.SetError(unumInstallmentAmount, "Enter valid Amount");
                    rptLoader.CancelExecution = true;
                    return;
                }
									
				// This resets a cancel left over from an earlier failed attempt. GetReportObject
				// may set it again when no data comes back.
				rptLoader.CancelExecution = false;
				ProcessReportData();
				
				base.ExecuteReport(executionType);
			}
			catch(Exception ex)
			{
				ProcessError(ex);
			}
		}

        #region "Process report data/load report"
        /// <summary>
        /// When GetReportObject finds no data, it returns null, and that null is assigned to the
        /// engine's Report.
        /// </summary>
        private void ProcessReportData()
		{
			try
			{											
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

		private Bralerio.Shared.Report.Crystal.IReport GetReportObject()
		{
			try
			{									
				// The Report object is assigned to the field immediately, so the field is replaced
				// even when this method later returns null.
				report = new Bralerio.Shared.Report.Crystal.VMGold.Report();
				report.ReportTitle = "Comparative SIP Performance Chart";
				report.ReportName = "Comparative SIP Performance Chart";
				report.PageFormat = ReportPageFormat.Landscape;

				report.ReportSource = GetReportSource();											
				report.LetterHead = this.LetterHead;				
				
				ProcessParameters reportParams = new ProcessParameters();
				report.ReportFieldDefinitions = new FieldDefinitions();
								
				// The process receives the whole selected table, including the hidden type and
				// class columns.
				reportParams.Add(new ProcessParameter("SelectedFundTable", selectedFundTable));

				reportParams.Add(new ProcessParameter("InstallmentAmount", unumInstallmentAmount.Value));
				
				reportParams.Add(new ProcessParameter("Basis", uoptnBasis.CheckedItem.DataValue));

                // The same basis value is also pushed into the "?Basis" parameter of "MainReport"
                // so the report itself knows which basis was chosen.
                FieldDefinition rdBasis = new FieldDefinition(ReportObjectType.SubReport, "MainReport", ReportFieldType.Parameter, "?Basis", uoptnBasis.CheckedItem.DataValue);
                report.ReportFieldDefinitions.Add(rdBasis);
				
				// An empty result shows a message, sets CancelExecution and returns null instead
				// of the report.
				report.DataSource = iReportProcess.ProcessData(reportParams);
				if(report.DataSource.Count <= 0)
				{
					Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("No transactions available for the selected criteria.", applicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk); 
					rptLoader.CancelExecution = true;
					return null;
				}
			}
			catch
			{
				throw;
			}			
			return report;
		}
				
		private Bralerio.Shared.Report.Crystal.IReportSource GetReportSource()
		{
			try
			{				
				Bralerio.Shared.Report.Crystal.IReportSource reportSource = new Bralerio.Shared.Report.Crystal.ReportSource();
				// The full .rpt path is built from the server folder resolved in GetReportPath.
				reportSource.SourceType = ReportSourceType.LowEnded;
				reportSource.ReportName = reportFilePath + "ComparativeSIPPerformance.rpt";					
				return reportSource;
			}			
			catch
			{
				throw;
			}
		}		
        #endregion
        #endregion
        #region "Move Functions 
        /// <summary>
        /// Selected rows are moved one at a time while the selected grid holds fewer than five. For
        /// example, with three funds already chosen and four rows highlighted, two rows move, then
        /// the limit message appears and the method returns before reselecting any rows.
        /// </summary>
        private void ubtnMoveRight_Click(object sender, System.EventArgs e)
		{			
			int selectedRowIndexInAvailableGrid=0;			
			
			try
			{
				foreach(UltraGridRow availableGridRow in ugrdAvailableFunds.Selected.Rows.All )
                {
					if(ugrdSelectedFunds.Rows.Count < 5)
					{						
						// This keeps the index of the last row moved. After that row is deleted,
						// the same index points to the row that followed it.
						selectedRowIndexInAvailableGrid = availableGridRow.Index;
						AddToSelectedGrid(availableGridRow);						
					}
					else
					{
						Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("Maximum 5 Funds can be selected.", applicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);						
						return;                        
					}
				}				
				if(ugrdSelectedFunds.Rows.Count > 0)
					ugrdSelectedFunds.Rows[0].Selected = true;

				//To select next row in Available Funds grid
				if(ugrdAvailableFunds.Rows.Count > 1)
				{					
					// Example: with 10 rows and the last one (index 9) moved, 9 rows remain. Index
					// 9 is past the end, so row 8 is selected instead.
					if(selectedRowIndexInAvailableGrid <= (ugrdAvailableFunds.Rows.Count-1))
				{		
						ugrdAvailableFunds.Selected.Rows.Clear();
						ugrdAvailableFunds.Rows[selectedRowIndexInAvailableGrid].Selected = true;
						ugrdAvailableFunds.ActiveRow = ugrdAvailableFunds.Rows[selectedRowIndexInAvailableGrid];
					}
					else
					{
						ugrdAvailableFunds.Selected.Rows.Clear();
						ugrdAvailableFunds.Rows[selectedRowIndexInAvailableGrid-1].Selected = true;
						ugrdAvailableFunds.ActiveRow = ugrdAvailableFunds.Rows[selectedRowIndexInAvailableGrid-1];					
					}
				}
					
				// With a single row left, the branch above is skipped, so that row is selected
				// here.
				if(ugrdAvailableFunds.Rows.Count == 1)
					ugrdAvailableFunds.Rows[0].Selected = true;
			}		
			catch(Exception ex)
			{
				ProcessError(ex);
			}									
		}

        /// <summary>
        /// Values are read by column name and added to the selected table by position. The source
        /// row is then deleted with false as the argument, and UpdateData runs on both grids.
        /// </summary>
        private void AddToSelectedGrid(UltraGridRow availableGridRow)        
        {
			int iRowId=0;
			string strAMCName="",strFundName="",strFundType="",strFundClass="";
			try
			{				
				iRowId = Convert.ToInt32(availableGridRow.Cells["LookUpID"].Value);				
				strAMCName = Convert.ToString(availableGridRow.Cells["AMC"].Value);
				strFundName = Convert.ToString(availableGridRow.Cells["LookUpDescription"].Value);
				strFundType = Convert.ToString(availableGridRow.Cells["Fund Type"].Value);
				strFundClass = Convert.ToString(availableGridRow.Cells["Fund Class"].Value);

                selectedFundTable.Rows.Add(iRowId, strAMCName, strFundName, strFundType, strFundClass);
				availableGridRow.Delete(false);
				this.ugrdAvailableFunds.UpdateData();
				this.ugrdSelectedFunds.UpdateData();
			}
			catch
			{
				throw;
			}
		}

        /// <summary>
        /// No limit applies when moving funds back. The reselection after the loop follows the same
        /// index logic as ubtnMoveRight_Click.
        /// </summary>
        private void ubtnMoveLeft_Click(object sender, System.EventArgs e)
		{			
			int selectedRowIndexInSelectedGrid=0;						
			
			try
			{				
				foreach(UltraGridRow selectedGridRow in ugrdSelectedFunds.Selected.Rows.All )				
				{					
					selectedRowIndexInSelectedGrid = selectedGridRow.Index;
					AddToAvailableGrid(selectedGridRow);				  	  
				}				

				if(ugrdAvailableFunds.Rows.Count > 0)
					ugrdAvailableFunds.Rows[0].Selected = true;

				//To select next row in Selected Funds grid
				if(ugrdSelectedFunds.Rows.Count > 1)
				{					
					if(selectedRowIndexInSelectedGrid <= ugrdSelectedFunds.Rows.Count-1)
					{		
						ugrdSelectedFunds.Selected.Rows.Clear();
						ugrdSelectedFunds.Rows[selectedRowIndexInSelectedGrid].Selected = true;
						ugrdSelectedFunds.ActiveRow = ugrdSelectedFunds.Rows[selectedRowIndexInSelectedGrid];
					}
					else
					{
						ugrdSelectedFunds.Selected.Rows.Clear();
						ugrdSelectedFunds.Rows[selectedRowIndexInSelectedGrid-1].Selected = true;
						ugrdSelectedFunds.ActiveRow = ugrdSelectedFunds.Rows[selectedRowIndexInSelectedGrid-1];					
					}
				}
				else if(ugrdSelectedFunds.Rows.Count == 1)
					ugrdSelectedFunds.Rows[0].Selected = true;
			}
			catch(Exception ex)
			{
				ProcessError(ex);
			}									
		}

        /// <summary>
        /// NewRow gives the new row the available table's schema. The values are copied by name and
        /// the row is appended to the table before the selected row is deleted.
        /// </summary>
        private void AddToAvailableGrid(UltraGridRow selectedGridRow)
		{
			DataRow avlRow=null;
			try
			{
				try
				{
					avlRow = availableFundTable.NewRow();
					avlRow["LookUpID"] = selectedGridRow.Cells["FundID"].Value;				
					avlRow["LookUpDescription"] = selectedGridRow.Cells["FundName"].Value;
					avlRow["AMC"] = selectedGridRow.Cells["AMC"].Value;
					avlRow["Fund Type"] = selectedGridRow.Cells["FundType"].Value;
					avlRow["Fund Class"] = selectedGridRow.Cells["FundClass"].Value;
					availableFundTable.Rows.Add(avlRow);
					
					selectedGridRow.Delete(false);
					this.ugrdAvailableFunds.UpdateData();
					this.ugrdSelectedFunds.UpdateData();
				}
				catch
				{
					throw;
				}
			}
			finally
			{
				avlRow = null;
			}						
		}
        #endregion
        #region "Double Click Grid Row"
        /// <summary>
        /// A row moves only if it is selected when double clicked, and only while fewer than five
        /// funds are chosen.
        /// </summary>
        private void ugrdAvailableFunds_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			try
			{
				if(e.Row.Selected == true)
				{
					if(ugrdSelectedFunds.Rows.Count < 5)
					{						
						AddToSelectedGrid(e.Row);
					}
					else
					{
						Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("Maximum 5 Funds can be selected.", applicationName, System.Windows.Forms.MessageBoxButtons.OK, 
                                    System.Windows.Forms.MessageBoxIcon.Exclamation);
					}
				}
			}
			catch(Exception ex)
			{
				ProcessError(ex);
			}			
		}

        /// <summary>
        /// No count check is needed here, since moving a fund back only lowers the selected count.
        /// </summary>
        private void ugrdSelectedFunds_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			try
			{
				AddToAvailableGrid(e.Row);				
			}
			catch(Exception ex)
			{
				ProcessError(ex);
			}
		}
        #endregion	

        /// <summary>
        /// Any edit to the amount clears the error that ExecuteReport sets when the amount is empty
        /// or zero.
        /// </summary>
        private void unumInstallmentAmount_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                errorProvider1.SetError(unumInstallmentAmount, "");
            }
            catch (Exception ex)
            {
                ProcessError(ex);
            }
        }//End of unumInstallmentAmount_ValueChanged
	}//End of Class
}//End of namespace
