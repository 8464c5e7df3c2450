/*
 * Tests how weighed items are recorded against customer orders. F_Kierowcy lists drivers with
 * order counts for the date set on F_Main, and F_Klienci lists a driver's customers. F_Wydanie
 * lists the lines of one order, and F_DodajWydanie and F_DodajWydanieDowolne save scanned weight
 * barcodes into zam_Wydania. F_ListaWydan removes saved records. Tests either open a form directly
 * with its IDs through Ui.Pokaz or reach it by clicks. They then read the bound tables and labels
 * and check the saved rows after Ui.Run returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValmeTra.Tests
{
    public class ZamowieniaTests
    {
        /// <summary>
        /// xUnit creates a new instance per fact, so every test starts from the state Baza.Odtworz
        /// and Ui.Ustawienia leave.
        /// </summary>
        public ZamowieniaTests()
        {
            Baza.Odtworz();
            Ui.Ustawienia();
        }

        private static DataTable Tabela(Form f, string nazwa)
        {
            return Ui.Pole<ZamowieniaDataSet>(f, "zamowieniaDataSet").Tables[nazwa];
        }

        /// <summary>
        /// Clicks a row of the form's grid with the mouse.
        /// </summary>
        private static void KliknijWiersz(Form f, int wiersz)
        {
            DataGrid dg = Ui.Pole<DataGrid>(f, "dgMain");
            // Targets column 1 of the row, 5 pixels in from the cell's left edge and at half its
            // height, so the point falls inside that cell. The same arguments go to the protected
            // OnMouseDown and then OnMouseUp through reflection, as in a real click.
            Rectangle r = dg.GetCellBounds(wiersz, 1);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + 5, r.Y + r.Height / 2, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dg, new object[] { e });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dg, new object[] { e });
        }

        [Fact]
        public void WydanieKlikniecieWPierwszyWierszGoWybiera()
        {
            string produkt = null;
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                F_Wydanie w = Ui.Pokaz(new F_Wydanie(main, 1));
                // Row 1 is clicked first, so the click on row 0 has to move the selection back;
                // btnChoose then acts on row 0.
                KliknijWiersz(w, 1);
                KliknijWiersz(w, 0);
                DataGrid dg = Ui.Pole<DataGrid>(w, "dgMain");
                Assert.True(dg.IsSelected(0));
                Assert.False(dg.IsSelected(1));
                Ui.Gdy<F_DodajWydanie>(d =>
                {
                    produkt = Ui.Pole<Label>(d, "lblProdukt").Text;
                    Ui.Klik(d, "btnBack");
                });
                Ui.Klik(w, "btnChoose");
            });
            Assert.Equal("Karkówka", produkt);
        }

        private static decimal Liczba(Form f, string etykieta)
        {
            // decimal.Parse throws if the label holds anything other than a number in the current
            // culture.
            return decimal.Parse(Ui.Pole<Label>(f, etykieta).Text);
        }

        private static int Wydania(int zamowienie, string symbol)
        {
            // Filters by product symbol through the join rather than by product ID.
            // Convert.ToInt32 keeps the result independent of the integer type the count comes
            // back as.
            return Convert.ToInt32(Baza.Wartosc("SELECT COUNT(*) FROM zam_Wydania w JOIN zam_Produkty p ON p.ID = w.ID_Produktu " +
                "WHERE w.ID_Zamowienia = @p0 AND p.Symbol = @p1", zamowienie, symbol));
        }

        /// <summary>
        /// Types the barcode and, unless told not to, presses Dodaj; returns the message shown.
        /// </summary>
        private static string Skanuj(Form f, string kod, bool dodaj = true)
        {
            // With some scan settings, setting the text alone already saves the item, which is why
            // pressing btnAdd is optional. The message is read afterwards in either case.
            Ui.Pole<TextBox>(f, "tbBarcode").Text = kod;
            if (dodaj) Ui.Klik(f, "btnAdd");
            return Ui.Pole<Label>(f, "lblMessage").Text;
        }

        [Fact]
        public void KierowcyZLiczbaZamowienNaDzien()
        {
            string[] klienci = null;
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                Ui.Gdy<F_Kierowcy>(k =>
                {
                    DataTable t = Tabela(k, "zam_SumaZamKier");
                    Assert.Equal(2, t.Rows.Count);
                    Assert.Equal("Jan Kowalski", t.Rows[0]["Nazwa"]);
                    // Assert.Equal infers object here, so LiczbaZam must be a boxed int for 3 to
                    // match.
                    Assert.Equal(3, t.Rows[0]["LiczbaZam"]);
                    Assert.Equal("Piotr Nowak", t.Rows[1]["Nazwa"]);
                    Assert.Equal(2, t.Rows[1]["LiczbaZam"]);
                    Ui.Pole<DataGrid>(k, "dgMain").CurrentRowIndex = 1;
                    Ui.Gdy<F_Klienci>(kl =>
                    {
                        klienci = new string[] { (string)Tabela(kl, "zam_ZamowieniaKierowcy").Rows[0]["Akronim"], (string)Tabela(kl, "zam_ZamowieniaKierowcy").Rows[1]["Akronim"] };
                        Ui.Klik(kl, "btnBack");
                    });
                    Ui.Klik(k, "btnChoose");
                    Ui.Klik(k, "btnBack");
                });
                Ui.Klik(main, "btnShowOrders");

                // F_Main keeps its date between openings of F_Kierowcy, so each btnOneDayMore
                // moves the next list one day on. Two days on there are no rows, and btnChoose is
                // disabled.
                Ui.Klik(main, "btnOneDayMore");
                Ui.Gdy<F_Kierowcy>(k =>
                {
                    DataTable t = Tabela(k, "zam_SumaZamKier");
                    Assert.Equal(1, t.Rows.Count);
                    Assert.Equal("Piotr Nowak", t.Rows[0]["Nazwa"]);
                    Assert.Equal(1, t.Rows[0]["LiczbaZam"]);
                    Ui.Klik(k, "btnBack");
                });
                Ui.Klik(main, "btnShowOrders");

                Ui.Klik(main, "btnOneDayMore");
                Ui.Gdy<F_Kierowcy>(k =>
                {
                    Assert.Equal(0, Tabela(k, "zam_SumaZamKier").Rows.Count);
                    Assert.False(Ui.Pole<Button>(k, "btnChoose").Enabled);
                    Ui.Klik(k, "btnBack");
                });
                Ui.Klik(main, "btnShowOrders");
            });
            Assert.Equal(new[] { "BISTRO", "ZAJAZD" }, klienci);
        }

        [Fact]
        public void KlienciKierowcyZIlosciamiIWyborZamowienia()
        {
            int pozycje = 0;
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                F_Klienci kl = Ui.Pokaz(new F_Klienci(main, 1));
                DataTable t = Tabela(kl, "zam_ZamowieniaKierowcy");
                Assert.Equal(3, t.Rows.Count);
                Assert.Equal("DELIKATES", t.Rows[0]["Akronim"]);
                Assert.Equal("Wieliczka", t.Rows[0]["Miasto"]);
                Assert.Equal(6m, t.Rows[0]["IloscZam"]);
                Assert.Equal(2m, t.Rows[0]["IloscWydana"]);
                Assert.Equal("SKLEP-AS", t.Rows[2]["Akronim"]);
                Assert.Equal(18m, t.Rows[2]["IloscZam"]);
                // For a customer with nothing recorded yet, IloscWydana is DBNull rather than 0.
                Assert.Equal(DBNull.Value, t.Rows[2]["IloscWydana"]);
                Ui.Pole<DataGrid>(kl, "dgMain").CurrentRowIndex = 2;
                Ui.Gdy<F_Wydanie>(w =>
                {
                    pozycje = Tabela(w, "zam_tblZamowienia_Wydania").Rows.Count;
                    Ui.Klik(w, "btnBack");
                });
                Ui.Klik(kl, "btnChoose");
            });
            Assert.Equal(3, pozycje);
        }

        [Fact]
        public void PozycjeZamowieniaOtwierajaSkanowanie()
        {
            string produkt = null;
            decimal zamowiono = 0;
            Ui.Run(() =>
            {
                F_Main main = Ui.Glowne();
                F_Wydanie w = Ui.Pokaz(new F_Wydanie(main, 2));
                DataTable t = Tabela(w, "zam_tblZamowienia_Wydania");
                Assert.Equal(2, t.Rows.Count);
                Assert.Equal("Boczek wędzony", t.Rows[0]["Nazwa"]);
                Assert.Equal(DBNull.Value, t.Rows[0]["Wyd"]);
                Assert.Equal("10001", t.Rows[1]["Symbol"]);
                // Zam 2, Wyd 2 and Waga 2.56 match the two records for product 10001 removed in
                // ListaWydanUsuwaWydanieISumySieOdswiezaja. Wyd counts them and Waga sums 1.25 and
                // 1.31. The line with no records gets DBNull.
                Assert.Equal(2m, t.Rows[1]["Zam"]);
                Assert.Equal(2m, t.Rows[1]["Wyd"]);
                Assert.Equal(2.56m, t.Rows[1]["Waga"]);
                Ui.Pole<DataGrid>(w, "dgMain").CurrentRowIndex = 1;
                Ui.Gdy<F_DodajWydanie>(d =>
                {
                    produkt = Ui.Pole<Label>(d, "lblProdukt").Text;
                    Ui.Klik(d, "btnBack");
                });
                Ui.Klik(w, "btnChoose");
                Ui.Gdy<F_DodajWydanieDowolne>(d =>
                {
                    // F_DodajWydanieDowolne shows 6 ordered, not the selected line's 2.
                    zamowiono = Liczba(d, "lblZamowiono");
                    Ui.Klik(d, "btnBack");
                });
                Ui.Klik(w, "btnDowolne");
            });
            Assert.Equal("Schab wieprzowy", produkt);
            Assert.Equal(6m, zamowiono);
        }

        [Fact]
        public void SkanowanieZapisujeWydanieZWaga()
        {
            Ui.Run(() =>
            {
                F_DodajWydanie d = Ui.Pokaz(new F_DodajWydanie(Ui.Glowne(), 1, 1, "Schab wieprzowy", "10001"));
                Assert.Equal(5m, Liczba(d, "lblZamowiono"));
                Assert.Equal(0m, Liczba(d, "lblWydano"));
                // The 13-digit code starts with 29 and carries the form's symbol 10001 followed by
                // 01250. The saved Waga of 1.25 shows those five digits are read with three
                // decimals. lblWydano counts records, not weight, so it goes from 0 to 1.
                Assert.Equal("Dodano produkt", Skanuj(d, "2910001012507"));
                Assert.Equal(1m, Liczba(d, "lblWydano"));
                Assert.Equal("", Ui.Pole<TextBox>(d, "tbBarcode").Text);
            });
            Assert.Equal(1.25m, Baza.Wartosc("SELECT Waga FROM zam_Wydania WHERE ID_Zamowienia = @p0 AND ID_Produktu = @p1", 1, 1));
        }

        [Fact]
        public void BledneKodyNicNieZapisuja()
        {
            Ui.Run(() =>
            {
                F_DodajWydanie d = Ui.Pokaz(new F_DodajWydanie(Ui.Glowne(), 1, 1, "Schab wieprzowy", "10001"));
                // Each bad code gets its own message. 12 and 14 digits fail the length check.
                // Prefix 28 fails under the default settings, symbol 10002 differs from the form's
                // 10001, and a weight of 00000 or a letter among the digits fails as a weight
                // code. Nothing is saved.
                Assert.Equal("Błędna długość kodu", Skanuj(d, "291000101250"));
                Assert.Equal("Błędna długość kodu", Skanuj(d, "29100010125077"));
                Assert.Equal("Błędny kod wagowy", Skanuj(d, "2810001012507"));
                Assert.Equal("Nie ten produkt", Skanuj(d, "2910002012507"));
                Assert.Equal("Błędny kod wagowy", Skanuj(d, "2910001000007"));
                Assert.Equal("Błędny kod wagowy", Skanuj(d, "29100010X2507"));
                Assert.Equal(0m, Liczba(d, "lblWydano"));
            });
            Assert.Equal(0, Wydania(1, "10001"));
        }

        [Fact]
        public void UstawieniaSkanowania()
        {
            Ui.Ustawienia(prefix: "28", eanBezCyfry: "1", wagaZero: "1", automat: "1");
            Ui.Run(() =>
            {
                F_DodajWydanie d = Ui.Pokaz(new F_DodajWydanie(Ui.Glowne(), 1, 1, "Schab wieprzowy", "10001"));
                // With prefix 28 and no check digit, a 13-digit code fails the length check, and a
                // 12-digit code starting 29 fails as a weight code. Setting the text alone adds
                // the item here. A zero weight, refused by default, is accepted.
                Assert.Equal("Błędna długość kodu", Skanuj(d, "2810001012507"));
                Assert.Equal("Błędny kod wagowy", Skanuj(d, "291000101250"));
                Assert.Equal("Dodano produkt", Skanuj(d, "281000102000", false));
                Assert.Equal("Dodano produkt", Skanuj(d, "281000100000", false));
                Assert.Equal(2m, Liczba(d, "lblWydano"));
            });
            // 02000 is read as 2.000 and the zero-weight code adds nothing, so the weights sum to
            // 2 while lblWydano counts two records.
            Assert.Equal(2m, Baza.Wartosc("SELECT SUM(Waga) FROM zam_Wydania WHERE ID_Zamowienia = @p0 AND ID_Produktu = @p1", 1, 1));
        }

        [Fact]
        public void ListaWydanUsuwaWydanieISumySieOdswiezaja()
        {
            Ui.Run(() =>
            {
                F_DodajWydanie d = Ui.Pokaz(new F_DodajWydanie(Ui.Glowne(), 2, 1, "Schab wieprzowy", "10001"));
                Assert.Equal(2m, Liczba(d, "lblWydano"));
                Ui.Gdy<F_ListaWydan>(l =>
                {
                    DataTable t = Tabela(l, "zam_ListaWydan");
                    Assert.Equal(2, t.Rows.Count);
                    // btnUsun removes the 1.25 record, leaving only 1.31 in the same table.
                    Assert.Equal(1.25m, t.Rows[0]["Waga"]);
                    Ui.Klik(l, "btnUsun");
                    Assert.Equal(1, t.Rows.Count);
                    Assert.Equal(1.31m, t.Rows[0]["Waga"]);
                    Ui.Klik(l, "btnBack");
                });
                Ui.Klik(d, "btnLista");
                // Closing F_ListaWydan refreshes the counts in F_DodajWydanie, so lblWydano falls
                // from 2 to 1.
                Assert.Equal(1m, Liczba(d, "lblWydano"));
            });
            Assert.Equal(1, Wydania(2, "10001"));
        }

        [Fact]
        public void DowolneZapisujeProduktZKoduIOdswiezaSumy()
        {
            Ui.Run(() =>
            {
                F_DodajWydanieDowolne d = Ui.Pokaz(new F_DodajWydanieDowolne(Ui.Glowne(), 1));
                Assert.Equal(18m, Liczba(d, "lblZamowiono"));
                Assert.Equal(0m, Liczba(d, "lblWydano"));
                // Here the product comes from the code: symbol 20002 with 01500 is saved as 1.5.
                // Symbol 99999 gets a separate failure message, and prefix 59 or a letter fails as
                // a weight code. Neither changes lblWydano.
                Assert.Equal("Dodano produkt", Skanuj(d, "2920002015005"));
                Assert.Equal(1m, Liczba(d, "lblWydano"));
                Assert.Equal("Problem z dodaniem produktu", Skanuj(d, "2999999012507"));
                Assert.Equal("Błędny kod wagowy", Skanuj(d, "5910001012507"));
                Assert.Equal("Błędny kod wagowy", Skanuj(d, "29200020X5005"));
                Assert.Equal(1m, Liczba(d, "lblWydano"));
            });
            Assert.Equal(1.5m, Baza.Wartosc("SELECT w.Waga FROM zam_Wydania w JOIN zam_Produkty p ON p.ID = w.ID_Produktu " +
                "WHERE w.ID_Zamowienia = @p0 AND p.Symbol = @p1", 1, "20002"));
            Assert.Equal(0, Wydania(1, "10001"));
        }
    }
}
