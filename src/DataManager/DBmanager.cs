/*
 * Wraps one OLE DB connection to a Jet database file and runs SQL text against it in three ways:
 * filling the shared DataSet, counting or buffering reader rows into a 1-based string grid, and
 * executing non-query commands. DBconnect must run before any query, since every command is built
 * on DBconnexion and no other method opens it. DBrequeteReader fills Data and DataNbr, which
 * GetData, GetDataNbr, DBinsertListbox and DBrequeteSolo then read, so each reader call replaces
 * the previous results. Most failures are caught and only shown in a message box when
 * MessageErreurAffiche is true.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DataManager
{
    class DBmanager
    {
         /********************/
        /* VARIABLES  PUBLIC*/
       /********************/
        public OleDbConnection DBconnexion = new OleDbConnection(); //OleDbConnection (Connexion à la base de donnée)
        /// <summary>
        /// Gains one table per DBrequeteDataset call and is never cleared in this class, so results
        /// from earlier calls stay in it.
        /// </summary>
        public DataSet         DataSet     = new DataSet();         //DataSet          (Enregistrement d'un requêtage
        public OleDbDataAdapter DBadapter  = new OleDbDataAdapter(); //OleDbDataAdapter (Essentiel pour l'utilisation de DataSet)
        /************************/
       /* VARIABLES  PROTEGEES */
      /************************/
        protected string[,] Data;
        /// <summary>
        /// Number of rows read by the last DBrequeteReader call.
        /// </summary>
        protected int DataNbr;

        /// <summary>
        /// Defaults to false, so failures are silent and callers only see 0 or "0" results.
        /// </summary>
        public Boolean MessageErreurAffiche;

        /* Fonction de connexion */
        public void DBconnect(string chaine){
            // The argument is a file path, which is wrapped into a full Jet provider string
            // carrying the database password.
            chaine = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + chaine
                     + ";Persist Security Info=False;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            DBconnexion.ConnectionString = chaine;
            DBconnexion.Open();
        }

        /* Fonction de déconnexion */
        public void DBclose(){
            DBconnexion.Close();
        }

        /* Fonction de requetage avec un dataset */
        public void DBrequeteDataset(string requete, string table)
        {
            OleDbDataAdapter   adapter = new OleDbDataAdapter();
            OleDbCommand DBcommand = new OleDbCommand(requete, DBconnexion);
            adapter.SelectCommand = DBcommand;
            // Adding a table whose name is already in DataSet throws, so each table name can be
            // filled only once per instance.
            DataSet.Tables.Add(table);
            adapter.Fill(DataSet, table);
        }

        /* Trouver le Nombre de ligne dans une requête reader */
        public int  NbrReaderLine(string requete)
        {
            OleDbCommand DBcommand = new OleDbCommand(requete, DBconnexion);
            // ExecuteReader is outside the try, so a bad query throws to the caller; only errors
            // while reading are ignored, and count then holds the rows seen so far.
            OleDbDataReader reader = DBcommand.ExecuteReader();
            int count = 0;
            try
            {
                while (reader.Read())
                {
                    count++;
                }
            }
            catch { }
            reader.Close();
            return (count);
        }

        /* Fonction de requetage avec un reader 
         * Utile si la quantitée de donnée est homogène.
         * Stockage des résultats dans un tableau (Voir GetData)
         */
        public int  DBrequeteReader(string requete, int NbrColumn, int MaxData)
        {
            DataNbr = 0;
            MaxData = MaxData + 1;
            // The extra slot in each dimension allows 1-based indexing. Example: NbrColumn 2 and
            // MaxData 10 give a [3, 11] grid, so columns 1..2 and rows 1..10 fit.
            Data = new string[NbrColumn + 1, MaxData];
            OleDbDataReader reader = null;
          
            try
            {
                DataNbr = 0;
                OleDbCommand DBcommand = new OleDbCommand(requete, DBconnexion);
                reader = DBcommand.ExecuteReader();


                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // DataNbr is incremented before the values are written, so the first row
                        // lands at index 1 and reader column i goes to grid column i + 1.
                        DataNbr = DataNbr + 1;
                        for (int i = 0; i < NbrColumn; i++)
                        {
                            Data[i + 1, DataNbr] = Convert.ToString(reader.GetValue(i));
                        }
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // A row past MaxData, or a missing column, stops the reading here; the reader is
                // closed all the same, so the shared connection takes further commands.
                reader?.Close();
                if (MessageErreurAffiche)
                {
                    MessageBox.Show(ex.Message);
                }
                   
            }
            // Returns 0 when the query fails before any row is read.
            return (DataNbr);
        }

        /* Retourner la valeur du tableau de stockage des requêtes reader   */
        /* Info : La première colonne est la colonne 1 et non la colonne 0  */
        public string  GetData(int column, int index)
        {
            // No bounds check: column or row 0 returns null, and indexes past the grid throw.
            return (Data[column, index]);
        }

        /* Retourner le nombre de résultat d'une requête reader */
        public int GetDataNbr()
        {
            return (DataNbr);
        }

        /* Fonction d'insertion d'une requête */
        public int DBinsert(string requete)
        {
            try
            {
                OleDbCommand DBcommand = new OleDbCommand(requete, DBconnexion);
                // ExecuteNonQuery gives the number of affected rows, which is what is returned; a
                // failure returns 0.
                return DBcommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                if (MessageErreurAffiche)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return (0);
        }

        /* Fonction de requête */
        public int DBrequete(string requete)
        {
            try
            {
                OleDbCommand DBcommand = new OleDbCommand(requete, DBconnexion);
                return DBcommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                if (MessageErreurAffiche)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return (0);
        }
        

        /* Fonction d'insertion  de donnée dans un LIstbox */
        public void DBinsertListbox(ListBox sender, int column)
        {
            // Runs from 1 to DataNbr inclusive to match the 1-based grid, using whatever the last
            // DBrequeteReader call stored.
            for (int i = 1; i < GetDataNbr() + 1; i++)
            {
                sender.Items.Add(GetData(column, i));
            }
        }

        /* Retourner une seul information depuis une requete sans avoir forcément besoin de gérer un REader */
        public string DBrequeteSolo(string requete)
        {
            // "0" is returned only if something throws here; because DBrequeteReader catches its
            // own errors, a query with no rows makes GetData(1, 1) return null instead.
            string result = "0";

            try
            {
                this.DBrequeteReader(requete, 1, 1);
                result = this.GetData(1, 1);
            }
            catch (Exception ex)
            {
                 if (MessageErreurAffiche)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return (result);
        }
    }
}
