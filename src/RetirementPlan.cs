/*
 * Collects a customer's ages, desired income, inflation and return rates and investment type on a
 * form, checks them, and produces the retirement plan report. The constructor gets a
 * report-process bridge and a lookup bridge from the DataLib. On load, the form resolves the
 * report folder, binds a trimmed frequency lookup table to the combo and defaults to SIP with
 * frequency code "Y". Leave handlers give early per-field feedback through the ErrorProvider and
 * refresh the inflated income through CalculateFutureValue. ExecuteReport repeats every check,
 * then GetReportObject passes the inputs to the bridge, binds its result as the data source and
 * hands the report to the base class.
 */
using Bralerio.AppServices.Exception;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.Shared.VMGold.MF;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.BridgeFactory.VMGold.MF;
using Bralerio.Shared.Report;
using Bralerio.Shared.Report.Crystal;
using Bralerio.Shared.Report.Crystal.VMGold;
using Bralerio.Windows.Forms.VMGold;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;

namespace Bralerio.Windows.Forms.VMGold.MF
{
    /// <summary>
    /// Summary description for RetirementPlan.
    /// </summary>
    public class RetirementPlan : BaseCrystalReportForm
    {

        #region Fields

        /// <summary>
        /// Folder prefix returned by Client.GetServerPath in GetReportPath. GetReportSource appends
        /// "RetirementPlan.rpt" to it by plain concatenation, so it must already end with a path
        /// separator.
        /// </summary>
        private string reportFilePath = "";
        private string selectImagePath = "";
        private string deSelectImagePath = "";
        /// <summary>
        /// Taken from the base form's ReportLoader during Load. Setting its CancelExecution flag is
        /// how this form stops a report run when validation fails or no data comes back.
        /// </summary>
        private IReportLoader rptLoader = null;
        private IReportEngine rptEngine = null;
        private IReport report = null;
        /// <summary>
        /// Bridge created for the RetirementPlan pre-sale process. GetReportObject calls its
        /// ProcessData to turn the input parameters into the report's data rows.
        /// </summary>
        private IReportProcess ireportProcess = null;
        /// <summary>
        /// Lookup bridge that supplies the frequency table bound to ucboFrequency in
        /// RetirementPlan_Load.
        /// </summary>
        private ILookUpBridge iMFLookUpBridge = null;
        private Client client;
        /// <summary>
        /// Lookup rows for the SIP frequency combo, with three descriptions removed before binding.
        /// </summary>
        private DataTable frequencyDataTable = null;
        /// <summary>
        /// Upper limit for the SIP term in years, computed as retirement age minus present age plus
        /// one. ExecuteReport and unumSIPYear_Leave both write it before comparing;
        /// CalculateFutureValue has a local of the same name that hides this field and leaves it
        /// untouched.
        /// </summary>
        private int diffValue;
        private UltraNumericEditorEx unumAnnualReturn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private UltraNumericEditorEx unumInflationRate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private UltraNumericEditorEx unumIncomeReqAge;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private UltraNumericEditorEx unumYearReq;
        private UltraNumericEditorEx unumTodayIncome;
        private UltraNumericEditorEx unumRetirementAge;
        private UltraNumericEditorEx unumPresentAge;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private UltraTextBoxEx utxtCustName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Infragistics.Win.Misc.UltraLabel ulblInflationRatePercent;
        private Infragistics.Win.Misc.UltraLabel ulblReturnPercent;
        private Infragistics.Win.Misc.UltraLabel ulblPerAnnum;
        private Infragistics.Win.Misc.UltraLabel ulblYear;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uoptInvestmentType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkEls;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private UltraNumericEditorEx unumSIPYear;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private UltraComboEx ucboFrequency;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ulblSIPYear;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.Label line2;
        private System.Windows.Forms.Label line1;
        private Infragistics.Win.Misc.UltraGroupBox ugrpbxRetirementPlan;
        /// <summary>
        /// Caption for the ?InvestLabel report parameter, rebuilt on every GetReportObject call
        /// from the investment type and frequency code.
        /// </summary>
        private string investLabel = "";
        private string applicationName = "";
        private System.ComponentModel.Container components = null;
        private Bralerio.Shared.DataAccess.DataLib dataLibrary = null;
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Create instance of Child RetirementPlan window
        /// </summary>
        /// <param name="dataLib">DataLib instance to fill controls</param>

