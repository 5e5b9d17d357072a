/*
 * Computes an equated instalment from a loan amount, an annual interest rate, a term in years and
 * a rest (compounding) frequency. The Calculate handler checks the three numeric inputs. It marks
 * every invalid one through the inherited error provider and focuses the first, or else writes the
 * rounded monthly amount into a read-only editor. Each input's ValueChanged handler clears that
 * input's error mark, and Clear empties all four editors. Other exceptions go to the inherited
 * ProcessError.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using Bralerio.AppServices.Exception;
using Bralerio.Windows.Forms;

namespace Bralerio.Windows.Forms.VMGold.MF
{
	/// <summary>
	/// Summary description for EMICalculator.
	/// </summary>
	public class EMICalculator : Bralerio.Windows.Forms.VMGold.MF.BaseMiscellaneousForm
	{
		#region Control Variables

		
		private Infragistics.Win.Misc.UltraLabel ulblLoanAmt;
		private Infragistics.Win.Misc.UltraLabel ulblIntRate;
		private Infragistics.Win.Misc.UltraButton ubtnCalculate;
		private Infragistics.Win.Misc.UltraGroupBox ugrpBox;
		private Infragistics.Win.Misc.UltraLabel ulblResult;
		private Infragistics.Win.Misc.UltraLabel ulblTerm;
		private Infragistics.Win.Misc.UltraLabel ulblEMI;
		/// <summary>
		/// Read-only output; only the Calculate and Clear handlers set its value.
		/// </summary>
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx unumEMI;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx unumTerm;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx unumIntRate;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx unumLoanAmt;
		/// <summary>
		/// Each item's data value is the number of rest periods per year (12, 4, 2 or 1), which the
		/// calculation reads as a byte.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uoptnRest;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraLabel ulblrestopt;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton ubtnclr;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors and Destructors
		public EMICalculator() 
		{
			try
			{
				InitializeComponent();
			}
			catch ( System.Exception )
			{
				throw;
			}
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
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
		/// <summary>
		/// Input limits are set here: loan and instalment accept 0 to 99999999, rate 0 to 999.99
		/// and term 0 to 999999. All four are nullable and show "0" when empty, and Monthly is
		/// checked by default.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			this.ugrpBox = new Infragistics.Win.Misc.UltraGroupBox();
			this.ubtnclr = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ulblrestopt = new Infragistics.Win.Misc.UltraLabel();
			this.uoptnRest = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.unumLoanAmt = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.ulblLoanAmt = new Infragistics.Win.Misc.UltraLabel();
			this.unumIntRate = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.ulblIntRate = new Infragistics.Win.Misc.UltraLabel();
			this.unumTerm = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.ulblTerm = new Infragistics.Win.Misc.UltraLabel();
			this.ubtnCalculate = new Infragistics.Win.Misc.UltraButton();
			this.unumEMI = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
			this.ulblEMI = new Infragistics.Win.Misc.UltraLabel();
			this.ulblResult = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ugrpBox)).BeginInit();
			this.ugrpBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uoptnRest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumLoanAmt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumIntRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumTerm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unumEMI)).BeginInit();
			this.SuspendLayout();
			// 
			// ugrpBox
			// 
			appearance10.BackColor = System.Drawing.Color.White;
			appearance10.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(126)), ((System.Byte)(126)), ((System.Byte)(126)));
			this.ugrpBox.Appearance = appearance10;
			this.ugrpBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangle;
			this.ugrpBox.Controls.Add(this.ubtnclr);
			this.ugrpBox.Controls.Add(this.ultraGroupBox2);
			this.ugrpBox.Controls.Add(this.ubtnCalculate);
			this.ugrpBox.Controls.Add(this.unumEMI);
			this.ugrpBox.Controls.Add(this.ulblEMI);
			this.ugrpBox.Controls.Add(this.ulblResult);
			this.ugrpBox.Location = new System.Drawing.Point(8, 8);
			this.ugrpBox.Name = "ugrpBox";
			this.ugrpBox.Size = new System.Drawing.Size(451, 216);
			this.ugrpBox.TabIndex = 0;
			// 
			// ubtnclr
			// 
			appearance9.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
			this.ubtnclr.Appearance = appearance9;
			this.ubtnclr.Location = new System.Drawing.Point(365, 183);
			this.ubtnclr.Name = "ubtnclr";
			this.ubtnclr.TabIndex = 2;
			this.ubtnclr.Text = "Clea&r";
			this.ubtnclr.Click += new System.EventHandler(this.ubtnclr_Click);
			// 
			// ultraGroupBox2
			// 
			appearance5.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
			this.ultraGroupBox2.Appearance = appearance5;
			this.ultraGroupBox2.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
			this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox2.Controls.Add(this.ulblrestopt);
			this.ultraGroupBox2.Controls.Add(this.uoptnRest);
			this.ultraGroupBox2.Controls.Add(this.unumLoanAmt);
			this.ultraGroupBox2.Controls.Add(this.ulblLoanAmt);
			this.ultraGroupBox2.Controls.Add(this.unumIntRate);
			this.ultraGroupBox2.Controls.Add(this.ulblIntRate);
			this.ultraGroupBox2.Controls.Add(this.unumTerm);
			this.ultraGroupBox2.Controls.Add(this.ulblTerm);
			this.ultraGroupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			appearance6.FontData.BoldAsString = "True";
			this.ultraGroupBox2.HeaderAppearance = appearance6;
			this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
			this.ultraGroupBox2.Location = new System.Drawing.Point(11, 11);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(429, 140);
			this.ultraGroupBox2.TabIndex = 0;
			this.ultraGroupBox2.Text = "Calculation &Parameters";
			this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
			// 
			// ultraLabel1
			// 
			appearance12.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance12;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(248, 62);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(41, 15);
			this.ultraLabel1.TabIndex = 8;
			this.ultraLabel1.Text = "(in Rs.)";
			this.ultraLabel1.UseAppStyling = false;
			this.ultraLabel1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ulblrestopt
			// 
			appearance41.BackColor = System.Drawing.Color.Transparent;
			this.ulblrestopt.Appearance = appearance41;
			this.ulblrestopt.AutoSize = true;
			this.ulblrestopt.Location = new System.Drawing.Point(13, 32);
			this.ulblrestopt.Name = "ulblrestopt";
			this.ulblrestopt.Size = new System.Drawing.Size(63, 15);
			this.ulblrestopt.TabIndex = 0;
			this.ulblrestopt.Text = "Rest &Option";
			this.ulblrestopt.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uoptnRest
			// 
			appearance39.BackColor = System.Drawing.Color.Transparent;
			appearance39.BackColorDisabled = System.Drawing.Color.Transparent;
			appearance39.FontData.Name = "Trebuchet MS";
			appearance39.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
			this.uoptnRest.Appearance = appearance39;
			this.uoptnRest.BackColor = System.Drawing.Color.Transparent;
			this.uoptnRest.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uoptnRest.CheckedIndex = 0;
			this.uoptnRest.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.uoptnRest.ItemOrigin = new System.Drawing.Point(3, 3);
			valueListItem1.DataValue = ((System.Byte)(12));
			valueListItem1.DisplayText = "Monthly";
			valueListItem2.DataValue = ((System.Byte)(4));
			valueListItem2.DisplayText = "Quarterly";
			valueListItem3.DataValue = ((System.Byte)(2));
			valueListItem3.DisplayText = "Half Yearly";
			valueListItem4.DataValue = ((System.Byte)(1));
			valueListItem4.DisplayText = "Annual";
			this.uoptnRest.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																					valueListItem1,
																					valueListItem2,
																					valueListItem3,
																					valueListItem4});
			this.uoptnRest.ItemSpacingHorizontal = 3;
			this.uoptnRest.ItemSpacingVertical = 3;
			this.uoptnRest.Location = new System.Drawing.Point(144, 27);
			this.uoptnRest.Name = "uoptnRest";
			this.uoptnRest.Size = new System.Drawing.Size(288, 24);
			this.uoptnRest.TabIndex = 1;
			this.uoptnRest.Text = "Monthly";
			this.uoptnRest.UseAppStyling = false;
			this.uoptnRest.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.uoptnRest.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// unumLoanAmt
			// 
			appearance28.BackColor = System.Drawing.Color.White;
			appearance28.BackColorDisabled = System.Drawing.Color.White;
			appearance28.BorderColor = System.Drawing.Color.DarkGray;
			appearance28.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumLoanAmt.Appearance = appearance28;
			this.unumLoanAmt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
			this.unumLoanAmt.Location = new System.Drawing.Point(147, 57);
			this.unumLoanAmt.MaskInput = "nnnnnnnn";
			this.unumLoanAmt.MaxValue = 99999999;
			this.unumLoanAmt.MinValue = 0;
			this.unumLoanAmt.Name = "unumLoanAmt";
			this.unumLoanAmt.Nullable = true;
			this.unumLoanAmt.NullText = "0";
			this.unumLoanAmt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.unumLoanAmt.PromptChar = ' ';
			this.unumLoanAmt.Size = new System.Drawing.Size(82, 20);
			this.unumLoanAmt.TabIndex = 3;
			this.unumLoanAmt.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumLoanAmt.UseAppStyling = false;
			this.unumLoanAmt.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.unumLoanAmt.ValueChanged += new System.EventHandler(this.unumLoanAmt_ValueChanged);
			// 
			// ulblLoanAmt
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			this.ulblLoanAmt.Appearance = appearance16;
			this.ulblLoanAmt.AutoSize = true;
			this.ulblLoanAmt.Location = new System.Drawing.Point(13, 60);
			this.ulblLoanAmt.Name = "ulblLoanAmt";
			this.ulblLoanAmt.Size = new System.Drawing.Size(119, 15);
			this.ulblLoanAmt.TabIndex = 2;
			this.ulblLoanAmt.Text = "Required &Loan Amount";
			this.ulblLoanAmt.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			// 
			// unumIntRate
			// 
			appearance29.BackColor = System.Drawing.Color.White;
			appearance29.BackColorDisabled = System.Drawing.Color.White;
			appearance29.BorderColor = System.Drawing.Color.DarkGray;
			appearance29.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumIntRate.Appearance = appearance29;
			this.unumIntRate.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
			this.unumIntRate.Location = new System.Drawing.Point(147, 83);
			this.unumIntRate.MaskInput = "nnn.nn";
			this.unumIntRate.MaxValue = 999.99;
			this.unumIntRate.MinValue = 0;
			this.unumIntRate.Name = "unumIntRate";
			this.unumIntRate.Nullable = true;
			this.unumIntRate.NullText = "0";
			this.unumIntRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.unumIntRate.PromptChar = ' ';
			this.unumIntRate.Size = new System.Drawing.Size(82, 20);
			this.unumIntRate.TabIndex = 5;
			this.unumIntRate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumIntRate.UseAppStyling = false;
			this.unumIntRate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.unumIntRate.ValueChanged += new System.EventHandler(this.unumIntRate_ValueChanged);
			// 
			// ulblIntRate
			// 
			appearance15.BackColor = System.Drawing.Color.Transparent;
			this.ulblIntRate.Appearance = appearance15;
			this.ulblIntRate.AutoSize = true;
			this.ulblIntRate.Location = new System.Drawing.Point(13, 86);
			this.ulblIntRate.Name = "ulblIntRate";
			this.ulblIntRate.Size = new System.Drawing.Size(121, 15);
			this.ulblIntRate.TabIndex = 4;
			this.ulblIntRate.Text = "Rate Of &Interest (in %)";
			this.ulblIntRate.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			// 
			// unumTerm
			// 
			appearance30.BackColor = System.Drawing.Color.White;
			appearance30.BackColorDisabled = System.Drawing.Color.White;
			appearance30.BorderColor = System.Drawing.Color.DarkGray;
			appearance30.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumTerm.Appearance = appearance30;
			this.unumTerm.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
			this.unumTerm.Location = new System.Drawing.Point(147, 109);
			this.unumTerm.MaskInput = "nnnnnn";
			this.unumTerm.MaxValue = 999999;
			this.unumTerm.MinValue = 0;
			this.unumTerm.Name = "unumTerm";
			this.unumTerm.Nullable = true;
			this.unumTerm.NullText = "0";
			this.unumTerm.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.unumTerm.PromptChar = ' ';
			this.unumTerm.Size = new System.Drawing.Size(82, 20);
			this.unumTerm.TabIndex = 7;
			this.unumTerm.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumTerm.UseAppStyling = false;
			this.unumTerm.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.unumTerm.ValueChanged += new System.EventHandler(this.unumTerm_ValueChanged);
			// 
			// ulblTerm
			// 
			appearance14.BackColor = System.Drawing.Color.Transparent;
			this.ulblTerm.Appearance = appearance14;
			this.ulblTerm.AutoSize = true;
			this.ulblTerm.Location = new System.Drawing.Point(13, 112);
			this.ulblTerm.Name = "ulblTerm";
			this.ulblTerm.Size = new System.Drawing.Size(83, 15);
			this.ulblTerm.TabIndex = 6;
			this.ulblTerm.Text = "&Term (in Years)";
			this.ulblTerm.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ubtnCalculate
			// 
			appearance3.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
			this.ubtnCalculate.Appearance = appearance3;
			this.ubtnCalculate.Location = new System.Drawing.Point(265, 183);
			this.ubtnCalculate.Name = "ubtnCalculate";
			this.ubtnCalculate.TabIndex = 1;
			this.ubtnCalculate.Text = "&Calculate";
			this.ubtnCalculate.Click += new System.EventHandler(this.ubtnCalculate_Click);
			// 
			// unumEMI
			// 
			appearance31.BackColor = System.Drawing.Color.White;
			appearance31.BackColorDisabled = System.Drawing.Color.White;
			appearance31.BorderColor = System.Drawing.Color.DarkGray;
			appearance31.ForeColorDisabled = System.Drawing.Color.Gray;
			this.unumEMI.Appearance = appearance31;
			this.unumEMI.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
			this.unumEMI.Location = new System.Drawing.Point(158, 184);
			this.unumEMI.MaskInput = "nnnnnnnn";
			this.unumEMI.MaxValue = 99999999;
			this.unumEMI.MinValue = 0;
			this.unumEMI.Name = "unumEMI";
			this.unumEMI.Nullable = true;
			this.unumEMI.NullText = "0";
			this.unumEMI.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.unumEMI.PromptChar = ' ';
			this.unumEMI.ReadOnly = true;
			this.unumEMI.Size = new System.Drawing.Size(82, 20);
			this.unumEMI.TabIndex = 2;
			this.unumEMI.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unumEMI.UseAppStyling = false;
			this.unumEMI.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ulblEMI
			// 
			appearance17.BackColor = System.Drawing.Color.Transparent;
			this.ulblEMI.Appearance = appearance17;
			this.ulblEMI.AutoSize = true;
			this.ulblEMI.Location = new System.Drawing.Point(24, 187);
			this.ulblEMI.Name = "ulblEMI";
			this.ulblEMI.Size = new System.Drawing.Size(23, 15);
			this.ulblEMI.TabIndex = 1;
			this.ulblEMI.Text = "EMI";
			this.ulblEMI.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ulblResult
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance2.ForeColor = System.Drawing.Color.MediumBlue;
			appearance2.TextHAlignAsString = "Center";
			appearance2.TextVAlignAsString = "Middle";
			this.ulblResult.Appearance = appearance2;
			this.ulblResult.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ulblResult.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.InsetSoft;
			this.ulblResult.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			appearance26.BorderColor = System.Drawing.Color.Blue;
			this.ulblResult.HotTrackAppearance = appearance26;
			this.ulblResult.Location = new System.Drawing.Point(11, 157);
			this.ulblResult.Name = "ulblResult";
			this.ulblResult.Size = new System.Drawing.Size(429, 18);
			this.ulblResult.TabIndex = 4;
			this.ulblResult.Text = "Result";
			this.ulblResult.UseAppStyling = false;
			this.ulblResult.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.ulblResult.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// EMICalculator
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(474, 240);
			this.Controls.Add(this.ugrpBox);
			this.IsSaveButtonVisible = false;
			this.Name = "EMICalculator";
			this.Text = "EMICalculator";
			((System.ComponentModel.ISupportInitialize)(this.ugrpBox)).EndInit();
			this.ugrpBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uoptnRest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumLoanAmt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumIntRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumTerm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unumEMI)).EndInit();
			this.ResumeLayout(false);

		}
		#region Formevents
		
		/// <summary>
		/// Computes the annuity instalment per rest period, P·r·(1+r)^n / ((1+r)^n − 1), then
		/// divides it by the months in one rest period so the displayed figure is monthly.
		/// </summary>
		private void ubtnCalculate_Click(object sender, System.EventArgs e)
		{
			decimal						decRestRate				= 0;
			decimal						decTotalPeriods			= 0;
			double						dblNumer				= 0;
			double						dblDenom				= 0;
			byte						bytOption				= 0;		

			//declaration
			try
			{
				//Decalration Sectioin
				ErrorCollection				herrors					= new ErrorCollection();

				//validation
				if ( ( unumLoanAmt.Value == null ) || ( Convert.ToDecimal(Shared.DBLibrary.IsNull( unumLoanAmt.Value, typeof(decimal), 0)) <= 0 ) )
					herrors.Add( new Error( ErrorTypes.Validation, SeverityTypes.Critical, 0, "LoanAmount", "Enter valid Loan Amount.") );

				if ( ( unumIntRate.Value == null ) || ( Convert.ToDecimal(Shared.DBLibrary.IsNull( unumIntRate.Value, typeof(decimal), 0)) <= 0 ) )
					herrors.Add( new Error( ErrorTypes.Validation, SeverityTypes.Critical, 0, "InterestRate", "Enter valid Interest Rate.") );

				if ( ( unumTerm.Value == null ) || ( Convert.ToDecimal(Shared.DBLibrary.IsNull( unumTerm.Value, typeof(decimal), 0)) <= 0 ) )
					herrors.Add( new Error( ErrorTypes.Validation, SeverityTypes.Critical, 0, "Term", "Enter valid Term.") );

				// All three checks run before this throw, so every invalid field is reported at
				// once.
				if ( herrors.Filter( ErrorTypes.Validation ).Count > 0 )
					throw new Bralerio.AppServices.Exception.Exception ( herrors );
				
				// The periodic rate is the annual percentage divided by 100 and by the periods per
				// year taken from the selected option.
				bytOption							= Convert.ToByte( uoptnRest.Value );
				decRestRate							= Convert.ToDecimal(unumIntRate.Value)/100/bytOption;
				// Number of rest periods over the whole term.
				decTotalPeriods						= Convert.ToDecimal(unumTerm.Value) * bytOption;
				// The loan amount is converted to a whole number first. Monthly example: 100000 at
				// 12% for 1 year gives r = 0.01, n = 12 and (1.01)^12 ≈ 1.126825, so the numerator
				// ≈ 1126.83.
				dblNumer							= Convert.ToInt32(unumLoanAmt.Value) * Math.Pow(1 + Convert.ToDouble(decRestRate), Convert.ToDouble(decTotalPeriods)) * Convert.ToDouble(decRestRate);
				// 12/bytOption is integer division giving months per rest period: 1, 3, 6 or 12.
				// In the example the denominator ≈ 0.126825 × 1, giving ≈ 8884.88, shown as 8885.
				// Quarterly gives r = 0.03, n = 4 and 3376.53 / (0.125509 × 3) ≈ 8967.6, shown as
				// 8968.
				dblDenom							= (Math.Pow(1 + Convert.ToDouble(decRestRate), Convert.ToDouble(decTotalPeriods)) - 1) * (12/bytOption);
				// Math.Round with no mode rounds to the nearest whole number, with midpoints going
				// to even.
				unumEMI.Value						= Math.Round(dblNumer/dblDenom);
			}
			catch( Bralerio.AppServices.Exception.Exception ex )
			{
				// Validation failures are marked per field, and any other application exception
				// goes to ProcessError.
				if( ex.Errors.Filter( ErrorTypes.Validation ).Count > 0 )
				{
					int			intIndex			= 0;

					foreach( Error error in ex.Errors.Filter( ErrorTypes.Validation ))
					{
						switch ( error.ErrorSource.Trim( ) )
						{
							case "LoanAmount":
								errorProvider.SetError(unumLoanAmt, error.ErrorMessage);
								// intIndex counts the errors handled so far, so focus goes only to
								// the field of the first error the filter returns.
								if ( intIndex == 0 )
									unumLoanAmt.Focus( );
								break;
							case "InterestRate":
								errorProvider.SetError(unumIntRate, error.ErrorMessage);
								if ( intIndex == 0 )
									unumIntRate.Focus( );
								break;
							case "Term":
								errorProvider.SetError(unumTerm, error.ErrorMessage);
								if ( intIndex == 0 )
									unumTerm.Focus( );
								break;
						}
						intIndex++;
					}
				}
				else
					ProcessError( ex );
			}
			catch( System.Exception ex )
			{
				ProcessError( ex );
			}
		}

		private void unumLoanAmt_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Clears this field's error mark once its value changes, so a mark left by a
				// failed calculation goes away after editing.
				errorProvider.SetError(unumLoanAmt,"");
			}
			catch( System.Exception ex )
			{
				ProcessError( ex );
			}
		}

		private void unumIntRate_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				errorProvider.SetError(unumIntRate,"");
			}
			catch( System.Exception ex )
			{
				ProcessError( ex );
			}
		}

		private void unumTerm_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				errorProvider.SetError(unumTerm,"");
			}
			catch( System.Exception ex )
			{
				ProcessError( ex );
			}
		}
		#endregion

		private void ubtnclr_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Null leaves each editor empty, shown as its "0" null text. The result is cleared
				// too, so an old instalment is not left beside new inputs.
				unumLoanAmt.Value							= null;
				unumIntRate.Value							= null;
				unumTerm.Value								= null;
				unumEMI.Value								= null;
			}
			catch( System.Exception ex )
			{
				ProcessError( ex );
			}
		}
	}
}
