/*
 * Maps the Caixa entity's properties to the CAIXA table's columns and key for the FbRepositorio
 * base class. It also supplies the DDL that Program.Iniciar runs when the program starts.
 */
using FbDataBase;
using FirebirdSql.Data.FirebirdClient;
using ParkControl.Classes;
using System;

namespace ParkControl.Repositorio
{
    public class CaixaRepositorio : FbRepositorio<Caixa>
    {


        public CaixaRepositorio()
            : base(new FbDataBase.FbDataBase(), "CAIXA")
        {
            AddPrimaryKey(x => x.Codigo);
            AddField(x => x.Codigo, "CODIGO", FbDbType.Integer);
            AddField(x => x.Data, "DATA", FbDbType.TimeStamp);
            AddField(x => x.Valor, "VALOR", FbDbType.Numeric);
            AddField(x => x.SaldoAnterior, "SALDO_ANTERIOR", FbDbType.Numeric);
            AddField(x => x.SaldoAtual, "SALDO_ATUAL", FbDbType.Numeric);
            AddField(x => x.Movimento, "MOVIMENTO", FbDbType.VarChar);
            AddField(x => x.Descricao, "DESCRICAO", FbDbType.VarChar);
            AddField(x => x.Empresa, "EMPRESA", FbDbType.Integer);
            AddField(x => x.Tipo, "TIPO", FbDbType.SmallInt);
        }

        /// <summary>
        /// The indexes on DATA, VALOR and DESCRICAO are created by the "Atualiza Indices" button.
        /// </summary>
        public static String[] DDL()
        {
            // The statements run in order, skipping any that fail, so the generator and the table
            // must come before the constraint and the trigger. The trigger fills CODIGO from the
            // generator when an insert leaves it null.
            return new string[]
            {
                "CREATE GENERATOR GEN_CAIXA_ID;",
                "CREATE TABLE CAIXA (\r\n    CODIGO INTEGER NOT NULL,\r\n    DATA TIMESTAMP,\r\n    VALOR NUMERIC(15,2),\r\n    SALDO_ANTERIOR NUMERIC(15,2),\r\n    SALDO_ATUAL NUMERIC(15,2),\r\n    MOVIMENTO INTEGER,\r\n    DESCRICAO VARCHAR(300),\r\n    EMPRESA INTEGER,\r\n    TIPO SMALLINT);",
                "ALTER TABLE CAIXA ADD CONSTRAINT PK_CAIXA PRIMARY KEY (CODIGO);",
                "create or alter trigger caixa_bi for caixa\r\nactive before insert position 0\r\nas\r\nbegin\r\n  if (new.codigo is null) then\r\n    new.codigo = gen_id(gen_caixa_id,1);\r\nend"
            };
        }
    }
}
