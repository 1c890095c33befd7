using FbDataBase;
using FirebirdSql.Data.FirebirdClient;
using ParkControl.Classes;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace ParkControl.Repositorio
{
    public class PrecoRepositorio : FbRepositorio<Preco>
    {


        public PrecoRepositorio()
            : base(new FbDataBase.FbDataBase(), "PRECOS")
        {
            // The table's key is TEMPO with TIPO_VEICULO, one price table a vehicle type. The key
            // this repository selects, updates and deletes by is TEMPO.
            AddPrimaryKey(x => x.Tempo);
            AddField(x => x.Tempo, "TEMPO", FbDbType.Integer);
            AddField(x => x.Valor, "VALOR", FbDbType.Numeric);
            AddField(x => x.TipoVeiculo, "TIPO_VEICULO", FbDbType.SmallInt);

            // Rows are read grouped by vehicle type, then by ascending time within each type.
            AddOrderField(new FbOrderField() { ColumnName = "TIPO_VEICULO" });
            AddOrderField(new FbOrderField() { ColumnName = "TEMPO"});
        }

        /// <summary>
        /// Deleta todos os registros de preços
        /// </summary>
        public int DeleteAll(FbConnection conexao, FbTransaction transacao)
        {
            int quantidade = 0;
            using (FbCommand comando = new FbCommand("delete from precos", conexao, transacao))
            {
                quantidade = comando.ExecuteNonQuery();
            }
            return quantidade;
        }

        public static String[] DDL()
        {
            // A table made before TIPO_VEICULO gets it from the last statement as a nullable
            // column, and keeps its key on TEMPO.
            return new String[]{
                "CREATE TABLE PRECOS (\r\n    TEMPO INTEGER NOT NULL,\r\n    VALOR NUMERIC(15,2),\r\n    TIPO_VEICULO SMALLINT DEFAULT 0 NOT NULL)",
                "ALTER TABLE PRECOS ADD CONSTRAINT PK_PRECOS PRIMARY KEY (TEMPO, TIPO_VEICULO);",
                "ALTER TABLE PRECOS\r\nADD TIPO_VEICULO SMALLINT;",
            };
        }
    }
}
