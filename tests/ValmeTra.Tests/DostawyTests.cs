/*
 * Drives the supplier-order screens. Each test starts at F_Main and opens the forms through clicks
 * or Ui.Pokaz. It reaches private controls and the zamowieniaDataSet through Ui.Pole, then checks
 * both the grid tables and the rows left in zam_Dostawy and zam_DostawySzcz through Baza.Wartosc.
 * A handler passed to Ui.Gdy is set up before the click that opens its form, and nested handlers
 * follow the order in which the forms open. Values read inside Ui.Run are kept in locals and
 * asserted after it returns.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace ValmeTra.Tests
{
    public class DostawyTests
    {
        /// <summary>
        /// xUnit creates a new instance for every fact, so Baza.Odtworz and Ui.Ustawienia run
        /// before each test. The counts, IDs and quantities asserted below depend on the state they
        /// leave.
        /// </summary>
        public DostawyTests()
        {
            Baza.Odtworz();
            Ui.Ustawienia();
        }

        /// <summary>
        /// Picks a table by name from the form's private zamowieniaDataSet field.
        /// DataTableCollection returns null for an unknown name, so a misspelt name fails later
        /// with a NullReferenceException rather than here.
        /// </summary>
        private static DataTable Tabela(Form f, string nazwa)
        {
            return Ui.Pole<ZamowieniaDataSet>(f, "zamowieniaDataSet").Tables[nazwa];
        }

        /// <summary>
        /// Joins the position label, the name label and the quantity into one string, so a test can
        /// check the shown item with a single assert. decimal.Parse uses the current culture and
        /// throws on empty or unreadable text. The 0.### format drops trailing zeros, so 20.000
        /// prints as 20 and 7.500 as 7.5.
        /// </summary>
        private static string Pozycja(Form f)
        {
            return Ui.Pole<Label>(f, "lblPozycja").Text + " " + Ui.Pole<Label>(f, "lblNazwaDisp").Text + " " + decimal.Parse(Ui.Pole<TextBox>(f, "tbIlosc").Text).ToString("0.###");
        }

        /// <summary>
        /// The cast unboxes the scalar, so it throws when the row is missing or the column comes
        /// back as any type other than decimal.
        /// </summary>
        private static decimal Ilosc(int id)
        {
            return (decimal)Baza.Wartosc("SELECT Ilosc FROM zam_DostawySzcz WHERE ID = @p0", id);
        }

        /// <summary>
        /// Calls the protected Control.OnKeyPress through reflection, so the form's KeyPress
        /// handlers run on tbIlosc as for a typed key. It returns Handled, where true means the key
        /// was refused. The call never changes the box's text.
        /// </summary>
        private static bool Klawisz(Form f, char znak)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(znak);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Pole<TextBox>(f, "tbIlosc"), new object[] { e });
            return e.Handled;
        }

        [Fact]
        public void ListaZamowienDostawcowOtworzIUsun()
        {
            string otwarta = null, dwuklik = null;
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                Ui.Gdy<F_ListaDostaw>(l =>
                {
                    Assert.Equal("Data:" + DateTime.Today.ToString("dd-MM-yyyy"), Ui.Pole<Label>(l, "lblData").Text);
                    DataTable t = Tabela(l, "zam_DostawyLista");
                    Assert.Equal(2, t.Rows.Count);
                    Assert.Equal("ZM-KRAK", t.Rows[0]["Akronim"]);
                    Assert.Equal("ZD/2", t.Rows[1]["NrZam"]);
                    Ui.Gdy<F_ListaDostawSzczPoj>(p => { otwarta = Pozycja(p); Ui.Klik(p, "btnBack"); });
                    Ui.Klik(l, "btnWybierz");
                    DataGrid dg = Ui.Pole<DataGrid>(l, "dgMain");
                    // Row 1 stays current after the double click, so btnUsun below deletes the
                    // second order, the one the database asserts check as ID 2.
                    dg.CurrentRowIndex = 1;
                    Ui.Gdy<F_ListaDostawSzczPoj>(p => { dwuklik = Pozycja(p); Ui.Klik(p, "btnBack"); });
                    // Raises DoubleClick on the grid, which opens the detail of the current row.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dg, new object[] { EventArgs.Empty });
                    Ui.Klik(l, "btnUsun");
                    Assert.Equal(1, t.Rows.Count);
                    Assert.Equal("ZM-KRAK", t.Rows[0]["Akronim"]);
                    Ui.Klik(l, "btnBack");
                });
                Ui.Klik(main, "btnZamowieniaDostaw");
            });
            Assert.Equal("1 z 3 Schab b/k kl. I 20", otwarta);
            Assert.Equal("1 z 2 Kiełbasa zwyczajna 1 kg 30", dwuklik);
            // Assert.Equal infers object here and compares boxed values, so the count must come
            // back as a long for 0L to match.
            Assert.Equal(0L, Baza.Wartosc("SELECT COUNT(*) FROM zam_DostawySzcz WHERE ID_Dostawy = @p0", 2));
            Assert.Equal(0L, Baza.Wartosc("SELECT COUNT(*) FROM zam_Dostawy WHERE ID = @p0", 2));
        }

        [Fact]
        public void DodajTworzyZamowienieDostawcyZPozycjami()
        {
            string otwarta = null;
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                Ui.Klik(main, "btnOneDayMore");
                Ui.Gdy<F_ListaDostaw>(l =>
                {
                    DataTable t = Tabela(l, "zam_DostawyLista");
                    Assert.Equal(0, t.Rows.Count);
                    Ui.Gdy<F_ListaDostawcow>(d =>
                    {
                        DataTable s = Tabela(d, "zam_Dostawcy");
                        Assert.Equal(3, s.Rows.Count);
                        Assert.Equal("ZM-KRAK", s.Rows[2]["Akronim"]);
                        Ui.Pole<DataGrid>(d, "dgMain").CurrentRowIndex = 2;
                        Ui.Gdy<F_ListaDostawSzczPoj>(p => { otwarta = Pozycja(p); Ui.Klik(p, "btnBack"); });
                        // Choosing a supplier creates the order and opens its detail at once; the
                        // first of its three positions shows quantity 0.
                        Ui.Klik(d, "btnChoose");
                    });
                    Ui.Klik(l, "btnAdd");
                    Assert.Equal(1, t.Rows.Count);
                    Assert.Equal("ZM-KRAK", t.Rows[0]["Akronim"]);
                    Assert.Equal("ZD/3", t.Rows[0]["NrZam"]);

                    // Leaving the supplier list with btnBack must not add an order, so the count
                    // stays at 1.
                    Ui.Gdy<F_ListaDostawcow>(d => Ui.Klik(d, "btnBack"));
                    Ui.Klik(l, "btnAdd");
                    Assert.Equal(1, t.Rows.Count);
                    Ui.Klik(l, "btnBack");
                });
                Ui.Klik(main, "btnZamowieniaDostaw");
            });
            Assert.Equal("1 z 3 Schab b/k kl. I 0", otwarta);
            Assert.Equal(3L, Baza.Wartosc("SELECT COUNT(*) FROM zam_DostawySzcz WHERE ID_Dostawy = @p0", 3));
            Assert.Equal(DateTime.Today.AddDays(1), Baza.Wartosc("SELECT Data FROM zam_Dostawy WHERE ID = @p0", 3));
        }

        [Fact]
        public void PozycjeZapisywanePrzyPrzejsciuIWroc()
        {
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                // A last argument of -1 opens the first position. The later call with 2 reopens on
                // the Karkówka item, the one stored as ID 2.
                F_ListaDostawSzczPoj p = Ui.Pokaz(new F_ListaDostawSzczPoj(main, 1, -1));
                Assert.Equal("1 z 3 Schab b/k kl. I 20", Pozycja(p));
                Assert.False(Ui.Pole<Button>(p, "btnPrev").Enabled);
                Ui.Klik(p, "btnAddOne");
                Assert.True(Ui.Pole<InputPanel>(p, "inputPanel").Enabled);
                Ui.Pole<Button>(p, "btnNext").Focus();
                Assert.False(Ui.Pole<InputPanel>(p, "inputPanel").Enabled);
                // btnNext writes the shown quantity before moving on, so Ilosc(1) is 21 right
                // after the click.
                Ui.Klik(p, "btnNext");
                Assert.Equal(21m, Ilosc(1));
                Assert.Equal("2 z 3 Karkówka b/k 15", Pozycja(p));
                Ui.Pole<TextBox>(p, "tbIlosc").Text = "7.5";
                Ui.Klik(p, "btnNext");
                Assert.Equal(7.5m, Ilosc(2));
                Assert.False(Ui.Pole<Button>(p, "btnNext").Enabled);
                Ui.Klik(p, "btnPrev");
                Assert.Equal("2 z 3 Karkówka b/k 7.5", Pozycja(p));
                // 7.5 minus 1 gives 6.5; btnBack saves it, and the reopened form shows it.
                Ui.Klik(p, "btnRemoveOne");
                Ui.Klik(p, "btnBack");
                Assert.Equal(6.5m, Ilosc(2));

                p = Ui.Pokaz(new F_ListaDostawSzczPoj(main, 1, 2));
                Assert.Equal("2 z 3 Karkówka b/k 6.5", Pozycja(p));
            });
        }

        [Fact]
        public void MinusJedenTylkoPowyzejJednego()
        {
            Baza.Wartosc("UPDATE zam_DostawySzcz SET Ilosc = @p0 WHERE ID = @p1", 1m, 1);
            Ui.Run(() =>
            {
                F_ListaDostawSzczPoj p = Ui.Pokaz(new F_ListaDostawSzczPoj(Ui.Glowne(), 1, -1));
                // btnRemoveOne leaves a quantity of 1 unchanged but takes the seeded 15 of
                // position 2 down to 14.
                Ui.Klik(p, "btnRemoveOne");
                Assert.Equal("1 z 3 Schab b/k kl. I 1", Pozycja(p));
                Ui.Klik(p, "btnNext");
                Ui.Klik(p, "btnRemoveOne");
                Assert.Equal("2 z 3 Karkówka b/k 14", Pozycja(p));
                Ui.Klik(p, "btnNext");
                Ui.Klik(p, "btnRemoveOne");
                Assert.Equal("3 z 3 Boczek wędzony parzony 0", Pozycja(p));
                Ui.Klik(p, "btnBack");
            });
            Assert.Equal(1m, Ilosc(1));
            Assert.Equal(14m, Ilosc(2));
            Assert.Equal(0m, Ilosc(3));
        }

        [Fact]
        public void IloscPrzyjmujeCyfryIKropkeDoTrzechMiejsc()
        {
            Ui.Run(() =>
            {
                F_ListaDostawSzczPoj p = Ui.Pokaz(new F_ListaDostawSzczPoj(Ui.Glowne(), 1, -1));
                // A probe never types into the box, so each probe sees the text set just before
                // it. With the loaded quantity, a digit is refused. On empty text, a letter and
                // the comma are refused while a digit and the dot pass. 1.25 still takes a third
                // decimal, 1.257 refuses a fourth, and backspace passes.
                Assert.True(Klawisz(p, '1'));
                Ui.Pole<TextBox>(p, "tbIlosc").Text = "";
                Assert.True(Klawisz(p, 'a'));
                Assert.True(Klawisz(p, ','));
                Assert.False(Klawisz(p, '5'));
                Assert.False(Klawisz(p, '.'));
                Ui.Pole<TextBox>(p, "tbIlosc").Text = "1.25";
                Assert.False(Klawisz(p, '7'));
                Ui.Pole<TextBox>(p, "tbIlosc").Text = "1.257";
                Assert.True(Klawisz(p, '1'));
                Assert.False(Klawisz(p, '\b'));
            });
        }

        [Fact]
        public void ZamowienieBezPozycjiMowiToISieZamyka()
        {
            // Inserts an order with no item rows and reads its ID back with MAX(ID).
            // Convert.ToInt32 accepts whichever integer type the scalar comes back as.
            int id = Convert.ToInt32(Baza.Wartosc("INSERT INTO zam_Dostawy (ID_Dostawcy, Data, NrZam) VALUES (@p0, @p1, @p2); SELECT MAX(ID) FROM zam_Dostawy",
                2, DateTime.Today, "ZD/P"));
            string komunikat = null;
            bool widoczne = true;
            Ui.Run(() =>
            {
                using (F_ListaDostawSzczPoj p = new F_ListaDostawSzczPoj(Ui.Glowne(), id, -1))
                {
                    Ui.GdyKomunikat(t => komunikat = t);
                    p.ShowDialog();
                    widoczne = p.Visible;
                }
            });
            Assert.Equal("Nie ma pozycji towarowych dla tego zamówienia", komunikat);
            Assert.False(widoczne);
        }
    }
}