        public RetirementPlan(Bralerio.Shared.DataAccess.DataLib dataLib)
        {
            // Declared outside the try so the factories exist only for the duration of
            // construction; just the bridges they return are kept in fields.
            MFREPreSaleBridgeFactory rePreBridgeFactory = null;
            LookUpBridgeFactory lookUpBridge = null;
            try
            {
                // Controls must exist before anything else runs, because later methods and the
                // Load handler read their values.
                InitializeComponent();
                dataLibrary = dataLib;
                client = new Client();                
                rePreBridgeFactory = new MFREPreSaleBridgeFactory(dataLibrary);
                lookUpBridge = new LookUpBridgeFactory(dataLibrary);
                // Asks the factory for the bridge tied to the RetirementPlan pre-sale kind; the
                // same factory type could serve other pre-sale reports.
                ireportProcess = rePreBridgeFactory.GetMFREPreSaleBridge(Bralerio.Shared.VMGold.MF.REPreSale.RetirementPlan);           
                iMFLookUpBridge = lookUpBridge.GetLookUpBridge();
                // Both image paths and the application name come from appSettings; applicationName
                // later captions the "No records found." message box.
                selectImagePath = System.Configuration.ConfigurationSettings.AppSettings["SelectImageFile"];
                deSelectImagePath = System.Configuration.ConfigurationSettings.AppSettings["DeSelectImageFile"];
                applicationName = System.Configuration.ConfigurationSettings.AppSettings["AppName"];                
            }
            catch (System.Exception objException)
            {
                // Any failure during construction is routed to the shared error handler instead of
                // escaping the constructor, so the form can still be created with some bridges
                // left null.
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }
        #endregion Constructor

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class handles
            // the rest of the form teardown.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            this.line1 = new System.Windows.Forms.Label();
            this.line2 = new System.Windows.Forms.Label();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.unumPresentAge = new UltraNumericEditorEx();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.unumRetirementAge = new UltraNumericEditorEx();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.uoptInvestmentType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uchkEls = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.unumSIPYear = new UltraNumericEditorEx();
            this.ulblSIPYear = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ucboFrequency = new UltraComboEx();
            this.ulblYear = new Infragistics.Win.Misc.UltraLabel();
            this.unumIncomeReqAge = new UltraNumericEditorEx();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.unumYearReq = new UltraNumericEditorEx();
            this.unumTodayIncome = new UltraNumericEditorEx();
            this.ulblPerAnnum = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtCustName = new UltraTextBoxEx();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.unumInflationRate = new UltraNumericEditorEx();
            this.ulblInflationRatePercent = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.unumAnnualReturn = new UltraNumericEditorEx();
            this.ulblReturnPercent = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ugrpbxRetirementPlan = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.unumPresentAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumRetirementAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uoptInvestmentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumSIPYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumIncomeReqAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumYearReq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumTodayIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCustName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumInflationRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumAnnualReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpbxRetirementPlan)).BeginInit();
            this.ugrpbxRetirementPlan.SuspendLayout();
            this.SuspendLayout();
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.Black;
            this.line1.Location = new System.Drawing.Point(5, 88);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(435, 1);
            this.line1.TabIndex = 6;
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.Black;
            this.line2.Location = new System.Drawing.Point(5, 157);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(435, 1);
            this.line2.TabIndex = 13;
            // 
            // ultraLabel2
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel2.Location = new System.Drawing.Point(9, 57);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(68, 15);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Present &Age ";
            this.ultraLabel2.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // unumPresentAge
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.DarkGray;
            appearance2.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumPresentAge.Appearance = appearance2;
            this.unumPresentAge.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumPresentAge.FormatString = "";
            this.unumPresentAge.Location = new System.Drawing.Point(112, 54);
            this.unumPresentAge.MaskInput = "nn";
            this.unumPresentAge.MaxValue = 99;
            this.unumPresentAge.MinValue = 0;
            this.unumPresentAge.Name = "unumPresentAge";
            this.unumPresentAge.Nullable = true;
            this.unumPresentAge.NullText = "0";
            this.unumPresentAge.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unumPresentAge.PromptChar = ' ';
            this.unumPresentAge.Size = new System.Drawing.Size(30, 20);
            this.unumPresentAge.TabIndex = 3;
            this.unumPresentAge.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unumPresentAge.UseAppStyling = false;
            this.unumPresentAge.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unumPresentAge.Value = null;
            this.unumPresentAge.Leave += new System.EventHandler(this.unumPresentAge_Leave);
            // 
            // ultraLabel3
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance3;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel3.Location = new System.Drawing.Point(192, 57);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(87, 15);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "&Retirement Age ";
            this.ultraLabel3.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // unumRetirementAge
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.BorderColor = System.Drawing.Color.DarkGray;
            appearance4.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumRetirementAge.Appearance = appearance4;
            this.unumRetirementAge.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumRetirementAge.FormatString = "";
            this.unumRetirementAge.Location = new System.Drawing.Point(289, 54);
            this.unumRetirementAge.MaskInput = "nnn";
            this.unumRetirementAge.MaxValue = 100;
            this.unumRetirementAge.MinValue = 0;
            this.unumRetirementAge.Name = "unumRetirementAge";
            this.unumRetirementAge.Nullable = true;
            this.unumRetirementAge.NullText = "0";
            this.unumRetirementAge.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unumRetirementAge.PromptChar = ' ';
            this.unumRetirementAge.Size = new System.Drawing.Size(30, 20);
            this.unumRetirementAge.TabIndex = 5;
            this.unumRetirementAge.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unumRetirementAge.UseAppStyling = false;
            this.unumRetirementAge.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unumRetirementAge.Value = null;
            this.unumRetirementAge.Leave += new System.EventHandler(this.unumRetirementAge_Leave);
            // 
            // ultraLabel6
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance5;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel6.Location = new System.Drawing.Point(336, 223);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(25, 15);
            this.ultraLabel6.TabIndex = 22;
            this.ultraLabel6.Text = "p.a.";
            this.ultraLabel6.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel5
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance6;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel5.Location = new System.Drawing.Point(8, 223);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(194, 15);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "Income needed (at Retirement Age)";
            this.ultraLabel5.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel9
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel9.Appearance = appearance7;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel9.Location = new System.Drawing.Point(8, 247);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(93, 15);
            this.ultraLabel9.TabIndex = 16;
            this.ultraLabel9.Text = "Investment &Type";
            this.ultraLabel9.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // uoptInvestmentType
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.White;
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "Trebuchet MS";
            appearance8.FontData.SizeInPoints = 8.25F;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.uoptInvestmentType.Appearance = appearance8;
            this.uoptInvestmentType.BackColor = System.Drawing.Color.Transparent;
            this.uoptInvestmentType.ItemOrigin = new System.Drawing.Point(3, 3);
            valueListItem1.DataValue = "Single";
            valueListItem1.DisplayText = " Single";
            valueListItem2.DataValue = "SIP";
            valueListItem2.DisplayText = "SIP";
            this.uoptInvestmentType.Items.Add(valueListItem1);
            this.uoptInvestmentType.Items.Add(valueListItem2);
            this.uoptInvestmentType.ItemSpacingHorizontal = 3;
            this.uoptInvestmentType.ItemSpacingVertical = 3;
            this.uoptInvestmentType.Location = new System.Drawing.Point(232, 242);
            this.uoptInvestmentType.Name = "uoptInvestmentType";
            this.uoptInvestmentType.Size = new System.Drawing.Size(112, 25);
            this.uoptInvestmentType.TabIndex = 17;
            this.uoptInvestmentType.UseAppStyling = false;
            this.uoptInvestmentType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.uoptInvestmentType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uoptInvestmentType.ValueChanged += new System.EventHandler(this.uoptInvestmentType_ValueChanged);
            // 
            // uchkEls
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.FontData.BoldAsString = "True";
            appearance9.FontData.Name = "Trebuchet MS";
            appearance9.FontData.SizeInPoints = 8.25F;
            appearance9.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.uchkEls.Appearance = appearance9;
            this.uchkEls.BackColor = System.Drawing.Color.Transparent;
            this.uchkEls.Location = new System.Drawing.Point(346, 248);
            this.uchkEls.Name = "uchkEls";
            this.uchkEls.Size = new System.Drawing.Size(144, 15);
            this.uchkEls.TabIndex = 25;
            this.uchkEls.Text = "Wish to invest in ELSS";
            this.uchkEls.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.uchkEls.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uchkEls.Visible = false;
            // 
            // ultraLabel10
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel10.Appearance = appearance10;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel10.Location = new System.Drawing.Point(8, 278);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(51, 15);
            this.ultraLabel10.TabIndex = 18;
            this.ultraLabel10.Text = "&SIP Term";
            this.ultraLabel10.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // unumSIPYear
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.White;
            appearance11.BorderColor = System.Drawing.Color.DarkGray;
            appearance11.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumSIPYear.Appearance = appearance11;
            this.unumSIPYear.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumSIPYear.FormatString = "";
            this.unumSIPYear.Location = new System.Drawing.Point(69, 275);
            this.unumSIPYear.MaskInput = "nnn";
            this.unumSIPYear.MaxValue = 100;
            this.unumSIPYear.MinValue = 0;
            this.unumSIPYear.Name = "unumSIPYear";
            this.unumSIPYear.Nullable = true;
            this.unumSIPYear.NullText = "0";
            this.unumSIPYear.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unumSIPYear.PromptChar = ' ';
            this.unumSIPYear.Size = new System.Drawing.Size(30, 20);
            this.unumSIPYear.TabIndex = 19;
            this.unumSIPYear.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unumSIPYear.UseAppStyling = false;
            this.unumSIPYear.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unumSIPYear.Value = null;
            this.unumSIPYear.Leave += new System.EventHandler(this.unumSIPYear_Leave);
            // 
            // ulblSIPYear
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ulblSIPYear.Appearance = appearance12;
            this.ulblSIPYear.AutoSize = true;
            this.ulblSIPYear.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ulblSIPYear.Location = new System.Drawing.Point(103, 278);
            this.ulblSIPYear.Name = "ulblSIPYear";
            this.ulblSIPYear.Size = new System.Drawing.Size(33, 15);
            this.ulblSIPYear.TabIndex = 2;
            this.ulblSIPYear.Text = "Years";
            this.ulblSIPYear.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel12
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance13;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel12.Location = new System.Drawing.Point(235, 278);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(79, 15);
            this.ultraLabel12.TabIndex = 20;
            this.ultraLabel12.Text = "SIP &Frequency";
            this.ultraLabel12.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ucboFrequency
            // 
            appearance14.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.ucboFrequency.Appearance = appearance14;
            this.ucboFrequency.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucboFrequency.Cursor = System.Windows.Forms.Cursors.Default;
            this.ucboFrequency.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ucboFrequency.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.ucboFrequency.LimitToList = true;
            this.ucboFrequency.Location = new System.Drawing.Point(324, 274);
            this.ucboFrequency.Name = "ucboFrequency";
            this.ucboFrequency.NullText = "(None)";
            this.ucboFrequency.Size = new System.Drawing.Size(96, 23);
            this.ucboFrequency.TabIndex = 21;
            this.ucboFrequency.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ucboFrequency.ValueChangedEx += new UltraComboEx.ValueChangedExHandler(this.ucboFrequency_ValueChangedEx);
            // 
            // ulblYear
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.ulblYear.Appearance = appearance15;
            this.ulblYear.AutoSize = true;
            this.ulblYear.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ulblYear.Location = new System.Drawing.Point(269, 197);
            this.ulblYear.Name = "ulblYear";
            this.ulblYear.Size = new System.Drawing.Size(33, 15);
            this.ulblYear.TabIndex = 19;
            this.ulblYear.Text = "Years";
            this.ulblYear.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // unumIncomeReqAge
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColorDisabled = System.Drawing.Color.White;
            appearance16.BorderColor = System.Drawing.Color.DarkGray;
            appearance16.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumIncomeReqAge.Appearance = appearance16;
            this.unumIncomeReqAge.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumIncomeReqAge.Enabled = false;
            this.unumIncomeReqAge.FormatString = "";
            this.unumIncomeReqAge.Location = new System.Drawing.Point(236, 220);
            this.unumIncomeReqAge.MaskInput = "{LOC}nnnnnnnnnnn";
            this.unumIncomeReqAge.MaxValue = 1E+28D;
            this.unumIncomeReqAge.MinValue = 0;
            this.unumIncomeReqAge.Name = "unumIncomeReqAge";
            this.unumIncomeReqAge.Nullable = true;
            this.unumIncomeReqAge.NullText = "0";
            this.unumIncomeReqAge.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unumIncomeReqAge.PromptChar = ' ';
            this.unumIncomeReqAge.Size = new System.Drawing.Size(96, 20);
            this.unumIncomeReqAge.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
            this.unumIncomeReqAge.TabIndex = 15;
            this.unumIncomeReqAge.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unumIncomeReqAge.UseAppStyling = false;
            this.unumIncomeReqAge.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unumIncomeReqAge.Value = null;
            // 
            // ultraLabel7
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Appearance = appearance17;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel7.Location = new System.Drawing.Point(8, 197);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(104, 15);
            this.ultraLabel7.TabIndex = 12;
            this.ultraLabel7.Text = "Inc&ome needed for";
            this.ultraLabel7.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // unumYearReq
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColorDisabled = System.Drawing.Color.White;
            appearance18.BorderColor = System.Drawing.Color.DarkGray;
            appearance18.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumYearReq.Appearance = appearance18;
            this.unumYearReq.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumYearReq.FormatString = "";
            this.unumYearReq.Location = new System.Drawing.Point(236, 194);
            this.unumYearReq.MaskInput = "nnn";
            this.unumYearReq.MaxValue = 100;
            this.unumYearReq.MinValue = 0;
            this.unumYearReq.Name = "unumYearReq";
            this.unumYearReq.Nullable = true;
            this.unumYearReq.NullText = "0";
            this.unumYearReq.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unumYearReq.PromptChar = ' ';
            this.unumYearReq.Size = new System.Drawing.Size(30, 20);
            this.unumYearReq.TabIndex = 13;
            this.unumYearReq.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unumYearReq.UseAppStyling = false;
            this.unumYearReq.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unumYearReq.Value = null;
            this.unumYearReq.Leave += new System.EventHandler(this.unumYearReq_Leave);
            // 
            // unumTodayIncome
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColorDisabled = System.Drawing.Color.White;
            appearance19.BorderColor = System.Drawing.Color.DarkGray;
            appearance19.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumTodayIncome.Appearance = appearance19;
            this.unumTodayIncome.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumTodayIncome.FormatString = "";
            this.unumTodayIncome.Location = new System.Drawing.Point(236, 168);
            this.unumTodayIncome.MaskInput = "nnnnnnnn";
            this.unumTodayIncome.MaxValue = 99999999;
            this.unumTodayIncome.MinValue = 0;
            this.unumTodayIncome.Name = "unumTodayIncome";
            this.unumTodayIncome.Nullable = true;
            this.unumTodayIncome.NullText = "0";
            this.unumTodayIncome.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unumTodayIncome.PromptChar = ' ';
            this.unumTodayIncome.Size = new System.Drawing.Size(96, 20);
            this.unumTodayIncome.TabIndex = 11;
            this.unumTodayIncome.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unumTodayIncome.UseAppStyling = false;
            this.unumTodayIncome.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unumTodayIncome.Value = null;
            this.unumTodayIncome.Leave += new System.EventHandler(this.unumTodayIncome_Leave);
            // 
            // ulblPerAnnum
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.ulblPerAnnum.Appearance = appearance20;
            this.ulblPerAnnum.AutoSize = true;
            this.ulblPerAnnum.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ulblPerAnnum.Location = new System.Drawing.Point(336, 171);
            this.ulblPerAnnum.Name = "ulblPerAnnum";
            this.ulblPerAnnum.Size = new System.Drawing.Size(25, 15);
            this.ulblPerAnnum.TabIndex = 16;
            this.ulblPerAnnum.Text = "p.a.";
            this.ulblPerAnnum.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel4
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance21;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel4.Location = new System.Drawing.Point(8, 171);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(217, 15);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "In&come Desired  ( in Today\'s Equivalent)";
            this.ultraLabel4.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // utxtCustName
            // 
            appearance22.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance22.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.utxtCustName.Appearance = appearance22;
            this.utxtCustName.Location = new System.Drawing.Point(112, 26);
            this.utxtCustName.MaxLength = 25;
            this.utxtCustName.Name = "utxtCustName";
            this.utxtCustName.Size = new System.Drawing.Size(208, 22);
            this.utxtCustName.TabIndex = 1;
            this.utxtCustName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utxtCustName.Leave += new System.EventHandler(this.utxtCustName_Leave);
            // 
            // ultraLabel1
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance23;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(9, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(88, 15);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Customer &Name ";
            this.ultraLabel1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // unumInflationRate
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.BackColorDisabled = System.Drawing.Color.White;
            appearance24.BorderColor = System.Drawing.Color.DarkGray;
            appearance24.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumInflationRate.Appearance = appearance24;
            this.unumInflationRate.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumInflationRate.FormatString = "0.00";
            this.unumInflationRate.Location = new System.Drawing.Point(159, 98);
            this.unumInflationRate.MaskInput = "{double:3.2}";
            this.unumInflationRate.MaxValue = 99.99D;
            this.unumInflationRate.MinValue = 0;
            this.unumInflationRate.Name = "unumInflationRate";
            this.unumInflationRate.Nullable = true;
            this.unumInflationRate.NullText = "0";
            this.unumInflationRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unumInflationRate.PromptChar = ' ';
            this.unumInflationRate.Size = new System.Drawing.Size(44, 20);
            this.unumInflationRate.TabIndex = 7;
            this.unumInflationRate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unumInflationRate.UseAppStyling = false;
            this.unumInflationRate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unumInflationRate.Value = null;
            this.unumInflationRate.Leave += new System.EventHandler(this.unumInflationRate_Leave);
            // 
            // ulblInflationRatePercent
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.ulblInflationRatePercent.Appearance = appearance25;
            this.ulblInflationRatePercent.AutoSize = true;
            this.ulblInflationRatePercent.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ulblInflationRatePercent.Location = new System.Drawing.Point(208, 101);
            this.ulblInflationRatePercent.Name = "ulblInflationRatePercent";
            this.ulblInflationRatePercent.Size = new System.Drawing.Size(12, 15);
            this.ulblInflationRatePercent.TabIndex = 9;
            this.ulblInflationRatePercent.Text = "%";
            this.ulblInflationRatePercent.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel8
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance = appearance26;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel8.Location = new System.Drawing.Point(8, 101);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(76, 15);
            this.ultraLabel8.TabIndex = 6;
            this.ultraLabel8.Text = "&Inflation Rate ";
            this.ultraLabel8.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // unumAnnualReturn
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.BackColorDisabled = System.Drawing.Color.White;
            appearance27.BorderColor = System.Drawing.Color.DarkGray;
            appearance27.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumAnnualReturn.Appearance = appearance27;
            this.unumAnnualReturn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumAnnualReturn.FormatString = "0.00";
            this.unumAnnualReturn.Location = new System.Drawing.Point(159, 124);
            this.unumAnnualReturn.MaskInput = "{double:3.2}";
            this.unumAnnualReturn.MaxValue = 99.99D;
            this.unumAnnualReturn.MinValue = 0;
            this.unumAnnualReturn.Name = "unumAnnualReturn";
            this.unumAnnualReturn.Nullable = true;
            this.unumAnnualReturn.NullText = "0";
            this.unumAnnualReturn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unumAnnualReturn.PromptChar = ' ';
            this.unumAnnualReturn.Size = new System.Drawing.Size(44, 20);
            this.unumAnnualReturn.TabIndex = 9;
            this.unumAnnualReturn.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unumAnnualReturn.UseAppStyling = false;
            this.unumAnnualReturn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unumAnnualReturn.Value = null;
            this.unumAnnualReturn.Leave += new System.EventHandler(this.unumAnnualReturn_Leave);
            // 
            // ulblReturnPercent
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            this.ulblReturnPercent.Appearance = appearance28;
            this.ulblReturnPercent.AutoSize = true;
            this.ulblReturnPercent.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ulblReturnPercent.Location = new System.Drawing.Point(208, 127);
            this.ulblReturnPercent.Name = "ulblReturnPercent";
            this.ulblReturnPercent.Size = new System.Drawing.Size(12, 15);
            this.ulblReturnPercent.TabIndex = 12;
            this.ulblReturnPercent.Text = "%";
            this.ulblReturnPercent.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel14
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel14.Appearance = appearance29;
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel14.Location = new System.Drawing.Point(8, 127);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(141, 15);
            this.ultraLabel14.TabIndex = 8;
            this.ultraLabel14.Text = "Annual Return (&Expected)";
            this.ultraLabel14.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ugrpbxRetirementPlan
            // 
            this.ugrpbxRetirementPlan.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
            this.ugrpbxRetirementPlan.Controls.Add(this.ulblYear);
            this.ugrpbxRetirementPlan.Controls.Add(this.unumIncomeReqAge);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel7);
            this.ugrpbxRetirementPlan.Controls.Add(this.unumYearReq);
            this.ugrpbxRetirementPlan.Controls.Add(this.unumTodayIncome);
            this.ugrpbxRetirementPlan.Controls.Add(this.ulblPerAnnum);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel4);
            this.ugrpbxRetirementPlan.Controls.Add(this.utxtCustName);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel1);
            this.ugrpbxRetirementPlan.Controls.Add(this.unumInflationRate);
            this.ugrpbxRetirementPlan.Controls.Add(this.ulblInflationRatePercent);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel8);
            this.ugrpbxRetirementPlan.Controls.Add(this.unumAnnualReturn);
            this.ugrpbxRetirementPlan.Controls.Add(this.ulblReturnPercent);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel14);
            this.ugrpbxRetirementPlan.Controls.Add(this.line1);
            this.ugrpbxRetirementPlan.Controls.Add(this.line2);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel2);
            this.ugrpbxRetirementPlan.Controls.Add(this.unumPresentAge);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel3);
            this.ugrpbxRetirementPlan.Controls.Add(this.unumRetirementAge);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel6);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel5);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel9);
            this.ugrpbxRetirementPlan.Controls.Add(this.uoptInvestmentType);
            this.ugrpbxRetirementPlan.Controls.Add(this.uchkEls);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel12);
            this.ugrpbxRetirementPlan.Controls.Add(this.ucboFrequency);
            this.ugrpbxRetirementPlan.Controls.Add(this.ultraLabel10);
            this.ugrpbxRetirementPlan.Controls.Add(this.unumSIPYear);
            this.ugrpbxRetirementPlan.Controls.Add(this.ulblSIPYear);
            appearance30.FontData.BoldAsString = "True";
            this.ugrpbxRetirementPlan.HeaderAppearance = appearance30;
            this.ugrpbxRetirementPlan.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugrpbxRetirementPlan.Location = new System.Drawing.Point(8, 10);
            this.ugrpbxRetirementPlan.Name = "ugrpbxRetirementPlan";
            this.ugrpbxRetirementPlan.Size = new System.Drawing.Size(445, 305);
            this.ugrpbxRetirementPlan.TabIndex = 0;
            this.ugrpbxRetirementPlan.Text = "Retirement Plan";
            this.ugrpbxRetirementPlan.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // RetirementPlan
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(614, 512);
            this.Controls.Add(this.ugrpbxRetirementPlan);
            this.Name = "RetirementPlan";
            this.Text = "RetirementPlan";
            this.Load += new System.EventHandler(this.RetirementPlan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.unumPresentAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumRetirementAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uoptInvestmentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumSIPYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumIncomeReqAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumYearReq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumTodayIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCustName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumInflationRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumAnnualReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpbxRetirementPlan)).EndInit();
            this.ugrpbxRetirementPlan.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        #region Methods
            
        /// <summary>
        /// Validates every input, then builds and runs the report. Each failed rule adds a
        /// Mandatory error tagged with a source key; if any exist, execution is cancelled and an
        /// application exception is thrown and caught below, where each key is mapped to the
        /// control that shows its message. The source keys used here must match the switch cases
        /// exactly, or a message is lost.
        /// </summary>
        public override void ExecuteReport(Bralerio.Shared.Report.Crystal.ExecutionType executionType)
        {
            ErrorCollection objCollections = null;
                    
            try
            {                
                objCollections = new ErrorCollection();
                // Refreshes the inflated income before validation, so the disabled
                // unumIncomeReqAge field holds the latest figure when it is later passed as
                // futureValue.
                CalculateFutureValue();

                // Null and whitespace-only names are rejected with the same message; a name of
                // spaces passes the first test and fails the Trim check.
                if (utxtCustName.Value == null)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "CustName", "Enter valid Customer Name."));
                }

                else if (Convert.ToString(utxtCustName.Value).Trim() == "")
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "CustName", "Enter valid Customer Name."));
                }

                //customer age

                if (unumPresentAge.Value == null || unumPresentAge.Value == System.DBNull.Value)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "PresentAge", "Enter valid Present Age."));
                }

                else if (Convert.ToInt32(unumPresentAge.Value) < 18)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "PresentAge", "Present Age should not be less than 18"));
                }              

                // retirement age
                if (unumRetirementAge.Value == null || unumRetirementAge.Value == System.DBNull.Value)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "RetirementAge", "Enter valid Retirement Age."));
                }

                else if (unumPresentAge.Value != System.DBNull.Value)
                {
                    if (Convert.ToInt32(unumRetirementAge.Value) < Convert.ToInt32(unumPresentAge.Value))
                    {
                        objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "RetirementAge", "Retirement Age should not be less than Present Age."));
                    }

                    else
                    {
                        errorProvider.SetError(unumRetirementAge, "");
                    }
                }

                //inflation rate

                if (unumInflationRate.Value == null || unumInflationRate.Value == System.DBNull.Value)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "InflationRate", "Enter valid Inflation Rate."));
                }
                else if (unumInflationRate.Value != System.DBNull.Value)
                {
                    // The upper bound is 12 percent, tighter than the editor's 99.99 maximum. The
                    // error icon sits on the percent label rather than the numeric editor.
                    if (Convert.ToDouble(unumInflationRate.Value) > 12)
                    {
                        objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "InflationRate", "Inflation Rate should not be greater than 12%"));
                    }

                    else
                    {
                        errorProvider.SetError(ulblInflationRatePercent, ""); 
                    }
                }

                //annual return
                if (unumAnnualReturn.Value == null || unumAnnualReturn.Value == System.DBNull.Value)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "AnnualReturns", "Enter valid Annual Return(Expected)."));
                }


                else if (unumInflationRate.Value != System.DBNull.Value )
                {
                    // The return must be strictly above inflation; equal rates are rejected too.
                    // For example, 8 against 8 fails, and 8.01 against 8 passes unless it exceeds
                    // 60.
                    if (Convert.ToDouble(unumAnnualReturn.Value) <= Convert.ToDouble(unumInflationRate.Value))
                    {
                        objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "AnnualReturns", "Annual return should not be less than Inflation rate."));
                    }

                    else if (Convert.ToDouble(unumAnnualReturn.Value) > 60)
                    {
                        objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "AnnualReturns", "Annual return should not be greater than 60."));
                    }

                    else
                    {
                        errorProvider.SetError(ulblReturnPercent, ""); 
                    }
                }

                //value required today
                if (unumTodayIncome.Value == null || unumTodayIncome.Value == System.DBNull.Value)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "IncomeDesired", "Enter valid Income Desired."));

                }
                else if (Convert.ToInt32(unumTodayIncome.Value) == 0)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "IncomeDesired", "Enter valid Income Desired."));
                }
                else
                {
                    errorProvider.SetError(ulblPerAnnum, ""); 
                }

                //value for year
                if (unumYearReq.Value == null || unumYearReq.Value == System.DBNull.Value)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "NumIncomeYear", "Enter valid Income needed for."));
                }
                else if (Convert.ToInt32(unumYearReq.Value) == 0)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "NumIncomeYear", "Income needed for years should not be Zero."));
                }
                else
                {
                    errorProvider.SetError(ulblYear, ""); 
                }

                // SIP Term if Sip
                if (Convert.ToString(uoptInvestmentType.Value) == "SIP")
                {
                    //value for sip term

                    if (unumSIPYear.Value == null || unumSIPYear.Value == System.DBNull.Value)
                    {
                        objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "NumSIPYear", "Enter valid SIP Term."));
                    }

                    else if (unumPresentAge.Value != System.DBNull.Value && unumRetirementAge.Value != System.DBNull.Value)
                    {
                        // Example: present age 30 and retirement age 60 give 60 - 30 + 1 = 31, so
                        // a term of 32 is rejected and 31 is accepted.
                        diffValue = Convert.ToInt32(unumRetirementAge.Value) - Convert.ToInt32(unumPresentAge.Value) + 1;

                        if (Convert.ToInt32(unumSIPYear.Value) > diffValue)
                        {
                            objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "NumSIPYear", "SIP Term should not be greater than" + diffValue));
                        }
                        else if (Convert.ToInt32(unumSIPYear.Value) == 0)
                        {
                            objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "NumSIPYear", "SIP Term should not be less than 1"));
                        }
                        else
                        {
                            errorProvider.SetError(ulblSIPYear, ""); 
                        }

                    }                    
                }               

                // SIP Frequency
                if (ucboFrequency.Value == null || ucboFrequency.Value == System.DBNull.Value)
                {
                    objCollections.Add(new Error(ErrorTypes.Mandatory, SeverityTypes.Critical, 0, "SIPFreq", "Select valid SIP Frequency."));
                }

                // Cancelling the loader before throwing keeps the base report run from proceeding;
                // the throw jumps straight to the matching catch below.
                if (objCollections.Filter(ErrorTypes.Mandatory).Count >= 1)
                {
                    rptLoader.CancelExecution = true;
                    throw new Bralerio.AppServices.Exception.Exception(objCollections);
                }

                // The report object is attached to the engine before the base class executes it.
                ProcessReportData();
                base.ExecuteReport(executionType);               
            }
            catch (Bralerio.AppServices.Exception.Exception appExceptionObj)
            {
                if (appExceptionObj.Errors.Filter(ErrorTypes.Mandatory).Count > 0)
                {
                    // Counts processed errors so only the first one the loop visits takes keyboard
                    // focus, while every error still gets its icon and message.
                    int errorCount = 0;
                    foreach (Error oneError in appExceptionObj.Errors.Filter(ErrorTypes.Mandatory))
                    {
                        switch (oneError.ErrorSource.Trim())
                        {
                            case "CustName":
                                errorProvider.SetError(utxtCustName, oneError.ErrorMessage);
                                if (errorCount == 0)
                                {
                                    utxtCustName.Focus();
                                }
                                break;

                            case "PresentAge":
                                errorProvider.SetError(unumPresentAge, oneError.ErrorMessage);
                                if (errorCount == 0)
                                {
                                    unumPresentAge.Focus();
                                }
                                break;

                            case "RetirementAge":                                                        
                                errorProvider.SetError(unumRetirementAge, oneError.ErrorMessage);
                                if (errorCount == 0)
                                {
                                    unumRetirementAge.Focus();
                                }
                                break;


                            case "InflationRate":
                                // Rate and income errors are shown on the neighbouring label, but
                                // focus still goes to the editor so the user can correct the
                                // value.
                                errorProvider.SetError(ulblInflationRatePercent, oneError.ErrorMessage);
                                if (errorCount == 0)
                                {
                                    unumInflationRate.Focus();
                                }
                                break;
                        
                            case "AnnualReturns":
                                errorProvider.SetError(ulblReturnPercent, oneError.ErrorMessage);
                                if (errorCount == 0)
                                {
                                    unumAnnualReturn.Focus();
                                }
                                break;

                            case "IncomeDesired":
                                errorProvider.SetError(ulblPerAnnum, oneError.ErrorMessage);
                                if (errorCount == 0)
                                {
                                    unumTodayIncome.Focus();
                                }
                                break;

                            case "NumIncomeYear":
                                errorProvider.SetError(ulblYear, oneError.ErrorMessage);
                                if (errorCount == 0)
                                {
                                    unumYearReq.Focus();
                                }
                                break;

                            case "NumSIPYear":
                                errorProvider.SetError(ulblSIPYear, oneError.ErrorMessage);
                                if (errorCount == 0)
                                {
                                    unumSIPYear.Focus();
                                }
                                break;

                            case "SIPFreq":
                                errorProvider.SetError(ucboFrequency, oneError.ErrorMessage);
                                if (errorCount == 0)
                                {
                                    ucboFrequency.Focus();
                                }
                                break;                            

                        }
                        errorCount++;
                    }
                }
                else
                {
                    // Application exceptions without Mandatory errors come from deeper layers and
                    // go to the general handler rather than to field icons.
                    ProcessError(appExceptionObj, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
                }
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Creates a fresh Client and asks it for the report folder matching the current user's
        /// licence type; the result feeds GetReportSource.
        /// </summary>
        private void GetReportPath()
        {
            try
            {
                client = new Client();
                reportFilePath = client.GetServerPath(ApplicationUser.LicenseType);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Configures the frequency combo by column name, so it must run after the lookup table is
        /// bound as DataSource; Load calls it last for that reason. The id column is hidden and the
        /// description column is stretched to the combo's width, with headers suppressed.
        /// </summary>
        private void SetCombo()
        {
            try
            {
                ucboFrequency.DisplayMember = "LookUpDescription";
                ucboFrequency.ValueMember = "LookUpID";
                ucboFrequency.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden = true;
                ucboFrequency.DisplayLayout.Bands[0].Columns["LookUpDescription"].Header.Caption = "Frequency Type";
                ucboFrequency.DisplayLayout.Bands[0].ColHeadersVisible = false;
                ucboFrequency.DisplayLayout.Bands[0].HeaderVisible = false;
                ucboFrequency.DisplayLayout.Bands[0].Columns["LookUpDescription"].Width = ucboFrequency.Size.Width;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Takes the engine from the loader and gives it the report built by GetReportObject. When
        /// no data comes back, that report is null and the loader has already been cancelled.
        /// </summary>
        private void ProcessReportData()
        {
            try
            {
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
        /// Builds the report definition: title and page format, the .rpt source, display parameters
        /// taken straight from the form, then a ProcessParameters list sent to the bridge. The
        /// bridge's result becomes the data source, and the installmentValue parameter read back
        /// afterwards becomes ?InvestReq. Returns null and cancels the loader when the result is
        /// empty.
        /// </summary>
        private IReport GetReportObject()
        {
            try
            {
                report = new Bralerio.Shared.Report.Crystal.VMGold.Report();
                report.ReportTitle = "Retirement Plan";
                report.ReportSubTitle = "";
                report.ReportName = "Retirement Plan Report";
                report.PageFormat = ReportPageFormat.A4Portrait;
                report.ReportSource = GetReportSource(); //Set Report Source to get detail for gettting Report document
                report.LetterHead = this.LetterHead;

                ProcessParameters pPara = new ProcessParameters(); //Set parameter for process data

                report.ReportFieldDefinitions = new FieldDefinitions();
                FieldDefinition customerName = new FieldDefinition(ReportObjectType.CrystalReport, "MainReport", Bralerio.Shared.Report.Crystal.ReportFieldType.ParameterField, "?CustName", utxtCustName.Value);
                report.ReportFieldDefinitions.Add(customerName);
                // Age Details
                FieldDefinition custAge = new FieldDefinition(ReportObjectType.CrystalReport, "MainReport", Bralerio.Shared.Report.Crystal.ReportFieldType.ParameterField, "?CurrentAge", unumPresentAge.Value);
                report.ReportFieldDefinitions.Add(custAge);

                FieldDefinition retireAge = new FieldDefinition(ReportObjectType.CrystalReport, "MainReport", Bralerio.Shared.Report.Crystal.ReportFieldType.ParameterField, "?RetirementAge", unumRetirementAge.Value);
                report.ReportFieldDefinitions.Add(retireAge);

                FieldDefinition incomeReq = new FieldDefinition(ReportObjectType.CrystalReport, "MainReport", Bralerio.Shared.Report.Crystal.ReportFieldType.ParameterField, "?IncomeReq", unumTodayIncome.Value);
                report.ReportFieldDefinitions.Add(incomeReq);

                
                // The rate parameters are sent as display text with a suffix; for example, a
                // return of 12 becomes "12% is considered".
                FieldDefinition rateReturn = new FieldDefinition(ReportObjectType.CrystalReport, "MainReport", Bralerio.Shared.Report.Crystal.ReportFieldType.ParameterField, "?RateReturn", Convert.ToString(unumAnnualReturn.Value) + "% is considered");
                report.ReportFieldDefinitions.Add(rateReturn);

                FieldDefinition rateInflation = new FieldDefinition(ReportObjectType.CrystalReport, "MainReport", Bralerio.Shared.Report.Crystal.ReportFieldType.ParameterField, "?InflationRate", Convert.ToString(unumInflationRate.Value) + "% is considered");
                report.ReportFieldDefinitions.Add(rateInflation);

                investLabel = "";
                // Maps the frequency code to the caption shown beside the required investment. A
                // code outside H, M, Q and Y leaves the caption empty.
                if (Convert.ToString(uoptInvestmentType.Value) == "SIP")
                {
                    switch (Convert.ToString(ucboFrequency.Value))
                    {
                        case "H":
                            investLabel = "Investment Required(Half Yearly)";
                            break;

                        case "M":
                            investLabel = "Investment Required(Monthly)";
                            break;

                        case "Q":
                            investLabel = "Investment Required(Quaterly)";
                            break;

                        case "Y":
                            investLabel = "Investment Required(Yearly)";
                            break;
                    }
                }
                else if (Convert.ToString(uoptInvestmentType.Value) == "Single")
                {
                    investLabel = "Investment Required (Single)";
                }

                FieldDefinition investlabl = new FieldDefinition(ReportObjectType.CrystalReport, "MainReport", Bralerio.Shared.Report.Crystal.ReportFieldType.ParameterField, "?InvestLabel", investLabel);
                report.ReportFieldDefinitions.Add(investlabl);


                // Passes the ELSS checkbox state to the report. The checkbox is hidden in the
                // designer, so it stays at its default unless code elsewhere changes it.
                FieldDefinition invest = new FieldDefinition(ReportObjectType.CrystalReport, "MainReport", Bralerio.Shared.Report.Crystal.ReportFieldType.ParameterField, "?InvestSubReport", uchkEls.Checked);
                report.ReportFieldDefinitions.Add(invest);

                // Atach Parameter
                pPara.Add(new ProcessParameter("futureValue", Convert.ToDecimal(unumIncomeReqAge.Value)));
                // The ages and term are converted with Convert.ToInt32, which rounds a fractional
                // double to the nearest whole number, with halves going to the even neighbour.
                pPara.Add(new ProcessParameter("presentAge", Convert.ToInt32(unumPresentAge.Value)));
                pPara.Add(new ProcessParameter("retireAge", Convert.ToInt32(unumRetirementAge.Value)));
                pPara.Add(new ProcessParameter("rateInflation", Convert.ToDecimal(unumInflationRate.Value)));
                pPara.Add(new ProcessParameter("numYearsInvest", Convert.ToInt32(unumSIPYear.Value)));
                pPara.Add(new ProcessParameter("rateReturn", Convert.ToDecimal(unumAnnualReturn.Value)));
                pPara.Add(new ProcessParameter("numYearsReq", Convert.ToInt32(unumYearReq.Value)));
                pPara.Add(new ProcessParameter("investmentType", Convert.ToString(uoptInvestmentType.Value)));
                pPara.Add(new ProcessParameter("frequencyType", Convert.ToString(ucboFrequency.Value)));
                // output
                pPara.Add(new ProcessParameter("installmentValue", 0));
                // These three entries start at zero and are placed after the inputs as outputs;
                // only installmentValue is read back below.
                pPara.Add(new ProcessParameter("nettInvestValue", 0));
                pPara.Add(new ProcessParameter("taxValue", 0));
                        
                
                report.DataSource = ireportProcess.ProcessData(pPara); //Process data and retrive Result as DataSource
                // Added after ProcessData because it needs the installment value from the
                // processing step; Convert.ToInt32 rounds it to a whole number for display.
                FieldDefinition investReq = new FieldDefinition(ReportObjectType.CrystalReport, "MainReport", Bralerio.Shared.Report.Crystal.ReportFieldType.ParameterField, "?InvestReq", Convert.ToInt32(pPara.Item("installmentValue").Value));
                report.ReportFieldDefinitions.Add(investReq);

                // An empty result stops the run with an information message instead of rendering a
                // blank report.
                if (report.DataSource.Count <= 0)
                {
                    Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("No records found.", applicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    rptLoader.CancelExecution = true;
                    return null;
                }

                // Explicitly clears the cancel flag, since an earlier failed attempt may have left
                // it set to true.
                rptLoader.CancelExecution = false;
            }
            catch
            {
                throw;
            }
            return report;
        }

        /// <summary>
        /// Describes the report as a file-based source whose name is the resolved folder plus the
        /// fixed "RetirementPlan.rpt" file name.
        /// </summary>
        private IReportSource GetReportSource()
        {
            IReportSource rptSource = new Bralerio.Shared.Report.Crystal.ReportSource();
            rptSource.SourceType = ReportSourceType.ReportFile;
            try
            {
                rptSource.ReportName = this.reportFilePath + "RetirementPlan.rpt";
            }
            catch
            {
                throw;
            }
            return rptSource;
        }

        /// <summary>
        /// Computes the income needed at retirement as today's income grown by inflation over the
        /// years from present age to retirement age inclusive, and writes it into the disabled
        /// unumIncomeReqAge field. If any of the four inputs is null or DBNull, nothing is written
        /// and the previous figure stays. Example: income 1000, inflation 10, ages 58 and 59 give a
        /// diffValue of 2 and 1000 × 1.1² = 1210.
        /// </summary>
        private void CalculateFutureValue()
        {
            // This local hides the diffValue field, so calculating here never changes the SIP term
            // limit used elsewhere.
            int diffValue = 0;

            double todayIncome = 0;
            double inflateRate = 0;

            try
            {
                if (unumPresentAge.Value != null && unumPresentAge.Value != System.DBNull.Value)
                {
                    if (unumRetirementAge.Value != null && unumRetirementAge.Value != System.DBNull.Value)
                    {
                        if (unumTodayIncome.Value != null && unumTodayIncome.Value != System.DBNull.Value)
                        {
                            if (unumInflationRate.Value != null && unumInflationRate.Value != System.DBNull.Value)
                            {
                                //get the diff value
                                diffValue = Convert.ToInt32(unumRetirementAge.Value) - Convert.ToInt32(unumPresentAge.Value) + 1;

                                // get Income for today
                                todayIncome = Convert.ToDouble(unumTodayIncome.Value);

                                // get inflation Rate
                                inflateRate = Convert.ToDouble(unumInflationRate.Value);

                                //  Future Val = levelincome * ((1 + (Inflation Rate/100))^(retirement age - presentage + 1))
                                unumIncomeReqAge.Value = todayIncome * (Math.Pow(1 + (inflateRate / 100), diffValue));
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Resolves the report path and loader, defaults the investment type, loads and trims the
        /// frequency list, binds it, and then formats the combo. SetCombo must come after binding
        /// because it addresses columns by name.
        /// </summary>
        private void RetirementPlan_Load(object sender, System.EventArgs e)
        {
            try
            {
                GetReportPath();
                rptLoader = ReportLoader;
                // Setting the option value can fire uoptInvestmentType_ValueChanged, which also
                // sets frequency "Y" and resizes the group box; the frequency is set again after
                // binding so the value matches a real row.
                uoptInvestmentType.Value = "SIP";
                frequencyDataTable = iMFLookUpBridge.LookUpData(MFLookUpType.REPreSaleFrequency);
                //remove the daily, forth weekly and weekly from the list
                foreach (DataRow dRow in frequencyDataTable.Rows)
                {
                    // Delete only marks each matching row, so enumerating Rows is not disturbed;
                    // AcceptChanges below then removes the marked rows before the table reaches
                    // the combo.
                    if (dRow["LookUpDescription"].ToString() == "Daily" || dRow["LookUpDescription"].ToString() == "Forth Weekly" || dRow["LookUpDescription"].ToString() == "Weekly")
                        dRow.Delete();
                }
                frequencyDataTable.AcceptChanges();
                ucboFrequency.DataSource = frequencyDataTable;
                ucboFrequency.Value = "Y";
                utxtCustName.Focus();
                SetCombo();
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Any switch of investment type resets the SIP term to 0 and the frequency to "Y" and
        /// clears the SIP term error, so values from the other mode do not carry over.
        /// </summary>
        private void uoptInvestmentType_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                unumSIPYear.Value = 0;
                ucboFrequency.Value = "Y";
                errorProvider.SetError(ulblSIPYear, "");
                if (Convert.ToString(uoptInvestmentType.Value) == "SIP")
                {
                    // At height 305 the SIP term and frequency row near y 275 is visible; at 272
                    // for Single it falls below the group box edge and is clipped from view.
                    ugrpbxRetirementPlan.Size = new Size(444, 305);
                }
                else if (Convert.ToString(uoptInvestmentType.Value) == "Single")
                {
                    ugrpbxRetirementPlan.Size = new Size(444, 272);
                }
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Choosing any frequency clears the combo's error icon left by ExecuteReport.
        /// </summary>
        private void ucboFrequency_ValueChangedEx(object sender, System.EventArgs e)
        {
            try
            {
                errorProvider.SetError(ucboFrequency, "");
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Rejects ages under 18 by showing the error and returning focus to the field. A valid age
        /// clears the icon and recalculates the inflated income; an empty field is left alone.
        /// </summary>
        private void unumPresentAge_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (unumPresentAge.Value != null && unumPresentAge.Value != System.DBNull.Value)
                {
                    if (Convert.ToInt32(unumPresentAge.Value) < 18)
                    {
                        errorProvider.SetError(unumPresentAge, "Present Age should not be less than 18");
                        unumPresentAge.Focus();
                    }                   

                    else
                    {
                        errorProvider.SetError(unumPresentAge, "");
                        CalculateFutureValue();
                    }
                }
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Checks retirement age against present age only when both are filled. A valid value
        /// clears the icon and recalculates; a lower value keeps focus on the field.
        /// </summary>
        private void unumRetirementAge_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (unumRetirementAge.Value != null && unumRetirementAge.Value != System.DBNull.Value)
                {
                    if (unumPresentAge.Value != null && unumPresentAge.Value != System.DBNull.Value)
                    {
                        if (Convert.ToInt32(unumRetirementAge.Value) < Convert.ToInt32(unumPresentAge.Value))
                        {
                            errorProvider.SetError(unumRetirementAge, "Retirement age should not be less than Present age");
                            unumRetirementAge.Focus();
                        }

                        else
                        {
                            errorProvider.SetError(unumRetirementAge, "");
                            CalculateFutureValue();
                        }
                    }
                }
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }
        /// <summary>
        /// Any filled income clears the earlier error and recalculates; a zero income is only
        /// rejected later by ExecuteReport.
        /// </summary>
        private void unumTodayIncome_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (unumTodayIncome.Value != null && unumTodayIncome.Value != System.DBNull.Value)
                {
                    errorProvider.SetError(ulblPerAnnum, "");
                    CalculateFutureValue();
                }
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Applies the same 12 percent ceiling as ExecuteReport, and recalculates the inflated
        /// income only when the rate is within it.
        /// </summary>
        private void unumInflationRate_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (unumInflationRate.Value != null && unumInflationRate.Value != System.DBNull.Value)
                {
                    if (Convert.ToDouble(unumInflationRate.Value) > 12)
                    {
                        errorProvider.SetError(ulblInflationRatePercent, "Inflation Rate should not be greater than 12%");
                        unumInflationRate.Focus();
                    }

                    else
                    {
                        errorProvider.SetError(ulblInflationRatePercent, "");
                        CalculateFutureValue();
                    }
                }
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Recomputes the diffValue field and compares the term against it. A term above the limit
        /// keeps focus on the field; zero is only rejected later by ExecuteReport.
        /// </summary>
        private void unumSIPYear_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (unumSIPYear.Value != null && unumSIPYear.Value != System.DBNull.Value)
                {
                    if (unumRetirementAge.Value != System.DBNull.Value && unumPresentAge.Value != System.DBNull.Value)
                    {
                        diffValue = Convert.ToInt32(unumRetirementAge.Value) - Convert.ToInt32(unumPresentAge.Value) + 1;

                        if (Convert.ToInt32(unumSIPYear.Value) > diffValue)
                        {
                            errorProvider.SetError(ulblSIPYear, "SIP Term should not be greater than" + diffValue);
                            unumSIPYear.Focus();
                        }

                        else
                        {
                            errorProvider.SetError(ulblSIPYear, "");
                        }
                    }
                }
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Clears the icon first, then runs two independent checks. When both fail, for example a
        /// return of 70 against inflation of 80, the later "greater than 60" message replaces the
        /// first because both use the same label.
        /// </summary>
        private void unumAnnualReturn_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (unumAnnualReturn.Value != null && unumAnnualReturn.Value != System.DBNull.Value)
                {
                    errorProvider.SetError(ulblReturnPercent, "");

                    if (unumInflationRate.Value != null && unumInflationRate.Value != System.DBNull.Value)
                    {
                        if (Convert.ToDouble(unumAnnualReturn.Value) <= Convert.ToDouble(unumInflationRate.Value))
                        {
                            errorProvider.SetError(ulblReturnPercent, "Annual return should not be less than Inflation rate");
                            unumAnnualReturn.Focus();
                        }
                    }

                    if (Convert.ToDouble(unumAnnualReturn.Value) > 60)
                    {
                        errorProvider.SetError(ulblReturnPercent, "Annual return should not be greater than 60");
                        unumAnnualReturn.Focus();
                    }
                }
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }
        
        /// <summary>
        /// A non-zero year count clears the icon and zero sets it; unlike other handlers, focus is
        /// not forced back to the field.
        /// </summary>
        private void unumYearReq_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (unumYearReq.Value != null && unumYearReq.Value != System.DBNull.Value)
                {
                    if (Convert.ToInt32(unumYearReq.Value) != 0)
                    {
                        errorProvider.SetError(ulblYear, "");
                    }
                    else
                    {
                        errorProvider.SetError(ulblYear, " Income needed for years should not be Zero");
                    }
                }
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }

        /// <summary>
        /// Clears the name error for any non-null value, including blank text; ExecuteReport's Trim
        /// check is what rejects whitespace-only names.
        /// </summary>
        private void utxtCustName_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (utxtCustName.Value != null)
                {
                    errorProvider.SetError(utxtCustName, "");
                }
            }
            catch (System.Exception objException)
            {
                ProcessError(objException, Bralerio.AppServices.Exception.HandlerBahaviourType.Default);
            }
        }

        #endregion Event Handlers
    }
}
