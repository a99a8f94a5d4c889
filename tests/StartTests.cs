/*
 * xUnit tests that start the application through App, drive its controls by name and check the
 * window title, icon, tabs, status text, message box and log. Each device-search test opens a
 * Device scope before the App, so the App is disposed first and the Device last.
 */
using System.Windows.Forms;
using Xunit;

namespace Gate.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensTheWindow()
        {
            using (App app = new App())
            {
                // Form state is read through app.Do, which takes a lambda and returns its value to
                // the assertion.
                Assert.Equal("Вектор - Ворота v.1.0.0", app.Do(() => app.Form.Text));
                Assert.NotNull(app.Do(() => app.Form.Icon));
                Assert.Equal(2, app.Do(() => app.Get<TabControl>("tabControl1").TabCount));
                Assert.Equal("Готов", app.Do(() => app.Get<StatusStrip>("statusStrip1").Items["toolStripStatusLabel1"].Text));
            }
        }

        [Fact]
        public void DeviceSearchFindsThePortOfAKnownDevice()
        {
            using (new Device("COM7 --vid-pid 1A86/55D4"))
            using (App app = new App())
            {
                app.Type("textBoxCheck", "+79990001122");
                app.Run("buttonCheck", "Номер отсутствует");
                Assert.Contains("Найдено устройство на порте COM7", app.Log);
            }
        }

        [Fact]
        public void DeviceSearchWithNothingAttachedFails()
        {
            // A null Device argument is the nothing-attached case, so the search must report
            // failure.
            using (new Device(null))
            using (App app = new App())
            {
                app.Type("textBoxCheck", "+79990001122");
                // Click is used instead of Run because an error box is expected; its text is
                // checked and OK is pressed before the log is read.
                app.Click("buttonCheck");
                Form box;
                Assert.Equal("Не удалось выполнить операцию", App.Box(out box));
                App.Press(box, "OK");
                Assert.Contains("Устройство не найдено", app.Log);
            }
        }
    }
}
