using System;
using System.Data;
using System.Data.SqlClient;

namespace ValmeTra.ZamowieniaDataSetTableAdapters
{
    /// <summary>
    /// What every table adapter shares: its connection, ClearBeforeFill and the fill itself.
    /// </summary>
    public abstract class TableAdapterBase
    {
        private SqlConnection _connection = new SqlConnection();
        private bool _clearBeforeFill = true;

        public SqlConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        protected int Fill(DataTable dataTable, string sql, params SqlParameter[] parameters)
        {
            if (_clearBeforeFill)
            {
                dataTable.Clear();
            }
            using (SqlDataAdapter adapter = new SqlDataAdapter(Polecenie(_connection, sql, parameters)))
            {
                return adapter.Fill(dataTable);
            }
        }

        internal static SqlCommand Polecenie(SqlConnection connection, string sql, params SqlParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(sql, connection);
            command.Parameters.AddRange(parameters);
            return command;
        }

        internal static SqlParameter Parametr(string name, SqlDbType type, object value)
        {
            SqlParameter parameter = new SqlParameter(name, type);
            parameter.Value = value;
            return parameter;
        }
    }

    /// <summary>
    /// Drivers with the number of their orders on a date.
    /// </summary>
    public class zam_SumaZamKierTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable dataTable, DateTime Data)
        {
            return Fill(dataTable,
                "SELECT k.ID, k.Nazwa, CAST(COUNT(*) AS INT) AS LiczbaZam FROM zam_Kierowcy k " +
                "JOIN zam_Zamowienia z ON z.ID_Kierowcy = k.ID WHERE z.Data = @Data " +
                "GROUP BY k.ID, k.Nazwa ORDER BY k.Nazwa",
                Parametr("@Data", SqlDbType.DateTime, Data));
        }
    }

    /// <summary>
    /// A driver's orders on a date, with the customer and the ordered and issued quantities.
    /// </summary>
    public class zam_ZamowieniaKierowcyTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable dataTable, int ID_Kierowcy, DateTime Data)
        {
            return Fill(dataTable,
                "SELECT z.ID, k.Akronim, k.Miasto, " +
                "CAST((SELECT SUM(p.Ilosc) FROM zam_ZamowieniaPozycje p WHERE p.ID_Zamowienia = z.ID) AS DECIMAL(10, 3)) AS IloscZam, " +
                "CAST((SELECT SUM(w.Ilosc) FROM zam_Wydania w WHERE w.ID_Zamowienia = z.ID) AS DECIMAL(10, 3)) AS IloscWydana " +
                "FROM zam_Zamowienia z JOIN zam_Klienci k ON k.ID = z.ID_Klienta " +
                "WHERE z.ID_Kierowcy = @ID_Kierowcy AND z.Data = @Data ORDER BY k.Akronim",
                Parametr("@ID_Kierowcy", SqlDbType.Int, ID_Kierowcy),
                Parametr("@Data", SqlDbType.DateTime, Data));
        }
    }

    /// <summary>
    /// The products of an order: ordered, issued and weighed totals.
    /// </summary>
    public class zam_tblZamowienia_WydaniaTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable dataTable, int ID_Zamowienia)
        {
            return Fill(dataTable,
                "SELECT pr.ID AS ID_Produktu, pr.Nazwa, pr.Symbol, CAST(SUM(x.Zam) AS DECIMAL(10, 3)) AS Zam, " +
                "CAST(SUM(x.Wyd) AS DECIMAL(10, 3)) AS Wyd, CAST(SUM(x.Waga) AS DECIMAL(10, 3)) AS Waga FROM (" +
                "SELECT p.ID_Produktu, p.Ilosc AS Zam, NULL AS Wyd, NULL AS Waga FROM zam_ZamowieniaPozycje p WHERE p.ID_Zamowienia = @ID_Zamowienia " +
                "UNION ALL SELECT w.ID_Produktu, NULL, w.Ilosc, w.Waga FROM zam_Wydania w WHERE w.ID_Zamowienia = @ID_Zamowienia) x " +
                "JOIN zam_Produkty pr ON pr.ID = x.ID_Produktu GROUP BY pr.ID, pr.Nazwa, pr.Symbol ORDER BY pr.Nazwa",
                Parametr("@ID_Zamowienia", SqlDbType.Int, ID_Zamowienia));
        }
    }

    /// <summary>
    /// One row: the ordered and the issued quantity of a product on an order.
    /// </summary>
    public class zam_PodsumowanieWydania_TA : TableAdapterBase
    {
        public int Fill(DataTable dataTable, int ID_Zamowienia, int ID_Produktu)
        {
            return Fill(dataTable,
                "SELECT CAST(COALESCE((SELECT SUM(p.Ilosc) FROM zam_ZamowieniaPozycje p " +
                "WHERE p.ID_Zamowienia = @ID_Zamowienia AND p.ID_Produktu = @ID_Produktu), 0) AS DECIMAL(10, 3)) AS Zamowiono, " +
                "CAST(COALESCE((SELECT SUM(w.Ilosc) FROM zam_Wydania w " +
                "WHERE w.ID_Zamowienia = @ID_Zamowienia AND w.ID_Produktu = @ID_Produktu), 0) AS DECIMAL(10, 3)) AS Wydano",
                Parametr("@ID_Zamowienia", SqlDbType.Int, ID_Zamowienia),
                Parametr("@ID_Produktu", SqlDbType.Int, ID_Produktu));
        }
    }

    /// <summary>
    /// One row: the ordered and the issued quantity of a whole order.
    /// </summary>
    public class zam_PodsumowanieWydaniaOgolemTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable dataTable, int ID_Zamowienia)
        {
            return Fill(dataTable,
                "SELECT CAST(COALESCE((SELECT SUM(p.Ilosc) FROM zam_ZamowieniaPozycje p " +
                "WHERE p.ID_Zamowienia = @ID_Zamowienia), 0) AS DECIMAL(10, 3)) AS IloscZam, " +
                "CAST(COALESCE((SELECT SUM(w.Ilosc) FROM zam_Wydania w " +
                "WHERE w.ID_Zamowienia = @ID_Zamowienia), 0) AS DECIMAL(10, 3)) AS IloscWyd",
                Parametr("@ID_Zamowienia", SqlDbType.Int, ID_Zamowienia));
        }
    }

    /// <summary>
    /// The issues recorded for a product on an order.
    /// </summary>
    public class zam_ListaWydanTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable dataTable, int ID_Zamowienia, int ID_Produktu)
        {
            return Fill(dataTable,
                "SELECT ID, Ilosc, Waga FROM zam_Wydania " +
                "WHERE ID_Zamowienia = @ID_Zamowienia AND ID_Produktu = @ID_Produktu ORDER BY ID",
                Parametr("@ID_Zamowienia", SqlDbType.Int, ID_Zamowienia),
                Parametr("@ID_Produktu", SqlDbType.Int, ID_Produktu));
        }
    }

    /// <summary>
    /// The supplier orders of a date.
    /// </summary>
    public class zam_DostawyListaTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable dataTable, DateTime Data)
        {
            return Fill(dataTable,
                "SELECT d.ID, s.Akronim, d.NrZam FROM zam_Dostawy d JOIN zam_Dostawcy s ON s.ID = d.ID_Dostawcy " +
                "WHERE d.Data = @Data ORDER BY d.ID",
                Parametr("@Data", SqlDbType.DateTime, Data));
        }
    }

    /// <summary>
    /// The suppliers.
    /// </summary>
    public class zam_DostawcyTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable dataTable)
        {
            return Fill(dataTable, "SELECT ID, Akronim, Nazwa FROM zam_Dostawcy ORDER BY Akronim");
        }
    }

    /// <summary>
    /// The lines of a supplier order; Update stores their changed quantities.
    /// </summary>
    public class zam_tblDostawySzczPrzegTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable dataTable, int ID_Dostawy)
        {
            return Fill(dataTable,
                "SELECT ds.ID, dp.NazwaHandlowa, dp.JMHand, ds.Ilosc FROM zam_DostawySzcz ds " +
                "JOIN zam_Dostawy d ON d.ID = ds.ID_Dostawy " +
                "JOIN zam_DostawcyProdukty dp ON dp.ID_Dostawcy = d.ID_Dostawcy AND dp.ID_Produktu = ds.ID_Produktu " +
                "WHERE ds.ID_Dostawy = @ID_Dostawy ORDER BY ds.ID",
                Parametr("@ID_Dostawy", SqlDbType.Int, ID_Dostawy));
        }

        public int Update(DataTable dataTable)
        {
            SqlParameter ilosc = new SqlParameter("@Ilosc", SqlDbType.Decimal, 0, "Ilosc");
            SqlParameter id = new SqlParameter("@Original_ID", SqlDbType.Int, 0, "ID");
            id.SourceVersion = DataRowVersion.Original;
            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                adapter.UpdateCommand = Polecenie(Connection, "UPDATE zam_DostawySzcz SET Ilosc = @Ilosc WHERE ID = @Original_ID", ilosc, id);
                return adapter.Update(dataTable);
            }
        }
    }

    /// <summary>
    /// The queries that return no table.
    /// </summary>
    public class QueriesTableAdapter
    {
        private SqlConnection _connection = new SqlConnection();

        public void ConnectionStringChange(string connectionString)
        {
            _connection.ConnectionString = connectionString;
        }

        /// <summary>
        /// The ID of the product with that symbol, or null when there is none.
        /// </summary>
        public object SprawdzProdukt(string Symbol)
        {
            return Scalar("SELECT ID FROM zam_Produkty WHERE Symbol = @Symbol",
                TableAdapterBase.Parametr("@Symbol", SqlDbType.NVarChar, Symbol));
        }

        /// <summary>
        /// Records one issue of a product on an order.
        /// </summary>
        public int DodajProdukt(int ID_Zamowienia, int ID_Produktu, decimal Ilosc, decimal Waga)
        {
            return NonQuery("INSERT INTO zam_Wydania (ID_Zamowienia, ID_Produktu, Ilosc, Waga) VALUES (@ID_Zamowienia, @ID_Produktu, @Ilosc, @Waga)",
                TableAdapterBase.Parametr("@ID_Zamowienia", SqlDbType.Int, ID_Zamowienia),
                TableAdapterBase.Parametr("@ID_Produktu", SqlDbType.Int, ID_Produktu),
                TableAdapterBase.Parametr("@Ilosc", SqlDbType.Decimal, Ilosc),
                TableAdapterBase.Parametr("@Waga", SqlDbType.Decimal, Waga));
        }

        public int UsunWydanie(int ID)
        {
            return NonQuery("DELETE FROM zam_Wydania WHERE ID = @ID", TableAdapterBase.Parametr("@ID", SqlDbType.Int, ID));
        }

        /// <summary>
        /// Creates a supplier order for the date with a line of quantity 0 for each product the
        /// supplier delivers; returns the new order's ID.
        /// </summary>
        public object DodajZamowienieDostawy(int ID_Dostawcy, DateTime Data)
        {
            return Scalar("INSERT INTO zam_Dostawy (ID_Dostawcy, Data) VALUES (@ID_Dostawcy, @Data); " +
                "UPDATE zam_Dostawy SET NrZam = CONCAT('ZD/', CAST(ID AS VARCHAR(10))) WHERE ID = (SELECT MAX(ID) FROM zam_Dostawy); " +
                "INSERT INTO zam_DostawySzcz (ID_Dostawy, ID_Produktu, Ilosc) " +
                "SELECT (SELECT MAX(ID) FROM zam_Dostawy), ID_Produktu, 0 FROM zam_DostawcyProdukty WHERE ID_Dostawcy = @ID_Dostawcy; " +
                "SELECT MAX(ID) FROM zam_Dostawy",
                TableAdapterBase.Parametr("@ID_Dostawcy", SqlDbType.Int, ID_Dostawcy),
                TableAdapterBase.Parametr("@Data", SqlDbType.DateTime, Data));
        }

        /// <summary>
        /// Deletes a supplier order with its lines.
        /// </summary>
        public int Usun_ZamowienieDostawy(int ID)
        {
            return NonQuery("DELETE FROM zam_DostawySzcz WHERE ID_Dostawy = @ID; DELETE FROM zam_Dostawy WHERE ID = @ID",
                TableAdapterBase.Parametr("@ID", SqlDbType.Int, ID));
        }

        private object Scalar(string sql, params SqlParameter[] parameters)
        {
            return Wykonaj(command => command.ExecuteScalar(), sql, parameters);
        }

        private int NonQuery(string sql, params SqlParameter[] parameters)
        {
            return Wykonaj(command => command.ExecuteNonQuery(), sql, parameters);
        }

        private T Wykonaj<T>(Func<SqlCommand, T> execute, string sql, SqlParameter[] parameters)
        {
            using (SqlCommand command = TableAdapterBase.Polecenie(_connection, sql, parameters))
            {
                _connection.Open();
                try
                {
                    return execute(command);
                }
                finally
                {
                    _connection.Close();
                }
            }
        }
    }
}
