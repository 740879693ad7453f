/*
 * Provides a DevExpress text editor whose settings live in a custom repository item; the editor's
 * own properties forward to that item, so both read and write one store. For number types, key
 * filtering limits what can be typed. EditValue parses Text in the current culture on each read
 * and formats it on each write. Leaving the editor clamps the value into range and posts a
 * warning.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>What a <see cref="BrarovoTextEdit"/> accepts; every type but String keeps a decimal EditValue.</summary>
    public enum DataType
    {
        String,
        Decimal,
        NaturalNumber
    }

    /// <summary>Settings of a <see cref="BrarovoTextEdit"/>.</summary>
    public class RepositoryItemBrarovoTextEdit : RepositoryItemTextEdit
    {
        public DataType DataType { get; set; }
        /// <summary>
        /// Negatives are allowed unless this is turned off; when off, OnValidated raises the lower
        /// bound to at least 0.
        /// </summary>
        public bool AllowNegativNumber { get; set; } = true;
        public DefaultBoolean AllowNullInput { get; set; }
        /// <summary>
        /// The default range is -100,000,000 to 100,000,000.
        /// </summary>
        public decimal MinDecimalValue { get; set; } = -100000000m;
        public decimal MaxDecimalValue { get; set; } = 100000000m;
        public bool SelectAllOnEnter { get; set; }
        public string ErrorCaption { get; set; } = "";
        public string ErrorMessage { get; set; } = "";
        public bool ClearValueOnProprtiesChange { get; set; }
    }

    /// <summary>
    /// A text editor for strings or numbers. For a number type only digits (and for Decimal the decimal
    /// separator and, when allowed, a minus) can be typed; EditValue is the decimal typed, null when empty,
    /// or 0 when empty and null input is not allowed. A value outside Min/MaxDecimalValue is brought into range
    /// when the editor is left, and ErrorMessage is shown under ErrorCaption.
    /// </summary>
    public class BrarovoTextEdit : TextEdit
    {
        /// <summary>
        /// The base receives a fresh RepositoryItemBrarovoTextEdit, and the cast in Properties
        /// depends on that item type.
        /// </summary>
        public BrarovoTextEdit() : base(new RepositoryItemBrarovoTextEdit())
        {
        }

        /// <summary>
        /// The new keyword hides the base Properties only for callers typed as BrarovoTextEdit;
        /// both return the same item object.
        /// </summary>
        public new RepositoryItemBrarovoTextEdit Properties { get { return (RepositoryItemBrarovoTextEdit)base.Properties; } }

        public DataType DataType { get { return Properties.DataType; } set { Properties.DataType = value; } }
        public bool AllowNegativNumber { get { return Properties.AllowNegativNumber; } set { Properties.AllowNegativNumber = value; } }
        public DefaultBoolean AllowNullInput { get { return Properties.AllowNullInput; } set { Properties.AllowNullInput = value; } }
        public decimal MinDecimalValue { get { return Properties.MinDecimalValue; } set { Properties.MinDecimalValue = value; } }
        public decimal MaxDecimalValue { get { return Properties.MaxDecimalValue; } set { Properties.MaxDecimalValue = value; } }
        public bool SelectAllOnEnter { get { return Properties.SelectAllOnEnter; } set { Properties.SelectAllOnEnter = value; } }

        private bool IsNumber { get { return DataType != DataType.String; } }

        public override object EditValue
        {
            get
            {
                if (!IsNumber)
                    return Text;
                decimal value;
                if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                    return value;
                // Empty or unparsable text gives null. Only AllowNullInput False gives 0 instead;
                // Default and True both give null.
                return AllowNullInput == DefaultBoolean.False ? 0m : (object)null;
            }
            set
            {
                if (IsNumber && value != null && !(value is string))
                {
                    var format = Properties.DisplayFormat.FormatString ?? "";
                    // A display format "n2" becomes "F2", so 1234.5 is written as "1234.50" with
                    // no group separators. Any other format, or none, uses "G". A string value
                    // skips this and is written as is.
                    Text = Convert.ToDecimal(value).ToString(format.StartsWith("n") ? "F" + format.Substring(1) : "G", CultureInfo.CurrentCulture);
                }
                else
                    Text = value?.ToString() ?? "";
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Control keys such as Backspace, and digits, always pass for every number type.
            if (!IsNumber || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            var format = NumberFormatInfo.CurrentInfo;
            // The decimal separator is accepted only while Text has none yet. The minus sign is
            // accepted only at caret position 0 and when negatives are allowed. NaturalNumber
            // refuses both, leaving digits only.
            bool allowed = DataType == DataType.Decimal
                && (e.KeyChar.ToString() == format.NumberDecimalSeparator && !Text.Contains(format.NumberDecimalSeparator)
                    || e.KeyChar.ToString() == format.NegativeSign && AllowNegativNumber && SelectionStart == 0);
            e.Handled = !allowed;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (SelectAllOnEnter)
                SelectAll();
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            // Blank text is left alone, so EditValue stays null, or 0 when null input is off,
            // instead of being clamped.
            if (!IsNumber || Text.Trim().Length == 0)
                return;
            decimal value;
            bool parsed = decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value);
            // Example: Min -100,000,000, Max 100,000,000, negatives off. The lower bound is Max(0,
            // Min) = 0, so -5 becomes 0 and 150,000,000 becomes 100,000,000. When parsing fails,
            // value is 0 and is clamped like any other number.
            var clamped = Math.Max(AllowNegativNumber ? MinDecimalValue : Math.Max(0, MinDecimalValue), Math.Min(MaxDecimalValue, value));
            // Text that did not parse is rewritten even when 0 lies in range, because parsed is
            // false.
            if (parsed && clamped == value)
                return;
            EditValue = clamped;
            // The warning is posted with BeginInvoke, so it shows after validation has returned.
            // It appears only when ErrorMessage is non-empty; ErrorCaption may be empty.
            if (Properties.ErrorMessage.Length > 0)
                BeginInvoke((Action)(() => MessageBox.Show(FindForm(), Properties.ErrorMessage, Properties.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning)));
        }
    }
}
