/*
 * Checks F_Configuration against the settings stored in the registry and the database connection
 * they describe. Saving valid values stores them and enables btnShowOrders on F_Main. A wrong
 * password reports a connection error with the password masked, and cancelling changes nothing.
 * Each test first sets or removes the stored settings itself, then opens the form through
 * btnConfigure with a Ui.Gdy handler in place. It checks the registry values under Ui.Klucz after
 * Ui.Run returns.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ValmeTra.Tests
{
    public class F_ConfigurationTests
    {
        /// <summary>
        /// Fills the four connection fields; only the password varies between tests. The database
        /// name comes from Baza.Nazwa, so it matches the SQLDB value asserted later.
        /// </summary>
        private static void Wypelnij(F_Configuration f, string haslo)
        {
            Ui.Pole<TextBox>(f, "tbServer").Text = "127.0.0.1";
            Ui.Pole<TextBox>(f, "tbDB").Text = Baza.Nazwa;
            Ui.Pole<TextBox>(f, "tbLogin").Text = "valmetra";
            Ui.Pole<TextBox>(f, "tbPwd").Text = haslo;
        }

        [Fact]
        public void ZapiszIZamknijZapisujeLaczyIOdblokowujeZamowienia()
        {
            // Without stored settings, btnShowOrders starts disabled, so its enabling after the
            // save shows the save took effect.
            Ui.UsunUstawienia();
            string komunikat = null;
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                Assert.False(Ui.Pole<Button>(main, "btnShowOrders").Enabled);
                Ui.Gdy<F_Configuration>(f =>
                {
                    Wypelnij(f, "valmetra");
                    Ui.Pole<TextBox>(f, "tbPrefixKoduWag").Text = "28";
                    Ui.Pole<CheckBox>(f, "cbEANBezCyfry").Checked = true;
                    Ui.Klik(f, "btnSaveExit");
                });
                Ui.GdyKomunikat(t => komunikat = t);
                Ui.Klik(main, "btnConfigure");
                Assert.True(Ui.Pole<Button>(main, "btnShowOrders").Enabled);

                Ui.Gdy<F_Configuration>(f =>
                {
                    Assert.Equal("127.0.0.1", Ui.Pole<TextBox>(f, "tbServer").Text);
                    Assert.Equal("valmetra", Ui.Pole<TextBox>(f, "tbPwd").Text);
                    Assert.Equal("28", Ui.Pole<TextBox>(f, "tbPrefixKoduWag").Text);
                    Assert.True(Ui.Pole<CheckBox>(f, "cbEANBezCyfry").Checked);
                    Assert.False(Ui.Pole<CheckBox>(f, "cbWagaZero").Checked);
                    Ui.Klik(f, "btnCancelExit");
                });
                Ui.Klik(main, "btnConfigure");
            });
            // komunikat stays null because a successful save shows no message. The unchecked
            // cbWagaZero is stored as 0 and the checked cbEANBezCyfry as 1.
            Assert.Null(komunikat);
            Assert.Equal(Baza.Nazwa, Registry.GetValue(Ui.Klucz, "SQLDB", null));
            Assert.Equal("1", Registry.GetValue(Ui.Klucz, "EANBezCyfryKontrolnej", null));
            Assert.Equal("0", Registry.GetValue(Ui.Klucz, "WagaZeroNaIlosc", null));
        }

        [Fact]
        public void ZleHasloPokazujeBladPolaczeniaBezHasla()
        {
            Ui.UsunUstawienia();
            string komunikat = null;
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                Ui.Gdy<F_Configuration>(f =>
                {
                    Wypelnij(f, "zle-haslo");
                    Ui.Klik(f, "btnSaveExit");
                });
                Ui.GdyKomunikat(t => komunikat = t);
                Ui.Klik(main, "btnConfigure");
            });
            Assert.StartsWith("Błąd połączenia", komunikat);
            Assert.Contains("Initial Catalog=" + Baza.Nazwa, komunikat);
            // The message carries the connection string with the catalog name but shows the
            // password as five asterisks and never the typed value.
            Assert.Contains("Password=*****", komunikat);
            Assert.DoesNotContain("zle-haslo", komunikat);
        }

        [Fact]
        public void AnulujNicNieZapisuje()
        {
            Ui.Ustawienia();
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                Ui.Gdy<F_Configuration>(f =>
                {
                    Ui.Pole<TextBox>(f, "tbServer").Text = "inny-serwer";
                    // Changing the server and clearing the password before btnCancelExit must
                    // leave both stored values as they were and keep btnShowOrders enabled.
                    Ui.Pole<TextBox>(f, "tbPwd").Text = "";
                    Ui.Klik(f, "btnCancelExit");
                });
                Ui.Klik(main, "btnConfigure");
                Assert.True(Ui.Pole<Button>(main, "btnShowOrders").Enabled);
            });
            Assert.Equal("127.0.0.1", Registry.GetValue(Ui.Klucz, "SQLServer", null));
            Assert.Equal("valmetra", Registry.GetValue(Ui.Klucz, "Pwd", null));
        }
    }
}
