namespace Infragistics.Win.UltraWinGrid { public class UltraCombo : System.Windows.Forms.Control { protected virtual void OnValueChanged(System.EventArgs e) {} } }
