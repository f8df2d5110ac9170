/*
 * Opens the shipped postal database. It checks that a query matching nothing, or naming a missing
 * table, gives 0 rows or null instead of throwing.
 */
using DataManager;
using Xunit;

public class DataTests
{
    // The shipped postal database.
    private static DBmanager Base()
    {
        DBmanager db = new DBmanager();
        db.DBconnect(Outils.Depot("src", "Data", "bresil.sql"));
        return db;
    }

    [Fact]
    public void UnknownOrBrokenQueriesGiveNoRows()
    {
        DBmanager db = Base();
        Assert.Equal(0, db.DBrequeteReader("SELECT cep FROM cepbr_endereco WHERE cep='00000000'", 1, 1));
        Assert.Null(db.DBrequeteSolo("SELECT cep FROM cepbr_endereco WHERE cep='00000000'"));
        // A query on a table that does not exist also returns 0.
        Assert.Equal(0, db.DBrequeteReader("SELECT nada FROM tabela_inexistente", 1, 1));
        db.DBclose();
    }
}
