using FirebirdSql.Data.FirebirdClient;
using ParkControl.Classes;
using ParkControl.Repositorio;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ParkControl
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var empresa = Iniciar();
            // held while the program runs: Firebird 3's embedded engine can hang when the last
            // attachment closes while another thread attaches
            using (var conexao = new FbDataBase.FbDataBase().CreateConnection())
            {
                conexao.Open();
                Application.Run(new FormMovimentacao(empresa));
            }
        }

        /// <summary>
        /// Creates the database when its file is missing, applies the schema, loads the company row
        /// (inserting one that does not print when the table is empty) and turns the owners of old
        /// movements into people.
        /// </summary>
        public static Empresa Iniciar()
        {
            var banco = new FbDataBase.FbDataBase();
            var builder = new FbConnectionStringBuilder(banco.ConnectionString);
            if (builder.ServerType == FbServerType.Embedded && !File.Exists(builder.Database))
                FbConnection.CreateDatabase(banco.ConnectionString, 8192);

            var ddl = EmpresaRepositorio.DDL().Concat(PessoaRepositorio.DDL()).Concat(MovimentoRepositorio.DDL())
                .Concat(PrecoRepositorio.DDL()).Concat(CaixaRepositorio.DDL());
            foreach (var comando in ddl)
            {
                try
                {
                    banco.ExecuteNonQuery(comando);
                }
                catch (FbException)
                {
                    // the object already exists: an older database still gets the later statements
                }
            }

            Empresa empresa;
            using (var repositorio = new EmpresaRepositorio())
            {
                empresa = repositorio.SelectAll().FirstOrDefault()
                    ?? repositorio.Insert(new Empresa { Nome = "ParkControl", Impressao = 2 });
            }
            using (var repositorio = new MovimentoRepositorio())
            {
                repositorio.SetCurrentPessoa();
            }
            return empresa;
        }
    }
}
