using System.Windows.Forms;

namespace Gate
{
    /// <summary>
    /// A text box for phone numbers and the country code. The device stores numbers as '+' and
    /// digits, so only those and control keys (backspace, copy, paste) get through.
    /// </summary>
    public class TextBoxPhone : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '+' && !char.IsControl(e.KeyChar))
                e.Handled = true;

            base.OnKeyPress(e);
        }
    }
}
