/*
 * Test support: a shared xUnit fixture deletes the configured database file, runs the program's
 * start-up to rebuild the schema and company row, and keeps one connection open until the run
 * ends. Static helpers insert entry and exit movements, read single values, pump the UI message
 * loop while waiting, reach private members by reflection, and answer modal dialogs from a timer
 * that fires on the UI thread.
 */
using FbDataBase;
using FirebirdSql.Data.FirebirdClient;
using ParkControl;
using ParkControl.Classes;
using ParkControl.Repositorio;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ParkControl.Tests
{
    /// <summary>
    /// One fresh database for the whole run: the file is deleted before this process opens it and
    /// the program's start creates it.
    /// </summary>
    public class BancoNovo : IDisposable
    {
        // kept attached for the whole run: the embedded engine may hang when its last attachment
        // closes while another thread attaches
        readonly FbConnection aberta;

        public Empresa Empresa { get; private set; }

        public BancoNovo()
        {
            // The path comes from the same App.config connection string the program uses, so the
            // tests work on the program's own database file.
            var arquivo = new FbConnectionStringBuilder(new FbDataBase.FbDataBase().ConnectionString).Database;
            if (File.Exists(arquivo))
                File.Delete(arquivo);
            // With the file gone, Iniciar creates it again when the server type is embedded, then
            // applies every DDL statement.
            Empresa = Program.Iniciar();
            aberta = new FbDataBase.FbDataBase().CreateConnection();
            aberta.Open();
        }

        public void Dispose()
        {
            aberta.Dispose();
        }
    }

    /// <summary>
    /// Test classes marked with the "Banco" collection share one BancoNovo instance and do not run
    /// in parallel with each other.
    /// </summary>
    [CollectionDefinition("Banco")]
    public class Banco : ICollectionFixture<BancoNovo>
    {
    }

    public static class Apoio
    {
        public static Movimento Entrada(Empresa empresa, string placa, string modelo = "Uno", string cor = "Branco")
        {
            using (var repositorio = new MovimentoRepositorio())
            {
                return repositorio.Insert(new Movimento
                {
                    Placa = placa, Modelo = modelo, Cor = cor, Marca = "Fiat",
                    Empresa = empresa.Codigo.ToString(), ValorHora = empresa.ValorHora, Tolerancia = empresa.Tolerancia
                });
            }
        }

        public static Movimento Saida(Movimento entrada, double desconto = 0)
        {
            using (var repositorio = new MovimentoRepositorio())
            {
                // Unlike FormSaida, no tariff fields are copied from the entry; MovimentoAnterior
                // alone links the exit to it.
                return repositorio.Insert(new Movimento
                {
                    Placa = entrada.Placa, Modelo = entrada.Modelo, Cor = entrada.Cor, Marca = entrada.Marca,
                    Empresa = entrada.Empresa, MovimentoAnterior = entrada.Codigo.ToString(), Desconto = desconto
                });
            }
        }

        public static object Escalar(string sql)
        {
            using (var conexao = new FbDataBase.FbDataBase().CreateConnection())
            {
                conexao.Open();
                using (var comando = new FbCommand(sql, conexao))
                    return comando.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs the form's message loop until the condition holds or the time is up.
        /// </summary>
        public static bool Esperar(Func<bool> condicao, int milissegundos = 8000)
        {
            var fim = DateTime.Now.AddMilliseconds(milissegundos);
            while (DateTime.Now < fim)
            {
                // DoEvents lets queued UI messages run, including the ticks of a Responder timer.
                // The condition is checked once more after the deadline. With the default 8000 ms
                // and 20 ms sleeps, that is roughly 400 checks.
                Application.DoEvents();
                if (condicao())
                    return true;
                Thread.Sleep(20);
            }
            return condicao();
        }

        public static T Campo<T>(object objeto, string nome)
        {
            // Only non-public instance fields of the runtime type are searched, e.g.
            // Campo<Movimento>(form, "saida") on a FormSaida.
            return (T)objeto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        public static object Chamar(object objeto, string metodo, params object[] argumentos)
        {
            // The first method matching both name and argument count is taken, so overloads with
            // the same count are not told apart.
            return objeto.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == metodo && m.GetParameters().Length == argumentos.Length).Invoke(objeto, argumentos);
        }

        /// <summary>
        /// Answers the next dialog that opens (a message box or one of the program's dialogs) with
        /// the button that gives the result wanted, or that the action picks.
        /// </summary>
        public static void Responder(Func<Form, bool> acao)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            // A Windows Forms timer ticks only while a message loop runs, such as ShowDialog's
            // loop or Esperar. The list copy lets the action close forms during the loop.
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // When the action returns false for every modal form, the timer keeps polling
                    // every 100 ms.
                    if (form.Modal && acao(form))
                    {
                        timer.Stop();
                        timer.Dispose();
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static void ResponderSim()
        {
            Responder(form =>
            {
                // Only the form's direct child controls are searched, so a button inside a panel
                // is not found and polling continues.
                var botao = form.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK
                    || b.Text == "Yes" || b.Text == "OK");
                if (botao == null)
                    return false;
                botao.PerformClick();
                return true;
            });
        }
    }
}
