using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ValmeTra.Tests
{
    /// <summary>
    /// Drives the forms as a user would: each test body runs on its own UI thread, and the modal
    /// dialogs it opens are handled by steps registered with Gdy before the click that opens them.
    /// </summary>
    public static class Ui
    {
        public const string Klucz = @"HKEY_CURRENT_USER\Software\sybeVo\ValmeTra";

        [ThreadStatic]
        private static List<Exception> _bledy;

        // Every form the test saw; all are disposed at its end, since Mono's finalizer of an
        // undisposed form lays out its owner, whose fonts may already be finalized.
        [ThreadStatic]
        private static List<Form> _formy;

        public static void Run(Action body)
        {
            Exception blad = null;
            Thread watek = new Thread(() =>
            {
                _bledy = new List<Exception>();
                _formy = new List<Form>();
                System.Windows.Forms.Timer straz = new System.Windows.Forms.Timer { Interval = 30000 };
                straz.Tick += (s, e) =>
                {
                    _bledy.Add(new TimeoutException("Okno nie zostało zamknięte: " + Nazwy()));
                    foreach (Form f in Otwarte()) f.Close();
                };
                straz.Start();
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    blad = e;
                }
                straz.Dispose();
                _formy.AddRange(Otwarte());
                foreach (Form f in _formy) f.Dispose();
                if (blad == null && _bledy.Count > 0) blad = _bledy[0];
            });
            watek.SetApartmentState(ApartmentState.STA);
            watek.Start();
            watek.Join();
            if (blad != null)
            {
                throw new Exception(blad.Message, blad);
            }
        }

        /// <summary>
        /// Runs the step on the next shown form of type T, once; a failing step closes the form.
        /// </summary>
        public static void Gdy<T>(Action<T> krok) where T : Form
        {
            Gdy(f => f is T, f => krok((T)f));
        }

        /// <summary>
        /// Closes the next message box and runs the step on its text.
        /// </summary>
        public static void GdyKomunikat(Action<string> krok)
        {
            Gdy(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                string tekst = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                f.Close();
                krok(tekst);
            });
        }

        private static void Gdy(Predicate<Form> ktory, Action<Form> krok)
        {
            List<Exception> bledy = _bledy;
            List<Form> formy = _formy;
            System.Windows.Forms.Timer zegar = new System.Windows.Forms.Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                Form f = null;
                foreach (Form o in Otwarte())
                {
                    if (o.Visible && ktory(o)) f = o;
                }
                if (f == null) return;
                formy.Add(f);
                zegar.Stop();
                zegar.Dispose();
                try
                {
                    krok(f);
                }
                catch (Exception ex)
                {
                    bledy.Add(ex);
                    f.Close();
                }
            };
            zegar.Start();
        }

        public static Form[] Otwarte()
        {
            List<Form> formy = new List<Form>();
            foreach (Form f in Application.OpenForms) formy.Add(f);
            return formy.ToArray();
        }

        private static string Nazwy()
        {
            List<string> nazwy = new List<string>();
            foreach (Form f in Otwarte()) nazwy.Add(f.GetType().Name);
            return string.Join(", ", nazwy);
        }

        public static T Pole<T>(object obiekt, string nazwa)
        {
            FieldInfo pole = obiekt.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            return (T)pole.GetValue(obiekt);
        }

        public static void Klik(Form forma, string przycisk)
        {
            Button b = Pole<Button>(forma, przycisk);
            if (!b.Enabled) throw new InvalidOperationException(przycisk + " jest nieaktywny");
            b.Focus();
            b.PerformClick();
        }

        public static F_Main Glowne()
        {
            return Pokaz(new F_Main());
        }

        public static T Pokaz<T>(T forma) where T : Form
        {
            _formy.Add(forma);
            forma.Show();
            return forma;
        }

        /// <summary>
        /// Stores the settings as F_Configuration does, for the test database.
        /// </summary>
        public static void Ustawienia(string haslo = "valmetra", string prefix = "29", string eanBezCyfry = "0", string wagaZero = "0", string automat = "0")
        {
            Registry.SetValue(Klucz, "SQLServer", "127.0.0.1");
            Registry.SetValue(Klucz, "SQLDB", Baza.Nazwa);
            Registry.SetValue(Klucz, "Login", "valmetra");
            Registry.SetValue(Klucz, "Pwd", haslo);
            Registry.SetValue(Klucz, "PrefixKodu", prefix);
            Registry.SetValue(Klucz, "MiejscaDziesWagi", "3");
            Registry.SetValue(Klucz, "DlugoscKodu", "5");
            Registry.SetValue(Klucz, "AutomatycznieDodajProdukt", automat);
            Registry.SetValue(Klucz, "EANBezCyfryKontrolnej", eanBezCyfry);
            Registry.SetValue(Klucz, "WagaZeroNaIlosc", wagaZero);
        }

        public static void UsunUstawienia()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\sybeVo\ValmeTra", false);
        }
    }

    /// <summary>
    /// The test database, reached through the SQL Server stand-in as the program reaches it.
    /// </summary>
    public static class Baza
    {
        public static readonly string Nazwa = Environment.GetEnvironmentVariable("VALMETRA_TEST_DB") ?? "valmetra_test";
        public static readonly string Polaczenie = "Data Source=127.0.0.1;Initial Catalog=" + Nazwa + ";User ID=valmetra;Password=valmetra";

        /// <summary>
        /// Re-creates the schema and the sample data of db/valmetra.sql.
        /// </summary>
        public static void Odtworz()
        {
            string katalog = Path.GetDirectoryName(typeof(Baza).Assembly.Location);
            while (!File.Exists(Path.Combine(katalog, "db", "valmetra.sql")))
            {
                katalog = Path.GetDirectoryName(katalog);
            }
            Wykonaj("DROP SCHEMA public CASCADE; CREATE SCHEMA public; " + File.ReadAllText(Path.Combine(katalog, "db", "valmetra.sql")));
        }

        /// <summary>
        /// The first value of a query whose values are given as @p0, @p1...
        /// </summary>
        public static object Wartosc(string sql, params object[] wartosci)
        {
            using (SqlConnection c = new SqlConnection(Polaczenie))
            using (SqlCommand cmd = new SqlCommand(sql, c))
            {
                for (int i = 0; i < wartosci.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, wartosci[i]);
                }
                c.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static void Wykonaj(string sql)
        {
            using (SqlConnection c = new SqlConnection(Polaczenie))
            using (SqlCommand cmd = new SqlCommand(sql, c))
            {
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
