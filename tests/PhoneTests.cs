/*
 * Drives the phone number tab against a device process, judging each step by the log line it adds.
 * Device options change the device's replies: with --no-admin a write is refused, and an info
 * reply without counts must still allow a check. Read and written lists go through the PhoneTable
 * dialog, which is found, filled and pressed through App's helpers while the device job waits on
 * it.
 */
using System.Windows.Forms;
using Xunit;

namespace Gate.Tests
{
    public class PhoneTests
    {
        [Fact]
        public void AddsANumberOnce()
        {
            using (new Device())
            using (App app = new App())
            {
                // The first press, with the box empty, is refused before anything is written.
                app.Run("buttonAdd", "Не указан номер телефона");
                app.Type("textBoxAdd", "+79990001122");
                app.Run("buttonAdd", "Номер записан");
                // The same number a second time is refused, so the device keeps one copy.
                app.Run("buttonAdd", "Номер не записан или уже существует");
            }
        }

        [Fact]
        public void AddNeedsAnAdministratorNumber()
        {
            using (new Device("--no-admin"))
            using (App app = new App())
            {
                app.Type("textBoxAdd", "+79990001122");
                app.Run("buttonAdd", "Запись невозможна. Не записан номер администратора");
            }
        }

        [Fact]
        public void ChecksANumber()
        {
            using (new Device())
            using (App app = new App())
            {
                app.Type("textBoxAdd", "+79990001122");
                // Typing into the add box also fills the check box, and the checks below rely on
                // that.
                Assert.Equal("+79990001122", app.Do(() => app.Get<TextBox>("textBoxCheck").Text));
                app.Run("buttonCheck", "Номер отсутствует");
                app.Run("buttonAdd", "Номер записан");
                app.Run("buttonCheck", "Номер присутствует");
            }
        }

        [Fact]
        public void ChecksANumberWhenTheInfoReplyHoldsNoCounts()
        {
            // With an info reply that holds no counts, a check must still end with its usual
            // answer.
            using (new Device("--info PHONE-,REMOTE-"))
            using (App app = new App())
            {
                app.Type("textBoxCheck", "+79990001122");
                app.Run("buttonCheck", "Номер отсутствует");
            }
        }

        [Fact]
        public void DeletesANumber()
        {
            using (new Device())
            using (App app = new App())
            {
                app.Type("textBoxAdd", "+79990001122");
                app.Run("buttonAdd", "Номер записан");
                app.Type("textBoxDelete", "+79990001122");
                app.Run("buttonDelete", "Номер удален");
                // A second delete fails because the number is gone; the check box still holds it
                // from the first typing, so the check tests that very number.
                app.Run("buttonDelete", "Номер не удален или не существует");
                Assert.Equal("+79990001122", app.Do(() => app.Get<TextBox>("textBoxCheck").Text));
                app.Run("buttonCheck", "Номер отсутствует");
            }
        }

        [Fact]
        public void ErasesTheNumbersOnlyWhenConfirmed()
        {
            using (new Device())
            using (App app = new App())
            {
                app.Type("textBoxAdd", "+79990001122");
                app.Run("buttonAdd", "Номер записан");
                Form box;
                // Click does not wait, so the confirmation box is awaited and answered from this
                // thread; No must leave the memory as it was.
                app.Click("buttonDeleteAll");
                App.Box(out box);
                App.Press(box, "No");
                app.WaitLog("Очистка памяти отменена");
                app.Run("buttonCheck", "Номер присутствует");
                app.Click("buttonDeleteAll");
                App.Box(out box);
                App.Press(box, "Yes");
                app.WaitLog("Память номеров очищена");
                app.Run("buttonCheck", "Номер отсутствует");
            }
        }

        [Fact]
        public void ReadsTheNumbersIntoTheTable()
        {
            using (new Device())
            using (App app = new App())
            {
                app.Type("textBoxAdd", "+79990001122");
                app.Run("buttonAdd", "Номер записан");
                app.Type("textBoxAdd", "+79990003344");
                app.Run("buttonAdd", "Номер записан");

                // ClearLog keeps the log short before a read table opens, for the reason given on
                // it.
                app.ClearLog();
                app.Click("buttonReadAll");
                PhoneTable table = App.Table();
                // The read summary is in the log once the table shows: two numbers, 98 places
                // free.
                Assert.Contains("Номера считаны. Всего 2, свободно 98", app.Log);

                // Row 0 carries the tag of the entry as read, so Delete sends the delete command
                // to the device at once.
                App.DeleteRow(table, 0);
                app.WaitLog("Номер удален");
                App.Press(table, "buttonOK");
                // OK writes every remaining row back; the deleted number must not be written after
                // its deletion, which the substring taken from the deletion line checks.
                string log = app.WaitLog("Все номера переданы в устройство");
                Assert.Contains("Запись номера +79990003344", log);
                Assert.DoesNotContain("Запись номера +79990001122", log.Substring(log.IndexOf("Номер удален")));

                app.Type("textBoxCheck", "+79990001122");
                app.Run("buttonCheck", "Номер отсутствует");
            }
        }

        [Fact]
        public void AddsAList()
        {
            using (new Device())
            using (App app = new App())
            {
                app.Click("buttonAddList");
                // Cancel on an empty table writes nothing and logs the cancel.
                App.Press(App.Table(), "buttonCancel");
                app.WaitLog("Запись номеров отменена");

                app.Click("buttonAddList");
                PhoneTable table = App.Table();
                // The padded row and the empty row test OK's trimming: Phones gets two entries in
                // table order, and they are written in that order.
                App.Rows(table, " +79990001122 ", "", "+79990003344");
                App.Press(table, "buttonOK");
                string log = app.WaitLog("Все номера переданы в устройство");
                Assert.Equal(new[] { "+79990001122", "+79990003344" }, table.Phones);
                Assert.True(log.IndexOf("Запись номера +79990001122") < log.IndexOf("Запись номера +79990003344"));
                app.Type("textBoxCheck", "+79990003344");
                app.Run("buttonCheck", "Номер присутствует");
            }
        }
    }
}
