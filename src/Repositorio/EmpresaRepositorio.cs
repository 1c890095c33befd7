/*
 * Maps a company record to the EMPRESA table of a Firebird database and keeps its price list in
 * step when the record is saved. The constructor registers the key and column mappings the base
 * repository works from. DDL supplies the schema statements. Update and Insert run the base write
 * first, then write the Precos entries through a PrecoRepositorio on the same connection and
 * transaction, so the company and its prices commit or roll back together.
 */
using FirebirdSql.Data.FirebirdClient;
using FbDataBase;

using System;

namespace ParkControl.Repositorio
{
    public class EmpresaRepositorio : FbRepositorio<Classes.Empresa>
    {

        public EmpresaRepositorio() : base(new FbDataBase.FbDataBase(), "EMPRESA")
        {
            // Codigo is the key column the base repository works with.
            AddPrimaryKey(x => x.Codigo);
            AddField(x => x.Codigo, "CODIGO", FbDbType.Integer);
            AddField(x => x.Nome, "NOME", FbDbType.VarChar);
            AddField(x => x.Telefone, "TELEFONE", FbDbType.VarChar);
            AddField(x => x.ValorHora, "VALOR_HR", FbDbType.Numeric);
            AddField(x => x.Tolerancia, "TOLERANCIA", FbDbType.Numeric);
            AddField(x => x.Cabecalho, "CABECALHO", FbDbType.VarChar);
            AddField(x => x.Rodape, "RODAPE", FbDbType.VarChar);
            AddField(x => x.Impressora, "IMPRESSORA", FbDbType.VarChar);
            AddField(x => x.Impressao, "IMPRESSAO", FbDbType.Numeric);
            AddField(x => x.BarCode, "BARCODE", FbDbType.Boolean);
             AddField(x => x.ValorDesconto, "VALOR_DESCONTO", FbDbType.Numeric);
            AddField(x => x.MinDesconto, "MIN_DESCONTO", FbDbType.Numeric);
            AddField(x => x.LarguraImpressao, "LARGURA_IMPRESSAO", FbDbType.Numeric);
            AddField(x => x.TamanhoFonte, "TAMANHO_FONTE", FbDbType.Numeric);

        }

        /// <summary>
        /// Order matters: the generator must exist before the trigger that calls it, and the two
        /// closing ALTERs add columns that CREATE TABLE lacks, so they need the table first. The
        /// trigger fills CODIGO from the generator only when an insert leaves it null.
        /// </summary>
        public static string[] DDL()
        {
            return new string[]
            {
                "CREATE GENERATOR GEN_EMPRESA_ID;"
                ,@"CREATE TABLE EMPRESA (
    CODIGO      INTEGER NOT NULL,
    NOME        VARCHAR(100),
    TELEFONE    VARCHAR(15),
    VALOR_HR    DECIMAL(5,2),
    TOLERANCIA  NUMERIC(2,0),
    CABECALHO   VARCHAR(500),
    RODAPE      VARCHAR(500),
    IMPRESSORA  VARCHAR(200),
    IMPRESSAO   NUMERIC(1,0),
    BARCODE     SMALLINT,
    MIN_DESCONTO    NUMERIC(2,0),
    VALOR_DESCONTO  NUMERIC(5,2)
);"
                ,"ALTER TABLE EMPRESA ADD CONSTRAINT PK_EMPRESA PRIMARY KEY (CODIGO);"
                ,@"CREATE OR ALTER TRIGGER EMPRESA_BI FOR EMPRESA
ACTIVE BEFORE INSERT POSITION 0
as
begin
  if (new.codigo is null) then
    new.codigo = gen_id(gen_empresa_id,1);
end"


               
,@"ALTER TABLE EMPRESA
ADD LARGURA_IMPRESSAO NUMERIC(3,0);"


                ,@"ALTER TABLE EMPRESA
ADD TAMANHO_FONTE NUMERIC(4,2);"

            };
        }

        public override int Update(Classes.Empresa entity, FbConnection conexao, FbTransaction transaction)
        {
            var rows = base.Update(entity, conexao, transaction);

            using (var pRepos = new PrecoRepositorio())
            {
                // The DeleteAll count is added to the base count, while inserted prices are not
                // counted. For example, 1 updated company plus 3 deleted prices returns 4.
                rows += pRepos.DeleteAll(conexao, transaction);

                if (entity.Precos != null)
                    foreach (var item in entity.Precos)
                    {
                        // Entries with Tempo of zero or less are not written back after the
                        // delete, so they drop out of the stored list.
                        if (item.Tempo > 0)
                            pRepos.Insert(item, conexao, transaction);
                    }


            }



            return rows;

        }

        public override Classes.Empresa Insert(Classes.Empresa entity, FbConnection connection, FbTransaction transaction)
        {
            var empresa = base.Insert(entity, connection, transaction);

            // With a null Precos list no price repository is created, and only the company row is
            // written.
            if (entity.Precos != null)
                using (var pRepos = new PrecoRepositorio())
                {
                    foreach (var item in entity.Precos)
                    {
                        if (item.Tempo > 0)
                           pRepos.Insert(item, connection, transaction);
                    }

                
                }



            return empresa;

        }
    }
}
