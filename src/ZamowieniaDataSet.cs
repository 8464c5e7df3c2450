using System;
using System.Data;

namespace ValmeTra
{
    /// <summary>
    /// The data set the forms bind to: one table for each query of the
    /// ZamowieniaDataSetTableAdapters, with the columns the forms read.
    /// </summary>
    public class ZamowieniaDataSet : DataSet
    {
        public ZamowieniaDataSet()
        {
            DataSetName = "ZamowieniaDataSet";
            zam_SumaZamKier = Tabela("zam_SumaZamKier", "ID", typeof(int), "Nazwa", typeof(string), "LiczbaZam", typeof(int));
            zam_ZamowieniaKierowcy = Tabela("zam_ZamowieniaKierowcy", "ID", typeof(int), "Akronim", typeof(string), "Miasto", typeof(string),
                "IloscZam", typeof(decimal), "IloscWydana", typeof(decimal));
            zam_tblZamowienia_Wydania = Tabela("zam_tblZamowienia_Wydania", "ID_Produktu", typeof(int), "Nazwa", typeof(string), "Symbol", typeof(string),
                "Zam", typeof(decimal), "Wyd", typeof(decimal), "Waga", typeof(decimal));
            zam_PodsumowanieWydania = Tabela("zam_PodsumowanieWydania", "Zamowiono", typeof(decimal), "Wydano", typeof(decimal));
            zam_PodsumowanieWydaniaOgolem = Tabela("zam_PodsumowanieWydaniaOgolem", "IloscZam", typeof(decimal), "IloscWyd", typeof(decimal));
            zam_ListaWydan = Tabela("zam_ListaWydan", "ID", typeof(int), "Ilosc", typeof(decimal), "Waga", typeof(decimal));
            zam_DostawyLista = Tabela("zam_DostawyLista", "ID", typeof(int), "Akronim", typeof(string), "NrZam", typeof(string));
            zam_Dostawcy = Tabela("zam_Dostawcy", "ID", typeof(int), "Akronim", typeof(string), "Nazwa", typeof(string));
            zam_tblDostawySzczPrzeg = Tabela("zam_tblDostawySzczPrzeg", "ID", typeof(int), "NazwaHandlowa", typeof(string), "JMHand", typeof(string),
                "Ilosc", typeof(decimal));
        }

        public DataTable zam_SumaZamKier { get; private set; }
        public DataTable zam_ZamowieniaKierowcy { get; private set; }
        public DataTable zam_tblZamowienia_Wydania { get; private set; }
        public DataTable zam_PodsumowanieWydania { get; private set; }
        public DataTable zam_PodsumowanieWydaniaOgolem { get; private set; }
        public DataTable zam_ListaWydan { get; private set; }
        public DataTable zam_DostawyLista { get; private set; }
        public DataTable zam_Dostawcy { get; private set; }
        public DataTable zam_tblDostawySzczPrzeg { get; private set; }

        /// <summary>
        /// Adds a table with the given columns, passed as name and type pairs.
        /// </summary>
        private DataTable Tabela(string nazwa, params object[] kolumny)
        {
            DataTable tabela = Tables.Add(nazwa);
            for (int i = 0; i < kolumny.Length; i += 2)
            {
                tabela.Columns.Add((string)kolumny[i], (Type)kolumny[i + 1]);
            }
            return tabela;
        }
    }
}
