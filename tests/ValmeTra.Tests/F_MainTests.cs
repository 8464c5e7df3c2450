/*
 * Checks F_Main on its own. btnShowOrders depends on complete stored settings, the day buttons
 * shift GetCurrentDate, btnClose hides the form and btnAbout opens F_About.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ValmeTra.Tests
{
    public class F_MainTests
    {
        [Fact]
        public void PokazZamowieniaTylkoGdyUstawieniaSaPelne()
        {
            Ui.Run(() =>
            {
                Ui.Ustawienia();
                F_Main main = Ui.Glowne();
                Assert.True(Ui.Pole<Button>(main, "btnShowOrders").Enabled);
                // Each F_Main is disposed before the settings change, so every case is checked on
                // a new form built after that change.
                main.Dispose();

                Ui.UsunUstawienia();
                main = Ui.Glowne();
                Assert.False(Ui.Pole<Button>(main, "btnShowOrders").Enabled);
                main.Dispose();

                Ui.Ustawienia();
                // All settings but Pwd are present here. DeleteValue throws if the value is
                // missing, so this relies on Ui.Ustawienia having written Pwd just above.
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\sybeVo\ValmeTra", true).DeleteValue("Pwd");
                main = Ui.Glowne();
                Assert.False(Ui.Pole<Button>(main, "btnShowOrders").Enabled);
            });
        }

        [Fact]
        public void DataPrzesuwanaStrzalkamiIZakonczZamyka()
        {
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                Assert.Equal(DateTime.Today, main.GetCurrentDate());
                Ui.Klik(main, "btnOneDayLess");
                Ui.Klik(main, "btnOneDayLess");
                // Two steps back and one forward leave the date one day before today.
                Assert.Equal(DateTime.Today.AddDays(-2), main.GetCurrentDate());
                Ui.Klik(main, "btnOneDayMore");
                Assert.Equal(DateTime.Today.AddDays(-1), main.GetCurrentDate());
                Ui.Klik(main, "btnClose");
                Assert.False(main.Visible);
            });
        }

        [Fact]
        public void OProgramieOtwieraSieIZamyka()
        {
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                // otwarte shows the F_About handler really ran; without it, the asserts inside
                // could be skipped unnoticed.
                bool otwarte = false;
                Ui.Gdy<F_About>(f =>
                {
                    otwarte = true;
                    Assert.Contains("ValmeTra", Ui.Pole<Label>(f, "lblNazwa").Text);
                    Assert.Equal("Wersja 1.0.0.0", Ui.Pole<Label>(f, "lblWersja").Text);
                    Ui.Klik(f, "btnClose");
                });
                Ui.Klik(main, "btnAbout");
                Assert.True(otwarte);
            });
        }
    }
}
