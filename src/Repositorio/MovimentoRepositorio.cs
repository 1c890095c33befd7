/*
 * Maps rows of the MOVIMENTO table onto Movimento objects and adds hand-written Firebird queries
 * for vehicle lookups, open-entry search, reporting and fee calculation. In these queries a row
 * with a null MOVIMENTO_ANT is an entry, and a row whose MOVIMENTO_ANT holds another row's CODIGO
 * closes that entry. Each query method opens its own connection from Context, builds SQL by
 * concatenation after doubling quotes with EscapeSql, and fills Movimento objects through
 * FromFbDataReader using the field list registered in the constructor. The fee methods load an
 * entry by the exit's MOVIMENTO_ANT and price the time between the two rows. DDL returns the
 * schema statements, and SetCurrentPessoa fills PESSOAS from proprietor names.
 */
using FbDataBase;
using FirebirdSql.Data.FirebirdClient;
using ParkControl.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ParkControl.Repositorio
{
    public class MovimentoRepositorio : FbRepositorio<Movimento>
    {
        /// <summary>
        /// The field list registered here is the one FromFbDataReader receives in every reader loop
        /// below, which is why the hand-written SELECTs alias their columns to these names, for
        /// example NULL AS CODIGO or qtd as ordem.
        /// </summary>
        public MovimentoRepositorio() : base(new FbDataBase.FbDataBase(), "MOVIMENTO")
        {
            this.AddPrimaryKey(x => x.Codigo);
            this.AddField(x => x.Codigo, "CODIGO", FbDbType.Integer);
            this.AddField(x => x.Placa, "PLACA", FbDbType.VarChar);
            // The expression reads the Firebird server's current timestamp from the one-row
            // rdb$database table, so the entry time comes from the server clock and not the
            // client's.
            this.AddField(x => x.Data, "DATA", FbDbType.TimeStamp, FbFieldAction.OnlyInsert, "(select timestamp 'NOW' from rdb$database)");
            this.AddField(x => x.Marca, "MARCA", FbDbType.VarChar);
            this.AddField(x => x.Modelo, "MODELO", FbDbType.VarChar);
            this.AddField(x => x.Cor, "COR", FbDbType.VarChar);
            this.AddField(x => x.Proprietario, "PROPRIETARIO", FbDbType.VarChar);
            this.AddField(x => x.ValorHora, "VALOR_HR", FbDbType.Numeric);
            this.AddField(x => x.Tolerancia, "TOLERANCIA", FbDbType.Numeric);
            this.AddField(x => x.MovimentoAnterior, "MOVIMENTO_ANT", FbDbType.VarChar);
            this.AddField(x => x.Desconto, "DESCONTO", FbDbType.Numeric);
            this.AddField(x => x.Empresa, "EMPRESA");
            this.AddField(x => x.MinDesconto, "MIN_DESCONTO", FbDbType.Numeric);
            this.AddField(x => x.ValorDesconto, "VALOR_DESCONTO", FbDbType.Numeric);
            // The CREATE TABLE in DDL has no ORDEM column; the queries fill it with a computed
            // rank or count.
            this.AddField(x => x.Ordem, "ORDEM", FbDbType.Integer, FieldAction: FbFieldAction.OnlySelect);
            this.AddField(x => x.Pessoa, "PESSOA", FbDbType.VarChar);
            // PESSOA_NOME is also not a MOVIMENTO column; queries take it from PESSOAS.NOME
            // through a join on PESSOA.
            this.AddField(x => x.PessoaNome, "PESSOA_NOME", FbDbType.VarChar, FieldAction: FbFieldAction.OnlySelect);
            this.AddField(x => x.TipoVeiculo, "TIPO_VEICULO", FbDbType.SmallInt);

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'HARA
        /// becomes O''HARA; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Collects the distinct colours of rows that have MOVIMENTO_ANT set, trimmed and
        /// upper-cased in SQL so "preto " and "PRETO" merge, keeping only values longer than two
        /// characters; each value is lowercased before ToTitleCase is applied.
        /// </summary>
        public List<string> GetCores()
        {
            var sSQl =
                      "Select Distinct \r\n" +
                      "                           trim(UPPER(COR)) AS COR\r\n" +
                      "                           FROM MOVIMENTO M \r\n" +
                      "                           WHERE MOVIMENTO_ANT IS NOT NULL and CHAR_LENGTH(trim(COR)) > 2\r\n" +
                      "                           ORDER BY COR;";

            var listaCores = new List<string>();
            using (var db = this.Context.CreateConnection())
            {
                db.Open();
                FbDataReader reader = this.Context.ExecuteReader(db, sSQl);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        listaCores.Add(reader[0].ToString().ToLower().ToTitleCase());
                    }
                }
                reader.Close();
                reader.Dispose();
                db.Close();
            }
            return listaCores;
        }
        /// <summary>
        /// Same pattern as GetCores, applied to MARCA.
        /// </summary>
        public List<string> GetMarcas()
        {
            var sSQl =
                      "Select Distinct \r\n" +
                      "                            trim(UPPER(MARCA)) MARCA\r\n" +
                      "                           FROM MOVIMENTO M \r\n" +
                      "                           WHERE MOVIMENTO_ANT IS NOT NULL and CHAR_LENGTH(trim(MARCA)) > 2\r\n" +
                      "                           ORDER BY MARCA;";

            var listaMarcas = new List<string>();
            using (var db = this.Context.CreateConnection())
            {
                db.Open();
                FbDataReader reader = this.Context.ExecuteReader(db, sSQl);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        listaMarcas.Add(reader[0].ToString().ToLower().ToTitleCase());
                    }
                }
                reader.Close();
                reader.Dispose();
                db.Close();
            }
            return listaMarcas;
        }

        /// <summary>
        /// Same pattern as GetCores, applied to MODELO.
        /// </summary>
        public List<string> GetModelos()
        {
            var sSQl =
                      "Select Distinct \r\n" +
                      "                             trim(UPPER(MODELO)) MODELO\r\n" +
                      "                           FROM MOVIMENTO M \r\n" +
                      "                           WHERE MOVIMENTO_ANT IS NOT NULL and CHAR_LENGTH(trim(MODELO)) > 2\r\n" +
                      "                           ORDER BY MODELO;";

            var listaModelos = new List<string>();
            using (var db = this.Context.CreateConnection())
            {
                db.Open();
                FbDataReader reader = this.Context.ExecuteReader(db, sSQl);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        listaModelos.Add(reader[0].ToString().ToLower().ToTitleCase());
                    }
                }
                reader.Close();
                reader.Dispose();
                db.Close();
            }
            return listaModelos;
        }

        /// <summary>
        /// Same pattern as GetCores, applied to PROPRIETARIO.
        /// </summary>
        public List<string> GetProprietarios()
        {
            var sSQl =
                      "Select Distinct \r\n" +
                      "                            trim(UPPER(PROPRIETARIO)) AS PROPRIETARIO\r\n" +
                      "                           FROM MOVIMENTO M \r\n" +
                      "                           WHERE MOVIMENTO_ANT IS NOT NULL and CHAR_LENGTH(trim(PROPRIETARIO)) > 2\r\n" +
                      "                           ORDER BY PROPRIETARIO;";

            var listaProprietarios = new List<string>();
            using (var db = this.Context.CreateConnection())
            {
                db.Open();
                FbDataReader reader = this.Context.ExecuteReader(db, sSQl);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        listaProprietarios.Add(reader[0].ToString().ToLower().ToTitleCase());
                    }
                }
                reader.Close();
                reader.Dispose();
                db.Close();
            }
            return listaProprietarios;
        }
        /// <summary>
        /// Suggests up to 30 known vehicles for a typed plate, best matches first; placa must be
        /// non-null, since ToUpper is called on it after escaping.
        /// </summary>
        public List<Movimento> GetConhecidos(string placa)
        {
            placa = EscapeSql(placa);
            // TEMP counts each plate's rows that have MOVIMENTO_ANT set (QTD) and takes brand,
            // model, owner and colour from the plate's highest-CODIGO row, which must itself have
            // MOVIMENTO_ANT set or the plate is left out. Four ranked branches follow: 0 exact
            // plate with dashes removed (first 10), 1 prefix, 2 substring, 3 any 60 plates
            // unfiltered. Grouping keeps each plate's lowest rank, so typing "ABC-1234" puts that
            // plate at rank 0 although it also matches ranks 1 to 3. Results sort by rank, then by
            // visit count.
            var sSQL =@"WITH
TEMP AS (SELECT DISTINCT
                    X.PLACA,
                    M.MARCA,
                    M.MODELO,
                    M.PROPRIETARIO,
                    M.COR,
                    COUNT(DISTINCT X.CODIGO) QTD
                    FROM MOVIMENTO X
                    INNER JOIN MOVIMENTO M ON M.MOVIMENTO_ANT IS NOT NULL AND M.PLACA = X.PLACA AND M.CODIGO = (SELECT MAX(U.CODIGO) FROM MOVIMENTO U WHERE U.PLACA = X.PLACA)
                    WHERE X.MOVIMENTO_ANT IS NOT NULL 
                    GROUP BY X.PLACA, M.MARCA, M.MODELO, M.PROPRIETARIO, M.COR
                    ORDER BY QTD DESC

              )
              SELECT FIRST 30 NULL AS CODIGO, NULL AS DATA, NULL AS VALOR_HR, NULL AS TOLERANCIA, NULL AS EMPRESA, NULL AS MOVIMENTO_ANT, NULL AS DESCONTO, PLACA, COR, MODELO, MARCA, PROPRIETARIO, NULL AS MIN_DESCONTO, NULL AS VALOR_DESCONTO, ORDEM FROM (
              SELECT DISTINCT X.PLACA,X.MARCA,X.MODELO,X.PROPRIETARIO,X.COR,MAX(X.QTD) AS QTD, MIN(X.ORDEM) AS ORDEM FROM (
              SELECT FIRST 10 DISTINCT T.PLACA,T.MARCA,T.MODELO,T.PROPRIETARIO,T.COR,T.QTD,0 AS ORDEM FROM TEMP T  WHERE TRIM(Replace(T.PLACA,'-','')) = '" + placa.ToUpper().Replace("-","").Trim() + @"'
              UNION
              SELECT DISTINCT T.PLACA,T.MARCA,T.MODELO,T.PROPRIETARIO,T.COR,T.QTD,1 AS ORDEM FROM TEMP T  WHERE TRIM(Replace(T.PLACA,'-','')) LIKE '" + placa.ToUpper().Replace("-", "").Trim() + @"%'
              UNION
              SELECT DISTINCT T.PLACA,T.MARCA,T.MODELO,T.PROPRIETARIO,T.COR,T.QTD,2 AS ORDEM FROM TEMP T  WHERE TRIM(Replace(T.PLACA,'-','')) LIKE '%" + placa.ToUpper().Replace("-", "").Trim() + @"%'
              UNION
              SELECT FIRST 60 DISTINCT T.PLACA,T.MARCA,T.MODELO,T.PROPRIETARIO,T.COR,T.QTD,3 AS ORDEM FROM TEMP T) X

              GROUP BY X.PLACA,X.MARCA,X.MODELO,X.PROPRIETARIO,X.COR ORDER BY MIN(X.ORDEM), MAX(X.QTD) DESC)";

            List<Movimento> conhecidos = new List<Movimento>();
            using (var db = this.Context.CreateConnection())
            {
                db.Open();
                FbDataReader reader = this.Context.ExecuteReader(db, sSQL);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        Movimento conhecido = new Movimento();
                        conhecido.FromFbDataReader(reader, this.Fields);
                        conhecidos.Add(conhecido);
                    }
                }
                reader.Close();
                reader.Dispose();
                db.Close();
            }

            return conhecidos;
        }

        /// <summary>
        /// Lists every known plate whose dash-free text contains placa, with its visit count placed
        /// in Ordem and descriptive data plus person from its latest row; a null or empty placa
        /// yields LIKE '%%' and so returns all plates.
        /// </summary>
        public List<Movimento> GetAllConhecidos(string placa = null)
        {
            // Dashes are stripped and the text upper-cased here because the SQL compares against
            // the stored plate with its dashes removed.
            if (!String.IsNullOrEmpty(placa))
                placa = placa.Replace("-", "").Trim().ToUpper();
            placa = EscapeSql(placa);

            // The inner query counts rows with MOVIMENTO_ANT set per matching plate; the join
            // keeps a plate only if its highest-CODIGO row also has MOVIMENTO_ANT set, and the
            // left join leaves pessoa_nome null when no person is linked.
            var sSQL = @"select 
null as codigo,
p.placa,
p.qtd as ordem,
x.marca,
x.modelo, 
x.proprietario,
x.cor,
x.pessoa,
pp.nome as pessoa_nome
from
    (select
    m.placa,
    count(distinct m.codigo) as qtd
    from movimento m
    where m.movimento_ant is not null
    and TRIM(Replace(M.PLACA,'-','')) LIKE '%" + placa + "%'" +
    @"
    group by m.placa) p
inner join movimento x on x.placa = p.placa and x.codigo = (select max(y.codigo) from movimento y where y.placa = p.placa) and x.movimento_ant is not null
left outer join pessoas pp on pp.codigo = x.pessoa
order by p.qtd desc, p.placa";
            List<Movimento> conhecidos = new List<Movimento>();
            using (var db = this.Context.CreateConnection())
            {
                db.Open();
                FbDataReader reader = this.Context.ExecuteReader(db, sSQL);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        Movimento conhecido = new Movimento();
                        conhecido.FromFbDataReader(reader, this.Fields);
                        // Read by its column name after FromFbDataReader so the joined name is set
                        // on the object explicitly.
                        conhecido.PessoaNome = reader["pessoa_nome"]?.ToString();
                        conhecidos.Add(conhecido);
                    }
                }
                reader.Close();
                reader.Dispose();
                db.Close();
            }

            return conhecidos;
        }

        /// <summary>
        /// Returns the highest-CODIGO row whose plate equals placa exactly (dashes are not
        /// stripped), with its person's name, or null when the plate has no rows.
        /// </summary>
        public Movimento GetUltimo(string placa)
        {
            placa = EscapeSql(placa);
            var sSQL = @"
SELECT FIRST 1 
m.*, 
p.nome as pessoa_nome,
0 as ORDEM 
FROM MOVIMENTO m
left outer join pessoas p on p.codigo = m.pessoa
WHERE m.PLACA = '" + placa + "' ORDER BY m.CODIGO DESC;";
            using (var db = this.Context.CreateConnection())
            {
                db.Open();
                FbDataReader reader = this.Context.ExecuteReader(db, sSQL);

                // Only the first row is read, matching the FIRST 1 in the query.
                if (reader.HasRows && reader.Read())
                {
                    Movimento retorno = new Movimento();
                    retorno.FromFbDataReader(reader, this.Fields);
                    retorno.PessoaNome = reader["pessoa_nome"]?.ToString();
                    reader.Close();
                    reader.Dispose();
                    db.Close();
                    return retorno;
                }
                // On this path the connection is not closed explicitly; leaving the using block
                // disposes it.
                reader.Dispose();
                return null;
            }
        }
        /// <summary>
        /// Returns every open entry, meaning a row with null MOVIMENTO_ANT that no other row points
        /// to; filtro only ranks the results and does not exclude any, and it must be non-null
        /// because ToUpper is called on it.
        /// </summary>
        public List<Movimento> GetEmAberto(string filtro)
        {
            filtro = filtro.ToUpper().Trim();
            filtro = EscapeSql(filtro);

            // The ABERTO CTE upper-cases brand, model, colour and person name so they can be
            // compared directly with the upper-cased filter; PROPRIETARIO is upper-cased too but
            // the filter branches never test it.
            var sSQl = @"
WITH ABERTO AS (
SELECT
M.CODIGO,
M.placa, 
M.data,
upper(M.marca) as marca,
upper(M.MODELO) as modelo,
upper(M.cor) as cor,
upper(M.PROPRIETARIO) as proprietario,
M.PESSOA,
UPPER(P.NOME) AS PESSOA_NOME,
M.VALOR_HR,
M.tolerancia,
M.EMPRESA,
M.movimento_ant,
M.DESCONTO,
M.MIN_DESCONTO,
M.valor_desconto
FROM MOVIMENTO M
LEFT OUTER JOIN PESSOAS P ON P.CODIGO = M.PESSOA
WHERE M.MOVIMENTO_ANT IS NULL
AND NOT EXISTS (SELECT 1 FROM MOVIMENTO X WHERE X.MOVIMENTO_ANT = M.CODIGO)
)

SELECT
M.CODIGO,
M.placa, 
M.data,
M.marca,
M.MODELO,
M.cor,
M.PROPRIETARIO,
M.PESSOA,
M.PESSOA_NOME,
M.VALOR_HR,
M.tolerancia,
M.EMPRESA,
M.movimento_ant,
M.DESCONTO,
M.MIN_DESCONTO,
M.valor_desconto,
MIN(M.ORDEM) AS ORDEM
FROM (
";
            // With a filter, rows are ranked 0 for an exact match on plate, brand, model, colour
            // or person name, 1 for a prefix and 2 for a substring. Filter "GOL" ranks model GOL
            // at 0, GOLF at 1, and any other open row at 3.
            if (!String.IsNullOrEmpty(filtro))
            {
                sSQl += @"SELECT A.*, 0 AS ORDEM FROM ABERTO A WHERE  TRIM(Replace(A.PLACA,'-','')) = '" + filtro + @"' or A.MARCA = '" + filtro + @"' or A.MODELO = '" + filtro + @"' or A.COR = '" + filtro + @"' or A.PESSOA_NOME = '" + filtro + @"'
UNION
SELECT A.*, 1 AS ORDEM FROM ABERTO A WHERE TRIM(Replace(A.PLACA,'-','')) LIKE '" + filtro + @"%' or A.MARCA LIKE '" + filtro + @"%' or A.MODELO LIKE '" + filtro + @"%' or A.COR LIKE '" + filtro + @"%' or A.PESSOA_NOME LIKE '" + filtro + @"%'
UNION
SELECT A.*, 2 AS ORDEM FROM ABERTO A WHERE TRIM(Replace(A.PLACA,'-','')) LIKE '%" + filtro + @"%' or A.MARCA LIKE '%" + filtro + @"%' or A.MODELO LIKE '%" + filtro + @"%' or A.COR LIKE '%" + filtro + @"%' or A.PESSOA_NOME LIKE '%" + filtro + @"%'
UNION 
";
            }
            // The unfiltered rank-3 branch is always present, so each open row appears at least
            // once; grouping on every column collapses duplicates to their lowest rank, and ties
            // are ordered by entry time, oldest first.
            sSQl += @"SELECT A.*, 3 AS ORDEM FROM ABERTO A ) M
GROUP BY
M.CODIGO,
M.placa, 
M.data,
M.marca,
M.MODELO,
M.cor,
M.PROPRIETARIO,
M.PESSOA,
M.PESSOA_NOME,
M.VALOR_HR,
M.tolerancia,
M.EMPRESA,
M.movimento_ant,
M.DESCONTO,
M.MIN_DESCONTO,
M.valor_desconto
ORDER BY MIN(M.ORDEM), M.DATA
";

            List<Movimento> abertos = new List<Movimento>();
            using (var db = this.Context.CreateConnection())
            {
                db.Open();
                FbDataReader reader = this.Context.ExecuteReader(db, sSQl);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        Movimento aberto = new Movimento();
                        aberto.FromFbDataReader(reader, this.Fields);
                        abertos.Add(aberto);
                    }
                }
                reader.Close();
                reader.Dispose();
                db.Close();
            }

            return abertos;
        }

        /// <summary>
        /// Builds condition text for SelectAll rather than a full statement. inicio is written as a
        /// date only, so it counts from the start of that day; fim keeps hours and minutes, so rows
        /// later within fim's final minute fall outside the range.
        /// </summary>
        internal List<Movimento> GetMovimentos(DateTime inicio, DateTime fim, string descricao, int tipo)
        {
            var sSQl = " MOVIMENTO.DATA >= '" + inicio.ToString("yyyy-MM-dd") + "' and MOVIMENTO.DATA <= '" + fim.ToString("yyyy-MM-dd HH:mm") + "'";

            // descricao is escaped, dashes removed and trimmed, then matched as a case-insensitive
            // substring against plate, brand, model, colour and owner; the surrounding parentheses
            // keep the ORs from escaping the preceding AND.
            if (!string.IsNullOrEmpty(descricao))
            {
                descricao = EscapeSql(descricao);
                sSQl += " AND (Trim(REPLACE(UPPER(MOVIMENTO.PLACA),'-','')) LIKE  UPPER('%" + descricao.Replace("-", "").Trim() + "%') ";
                sSQl += " OR Trim(REPLACE(UPPER(MOVIMENTO.MARCA),'-','')) LIKE  UPPER('%" + descricao.Replace("-", "").Trim() + "%') ";
                sSQl += " OR Trim(REPLACE(UPPER(MOVIMENTO.MODELO),'-','')) LIKE  UPPER('%" + descricao.Replace("-", "").Trim() + "%') ";
                sSQl += " OR Trim(REPLACE(UPPER(MOVIMENTO.COR),'-','')) LIKE  UPPER('%" + descricao.Replace("-", "").Trim() + "%') ";
                sSQl += " OR Trim(REPLACE(UPPER(MOVIMENTO.PROPRIETARIO),'-','')) LIKE  UPPER('%" + descricao.Replace("-", "").Trim() + "%')) ";
            }
            // tipo 1 keeps only entries, tipo 2 only rows with MOVIMENTO_ANT set; any other value
            // adds no filter.
            if (tipo == 1)
            {
                sSQl = sSQl + " AND MOVIMENTO.MOVIMENTO_ANT IS NULL";
            }
            else if (tipo == 2)
            {
                sSQl = sSQl + " AND MOVIMENTO.MOVIMENTO_ANT IS NOT NULL";
            }

            return this.SelectAll(sSQl);
        }

        /// <summary>
        /// Statements are returned in the order they must run: the generator before the trigger
        /// that uses it, the table before its constraints and indexes, and each ALTER that adds a
        /// column before anything that refers to it. The trigger fills CODIGO from GEN_MOVIMENTO_ID
        /// only when the insert leaves it null. The foreign keys need EMPRESA and PESSOAS to exist
        /// first, and the last statement sets TIPO_VEICULO to 0 on rows where it is still null.
        /// </summary>
        public static String[] DDL()
        {
            return new String[]
            {
                @"CREATE GENERATOR GEN_MOVIMENTO_ID;",
                @"CREATE TABLE MOVIMENTO (
    CODIGO         INTEGER NOT NULL,
    PLACA          VARCHAR(8),
    DATA           TIMESTAMP,
    MARCA          VARCHAR(20),
    MODELO         VARCHAR(20),
    COR            VARCHAR(20),
    PROPRIETARIO   VARCHAR(100),
    VALOR_HR       DECIMAL(5,2),
    TOLERANCIA     NUMERIC(2,0),
    EMPRESA        INTEGER,
    MOVIMENTO_ANT  INTEGER,
    DESCONTO       DECIMAL(5,2),
    MIN_DESCONTO    NUMERIC(2,0),
    VALOR_DESCONTO  NUMERIC(5,2)
);",
                @"ALTER TABLE MOVIMENTO ADD CONSTRAINT PK_MOVIMENTO PRIMARY KEY (CODIGO);",

                @"ALTER TABLE MOVIMENTO ADD CONSTRAINT FK_MOVIMENTO_EMPRESA FOREIGN KEY (EMPRESA) REFERENCES EMPRESA (CODIGO) ON DELETE CASCADE ON UPDATE CASCADE;",

                @"CREATE OR ALTER TRIGGER MOVIMENTO_BI FOR MOVIMENTO
ACTIVE BEFORE INSERT POSITION 0
as
begin
  if (new.codigo is null) then
    new.codigo = gen_id(gen_movimento_id,1);
end",
@"CREATE INDEX MOVIMENTO_ANTERIOR_IDX ON MOVIMENTO (MOVIMENTO_ANT);",
@"CREATE INDEX MOVIMENTO_COR_IDX ON MOVIMENTO (COR);",
@"CREATE INDEX MOVIMENTO_DATA_IDX ON MOVIMENTO (DATA);",
@"CREATE INDEX MOVIMENTO_MARCA_IDX ON MOVIMENTO (MARCA);",
@"CREATE INDEX MOVIMENTO_MODELO_IDX ON MOVIMENTO (MODELO);",
@"CREATE INDEX MOVIMENTO_PLACA_IDX ON MOVIMENTO (PLACA);",
@"CREATE INDEX MOVIMENTO_PROPRIETARIO_IDX ON MOVIMENTO (PROPRIETARIO);",
@"ALTER TABLE MOVIMENTO
ADD PESSOA INTEGER;",
@"ALTER TABLE MOVIMENTO
ADD CONSTRAINT FK_MOVIMENTO_PESSOA
FOREIGN KEY (PESSOA)
REFERENCES PESSOAS(CODIGO)
ON UPDATE CASCADE;",
@"ALTER TABLE MOVIMENTO
ADD TIPO_VEICULO SMALLINT;",
@"Update movimento set tipo_veiculo = 0 where tipo_veiculo is null;"
            };
        }

        /// <summary>
        /// Loads the entry row whose CODIGO is saida.MovimentoAnterior through a new repository,
        /// then prices the stay with the two-row overload.
        /// </summary>
        public static Double GetTotal(Movimento saida)
        {
            MovimentoRepositorio r = new MovimentoRepositorio();
            Movimento entrada = r.Select(FbPropertyInfoEx.ToInt(saida.MovimentoAnterior));
            return GetTotal(entrada, saida);
        }
        /// <summary>
        /// Hours are rounded up and multiplied by ValorHora. Tolerance and discount test only the
        /// Minutes component (0 to 59) of the span, not the total minutes.
        /// </summary>
        public static Double GetTotal(Movimento entrada, Movimento saida)
        {
            var tempoEstadia = saida.Data - entrada.Data;
            // With 10 minutes tolerance, a stay of 2h05 has Minutes 5, so it becomes 1h55 and is
            // charged 2 hours; an 8-minute stay becomes -2 minutes and is charged 0.
            if (tempoEstadia.Minutes < entrada.Tolerancia)
                tempoEstadia = saida.Data.AddMinutes(-entrada.Tolerancia) - entrada.Data;
            var horasEstanciadas = (int)Math.Ceiling(tempoEstadia.TotalHours);
            Double retorno = horasEstanciadas * entrada.ValorHora;
            // The discount is only taken when something is being charged; e.g. 2h20 with
            // MinDesconto 30 gives Minutes 20, so ValorDesconto comes off the 3-hour charge.
            if (tempoEstadia.Minutes < entrada.MinDesconto && retorno > 0)
            {
                retorno -= entrada.ValorDesconto;
            }
            // Clamped so a discount larger than the charge never yields a negative total.
            return retorno < 0 ? 0 : retorno;
        }
        /// <summary>
        /// Runs only while PESSOAS is empty. It then creates one person per distinct upper-cased
        /// non-blank proprietor and links each unlinked movement to a person; the emptiness check
        /// loads every person just to count them.
        /// </summary>
        public void SetCurrentPessoa()
        {
            using (var pessoasRep = new PessoaRepositorio())
            {
                if (pessoasRep.SelectAll().Count() <= 0)
                {
                    var sSQL = @"insert into Pessoas (nome) select distinct upper(proprietario) as nome from movimento where trim(movimento.proprietario) <> '' and not exists (select 1 from pessoas x where upper(x.nome) = upper(movimento.proprietario));";
                    // The update must run after the insert because it looks up the people just
                    // created; when several people share a name it takes the lowest code.
                    var sSQL2 = @"update movimento set pessoa = (select min(p.codigo) from pessoas p where upper(p.NOME) = upper(movimento.PROPRIETARIO)) where movimento.pessoa is null and trim(movimento.proprietario) <> '';";
                    using (var db = this.Context.CreateConnection())
                    {
                        db.Open();
                        // cria as pessoas 
                        using (FbCommand command = new FbCommand(sSQL, db))
                        {
                            command.ExecuteNonQuery();
                        }
                        // vincula as pessoas com o movimento
                        using (FbCommand command = new FbCommand(sSQL2, db))
                        {
                            command.ExecuteNonQuery();
                        }
                        db.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Same lookup of the entry row as GetTotal(saida), followed by the two-row subtotal.
        /// </summary>
        public static Double GetSubTotal(Movimento saida)
        {
            MovimentoRepositorio r = new MovimentoRepositorio();
            Movimento entrada = r.Select(FbPropertyInfoEx.ToInt(saida.MovimentoAnterior));
            return GetSubTotal(entrada, saida);
        }
        public static Double GetSubTotal(Movimento entrada, Movimento saida)
        {
            var total = GetTotal(entrada, saida);

            // The exit row's own Desconto is subtracted from the total, which already includes the
            // entry's ValorDesconto; e.g. total 15 with Desconto 20 returns 0.
            var subtotal = total - saida.Desconto;

            return subtotal < 0 ? 0 : subtotal;
        }
    }
}
