/*
 * Covers the remote tab: receiving a code the device reports, saving, checking and deleting it,
 * reading and writing lists through the table, and erasing. A device started with --no-remote
 * answers the remote and country code buttons with a refusal box instead.
 */
using System.Windows.Forms;
using Xunit;

namespace Gate.Tests
{
    public class RemoteTests
    {
        [Fact]
        public void ReceivesARemotePressed()
        {
            using (Device device = new Device())
            using (App app = new App())
            {
                // With no remote pressed, the first receive ends as not received.
                app.Run("buttonRx", "Пульт не принят");
                app.Click("buttonRx");
                // Waits for the second waiting line, so the code is sent only once the new receive
                // listens.
                app.WaitLog("Ожидание пульта", 2);
                // The code goes to the device process's input; the receive then logs it and fills
                // textBoxRemoteRx.
                device.Press("A1B2C3");
                app.WaitLog("Принят пульт: A1B2C3");
                Assert.Equal("A1B2C3", app.Do(() => app.Get<TextBox>("textBoxRemoteRx").Text));
            }
        }

        [Fact]
        public void SavesChecksAndDeletesTheCode()
        {
            using (new Device())
            using (App app = new App())
            {
                app.Run("buttonRemoteRxSave", "Не указан код пульта");
                app.Type("textBoxRemoteRx", "A1B2C3");
                // Checking before saving gives absent, so the later present comes from the save.
                app.Run("buttonRemoteRxCheck", "Пульт отсутствует");
                app.Run("buttonRemoteRxSave", "Пульт записан");
                // Saving the same code again is refused, and a second delete below fails the same
                // way.
                app.Run("buttonRemoteRxSave", "Пульт не записан или уже существует");
                app.Run("buttonRemoteRxCheck", "Пульт присутствует");
                app.Run("buttonRemoteRxDelete", "Пульт удален");
                app.Run("buttonRemoteRxDelete", "Пульт не удален или не существует");
            }
        }

        [Fact]
        public void ReadsTheRemotesIntoTheTable()
        {
            using (new Device())
            using (App app = new App())
            {
                app.Type("textBoxRemoteRx", "A1B2C3");
                app.Run("buttonRemoteRxSave", "Пульт записан");
                app.Type("textBoxRemoteRx", "D4E5F6");
                app.Run("buttonRemoteRxSave", "Пульт записан");

                app.ClearLog();
                app.Click("buttonRemoteRead");
                PhoneTable table = App.Table();
                // Two remotes were saved, so the summary reads two with 98 free.
                Assert.Contains("Пульты считаны. Всего 2, свободно 98", app.Log);
                // The box still holds D4E5F6, so the final check expects the deleted row 1 to be
                // that code.
                App.DeleteRow(table, 1);
                app.WaitLog("Пульт удален");
                App.Press(table, "buttonOK");
                app.WaitLog("Все пульты переданы в устройство");
                app.Run("buttonRemoteRxCheck", "Пульт отсутствует");
            }
        }

        [Fact]
        public void AddsAList()
        {
            using (new Device())
            using (App app = new App())
            {
                app.Click("buttonRemoteWrite");
                // Cancel on the empty table writes nothing and logs the cancel.
                App.Press(App.Table(), "buttonCancel");
                app.WaitLog("Запись пультов отменена");

                app.Click("buttonRemoteWrite");
                PhoneTable table = App.Table();
                // Both codes are written; checking the second confirms the whole list reached the
                // device.
                App.Rows(table, "A1B2C3", "D4E5F6");
                App.Press(table, "buttonOK");
                app.WaitLog("Все пульты переданы в устройство");
                app.Type("textBoxRemoteRx", "D4E5F6");
                app.Run("buttonRemoteRxCheck", "Пульт присутствует");
            }
        }

        [Fact]
        public void ErasesTheRemotes()
        {
            using (new Device())
            using (App app = new App())
            {
                app.Type("textBoxRemoteRx", "A1B2C3");
                app.Run("buttonRemoteRxSave", "Пульт записан");
                Form box;
                app.Click("buttonRemoteErase");
                App.Box(out box);
                // Yes confirms the erase; the check afterwards finds the saved code gone.
                App.Press(box, "Yes");
                app.WaitLog("Память пультов очищена");
                app.Run("buttonRemoteRxCheck", "Пульт отсутствует");
            }
        }

        [Fact]
        public void ABoardWithoutRemotesRefuses()
        {
            using (new Device("--no-remote"))
            using (App app = new App())
            {
                Form box;
                // Each refusal is a message box whose text App.Box reads; it is closed with OK
                // before the next click, which waits for the tabs to be enabled again.
                app.Click("buttonRx");
                Assert.Equal("Устройство не поддерживает работу с пультами", App.Box(out box));
                App.Press(box, "OK");
                app.Click("buttonGetCountry");
                Assert.Equal("Устройство не поддерживает код страны", App.Box(out box));
                App.Press(box, "OK");
            }
        }
    }
}
