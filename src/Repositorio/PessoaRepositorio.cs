/*
 * Maps Pessoa to the Firebird table PESSOAS through the FbRepositorio base and supplies the
 * statements that create that table.
 */
using FbDataBase;
using FirebirdSql.Data.FirebirdClient;
using ParkControl.Classes;
using System;
using System.Data.SqlClient;

namespace ParkControl.Repositorio
{
    public class PessoaRepositorio : FbRepositorio<Pessoa>
    {


        public PessoaRepositorio()
            : base(new FbDataBase.FbDataBase(), "PESSOAS")
        {
            // Codigo is registered as the key with FbPrimaryKeyType.Auto and again as a plain
            // field; these column names must match those created in DDL.
            AddPrimaryKey(x => x.Codigo, FbPrimaryKeyType.Auto);
            AddField(x => x.Codigo, "CODIGO", FbDbType.Integer);
            AddField(x => x.Nome, "NOME", FbDbType.VarChar);
            AddField(x => x.Nascimento, "NASCIMENTO", FbDbType.Date);
            AddField(x => x.Contato, "CONTATO", FbDbType.VarChar);
        }

        /// <summary>
        /// Order counts: the sequence must exist before the trigger that calls gen_id on it, and
        /// the table before its constraint; the trigger sets CODIGO only when an insert leaves it
        /// null.
        /// </summary>
        public static String[] DDL()
        {
            // gerador de sequencia
            // triger para principal
            return new string[]
            {
                "CREATE SEQUENCE GEN_PESSOAS_ID;",
                "CREATE TABLE PESSOAS (\r\n    CODIGO INTEGER NOT NULL,\r\n    NOME VARCHAR(300),\r\n    CONTATO VARCHAR(300),\r\n    NASCIMENTO DATE);",
                "ALTER TABLE PESSOAS ADD CONSTRAINT PK_PESSOAS PRIMARY KEY (CODIGO);",
                "create or alter trigger pessoas_bi for pessoas\r\nactive before insert position 0\r\nas\r\nbegin\r\n  if (new.codigo is null) then\r\n    new.codigo = gen_id(gen_pessoas_id,1);\r\nend"

            };
        }
    }
}
