/*
 * Checks the country code against a device started with default options. Each button press is
 * judged by the log line it adds, and a read also fills the code box.
 */
using System.Windows.Forms;
using Xunit;

namespace Gate.Tests
{
    public class CountryCodeTests
    {
        [Fact]
        public void ReadsTheCountryCode()
        {
            using (new Device())
            using (App app = new App())
            {
                app.Run("buttonGetCountry", "Считан код страны: +7");
                Assert.Equal("+7", app.Do(() => app.Get<TextBox>("textBoxCountryCode").Text));
            }
        }

        [Fact]
        public void SetsTheCountryCode()
        {
            using (new Device())
            using (App app = new App())
            {
                // With the box still empty, setting is refused before any code is typed.
                app.Run("buttonSetCountry", "Пустое поле кода");
                app.Type("textBoxCountryCode", "+380");
                app.Run("buttonSetCountry", "Установлен код страны: +380");
                // Emptying the box first means the +380 read back comes from the device and not
                // from the typed text.
                app.Type("textBoxCountryCode", "");
                app.Run("buttonGetCountry", "Считан код страны: +380");
            }
        }
    }
}
