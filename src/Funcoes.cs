/*
 * Helpers for the application's forms and for printing entry tickets. ColorirObjetos and
 * TrocaTabPorEnter walk a control tree recursively and attach event handlers to its input
 * controls. IsPlacaVeiculo, RemoverPontuacao and ToTitleCase are small text helpers. PrintEntrada
 * reads the movement by its code and builds the ticket lines with TicketEntrada. It then chooses
 * an output by the company's flags: text appended to a file, the Daruma native call, or a spooled
 * PrintDocument that draws an optional Code 39 bar code with DesenharCode39 and then the lines.
 */
using ParkControl.Classes;
using ParkControl.Repositorio;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ParkControl
{
    public static class Funcoes
    {
        /// <summary>
        /// The input control that has the focus shows the highlight colour and gets its own colour
        /// back on leaving.
        /// </summary>
        public static void ColorirObjetos(Control form)
        {
            // Each call adds new handlers and removes none, so running it twice on the same form
            // attaches the highlight twice.
            foreach (Control ctrl in form.Controls)
            {
                if (ctrl is TextBoxBase || ctrl is ComboBox || ctrl is NumericUpDown || ctrl is DateTimePicker)
                {
                    // The colour is captured when the handlers are wired. Leave restores this
                    // value, so a BackColor set later but before Enter is lost on the next Leave.
                    var corOriginal = ctrl.BackColor;
                    ctrl.Enter += (s, e) => ctrl.BackColor = Color.Khaki;
                    ctrl.Leave += (s, e) => ctrl.BackColor = corOriginal;
                }
                // Recurses into every child, matched or not, so input controls inside group boxes
                // and panels are reached too.
                ColorirObjetos(ctrl);
            }
        }

        /// <summary>
        /// Enter in an input control, or on a radio button, moves to the next control in tab order.
        /// </summary>
        public static void TrocaTabPorEnter(Form form)
        {
            // The form is carried separately from the parent because SelectNextControl has to run
            // on the form for the tab order to cross containers.
            TrocaTabPorEnter(form, form);
        }

        private static void TrocaTabPorEnter(Form form, Control pai)
        {
            foreach (Control ctrl in pai.Controls)
            {
                // Unlike ColorirObjetos, radio buttons are included here.
                if (ctrl is TextBoxBase || ctrl is ComboBox || ctrl is NumericUpDown || ctrl is DateTimePicker || ctrl is RadioButton)
                {
                    ctrl.KeyDown += (s, e) =>
                    {
                        if (e.KeyData == Keys.Return)
                        {
                            // Suppressing the key press keeps the Enter from reaching the control
                            // as a typed character.
                            e.SuppressKeyPress = true;
                            // The flags are forward, tab stops only, nested and wrap, so Enter on
                            // the last control goes back to the first.
                            form.SelectNextControl(ctrl, true, true, true, true);
                        }
                    };
                }
                TrocaTabPorEnter(form, ctrl);
            }
        }

        /// <summary>
        /// A complete Brazilian plate: old "ABC-1234" or Mercosul "ABC-1D23", hyphen optional.
        /// </summary>
        public static bool IsPlacaVeiculo(string placa)
        {
            // Trimmed and upper-cased first, so "abc1d23" becomes "ABC1D23" and matches as ABC, no
            // hyphen, 1, D, 23. "ABC-12" fails for being short, and null returns false instead of
            // throwing.
            return placa != null && Regex.IsMatch(placa.Trim().ToUpper(), "^[A-Z]{3}-?[0-9][A-Z0-9][0-9]{2}$");
        }

        public static string RemoverPontuacao(string texto)
        {
            // Null becomes an empty string. Char.IsPunctuation removes hyphens, dots and slashes,
            // so "ABC-1234" gives "ABC1234"; symbols such as '+' are kept.
            return new string((texto ?? "").Where(c => !Char.IsPunctuation(c)).ToArray());
        }

        public static string ToTitleCase(this string texto)
        {
            // Words already written entirely in capitals are left as they are by
            // TextInfo.ToTitleCase, and a null string throws.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(texto);
        }

        /// <summary>
        /// Daruma printer framework (print mode 3).
        /// </summary>
        [DllImport("DarumaFramework.dll")]
        private static extern int iImprimirTexto_DUAL_DarumaFramework(string texto, int tamanho);

        /// <summary>
        /// Prints the entry ticket of the movement by the company's print mode: 0 spool, 1 text to
        /// the port or file in Impressora, 2 nothing, 3 Daruma framework.
        /// </summary>
        public static void PrintEntrada(int codigo, Empresa empresa)
        {
            // Returns before the database is read, so a non-printing company costs no query.
            if (empresa.NaoImprimir)
                return;
            Movimento mov;
            // The repository is disposed before any printing starts.
            using (var repositorio = new MovimentoRepositorio())
            {
                mov = repositorio.Select(codigo);
            }
            var linhas = TicketEntrada(mov, empresa);
            // The trailing newline makes the next ticket appended to the same file start on a line
            // of its own.
            var texto = String.Join(Environment.NewLine, linhas) + Environment.NewLine;
            // Text output is checked first, then Daruma, then spool. When none of these flags is
            // set, nothing is printed.
            if (empresa.ImpressaoTexto)
            {
                // AppendAllText creates the file if it is missing and otherwise adds to its end.
                File.AppendAllText(empresa.Impressora, texto);
            }
            else if (empresa.DarumaFrameWork)
            {
                iImprimirTexto_DUAL_DarumaFramework(texto, 0);
            }
            else if (empresa.ImpressaoSpool)
            {
                using (var documento = new PrintDocument())
                using (var fonte = new Font(FontFamily.GenericMonospace, empresa.TamanhoFonte > 0 ? (float)empresa.TamanhoFonte : 8F))
                {
                    // An empty printer name leaves the system's default printer selected.
                    if (!String.IsNullOrEmpty(empresa.Impressora))
                        documento.PrinterSettings.PrinterName = empresa.Impressora;
                    documento.PrintPage += (s, e) =>
                    {
                        // y starts at the top margin and moves down past each item drawn.
                        float y = e.MarginBounds.Top;
                        if (empresa.BarCode)
                            y += DesenharCode39(e.Graphics, mov.Codigo.ToString(), e.MarginBounds.Left, y) + 10;
                        foreach (var linha in linhas)
                        {
                            e.Graphics.DrawString(linha, fonte, Brushes.Black, e.MarginBounds.Left, y);
                            // Each line moves y down by the font's line height. Lines are never
                            // wrapped here; they are cut only in TicketEntrada, when
                            // LarguraImpressao is set.
                            y += fonte.GetHeight(e.Graphics);
                        }
                    };
                    // HasMorePages is never set, so everything is drawn on a single page.
                    documento.Print();
                }
            }
        }

        /// <summary>
        /// Builds the ticket as the header lines, four fixed lines and the footer lines, optionally
        /// cut to the print width.
        /// </summary>
        private static List<string> TicketEntrada(Movimento mov, Empresa empresa)
        {
            // the non-empty lines of the header or footer
            Func<string, IEnumerable<string>> texto = t => (t ?? "").Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0);
            var linhas = new List<string>(texto(empresa.Cabecalho));
            linhas.Add("Ticket: " + mov.Codigo);
            linhas.Add("Placa: " + mov.Placa);
            // Empty parts are skipped: with Marca null, Modelo "GOL" and Cor "PRATA", the line
            // reads "Veículo: GOL / PRATA".
            linhas.Add("Veículo: " + String.Join(" / ", new[] { mov.Marca, mov.Modelo, mov.Cor }.Where(x => !String.IsNullOrEmpty(x))));
            linhas.Add("Entrada: " + mov.Data.ToString("dd/MM/yyyy HH:mm:ss"));
            linhas.AddRange(texto(empresa.Rodape));
            // A width of zero or less means the lines are kept whole.
            if (empresa.LarguraImpressao <= 0)
                return linhas;
            var ajustadas = new List<string>();
            // Lines are cut at a fixed width, even in mid-word: with width 10, "Placa: ENT-1234"
            // becomes "Placa: ENT" and "-1234".
            foreach (var linha in linhas)
                for (int i = 0; i < linha.Length; i += empresa.LarguraImpressao)
                    ajustadas.Add(linha.Substring(i, Math.Min(empresa.LarguraImpressao, linha.Length - i)));
            return ajustadas;
        }

        /// <summary>
        /// Code 39 of the digits, between start/stop '*': n narrow, w wide; bars and spaces alternate.
        /// The bar code is drawn above the ticket's lines; its height is returned.
        /// </summary>
        private static readonly Dictionary<char, string> code39 = new Dictionary<char, string>
        {
            { '0', "nnnwwnwnn" }, { '1', "wnnwnnnnw" }, { '2', "nnwwnnnnw" }, { '3', "wnwwnnnnn" },
            { '4', "nnnwwnnnw" }, { '5', "wnnwwnnnn" }, { '6', "nnwwwnnnn" }, { '7', "nnnwnnwnw" },
            { '8', "wnnwnnwnn" }, { '9', "nnwwnnwnn" }, { '*', "nwnnwnwnn" }
        };

        /// <summary>
        /// Draws left to right from x, advancing only the local copy of x. Only digits and '*' are
        /// in the table, so any other character in numero throws KeyNotFoundException.
        /// </summary>
        private static float DesenharCode39(Graphics g, string numero, float x, float y)
        {
            const float estreita = 1.5F, larga = 4F, altura = 40F;
            // The start and stop characters wrap the number, so code 42 draws four characters: *,
            // 4, 2, *.
            foreach (var c in "*" + numero + "*")
            {
                var padrao = code39[c];
                for (int i = 0; i < padrao.Length; i++)
                {
                    // Each element is 1.5 units wide when narrow and 4 units when wide.
                    var largura = padrao[i] == 'w' ? larga : estreita;
                    // Even positions are filled as bars; odd positions only move x, which leaves
                    // them as white space.
                    if (i % 2 == 0)
                        g.FillRectangle(Brushes.Black, x, y, largura, altura);
                    x += largura;
                }
                // A narrow gap separates one character from the next.
                x += estreita;
            }
            return altura;
        }
    }
}
