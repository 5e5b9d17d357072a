/*
 * A Windows form collects a person's salary, allowance and deduction figures and turns them into a
 * tax calculation report through the Crystal report base form. The constructor gets a
 * report-process bridge from the data library. Load picks a default location and reads the report
 * folder. ExecuteReport validates the inputs, then builds the report object. Some input values go
 * to the bridge's ProcessData, which returns the data source; others are attached as report field
 * parameters. The base form's ReportLoader.CancelExecution flag is shared state: validation sets
 * it, and so does an empty result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Bralerio.AppServices.Exception;
using Bralerio.AppServices.BridgeFactory;
using Bralerio.AppServices.BridgeFactory.VMGold.MF;

using Bralerio.Shared;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;
using Bralerio.Shared.Report.Crystal;
using Bralerio.Shared.Report.Crystal.VMGold;
using Bralerio.Shared.VMGold.MF;

using Bralerio.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;

namespace Bralerio.Windows.Forms.VMGold.MF
{
	#region ClassTaxCalculator
	public class TaxCalculator : BaseCrystalReportForm
	{
		#region "Declaration"
		//Constants
		//Male = 0
		//Senior Citizen = 2
		private const byte MALE = 0;
		/// <summary>
		/// These byte values match the DataValue of the three items in uoptnGender: 0 Male, 1
		/// Female, 2 Senior Citizen.
		/// </summary>
		private const byte FEMALE = 1;
		private const byte SENIOR_CITIZEN = 2;

		IReportEngine rptEngine;
		/// <summary>
		/// Holds the report being built. GetReportObject assigns it before
		/// AssignValueToReportParameters adds field definitions to it, so that order must be kept.
		/// </summary>
		IReport report;
		//Variables

		IReportProcess iReportProcess = null;
		Client client= null;
		private Infragistics.Win.Misc.UltraLabel ulblName;
		private Infragistics.Win.Misc.UltraLabel ulblGrossSalary;
		private Infragistics.Win.Misc.UltraLabel ulblBasicSalary;
		private Infragistics.Win.Misc.UltraLabel ulblOtherIncome;
		private Infragistics.Win.Misc.UltraLabel ulblMedicalAllowance;
		private Infragistics.Win.Misc.UltraLabel ulblMediClaim;
		private Infragistics.Win.Misc.UltraLabel ulblConveyance;
		private Infragistics.Win.Misc.UltraLabel ulblHRA;
		private Infragistics.Win.Misc.UltraLabel ulblRentPaid;
		private Infragistics.Win.Misc.UltraLabel ulblLocation;
		private Infragistics.Win.Misc.UltraLabel ulblGender;
		private Infragistics.Win.Misc.UltraLabel ulblProfessionTax;
		private Infragistics.Win.Misc.UltraLabel ulblInterestPaid;
		private Infragistics.Win.Misc.UltraLabel ulblInvestment;
		private UltraTextBoxEx utxtName;
		private UltraNumericEditorEx unumGrossSalary;
		private UltraNumericEditorEx unumBasicSalary;
		private UltraNumericEditorEx unumOtherIncome;
		private UltraNumericEditorEx unumMedicalAllowance;
		private UltraNumericEditorEx unumMediClaim;
		private UltraNumericEditorEx unumConveyance;
		private UltraNumericEditorEx unumHRA;
		private UltraNumericEditorEx unumRentPaid;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uoptnGender;
		private UltraNumericEditorEx unumProfessionalTax;
		private UltraNumericEditorEx unumInterestPaid;
		private UltraNumericEditorEx unumInvestment;
		private Infragistics.Win.Misc.UltraGroupBox ugrpbxTaxCalculator;
		private Infragistics.Win.Misc.UltraGroupBox ugrpbxIncomeTaxCalculator;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbLocation;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Read from the AppName setting and used only as the caption of the "No results found."
		/// message box.
		/// </summary>
		string applicationName = "";
		/// <summary>
		/// No separator is inserted when this is joined to the file name. For example, a path "X\"
		/// gives "X\TaxCalculator.rpt", while "X" gives "XTaxCalculator.rpt".
		/// </summary>
		string reportFilePath = "";
		
		private ErrorProvider errorProvider1;
		private Bralerio.Shared.DataAccess.DataLib dataLibrary = null;
		private Infragistics.Win.Misc.UltraLabel ulblNote;
		#endregion
		#region "Constructor"

		/// <summary>
		/// Any failure here goes to ProcessError instead of propagating. The form is then still
		/// created, and iReportProcess stays null if the bridge call did not complete.
		/// </summary>
		public TaxCalculator(Bralerio.Shared.DataAccess.DataLib dataLib):base()
		{
			MFREPreSaleBridgeFactory mfPreSaleBridgeFactory = null;
			try 
			{
				InitializeComponent();
				this.dataLibrary = dataLib;
				mfPreSaleBridgeFactory = new MFREPreSaleBridgeFactory(this.dataLibrary);

				// The bridge is chosen by the TaxCalulator member of REPreSale. Every report run
				// sends its parameters to this object.
				iReportProcess = mfPreSaleBridgeFactory.GetMFREPreSaleBridge(Bralerio.Shared.VMGold.MF.REPreSale.TaxCalulator);

				applicationName = System.Configuration.ConfigurationSettings.AppSettings["AppName"];
			}
			catch (System.Exception error)
			{
				this.ProcessError(error,HandlerBahaviourType.Default);
			}
		}

		#endregion "Constructor"
		#region "Destructor"
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion "Destructor"

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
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
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			this.ugrpbxTaxCalculator = new Infragistics.Win.Misc.UltraGroupBox();
			this.ugrpbxIncomeTaxCalculator = new Infragistics.Win.Misc.UltraGroupBox();
			this.unumProfessionalTax = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.unumRentPaid = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.unumHRA = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.unumConveyance = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.unumMediClaim = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.unumOtherIncome = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.unumBasicSalary = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.unumGrossSalary = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.ulblInvestment = new Infragistics.Win.Misc.UltraLabel();
			this.ulblInterestPaid = new Infragistics.Win.Misc.UltraLabel();
			this.ulblProfessionTax = new Infragistics.Win.Misc.UltraLabel();
			this.ulblGender = new Infragistics.Win.Misc.UltraLabel();
			this.ulblRentPaid = new Infragistics.Win.Misc.UltraLabel();
			this.ulblHRA = new Infragistics.Win.Misc.UltraLabel();
			this.ulblConveyance = new Infragistics.Win.Misc.UltraLabel();
			this.ulblMediClaim = new Infragistics.Win.Misc.UltraLabel();
			this.ulblMedicalAllowance = new Infragistics.Win.Misc.UltraLabel();
			this.ulblLocation = new Infragistics.Win.Misc.UltraLabel();
			this.ulblGrossSalary = new Infragistics.Win.Misc.UltraLabel();
			this.ulblName = new Infragistics.Win.Misc.UltraLabel();
			this.unumMedicalAllowance = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.uoptnGender = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ulblBasicSalary = new Infragistics.Win.Misc.UltraLabel();
			this.utxtName = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.ulblOtherIncome = new Infragistics.Win.Misc.UltraLabel();
			this.ucmbLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.unumInvestment = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.unumInterestPaid = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.ulblNote = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ugrpbxTaxCalculator)).BeginInit();
			this.ugrpbxTaxCalculator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugrpbxIncomeTaxCalculator)).BeginInit();
			this.ugrpbxIncomeTaxCalculator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.unumProfessionalTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumRentPaid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumHRA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumConveyance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumMediClaim)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumOtherIncome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumBasicSalary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumGrossSalary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumMedicalAllowance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uoptnGender)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucmbLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumInvestment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumInterestPaid)).BeginInit();
			this.SuspendLayout();
			// 
			// ugrpbxTaxCalculator
			// 
			appearance27.BackColor = System.Drawing.Color.White;
			appearance27.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(126)), ((System.Byte)(126)), ((System.Byte)(126)));
			this.ugrpbxTaxCalculator.Appearance = appearance27;
			this.ugrpbxTaxCalculator.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RaisedInner;
			this.ugrpbxTaxCalculator.Controls.Add(this.ugrpbxIncomeTaxCalculator);
			this.ugrpbxTaxCalculator.Controls.Add(this.ulblNote);
			this.ugrpbxTaxCalculator.Controls.Add(this.ultraLabel1);
			this.ugrpbxTaxCalculator.Location = new System.Drawing.Point(8, 9);
			this.ugrpbxTaxCalculator.Name = "ugrpbxTaxCalculator";
			this.ugrpbxTaxCalculator.Size = new System.Drawing.Size(455, 504);
			this.ugrpbxTaxCalculator.TabIndex = 0;
			// 
			// ugrpbxIncomeTaxCalculator
			// 
			this.ugrpbxIncomeTaxCalculator.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumProfessionalTax);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumRentPaid);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumHRA);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumConveyance);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumMediClaim);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumOtherIncome);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumBasicSalary);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumGrossSalary);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblInvestment);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblInterestPaid);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblProfessionTax);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblGender);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblRentPaid);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblHRA);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblConveyance);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblMediClaim);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblMedicalAllowance);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblLocation);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblGrossSalary);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblName);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumMedicalAllowance);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.uoptnGender);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblBasicSalary);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.utxtName);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ulblOtherIncome);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.ucmbLocation);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumInvestment);
			this.ugrpbxIncomeTaxCalculator.Controls.Add(this.unumInterestPaid);
			appearance1.FontData.BoldAsString = "True";
			this.ugrpbxIncomeTaxCalculator.HeaderAppearance = appearance1;
			this.ugrpbxIncomeTaxCalculator.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ugrpbxIncomeTaxCalculator.Location = new System.Drawing.Point(10, 11);
			this.ugrpbxIncomeTaxCalculator.Name = "ugrpbxIncomeTaxCalculator";
			this.ugrpbxIncomeTaxCalculator.Size = new System.Drawing.Size(434, 411);
			this.ugrpbxIncomeTaxCalculator.TabIndex = 0;
			this.ugrpbxIncomeTaxCalculator.Text = "Calc&ulation Parameters";
			this.ugrpbxIncomeTaxCalculator.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// unumProfessionalTax
			// 
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.BackColorDisabled = System.Drawing.Color.White;
			appearance3.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance3.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumProfessionalTax.Appearance = appearance3;
			this.unumProfessionalTax.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumProfessionalTax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumProfessionalTax.Location = new System.Drawing.Point(162, 325);
			this.unumProfessionalTax.MaskInput = "nnnnnnnn";
			this.unumProfessionalTax.MaxValue = 99999999;
			this.unumProfessionalTax.MinValue = 0;
			this.unumProfessionalTax.Name = "unumProfessionalTax";
			this.unumProfessionalTax.Nullable = true;
			this.unumProfessionalTax.NullText = "0";
			this.unumProfessionalTax.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumProfessionalTax.PromptChar = ' ';
			this.unumProfessionalTax.Size = new System.Drawing.Size(82, 20);
			this.unumProfessionalTax.TabIndex = 23;
			this.unumProfessionalTax.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumProfessionalTax.UseAppStyling = false;
			this.unumProfessionalTax.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// unumRentPaid
			// 
			appearance4.BackColor = System.Drawing.Color.White;
			appearance4.BackColorDisabled = System.Drawing.Color.White;
			appearance4.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance4.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumRentPaid.Appearance = appearance4;
			this.unumRentPaid.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumRentPaid.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumRentPaid.Location = new System.Drawing.Point(162, 239);
			this.unumRentPaid.MaskInput = "nnnnnnnn";
			this.unumRentPaid.MaxValue = 99999999;
			this.unumRentPaid.MinValue = 0;
			this.unumRentPaid.Name = "unumRentPaid";
			this.unumRentPaid.Nullable = true;
			this.unumRentPaid.NullText = "0";
			this.unumRentPaid.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumRentPaid.PromptChar = ' ';
			this.unumRentPaid.Size = new System.Drawing.Size(82, 20);
			this.unumRentPaid.TabIndex = 17;
			this.unumRentPaid.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumRentPaid.UseAppStyling = false;
			this.unumRentPaid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// unumHRA
			// 
			appearance5.BackColor = System.Drawing.Color.White;
			appearance5.BackColorDisabled = System.Drawing.Color.White;
			appearance5.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance5.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumHRA.Appearance = appearance5;
			this.unumHRA.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumHRA.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumHRA.Location = new System.Drawing.Point(162, 213);
			this.unumHRA.MaskInput = "nnnnnnnn";
			this.unumHRA.MaxValue = 99999999;
			this.unumHRA.MinValue = 0;
			this.unumHRA.Name = "unumHRA";
			this.unumHRA.Nullable = true;
			this.unumHRA.NullText = "0";
			this.unumHRA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumHRA.PromptChar = ' ';
			this.unumHRA.Size = new System.Drawing.Size(82, 20);
			this.unumHRA.TabIndex = 15;
			this.unumHRA.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumHRA.UseAppStyling = false;
			this.unumHRA.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// unumConveyance
			// 
			appearance6.BackColor = System.Drawing.Color.White;
			appearance6.BackColorDisabled = System.Drawing.Color.White;
			appearance6.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance6.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumConveyance.Appearance = appearance6;
			this.unumConveyance.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumConveyance.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumConveyance.Location = new System.Drawing.Point(162, 187);
			this.unumConveyance.MaskInput = "nnnnnnnn";
			this.unumConveyance.MaxValue = 99999999;
			this.unumConveyance.MinValue = 0;
			this.unumConveyance.Name = "unumConveyance";
			this.unumConveyance.Nullable = true;
			this.unumConveyance.NullText = "0";
			this.unumConveyance.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumConveyance.PromptChar = ' ';
			this.unumConveyance.Size = new System.Drawing.Size(82, 20);
			this.unumConveyance.TabIndex = 13;
			this.unumConveyance.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumConveyance.UseAppStyling = false;
			this.unumConveyance.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// unumMediClaim
			// 
			appearance7.BackColor = System.Drawing.Color.White;
			appearance7.BackColorDisabled = System.Drawing.Color.White;
			appearance7.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance7.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumMediClaim.Appearance = appearance7;
			this.unumMediClaim.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumMediClaim.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumMediClaim.Location = new System.Drawing.Point(162, 161);
			this.unumMediClaim.MaskInput = "nnnnnnnn";
			this.unumMediClaim.MaxValue = 99999999;
			this.unumMediClaim.MinValue = 0;
			this.unumMediClaim.Name = "unumMediClaim";
			this.unumMediClaim.Nullable = true;
			this.unumMediClaim.NullText = "0";
			this.unumMediClaim.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumMediClaim.PromptChar = ' ';
			this.unumMediClaim.Size = new System.Drawing.Size(82, 20);
			this.unumMediClaim.TabIndex = 11;
			this.unumMediClaim.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumMediClaim.UseAppStyling = false;
			this.unumMediClaim.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// unumOtherIncome
			// 
			appearance8.BackColor = System.Drawing.Color.White;
			appearance8.BackColorDisabled = System.Drawing.Color.White;
			appearance8.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance8.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumOtherIncome.Appearance = appearance8;
			this.unumOtherIncome.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumOtherIncome.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumOtherIncome.Location = new System.Drawing.Point(162, 109);
			this.unumOtherIncome.MaskInput = "nnnnnnnn";
			this.unumOtherIncome.MaxValue = 99999999;
			this.unumOtherIncome.MinValue = 0;
			this.unumOtherIncome.Name = "unumOtherIncome";
			this.unumOtherIncome.Nullable = true;
			this.unumOtherIncome.NullText = "0";
			this.unumOtherIncome.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumOtherIncome.PromptChar = ' ';
			this.unumOtherIncome.Size = new System.Drawing.Size(82, 20);
			this.unumOtherIncome.TabIndex = 7;
			this.unumOtherIncome.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumOtherIncome.UseAppStyling = false;
			this.unumOtherIncome.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// unumBasicSalary
			// 
			appearance9.BackColor = System.Drawing.Color.White;
			appearance9.BackColorDisabled = System.Drawing.Color.White;
			appearance9.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance9.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumBasicSalary.Appearance = appearance9;
			this.unumBasicSalary.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumBasicSalary.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumBasicSalary.Location = new System.Drawing.Point(162, 83);
			this.unumBasicSalary.MaskInput = "nnnnnnnn";
			this.unumBasicSalary.MaxValue = 99999999;
			this.unumBasicSalary.MinValue = 0;
			this.unumBasicSalary.Name = "unumBasicSalary";
			this.unumBasicSalary.Nullable = true;
			this.unumBasicSalary.NullText = "0";
			this.unumBasicSalary.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumBasicSalary.PromptChar = ' ';
			this.unumBasicSalary.Size = new System.Drawing.Size(82, 20);
			this.unumBasicSalary.TabIndex = 5;
			this.unumBasicSalary.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumBasicSalary.UseAppStyling = false;
			this.unumBasicSalary.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.unumBasicSalary.ValueChanged += new System.EventHandler(this.unumBasicSalary_ValueChanged);
			// 
			// unumGrossSalary
			// 
			appearance10.BackColor = System.Drawing.Color.White;
			appearance10.BackColorDisabled = System.Drawing.Color.White;
			appearance10.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance10.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumGrossSalary.Appearance = appearance10;
			this.unumGrossSalary.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumGrossSalary.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumGrossSalary.Location = new System.Drawing.Point(162, 57);
			this.unumGrossSalary.MaskInput = "nnnnnnnn";
			this.unumGrossSalary.MaxValue = 99999999;
			this.unumGrossSalary.MinValue = 0;
			this.unumGrossSalary.Name = "unumGrossSalary";
			this.unumGrossSalary.Nullable = true;
			this.unumGrossSalary.NullText = "0";
			this.unumGrossSalary.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumGrossSalary.PromptChar = ' ';
			this.unumGrossSalary.Size = new System.Drawing.Size(82, 20);
			this.unumGrossSalary.TabIndex = 3;
			this.unumGrossSalary.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumGrossSalary.UseAppStyling = false;
			this.unumGrossSalary.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.unumGrossSalary.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.unumGrossSalary.ValueChanged += new System.EventHandler(this.unumGrossSalary_ValueChanged);
			// 
			// ulblInvestment
			// 
			appearance11.BackColor = System.Drawing.Color.Transparent;
			this.ulblInvestment.Appearance = appearance11;
			this.ulblInvestment.AutoSize = true;
			this.ulblInvestment.Location = new System.Drawing.Point(11, 380);
			this.ulblInvestment.Name = "ulblInvestment";
			this.ulblInvestment.Size = new System.Drawing.Size(61, 15);
			this.ulblInvestment.TabIndex = 26;
			this.ulblInvestment.Text = "In&vestment";
			// 
			// ulblInterestPaid
			// 
			appearance12.BackColor = System.Drawing.Color.Transparent;
			this.ulblInterestPaid.Appearance = appearance12;
			this.ulblInterestPaid.AutoSize = true;
			this.ulblInterestPaid.Location = new System.Drawing.Point(11, 354);
			this.ulblInterestPaid.Name = "ulblInterestPaid";
			this.ulblInterestPaid.Size = new System.Drawing.Size(141, 15);
			this.ulblInterestPaid.TabIndex = 24;
			this.ulblInterestPaid.Text = "&Interest paid on Home loan";
			// 
			// ulblProfessionTax
			// 
			appearance13.BackColor = System.Drawing.Color.Transparent;
			this.ulblProfessionTax.Appearance = appearance13;
			this.ulblProfessionTax.AutoSize = true;
			this.ulblProfessionTax.Location = new System.Drawing.Point(11, 328);
			this.ulblProfessionTax.Name = "ulblProfessionTax";
			this.ulblProfessionTax.Size = new System.Drawing.Size(77, 15);
			this.ulblProfessionTax.TabIndex = 22;
			this.ulblProfessionTax.Text = "&Profession Tax";
			// 
			// ulblGender
			// 
			appearance14.BackColor = System.Drawing.Color.Transparent;
			this.ulblGender.Appearance = appearance14;
			this.ulblGender.AutoSize = true;
			this.ulblGender.Location = new System.Drawing.Point(11, 299);
			this.ulblGender.Name = "ulblGender";
			this.ulblGender.Size = new System.Drawing.Size(40, 15);
			this.ulblGender.TabIndex = 20;
			this.ulblGender.Text = "Gen&der";
			// 
			// ulblRentPaid
			// 
			appearance15.BackColor = System.Drawing.Color.Transparent;
			this.ulblRentPaid.Appearance = appearance15;
			this.ulblRentPaid.AutoSize = true;
			this.ulblRentPaid.Location = new System.Drawing.Point(11, 242);
			this.ulblRentPaid.Name = "ulblRentPaid";
			this.ulblRentPaid.Size = new System.Drawing.Size(94, 15);
			this.ulblRentPaid.TabIndex = 16;
			this.ulblRentPaid.Text = "&Actually Rent Paid";
			// 
			// ulblHRA
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			this.ulblHRA.Appearance = appearance16;
			this.ulblHRA.AutoSize = true;
			this.ulblHRA.Location = new System.Drawing.Point(11, 216);
			this.ulblHRA.Name = "ulblHRA";
			this.ulblHRA.Size = new System.Drawing.Size(74, 15);
			this.ulblHRA.TabIndex = 14;
			this.ulblHRA.Text = "&HRA Received";
			// 
			// ulblConveyance
			// 
			appearance17.BackColor = System.Drawing.Color.Transparent;
			this.ulblConveyance.Appearance = appearance17;
			this.ulblConveyance.AutoSize = true;
			this.ulblConveyance.Location = new System.Drawing.Point(11, 190);
			this.ulblConveyance.Name = "ulblConveyance";
			this.ulblConveyance.Size = new System.Drawing.Size(118, 15);
			this.ulblConveyance.TabIndex = 12;
			this.ulblConveyance.Text = "&Conveyance Allowance";
			// 
			// ulblMediClaim
			// 
			appearance18.BackColor = System.Drawing.Color.Transparent;
			this.ulblMediClaim.Appearance = appearance18;
			this.ulblMediClaim.AutoSize = true;
			this.ulblMediClaim.Location = new System.Drawing.Point(11, 164);
			this.ulblMediClaim.Name = "ulblMediClaim";
			this.ulblMediClaim.Size = new System.Drawing.Size(109, 15);
			this.ulblMediClaim.TabIndex = 10;
			this.ulblMediClaim.Text = "M&ediClaim and Other";
			// 
			// ulblMedicalAllowance
			// 
			appearance19.BackColor = System.Drawing.Color.Transparent;
			this.ulblMedicalAllowance.Appearance = appearance19;
			this.ulblMedicalAllowance.AutoSize = true;
			this.ulblMedicalAllowance.Location = new System.Drawing.Point(11, 138);
			this.ulblMedicalAllowance.Name = "ulblMedicalAllowance";
			this.ulblMedicalAllowance.Size = new System.Drawing.Size(95, 15);
			this.ulblMedicalAllowance.TabIndex = 8;
			this.ulblMedicalAllowance.Text = "&Medical Allowance";
			// 
			// ulblLocation
			// 
			appearance20.BackColor = System.Drawing.Color.Transparent;
			this.ulblLocation.Appearance = appearance20;
			this.ulblLocation.AutoSize = true;
			this.ulblLocation.Location = new System.Drawing.Point(11, 269);
			this.ulblLocation.Name = "ulblLocation";
			this.ulblLocation.Size = new System.Drawing.Size(46, 15);
			this.ulblLocation.TabIndex = 18;
			this.ulblLocation.Text = "&Location";
			// 
			// ulblGrossSalary
			// 
			appearance21.BackColor = System.Drawing.Color.Transparent;
			this.ulblGrossSalary.Appearance = appearance21;
			this.ulblGrossSalary.AutoSize = true;
			this.ulblGrossSalary.Location = new System.Drawing.Point(11, 60);
			this.ulblGrossSalary.Name = "ulblGrossSalary";
			this.ulblGrossSalary.Size = new System.Drawing.Size(66, 15);
			this.ulblGrossSalary.TabIndex = 2;
			this.ulblGrossSalary.Text = "&Gross Salary";
			// 
			// ulblName
			// 
			appearance22.BackColor = System.Drawing.Color.Transparent;
			this.ulblName.Appearance = appearance22;
			this.ulblName.AutoSize = true;
			this.ulblName.Location = new System.Drawing.Point(11, 33);
			this.ulblName.Name = "ulblName";
			this.ulblName.Size = new System.Drawing.Size(60, 15);
			this.ulblName.TabIndex = 0;
			this.ulblName.Text = "Your &Name";
			// 
			// unumMedicalAllowance
			// 
			appearance23.BackColor = System.Drawing.Color.White;
			appearance23.BackColorDisabled = System.Drawing.Color.White;
			appearance23.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance23.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumMedicalAllowance.Appearance = appearance23;
			this.unumMedicalAllowance.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumMedicalAllowance.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumMedicalAllowance.Location = new System.Drawing.Point(162, 135);
			this.unumMedicalAllowance.MaskInput = "nnnnnnnn";
			this.unumMedicalAllowance.MaxValue = 99999999;
			this.unumMedicalAllowance.MinValue = 0;
			this.unumMedicalAllowance.Name = "unumMedicalAllowance";
			this.unumMedicalAllowance.Nullable = true;
			this.unumMedicalAllowance.NullText = "0";
			this.unumMedicalAllowance.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumMedicalAllowance.PromptChar = ' ';
			this.unumMedicalAllowance.Size = new System.Drawing.Size(82, 20);
			this.unumMedicalAllowance.TabIndex = 9;
			this.unumMedicalAllowance.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumMedicalAllowance.UseAppStyling = false;
			this.unumMedicalAllowance.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uoptnGender
			// 
			appearance24.BackColor = System.Drawing.Color.Transparent;
			appearance24.BackColorDisabled = System.Drawing.Color.Transparent;
			appearance24.FontData.BoldAsString = "True";
			appearance24.FontData.Name = "Trebuchet MS";
			appearance24.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
			this.uoptnGender.Appearance = appearance24;
			this.uoptnGender.BackColor = System.Drawing.Color.Transparent;
			this.uoptnGender.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uoptnGender.CheckedIndex = 0;
			this.uoptnGender.ItemOrigin = new System.Drawing.Point(3, 3);
			valueListItem1.DataValue = ((byte)(0));
			valueListItem1.DisplayText = "Male";
			valueListItem2.DataValue = ((byte)(1));
			valueListItem2.DisplayText = "Female";
			valueListItem3.DataValue = ((byte)(2));
			valueListItem3.DisplayText = "Senior Citizen ";
			this.uoptnGender.Items.Add(valueListItem1);
			this.uoptnGender.Items.Add(valueListItem2);
			this.uoptnGender.Items.Add(valueListItem3);
			this.uoptnGender.ItemSpacingHorizontal = 3;
			this.uoptnGender.ItemSpacingVertical = 3;
			this.uoptnGender.Location = new System.Drawing.Point(162, 293);
			this.uoptnGender.Name = "uoptnGender";
			this.uoptnGender.Size = new System.Drawing.Size(240, 26);
			this.uoptnGender.TabIndex = 21;
			this.uoptnGender.Text = "Male";
			this.uoptnGender.UseAppStyling = false;
			this.uoptnGender.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.uoptnGender.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ulblBasicSalary
			// 
			appearance25.BackColor = System.Drawing.Color.Transparent;
			this.ulblBasicSalary.Appearance = appearance25;
			this.ulblBasicSalary.AutoSize = true;
			this.ulblBasicSalary.Location = new System.Drawing.Point(11, 86);
			this.ulblBasicSalary.Name = "ulblBasicSalary";
			this.ulblBasicSalary.Size = new System.Drawing.Size(64, 15);
			this.ulblBasicSalary.TabIndex = 4;
			this.ulblBasicSalary.Text = "&Basic Salary";
			// 
			// utxtName
			// 
			appearance26.BackColorDisabled = System.Drawing.SystemColors.Window;
			appearance26.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
			this.utxtName.Appearance = appearance26;
			this.utxtName.Location = new System.Drawing.Point(162, 29);
			this.utxtName.Name = "utxtName";
			this.utxtName.ShowOverflowIndicator = true;
			this.utxtName.Size = new System.Drawing.Size(245, 22);
			this.utxtName.TabIndex = 1;
			this.utxtName.TextChanged += new System.EventHandler(this.utxtName_TextChanged);
			// 
			// ulblOtherIncome
			// 
			appearance28.BackColor = System.Drawing.Color.Transparent;
			this.ulblOtherIncome.Appearance = appearance28;
			this.ulblOtherIncome.AutoSize = true;
			this.ulblOtherIncome.Location = new System.Drawing.Point(11, 112);
			this.ulblOtherIncome.Name = "ulblOtherIncome";
			this.ulblOtherIncome.Size = new System.Drawing.Size(73, 15);
			this.ulblOtherIncome.TabIndex = 6;
			this.ulblOtherIncome.Text = "&Other Income";
			// 
			// ucmbLocation
			// 
			appearance29.BackColorDisabled = System.Drawing.SystemColors.Window;
			appearance29.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
			this.ucmbLocation.Appearance = appearance29;
			this.ucmbLocation.AutoComplete = true;
			this.ucmbLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.ucmbLocation.HasMRUList = true;
			valueListItem4.DataValue = ((byte)(0));
			valueListItem4.DisplayText = "Metro Cities";
			valueListItem5.DataValue = ((byte)(1));
			valueListItem5.DisplayText = "Other than Metro Cities ";
			this.ucmbLocation.Items.Add(valueListItem4);
			this.ucmbLocation.Items.Add(valueListItem5);
			this.ucmbLocation.Location = new System.Drawing.Point(162, 265);
			this.ucmbLocation.MaxDropDownItems = 2;
			this.ucmbLocation.MaxMRUItems = 2;
			this.ucmbLocation.Name = "ucmbLocation";
			this.ucmbLocation.Size = new System.Drawing.Size(166, 22);
			this.ucmbLocation.TabIndex = 19;
			// 
			// unumInvestment
			// 
			appearance30.BackColor = System.Drawing.Color.White;
			appearance30.BackColorDisabled = System.Drawing.Color.White;
			appearance30.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance30.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumInvestment.Appearance = appearance30;
			this.unumInvestment.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumInvestment.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumInvestment.Location = new System.Drawing.Point(162, 377);
			this.unumInvestment.MaskInput = "nnnnnnnn";
			this.unumInvestment.MaxValue = 99999999;
			this.unumInvestment.MinValue = 0;
			this.unumInvestment.Name = "unumInvestment";
			this.unumInvestment.Nullable = true;
			this.unumInvestment.NullText = "0";
			this.unumInvestment.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumInvestment.PromptChar = ' ';
			this.unumInvestment.Size = new System.Drawing.Size(82, 20);
			this.unumInvestment.TabIndex = 27;
			this.unumInvestment.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumInvestment.UseAppStyling = false;
			this.unumInvestment.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// unumInterestPaid
			// 
			appearance31.BackColor = System.Drawing.Color.White;
			appearance31.BackColorDisabled = System.Drawing.Color.White;
			appearance31.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance31.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumInterestPaid.Appearance = appearance31;
			this.unumInterestPaid.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.unumInterestPaid.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
			this.unumInterestPaid.Location = new System.Drawing.Point(162, 351);
			this.unumInterestPaid.MaskInput = "nnnnnnnn";
			this.unumInterestPaid.MaxValue = 99999999;
			this.unumInterestPaid.MinValue = 0;
			this.unumInterestPaid.Name = "unumInterestPaid";
			this.unumInterestPaid.Nullable = true;
			this.unumInterestPaid.NullText = "0";
			this.unumInterestPaid.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.unumInterestPaid.PromptChar = ' ';
			this.unumInterestPaid.Size = new System.Drawing.Size(82, 20);
			this.unumInterestPaid.TabIndex = 25;
			this.unumInterestPaid.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumInterestPaid.UseAppStyling = false;
			this.unumInterestPaid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ulblNote
			// 
			appearance32.BackColor = System.Drawing.Color.Transparent;
			this.ulblNote.Appearance = appearance32;
			this.ulblNote.Location = new System.Drawing.Point(10, 465);
			this.ulblNote.Name = "ulblNote";
			this.ulblNote.Size = new System.Drawing.Size(436, 32);
			this.ulblNote.TabIndex = 29;
			this.ulblNote.Text = "Note : All figures entered must be in Rupees per Annum. This calculator is for \'I" +
				"NCOME FROM SALARY\' only.";
			// 
			// ultraLabel1
			// 
			appearance38.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance38;
			this.ultraLabel1.Location = new System.Drawing.Point(10, 431);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(436, 32);
			this.ultraLabel1.TabIndex = 28;
			this.ultraLabel1.Text = "* Investment contains any of Life Insurance Premium,NSC,PPF,ELSS – Mutual Funds,K" +
				"VP.";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// TaxCalculator
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(479, 521);
			this.Controls.Add(this.ugrpbxTaxCalculator);
			this.Name = "TaxCalculator";
			this.Text = "Tax Calculator";
			this.Load += new System.EventHandler(this.TaxCalculator_Load);
			((System.ComponentModel.ISupportInitialize)(this.ugrpbxTaxCalculator)).EndInit();
			this.ugrpbxTaxCalculator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugrpbxIncomeTaxCalculator)).EndInit();
			this.ugrpbxIncomeTaxCalculator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.unumProfessionalTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumRentPaid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumHRA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumConveyance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumMediClaim)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumOtherIncome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumBasicSalary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumGrossSalary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumMedicalAllowance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uoptnGender)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucmbLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumInvestment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumInterestPaid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The location combo has no design-time selection. Selecting index 0 (DataValue 0, "Metro
		/// Cities") keeps the Location parameter from being null.
		/// </summary>
		private void TaxCalculator_Load(object sender, System.EventArgs e)
		{
			try
			{
				ucmbLocation.SelectedIndex = 0;
				//Get Report Path
				GetReportPath();
			}
			catch (System.Exception error) 
			{
				this.ProcessError(error,HandlerBahaviourType.Default);
			}
		}
		private void GetReportPath() 
		{
			try 
			{
				client = new Client();
				// The folder depends on the current user's licence type. Failures are rethrown and
				// end up in the Load handler's ProcessError.
				this.reportFilePath = client.GetServerPath(this.ApplicationUser.LicenseType);

			}
			catch
			{
				throw;			
			}
		}

		#region "Report Methods"
		/// <summary>
		/// Validation has to run first because it sets CancelExecution, which decides whether the
		/// report data is processed and the base run goes ahead.
		/// </summary>
		public override void ExecuteReport(ExecutionType executionType) 
		{
						
			// base.ExecuteReport is reached even after a validation failure, because
			// CheckValidation handles its own validation exception.
			try
			{
				//Check validation before execute the report
				this.CheckValidation();
				//Processing Report Process method
				if (!base.ReportLoader.CancelExecution)
					this.ProcessReportData();
				//Call execute report method
				base.ExecuteReport(executionType);
			}
			catch(System.Exception error)
			{
				this.ProcessError(error,HandlerBahaviourType.Default);
			}
		}
		/// <summary>
		/// Only three inputs are required: a non-blank trimmed name and non-zero gross and basic
		/// salaries. All other amounts may stay null. The editors allow null and show "0" as null
		/// text, so the code checks null, DBNull and a numeric zero.
		/// </summary>
		private void CheckValidation()
		{
			ErrorCollection errors = null;
			try 
			{ 
				errors = new ErrorCollection();
				//Name
				if (utxtName.Text.Trim() == "")
				{
					errors.Add(new Bralerio.AppServices.Exception.Error(ErrorTypes.Validation
						,SeverityTypes.Error,0,"Name","Enter valid Name."));
				}
				//GSalary
				if (unumGrossSalary.Value == null || unumGrossSalary.Value == System.DBNull.Value || Convert.ToInt32(unumGrossSalary.Value) == 0)
				{
					errors.Add(new Bralerio.AppServices.Exception.Error(ErrorTypes.Validation
						,SeverityTypes.Error,0,"GrossSalary","Invalid Amount."));
				}
				//BSalary
				if (unumBasicSalary.Value == null || unumBasicSalary.Value == System.DBNull.Value || Convert.ToInt32( unumBasicSalary.Value) == 0)
				{
					errors.Add(new Bralerio.AppServices.Exception.Error(ErrorTypes.Validation
						,SeverityTypes.Error,0,"BasicSalary","Invalid Amount."));
				}
				
				//Contains values
				if (errors.Filter(ErrorTypes.Validation).Count > 0)
				{
					// CancelExecution is set before throwing; the catch below keeps the error
					// here, so ExecuteReport reads it to skip the report data and the base run.
					base.ReportLoader.CancelExecution = true;

					throw new Bralerio.AppServices.Exception.Exception(errors);
				}
				else 
				{
					// After a successful check, this clears CancelExecution left over from an
					// earlier failed run and removes old error icons.
					base.ReportLoader.CancelExecution = false;

					errorProvider1.SetError(utxtName,"");
					errorProvider1.SetError(unumGrossSalary,"");
					errorProvider1.SetError(unumBasicSalary,"");
				}


				
			}
			catch(Bralerio.AppServices.Exception.Exception error) 
			{
				// Validation errors are caught here and shown on the controls instead of being
				// rethrown, so ExecuteReport goes on; CancelExecution makes it skip
				// ProcessReportData and stops base.ExecuteReport.
				if (error.Errors.Filter(ErrorTypes.Validation).Count > 0)
				{
					// count makes focus go to the first failing control in the order the errors
					// were added. For example, if the name is blank and gross salary is zero, both
					// get icons but the name box takes focus.
					int count = 0;
					foreach(Bralerio.AppServices.Exception.Error err in error.Errors.Filter(ErrorTypes.Validation))
					{
						// Sources are matched by the literal strings given when the errors were
						// built above, so both places must change together.
						switch(err.ErrorSource.Trim()) 
						{
							case "Name":
								errorProvider1.SetError(utxtName,err.ErrorMessage);
								if (count == 0) 
								{
									utxtName.Focus();
								}
								break;
							case "GrossSalary":
								errorProvider1.SetError(unumGrossSalary,err.ErrorMessage);
								if (count == 0) 
								{
									unumGrossSalary.Focus();
								}
								break;
							case "BasicSalary":
								errorProvider1.SetError(unumBasicSalary,err.ErrorMessage);
								if (count == 0) 
								{
									unumBasicSalary.Focus();
								}
								break;
						}
						count = count + 1;
					}
				}				
				else
				{
					// An application exception that carries no validation errors is passed to the
					// standard error handler instead of being shown on the controls.
					this.ProcessError(error,HandlerBahaviourType.Default);
				}
			}
			catch
			{
				throw;
			}
		}
		private void ProcessReportData()
		{
			try
			{
				// When GetReportObject finds no data it returns null, so the engine's Report and
				// the report field are set to null in that case.
				rptEngine = ReportLoader.ReportEngine;
				report = this.GetReportObject();
				rptEngine.Report = report;
			}
			catch
			{
				throw;
			}
		}
		private IReportSource GetReportSource() 
		{
			IReportSource reportSource = null;
			try
			{
				reportSource = new ReportSource();
				reportSource.SourceType  = ReportSourceType.Local;
				// The .rpt file is loaded locally from the folder read in GetReportPath.
				reportSource.ReportName = reportFilePath + "TaxCalculator.rpt";
				return reportSource;
			}
			catch 
			{
				throw;
			}
		}
		

		private IReport GetReportObject()
		{
			
			try 
			{
				report = new Report();
				report.ReportTitle = "Personal Tax Calculator";
				report.ReportName = "TaxCalculator";
				report.PageFormat = ReportPageFormat.A4Portrait;
				report.ReportSource = this.GetReportSource();
				report.LetterHead = this.LetterHead;
				// A fresh FieldDefinitions collection is created here, before any call to
				// AssignValueToReportParameters, which adds to it through the report field.
				ProcessParameters procParams = new ProcessParameters();
				report.ReportFieldDefinitions = new FieldDefinitions();
				//Add parameter values
				procParams.Add(new ProcessParameter("Category",uoptnGender.Value));
				procParams.Add(new ProcessParameter("Conveyance",unumConveyance.Value));
				procParams.Add(new ProcessParameter("HRA",unumHRA.Value));
				procParams.Add(new ProcessParameter("BasicSalary",unumBasicSalary.Value));
				procParams.Add(new ProcessParameter("ActualRent",unumRentPaid.Value));
				procParams.Add(new ProcessParameter("Location",ucmbLocation.Value));
				procParams.Add(new ProcessParameter("Investment",unumInvestment.Value));
				procParams.Add(new ProcessParameter("MedicalAllowance",unumMedicalAllowance.Value));
				procParams.Add(new ProcessParameter("MediClaim",unumMediClaim.Value));
				procParams.Add(new ProcessParameter("InterestOnHomeLoans",unumInterestPaid.Value));
				// The report object itself is passed, so the bridge receives the report along with
				// the figures.
				procParams.Add(new ProcessParameter("ReportObject",report));
				//Assign report parameter values
				AssignValueToReportParameters("GrossSalary",unumGrossSalary.Value);
				AssignValueToReportParameters("OtherIncome",unumOtherIncome.Value);
				AssignValueToReportParameters("ProfessionalTax",unumProfessionalTax.Value);
				AssignValueToReportParameters("Name",utxtName.Text.Trim());
				//Report Data
				report.DataSource = this.iReportProcess.ProcessData(procParams);
				// An empty data source stops the run: a message is shown, CancelExecution is set
				// and null is returned instead of the report.
				if (report.DataSource.Count > 0)
				{
				}
				else
				{
					UltraMessageBox.Show("No results found.", applicationName, MessageBoxButtons.OK
						, MessageBoxIcon.Information);
					base.ReportLoader.CancelExecution = true;
					return null;
				}
			}
			catch
			{
				throw;
			}
			return report;
		}
		private void AssignValueToReportParameters(string parameterName,object parameterValue) 
		{
			try 
			{
				// Each value becomes a text parameter on the main report, keyed by parameterName.
				// Calling twice with one name adds two definitions.
				FieldDefinition reportFieldDefinition = new FieldDefinition(ReportObjectType.Text,"MainReport"
					,ReportFieldType.Parameter,parameterName,parameterValue);
				report.ReportFieldDefinitions.Add(reportFieldDefinition);
			}
			catch
			{
				throw;
			}
		}
		#endregion

	

		#region "Control Events"

		/// <summary>
		/// Editing the name removes the validation icon set by CheckValidation. The two
		/// ValueChanged handlers below do the same for the salary editors.
		/// </summary>
		private void utxtName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				errorProvider1.SetError(utxtName,"");
			}
			catch(System.Exception error) 
			{
				this.ProcessError(error,HandlerBahaviourType.Default);
			}
		}

		private void unumGrossSalary_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				errorProvider1.SetError(unumGrossSalary,"");
			}
			catch(System.Exception error) 
			{
				this.ProcessError(error,HandlerBahaviourType.Default);
			}
		}

		private void unumBasicSalary_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				errorProvider1.SetError(unumBasicSalary,"");
			}
			catch(System.Exception error) 
			{
				this.ProcessError(error,HandlerBahaviourType.Default);
			}
		}

		#endregion

	}
		#endregion	
}
