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
    public void AjoutItemQueriesGiveCityAndStateInTheOneBasedGrid()
    {
        DBmanager db = Base();
        string cep = "01310-100".Replace("-", string.Empty);
        Assert.Equal(1, db.DBrequeteReader("SELECT cepbr_cidade.cidade, cepbr_estado.uf FROM cepbr_estado INNER JOIN (cepbr_cidade INNER JOIN cepbr_endereco ON cepbr_cidade.id_cidade = cepbr_endereco.id_cidade) ON cepbr_estado.uf = cepbr_cidade.uf WHERE (((cepbr_endereco.cep)='" + cep + "'))", 2, 3));
        Assert.Equal("São Paulo", db.GetData(1, 1));
        Assert.Equal("SP", db.GetData(2, 1));
        Assert.Null(db.GetData(1, 0));

        string ddd = "SELECT cepbr_estado.estado, cepbr_estado.uf FROM cepbr_estado INNER JOIN cpbr_telefone ON cepbr_estado.uf = cpbr_telefone.estado";
        Assert.Equal(1, db.DBrequeteReader(ddd + " WHERE (cpbr_telefone.cod_telefone='71')", 2, 1));
        Assert.Equal("BA", db.GetData(2, 1));
        Assert.Equal(67, db.NbrReaderLine(ddd));

        // Cities are listed as written and without accents, in any case.
        string cidade = "SELECT Cidate_Search.Cidate, Cidate_Search.Estado FROM Cidate_Search WHERE (((Cidate_Search.Cidate)=\"SAO PAULO\") AND ((Cidate_Search.Estado)='";
        Assert.Equal(1, db.DBrequeteReader(cidade + "SP'));", 2, 1));
        Assert.Equal(0, db.DBrequeteReader(cidade + "RJ'));", 2, 1));
        db.DBclose();
    }

    [Fact]
    public void UnknownOrBrokenQueriesGiveNoRows()
    {
        DBmanager db = Base();
        Assert.Equal(0, db.DBrequeteReader("SELECT cep FROM cepbr_endereco WHERE cep='00000000'", 1, 1));
        Assert.Null(db.DBrequeteSolo("SELECT cep FROM cepbr_endereco WHERE cep='00000000'"));
        Assert.Equal(0, db.DBrequeteReader("SELECT nada FROM tabela_inexistente", 1, 1));
        db.DBclose();
    }
}
