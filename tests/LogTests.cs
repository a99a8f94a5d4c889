/*
 * Exercises the log box's context menu without starting a Device. Two presses with empty boxes
 * first put two refusals in the log, then Copy and Clear are run through the menu items.
 */
using System.Windows.Forms;
using Xunit;

namespace Gate.Tests
{
    public class LogTests
    {
        [Fact]
        public void CopiesAndClearsTheLog()
        {
            using (App app = new App())
            {
                app.Run("buttonAdd", "Не указан номер телефона");
                app.Run("buttonRemoteRxSave", "Не указан код пульта");
                ContextMenuStrip menu = app.Get<TextBox>("textBox1").ContextMenuStrip;

                // Selects exactly the 24 characters of the first message, so Copy takes only the
                // selection.
                app.Do(() => app.Get<TextBox>("textBox1").Select(app.Log.IndexOf("Не указан номер"), 24));
                app.Do(() => menu.Items["toolStripMenuItemCopy"].PerformClick());
                Assert.Equal("Не указан номер телефона", app.Do(() => Clipboard.GetText()));

                // With an empty selection, Copy takes the whole log, as the next assert expects.
                app.Do(() => app.Get<TextBox>("textBox1").Select(0, 0));
                app.Do(() => menu.Items["toolStripMenuItemCopy"].PerformClick());
                Assert.Equal(app.Log, app.Do(() => Clipboard.GetText()));

                // Clear must leave the log empty.
                app.Do(() => menu.Items["toolStripMenuItemClear"].PerformClick());
                Assert.Equal("", app.Log);
            }
        }
    }
}
