/*
 * Runs the parking entry and exit screen: a masked plate field, the movement group's combos, a
 * panel with one button per open stay, and a grid of known vehicles. A complete plate enables the
 * movement group and loads that plate's last movement in the background to prefill the fields. The
 * main button switches to entry or exit depending on whether the plate is among the open stays.
 * Database work runs in Task.Run and returns to the controls through Invoke or BeginInvoke. Timers
 * act as debouncers: each helper restarts its timer, and the tick disables it before working, so a
 * burst of calls collapses into one run 300 ms after the last.
 */
using FbDataBase;
using Newtonsoft.Json;
using ParkControl.Classes;
using ParkControl.Repositorio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace ParkControl {
  public partial class FormMovimentacao: FormBase {
    MovimentoRepositorio repositorio;
    /// <summary>
    /// While true, CarregarMovimentos returns at once, so batch loops in the key handler can
    /// reassign Movimentos on every pass without rebuilding the panel each time.
    /// </summary>
    bool processandoLoops = false;
    /// <summary>
    /// Handshake with the lookup task in buttonGetInfo_Click: gettingInfo is true while a lookup
    /// runs, and cancelGetting asks it to stop before its next attempt.
    /// </summary>
    bool gettingInfo = false;
    bool cancelGetting = false;
    /// <summary>
    /// 0 means entry and 1 means exit. Only ChangeModeEntrada and ChangeModeSaida write it.
    /// </summary>
    int modo = 0;
    /// <summary>
    /// Set just before the known grid is rebound and cleared by DataBindingComplete. The
    /// double-click handler ignores clicks while it is set.
    /// </summary>
    bool carregandoConhecidos = false;
    /// <summary>
    /// True while code checks a panel button itself, so RadioBtn_CheckedChanged does not write the
    /// plate back into txbPlaca and fire its TextChanged again.
    /// </summary>
    bool selecionando = false;
    /// <summary>
    /// Set by buttonMovimentar_Click and cleared when the open stays or the known list reload.
    /// While it is set, Enter in the known grid is ignored.
    /// </summary>
    bool movimentando = false;
    /// <summary>
    /// Keeps SaidaVeiculo from opening a second exit dialog. It is cleared only after the open
    /// stays are reloaded, or explicitly by the batch loops.
    /// </summary>
    bool saindo = false;
    /// <summary>
    /// Open stays shown in the panel. Each panel button's Tag holds the Codigo used to find its
    /// stay here again.
    /// </summary>
    List<Movimento> _movimentos;
    /// <summary>
    /// Full known-vehicle list from the database. FiltrarConhecidos filters it in memory, and the
    /// grid is bound to _bConhecidos built from it.
    /// </summary>
    List<Movimento> _conhecidos;
    BindingList<Movimento> _bConhecidos;
    Task tCombos;
    int currentWallPaper = -1;
    public List<Movimento> Movimentos {
      get {
        return _movimentos;
      }
      // Assigning the list also rebuilds the panel. It can be assigned from a worker thread
      // because CarregarMovimentos marshals itself to the UI thread.
      set {
        _movimentos = value;
        CarregarMovimentos();
      }
    }
    public Empresa ObjEmpresa { get; set; }
    public FormMovimentacao(Empresa empresa) {
      InitializeComponent();
      ObjEmpresa = empresa;
      // Only the designer columns appear; they pick their values by DataPropertyName.
      dataGridViewConhecidos.AutoGenerateColumns = false;
      repositorio = new MovimentoRepositorio();
      Funcoes.ColorirObjetos(this);
      Funcoes.TrocaTabPorEnter(this);
      // Starts empty so the FindIndex and Find calls work before the first load completes.
      _movimentos = new List<Movimento>();
    }
    /// <summary>
    /// Loads every known vehicle on a worker thread and binds at most the first 300 to the grid.
    /// Invoke blocks the worker until the UI thread has set DataSource.
    /// </summary>
    async void GetConhecidosAsync() {
      await Task.Factory.StartNew(() => {
        _conhecidos = repositorio.GetAllConhecidos();
        _bConhecidos = new BindingList<Movimento>(_conhecidos.Take(300).ToList());
        dataGridViewConhecidos.Invoke((MethodInvoker)(() => {
          dataGridViewConhecidos.DataSource = _bConhecidos;
        }));
      });
    }
    private void FormMovimentacao_Load(object sender, EventArgs e) {
      // Started once the window's handle exists, for the known list's Invoke to marshal to.
      GetConhecidosAsync();
      toolStripStatusLabel1.Text = "Aguardando movimentação...";
      // The combos and the open stays load through their timers, so they arrive about 300 ms after
      // Load. GetConhecidos filters _conhecidos only if GetConhecidosAsync has already filled it;
      // otherwise the filter does nothing.
      ChangeModeEntrada();
      Icon = Properties.Resources.icon_parking;
      GetCombos();
      WindowState = FormWindowState.Maximized;
      ResetTimerGetMovimentos();
      GetConhecidos();
      txbPlaca.Focus();
    }
    /// <summary>
    /// The caret move is posted with BeginInvoke so it runs after Enter has returned. With 7
    /// non-hyphen characters the caret goes to the start, where the designer's Overwrite mode lets
    /// the next plate replace the old one. Otherwise the caret goes after the typed characters.
    /// </summary>
    private void txbPlaca_Enter(object sender, EventArgs e) {
      this.BeginInvoke((MethodInvoker)(() => {
        if (txbPlaca.Text.Replace("-", "").Trim().Length == 7) {
          txbPlaca.Select(0, 0);
        } else
          txbPlaca.Select(txbPlaca.Text.Replace("-", "").Trim().Length, 0);
      }));
    }
    private void buttonClearPlaca_Click(object sender, EventArgs e) {
      txbPlaca.Clear();
      // Set twice: under Mono the first -1 on a bound combo with a selection only moves it to item 0.
      comboBoxProprietarioId.SelectedIndex = comboBoxProprietarioId.SelectedIndex = -1;
      comboBoxModelo.Text = comboBoxCor.Text = "";
    }
    private void txbPlaca_KeyPress(object sender, KeyPressEventArgs e) {
      // The invariant culture makes every letter upper-case the same way, whatever the machine's
      // locale.
      e.KeyChar = char.ToUpper(e.KeyChar, CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Does nothing unless Funcoes.IsPlacaVeiculo accepts the text. It stops any running lookup,
    /// then queries a web service up to 5 times, 600 ms apart. It stops at the first answer marked
    /// Verificado and posts its color and short model to the combos.
    /// </summary>
    private void buttonGetInfo_Click(object sender, EventArgs e) {
      string txt = txbPlaca.Text;
      if (Funcoes.IsPlacaVeiculo(txt)) {
        int watchDog = 0;
        // Signals the running lookup to stop and waits for it, at most about 1000 × 100 ms, before
        // starting a new one. The lookup posts to the fields with BeginInvoke, so it never waits on
        // this sleeping thread.
        while (gettingInfo) {
          cancelGetting = true;
          Thread.Sleep(100);
          watchDog++;
          if (watchDog > 1000) {
            break;
          }
        }
        cancelGetting = false;
        Task.Run(() => {
          gettingInfo = true;
          using (var client = new WebClient()) {
            for (int i = 0; i < 5; i++) {
              if (cancelGetting) {
                break;
              }
              // The plate is read from the field on each attempt, not from txt, so editing the
              // field between attempts changes the plate that is queried.
              var url = $"http://placas.example:83/core_api/api/values/{txbPlaca.Text.Replace("-", "")}";
              try {
                string dados = client.DownloadString(url);
                if (!string.IsNullOrEmpty(dados)) {
                  var placa = JsonConvert.DeserializeObject<Placa>(dados);
                  if (placa != null) {
                    if (placa.Verificado) {
                      comboBoxCor.BeginInvoke(new MethodInvoker(() => { comboBoxCor.Text = placa.Cor; }));
                      comboBoxModelo.BeginInvoke(new MethodInvoker(() => { comboBoxModelo.Text = placa.ModeloCurto; }));
                      break;
                    }
                  }
                }
              } catch {
              }
              Thread.Sleep(600);
            }
          }
          // A lookup cancelled by a newer click leaves focus where it is.
          if (!cancelGetting)
            comboBoxCor.BeginInvoke(new MethodInvoker(() => { comboBoxModelo.Focus(); }));
          gettingInfo = false;
        });
      }
    }
    private void txbPlaca_TextChanged(object sender, EventArgs e) {
      // The masked text holds 7 plate characters plus the hyphen literal once complete. For
      // example, "ABC-1D23" without spaces has length 8 and enables the group. A partial "ABC-12"
      // with prompt spaces gives 6, which disables the group and forces entry mode.
      if (txbPlaca.Text.Replace(" ", "").Trim().Length == 8) {
        groupBoxMovimento.Enabled = true;
        var placa = txbPlaca.Text;
        // Prefills from the plate's last movement without blocking typing. Focus then goes to the
        // first empty field (model, then color) or to the movement button. A plate with no history
        // sends focus to the model combo.
        Task.Run(() => {
          var mov = repositorio.GetUltimo(placa);
          if (mov != null && !string.IsNullOrEmpty(mov.Placa)) {
            comboBoxCor.Invoke(new MethodInvoker(() => { comboBoxCor.Text = mov.Cor; }));
            comboBoxProprietarioId.Invoke(new MethodInvoker(() => { comboBoxProprietarioId.SelectedValue = mov.Pessoa.ToInt(); }));
            comboBoxModelo.Invoke(new MethodInvoker(() => { comboBoxModelo.Text = mov.Modelo; }));
            radioButtonCarro.Invoke(new MethodInvoker(() => { radioButtonCarro.Checked = (mov.TipoVeiculo == ETipoVeiculo.Carro); }));
            radioButtonMoto.Invoke(new MethodInvoker(() => { radioButtonMoto.Checked = (mov.TipoVeiculo == ETipoVeiculo.Moto); }));
            // Highlights the matching open-stay button, if there is one. selecionando stops its
            // CheckedChanged from rewriting the plate.
            flowLayoutPanel1.Invoke(new MethodInvoker(() => {
              foreach (Control c in flowLayoutPanel1.Controls) {
                if (c is MyRadioButton && c.Text == mov.Placa) {
                  selecionando = true;
                  (c as MyRadioButton).Checked = true;
                  selecionando = false;
                  break;
                }
              }
            }));
            if (!string.IsNullOrEmpty(mov.MovimentoAnterior)) {
              if (string.IsNullOrEmpty(mov.Modelo))
                comboBoxModelo.Invoke(new MethodInvoker(() => { comboBoxModelo.Focus(); }));
              else if (string.IsNullOrEmpty(mov.Cor))
                comboBoxCor.Invoke(new MethodInvoker(() => { comboBoxCor.Focus(); }));
              else
                buttonMovimento.Invoke(new MethodInvoker(() => { buttonMovimento.Focus(); }));
            } else {
              buttonMovimento.Invoke(new MethodInvoker(() => { buttonMovimento.Focus(); }));
            }
          } else {
            comboBoxCor.Invoke(new MethodInvoker(() => { comboBoxModelo.Focus(); }));
          }
        });
        // The mode is chosen at once on the UI thread, without waiting for the background lookup.
        // The whole masked text, hyphen included, is compared with each open stay's Placa.
        int idxExistente = _movimentos.FindIndex(m => m.Placa == txbPlaca.Text);
        if (idxExistente < 0) {
          ChangeModeEntrada();
        } else {
          ChangeModeSaida();
        }
      } else {
        ChangeModeEntrada();
        groupBoxMovimento.Enabled = false;
      }
      // Runs for every edit, including partial plates, so the known grid narrows as the user
      // types.
      GetConhecidos();
    }
    bool Entrada { get { return modo == 0; } }
    bool Saida { get { return modo == 1; } }
    /// <summary>
    /// Called from worker threads as well; it re-enters itself through Invoke so the button changes
    /// always happen on the UI thread.
    /// </summary>
    void ChangeModeEntrada() {
      if (InvokeRequired) {
        Invoke(new MethodInvoker(() => {
          ChangeModeEntrada();
        }));
        return;
      }
      modo = 0;
      buttonMovimento.Text = "&Entrada";
      buttonMovimento.Image = Properties.Resources.arrow_right;
      buttonMovimento.ImageAlign = ContentAlignment.MiddleRight;
    }
    void ChangeModeSaida() {
      if (InvokeRequired) {
        Invoke(new MethodInvoker(() => {
          ChangeModeSaida();
        }));
        return;
      }
      modo = 1;
      buttonMovimento.Text = "&Saída";
      buttonMovimento.Image = Properties.Resources.arrow_left_red;
      buttonMovimento.ImageAlign = ContentAlignment.MiddleLeft;
    }
    /// <summary>
    /// The designer sets KeyPreview, so the form sees letters before the focused control. Letters
    /// typed outside the combos and the filter are redirected to the plate. They are appended while
    /// the plate is incomplete, or they start a new plate when a full one is already there.
    /// e.Handled keeps the letter from reaching the focused control.
    /// </summary>
    private void FormMovimentacao_KeyPress(object sender, KeyPressEventArgs e) {
      if (Char.IsLetter(e.KeyChar)) {
        if (!comboBoxCor.Focused && !comboBoxModelo.Focused && !comboBoxProprietarioId.Focused && !textBoxFiltro.Focused) {
          if (!groupBoxMovimento.Enabled && !txbPlaca.Focused && Char.IsLetter(e.KeyChar)) {
            e.Handled = true;
            txbPlaca.Focus();
            txbPlaca.AppendText(e.KeyChar.ToString().ToUpper());
          } else if (txbPlaca.Text.Replace("-", "").Trim().Length == 7 && Char.IsLetter(e.KeyChar) && !txbPlaca.Focused) {
            e.Handled = true;
            txbPlaca.Focus();
            txbPlaca.Clear();
            txbPlaca.SelectionStart = 0;
            txbPlaca.AppendText(e.KeyChar.ToString().ToUpper());
          }
        }
      }
    }
    /// <summary>
    /// Escape clears the entry fields. Space jumps to the filter unless a combo or the filter has
    /// focus. Ctrl+F12 exits the first open stay with auto-confirm, and Ctrl+Shift+F12 exits all of
    /// them. Ctrl+Shift+Insert inserts the grid's vehicles as new stays, and Ctrl+Shift+Alt+Insert
    /// only schedules refreshes.
    /// </summary>
    private void FormMovimentacao_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyData == Keys.Escape) {
        e.SuppressKeyPress = true;
        comboBoxCor.Text = comboBoxModelo.Text = "";
        // Set twice: under Mono the first -1 on a bound combo with a selection only moves it to item 0.
        comboBoxProprietarioId.SelectedIndex = comboBoxProprietarioId.SelectedIndex = -1;
        txbPlaca.Clear();
        txbPlaca.Focus();
      } else if ((e.KeyData == Keys.Space) && !comboBoxCor.Focused && !comboBoxModelo.Focused && !comboBoxProprietarioId.Focused && !textBoxFiltro.Focused) {
        textBoxFiltro.Focus();
        textBoxFiltro.SelectAll();
      } else if (e.KeyCode == Keys.F12) {
        if (e.Control) {
          if (Movimentos != null) {
            if (e.Shift) {
              if (MessageBox.Show("Remover todos os movimentos aceitando automaticamente os valores atuais?",
                "Remover todos os movimentos em aberto", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes) {
                SuspendLayout();
                // With the flag set, the per-pass reassignment of Movimentos does not rebuild the
                // panel. The rebuild comes afterwards from the reload that SaidaVeiculo schedules
                // on timerGetMovimentos.
                processandoLoops = true;
                while (Movimentos.Count > 0) {
                  var codigo = Movimentos[0].Codigo;
                  SaidaVeiculo(Movimentos[0], true);
                  // The list is reloaded from the database each pass, so the loop ends when no
                  // open stay is left for the current filter, or when one stays open because its
                  // exit failed and was cancelled.
                  Movimentos = repositorio.GetEmAberto(textBoxFiltro.Text);
                  // SaidaVeiculo left saindo true. Without clearing it here, the next pass would
                  // skip the exit dialog.
                  saindo = false;
                  if (Movimentos.Exists(m => m.Codigo == codigo))
                    break;
                }
                processandoLoops = false;
                ResumeLayout(false);
              }
            } else {
              if (MessageBox.Show("Remover o primeiro movimento aceitando automaticamente o valor atual?",
                "Remover primeiro movimento em aberto", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes) {
                if (_movimentos.Count > 0) {
                  SaidaVeiculo(Movimentos[0], true);
                  Movimentos = repositorio.GetEmAberto(textBoxFiltro.Text);
                  saindo = false;
                }
              }
            }
            GetConhecidos();
            ResetTimerConhecidos();
          }
        }
      } else if (e.KeyCode == Keys.Insert) {
        if (e.Control && e.Shift) {
          if (e.Alt) {
            // The flag is raised and dropped at once, so this branch only schedules the three
            // reloads.
            processandoLoops = true;
            processandoLoops = false;
            GetConhecidos();
            ResetTimerConhecidos();
            ResetTimerGetMovimentos();
          } else {
            if (dataGridViewConhecidos.DataSource != null) {
              if (MessageBox.Show("Inserir todos os veículos conhecidos automáticamente?",
                "Inserir veículos", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes) {
                // Inserts one stay per row currently bound to the grid, which is the filtered list
                // or at most 300 rows when no plate is typed. Unlike buttonMovimentar_Click, it
                // prints no ticket and sets neither Pessoa nor TipoVeiculo.
                var lista = dataGridViewConhecidos.DataSource as BindingList<Movimento>;
                processandoLoops = true;
                foreach (var item in lista) {
                  var novo = new Movimento();
                  novo.Cor = item.Cor;
                  novo.Marca = item.Marca;
                  novo.Modelo = item.Modelo;
                  novo.Placa = item.Placa;
                  novo.Proprietario = item.Proprietario;
                  novo.Tolerancia = ObjEmpresa.Tolerancia;
                  novo.ValorHora = ObjEmpresa.ValorHora;
                  novo.Empresa = ObjEmpresa.Codigo.ToString();
                  novo.ValorDesconto = ObjEmpresa.ValorDesconto;
                  novo.MinDesconto = ObjEmpresa.MinDesconto;
                  repositorio.Insert(novo);
                }
                processandoLoops = false;
                GetConhecidos();
                ResetTimerConhecidos();
                ResetTimerGetMovimentos();
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Space is suppressed so the mask never receives it; focus moves to the filter instead.
    /// </summary>
    private void txbPlaca_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyData == Keys.Escape) {
        txbPlaca.Clear();
        comboBoxCor.Text = comboBoxModelo.Text = "";
        // Set twice: under Mono the first -1 on a bound combo with a selection only moves it to item 0.
        comboBoxProprietarioId.SelectedIndex = comboBoxProprietarioId.SelectedIndex = -1;
      } else if (e.KeyData == Keys.Space) {
        e.SuppressKeyPress = true;
        textBoxFiltro.Focus();
        textBoxFiltro.SelectAll();
      }
    }
    /// <summary>
    /// With a full plate already entered, Enter moves to the model combo. Otherwise it copies the
    /// selected row's plate into txbPlaca, which runs the plate's TextChanged logic.
    /// </summary>
    private void dataGridViewConhecidos_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyData == Keys.Return && !movimentando) {
        e.SuppressKeyPress = true;
        if (groupBoxMovimento.Enabled)
          comboBoxModelo.Focus();
        else if (dataGridViewConhecidos.SelectedRows.Count > 0)
          txbPlaca.Text = dataGridViewConhecidos.SelectedRows[0].Cells[ColumnPlaca.Name].Value.ToString();
      }
    }
    /// <summary>
    /// Restarting the timer defers FiltrarConhecidos until 300 ms after the last call.
    /// </summary>
    void GetConhecidos() {
      timerFiltroConhecidos.Enabled = false;
      timerFiltroConhecidos.Enabled = true;
    }
    private void timerFiltroConhecidos_Tick(object sender, EventArgs e) {
      timerFiltroConhecidos.Enabled = false;
      FiltrarConhecidos();
    }
    void ResetTimerConhecidos() {
      timerConhecidos.Enabled = false;
      timerConhecidos.Enabled = true;
    }
    /// <summary>
    /// Reloads the full known list from the database, unlike timerFiltroConhecidos, which only
    /// re-filters the list already in memory.
    /// </summary>
    private void timerConhecidos_Tick(object sender, EventArgs e) {
      timerConhecidos.Enabled = false;
      GetConhecidosAsync();
    }
    /// <summary>
    /// Reads the plate on the UI thread before Task.Run. carregandoConhecidos is set before
    /// binding, so double-clicks are ignored until DataBindingComplete clears it.
    /// </summary>
    async void GetConhecidosTask() {
      string placa = txbPlaca.Text;
      await Task.Run(() => {
        var lista = repositorio.GetConhecidos(placa);
        carregandoConhecidos = true;
        dataGridViewConhecidos.Invoke(new MethodInvoker(() => { dataGridViewConhecidos.DataSource = lista; }));
        movimentando = false;
      });
    }
    private void dataGridViewConhecidos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
      carregandoConhecidos = false;
      // The row count is appended to the title, for example "Veículos Conhecidos [12]".
      groupBox2.Text = "Veículos Conhecidos [" + dataGridViewConhecidos.Rows.Count.ToString() + "]";
    }
    private void dataGridViewConhecidos_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
      // RowIndex is -1 for header clicks.
      if (carregandoConhecidos || e.RowIndex < 0) return;
      // Setting the plate first runs TextChanged, whose background lookup may then replace the
      // color and model copied below with those of the plate's last movement.
      txbPlaca.Text = dataGridViewConhecidos.Rows[e.RowIndex].Cells[ColumnPlaca.Name].Value.ToString();
      comboBoxCor.Text = dataGridViewConhecidos.Rows[e.RowIndex].Cells[ColumnCor.Name].Value?.ToString();
      comboBoxModelo.Text = dataGridViewConhecidos.Rows[e.RowIndex].Cells[ColumnModelo.Name].Value?.ToString();
      comboBoxProprietarioId.SelectedValue = dataGridViewConhecidos.Rows[e.RowIndex].Cells[ColumnProprietarioId.Name].Value.ToInt();
    }
    /// <summary>
    /// An empty plate shows the first 300 known vehicles. Otherwise every vehicle whose hyphen-free
    /// plate contains the text is listed, ranked exact match first, then prefix, then the rest,
    /// then by descending Ordem. For example, typing "ABC1" ranks "ABC-1D23" above "XABC-1234". The
    /// ranking compares without ToUpper, while the filter does use it.
    /// </summary>
    async void FiltrarConhecidos() {
      string placa = Funcoes.RemoverPontuacao(txbPlaca.Text).Trim();
      await Task.Run(() => {
        if (_conhecidos != null) {
          if (!string.IsNullOrEmpty(placa)) {
            var lista = _conhecidos.Where(x => x.Placa.Replace("-", "").ToUpper().Contains(placa.ToUpper())).OrderByDescending(x => x.Placa.Replace("-", "").Equals(placa)).
                ThenByDescending(x => x.Placa.Replace("-", "").StartsWith(placa)).ThenByDescending(x => x.Placa.Replace("-", "").Contains(placa)).
                ThenByDescending(x => x.Ordem).ToList();
            _bConhecidos = new BindingList<Movimento>(lista);
          } else {
            _bConhecidos = new BindingList<Movimento>(_conhecidos.Take(300).ToList());
          }
          // Normally this runs on the Task.Run thread, so it marshals; the else branch covers a
          // call already on the UI thread.
          if (dataGridViewConhecidos.InvokeRequired)
            dataGridViewConhecidos.Invoke(new MethodInvoker(() => {
              dataGridViewConhecidos.DataSource = _bConhecidos;
              _bConhecidos.ResetBindings();
            }));
          else {
            dataGridViewConhecidos.DataSource = _bConhecidos;
            _bConhecidos.ResetBindings();
          }
        }
      });
    }
    void GetCombos() {
      timerCombos.Enabled = false;
      timerCombos.Enabled = true;
    }
    /// <summary>
    /// Loads colors, models and people on a worker thread, then binds each combo on the UI thread.
    /// SelectedIndex -1 after each binding clears the item that WinForms selects when DataSource is
    /// assigned.
    /// </summary>
    void ThreadGetCombos() {
      tCombos = Task.Run(() => {
        var cores = repositorio.GetCores();
        var modelos = repositorio.GetModelos();
        List<Pessoa> proprietarios;
        using (PessoaRepositorio pesRep = new PessoaRepositorio()) {
          proprietarios = pesRep.SelectAll();
        }
        comboBoxProprietarioId.Invoke(new MethodInvoker(() => {
          comboBoxProprietarioId.DataSource = proprietarios;
          comboBoxProprietarioId.ValueMember = "Codigo";
          comboBoxProprietarioId.DisplayMember = "Nome";
          comboBoxProprietarioId.SelectedIndex = -1;
        }));
        comboBoxCor.Invoke(new MethodInvoker(() => {
          comboBoxCor.DataSource = cores;
          comboBoxCor.SelectedIndex = -1;
        }));
        comboBoxModelo.Invoke(new MethodInvoker(() => {
          comboBoxModelo.DataSource = modelos;
          comboBoxModelo.SelectedIndex = -1;
        }));
      });
    }
    private void timerCombos_Tick(object sender, EventArgs e) {
      timerCombos.Enabled = false;
      ThreadGetCombos();
    }
    void ResetTimerGetMovimentos() {
      timerGetMovimentos.Enabled = false;
      timerGetMovimentos.Enabled = true;
    }
    private void timerGetMovimentos_Tick(object sender, EventArgs e) {
      timerGetMovimentos.Enabled = false;
      TaskGetEmAbertos();
    }
    /// <summary>
    /// The filter text is read on the UI thread. After the reload, saindo and movimentando are
    /// cleared, which ends the guards set by SaidaVeiculo and buttonMovimentar_Click.
    /// </summary>
    void TaskGetEmAbertos() {
      var filtro = textBoxFiltro.Text;
      Task.Run(() => {
        Movimentos = repositorio.GetEmAberto(filtro);
        saindo = false;
        movimentando = false;
      });
    }
    /// <summary>
    /// Rebuilds the panel with one MyRadioButton per open stay, in list order. It returns at once
    /// while processandoLoops is set.
    /// </summary>
    void CarregarMovimentos() {
      if (processandoLoops)
        return;
      if (flowLayoutPanel1.InvokeRequired) {
        flowLayoutPanel1.Invoke(new MethodInvoker(() => { CarregarMovimentos(); }));
        return;
      }
      SuspendLayout();
      // The old buttons are released with the two fonts each was given, not only removed.
      foreach (var b in flowLayoutPanel1.Controls.OfType<MyRadioButton>().ToList()) {
        b.Dispose();
        b.Font.Dispose();
        b.SubTitleFont.Dispose();
      }
      flowLayoutPanel1.Controls.Clear();
      toolStripStatusLabel1.Text = Movimentos.Count.ToString() + " Movimentos em aberto";
      foreach (var mov in Movimentos) {
        var ctrl = new MyRadioButton();
        ctrl.Appearance = Appearance.Button;
        ctrl.Name = "radio" + mov.Codigo.ToString();
        ctrl.Text = mov.Placa;
        // Codigo in the Tag is how the key, double-click and context-menu handlers find the stay
        // in _movimentos again, by comparing strings.
        ctrl.Tag = mov.Codigo;
        ctrl.CheckedChanged += RadioBtn_CheckedChanged;
        ctrl.Size = new System.Drawing.Size(200, 65);
        ctrl.BackGroundImagePadrao = ctrl.BackgroundImage = Properties.Resources.placa_bkg;
        ctrl.BackGroundImageChecked = Properties.Resources.placa_bkg_checked;
        ctrl.BackgroundImageLayout = ImageLayout.Zoom;
        ctrl.FlatStyle = FlatStyle.Flat;
        // Ordem 0 gives green, 1 blue and 2 orange; any other value leaves the default color.
        ctrl.BackColor = mov.Ordem == 0 ? Color.LightGreen : mov.Ordem == 1 ? Color.DodgerBlue : mov.Ordem == 2 ? Color.Orange : Color.Empty;
        ctrl.FlatAppearance.MouseOverBackColor = Color.Khaki;
        ctrl.FlatAppearance.CheckedBackColor = Color.Transparent;
        ctrl.Parent = flowLayoutPanel1;
        ctrl.FlatAppearance.BorderSize = 0;
        ctrl.TextAlign = ContentAlignment.TopCenter;
        ctrl.ForeColor = Color.Black;
        // A new pair of fonts is created for each button; the loop at the top of the next rebuild
        // disposes them.
        ctrl.Font = new Font("Consolas", 16F, FontStyle.Bold);
        ctrl.Padding = new Padding(0, 5, 0, 15);
        ctrl.SubTitleFont = new Font("Consolas", ctrl.Font.Size - 6, FontStyle.Regular);
        ctrl.SubTitleForeColor = Color.Black;
        ctrl.ContextMenuStrip = contextMenuStrip1;
        ctrl.Entrada = mov.Data;
        ctrl.MostrarTempo = true;
        ctrl.MyMouseDoubleClick += ctrl_MouseDoubleClick;
        ctrl.KeyDown += ctrl_KeyDown;
        List<string> sub = new List<string>();
        if (!string.IsNullOrEmpty(mov.Marca))
          sub.Add(mov.Marca);
        if (!string.IsNullOrEmpty(mov.Modelo))
          sub.Add(mov.Modelo);
        if (!string.IsNullOrEmpty(mov.Cor))
          sub.Add(mov.Cor);
        // Non-empty brand, model and color are joined with " / ", and the trailing separator is
        // cut off. For example, "Uno / Branco / " becomes "Uno / Branco". With no parts, the
        // subtitle stays empty.
        ctrl.SubTitle = "";
        if (sub.Count > 0) {
          foreach (var s in sub) ctrl.SubTitle += Funcoes.ToTitleCase(s.ToLower()) + " / ";
          ctrl.SubTitle = ctrl.SubTitle.Remove(ctrl.SubTitle.Length - 3);
        }
      }
      ResumeLayout();
    }
    /// <summary>
    /// Enter on a focused panel button opens the exit for its stay, the same as a double-click.
    /// </summary>
    private void ctrl_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyData == Keys.Return) {
        string tag = ((MyRadioButton)sender).Tag.ToString();
        SaidaVeiculo(_movimentos.Find(m => m.Codigo.ToString() == tag));
      }
    }
    private void ctrl_MouseDoubleClick(object sender, EventArgs e) {
      string tag = ((MyRadioButton)sender).Tag.ToString();
      SaidaVeiculo(_movimentos.Find(m => m.Codigo.ToString() == tag));
    }
    private void RadioBtn_CheckedChanged(object sender, EventArgs e) {
      if (selecionando) return;
      // Checking a button types its plate, and the plate's TextChanged then switches the screen to
      // exit mode for it.
      txbPlaca.Text = ((RadioButton)sender).Text;
    }
    /// <summary>
    /// Builds a movement from the fields and the company's rates. A plate missing from the open
    /// stays is inserted as an entry, with a ticket printed for the new code. A plate already among
    /// them is handed to SaidaVeiculo with the stored stay.
    /// </summary>
    private void buttonMovimentar_Click(object sender, EventArgs e) {
      movimentando = true;
      Movimento mov = new Movimento();
      mov.Cor = comboBoxCor.Text;
      mov.Modelo = comboBoxModelo.Text;
      mov.Placa = txbPlaca.Text;
      mov.Proprietario = comboBoxProprietarioId.Text;
      mov.Pessoa = comboBoxProprietarioId.SelectedValue?.ToString();
      mov.Tolerancia = ObjEmpresa.Tolerancia;
      mov.ValorHora = ObjEmpresa.ValorHora;
      mov.Empresa = ObjEmpresa.Codigo.ToString();
      mov.ValorDesconto = ObjEmpresa.ValorDesconto;
      mov.MinDesconto = ObjEmpresa.MinDesconto;
      mov.TipoVeiculo = radioButtonCarro.Checked ? ETipoVeiculo.Carro : ETipoVeiculo.Moto;
      int idxListMov = _movimentos.FindIndex(m => m.Placa == mov.Placa);
      if (idxListMov < 0) {
        //insert new
        if (string.IsNullOrWhiteSpace(mov.Pessoa) && !string.IsNullOrWhiteSpace(mov.Proprietario)) {
          using (PessoaRepositorio pesRep = new PessoaRepositorio()) {
            mov.Pessoa = pesRep.Insert(new Pessoa { Nome = mov.Proprietario }).Codigo.ToString();
          }
        }
        int codInsert = repositorio.Insert(mov).Codigo;
        Funcoes.PrintEntrada(codInsert, ObjEmpresa);
        // Clearing the plate disables the movement group through TextChanged, ready for the next
        // vehicle.
        txbPlaca.Text = "";
        ResetTimerConhecidos();
        GetCombos();
      } else {
        //Saida
        mov.MovimentoAnterior = _movimentos[idxListMov].Codigo.ToString();
        SaidaVeiculo(_movimentos[idxListMov]);
      }
      ResetTimerGetMovimentos();
      GetConhecidos();
      txbPlaca.Focus();
    }
    void SaidaVeiculo(Movimento mov) {
      SaidaVeiculo(mov, false);
    }
    /// <summary>
    /// saindo keeps a double-click and an Enter from opening two dialogs. timerCombos is stopped so
    /// the combos are not rebound during the dialog. An exception offers Retry, which opens the
    /// dialog again, or Cancel, which gives up. saindo stays true until the reload scheduled below
    /// clears it.
    /// </summary>
    void SaidaVeiculo(Movimento mov, bool autoConfirma) {
      if (!saindo) {
        timerCombos.Enabled = false;
        saindo = true;
        bool regravar = false;
        while (!regravar) {
          try {
            using (FormSaida frmSaida = new FormSaida(mov, ObjEmpresa)) {
              frmSaida.AutoConfirma = autoConfirma;
              if (frmSaida.ShowDialog() == DialogResult.OK) {
                txbPlaca.Text = "";
              }
            }
            regravar = true;
          } catch (Exception e) {
            if (MessageBox.Show("Erro: " + e.Message, "Movimento de Saída", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
              regravar = false;
            else
              regravar = true;
          }
        }
        ResetTimerGetMovimentos();
        txbPlaca.Focus();
      }
      // These run even when the call was skipped because an exit was already in progress.
      ResetTimerConhecidos();
      GetCombos();
    }
    private void reimprimirTicketToolStripMenuItem_Click(object sender, EventArgs e) {
      ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
      ContextMenuStrip owner = menuItem.Owner as ContextMenuStrip;
      // SourceControl is the panel button that opened the menu; its Tag is the stay code whose
      // entry ticket is printed again.
      MyRadioButton ctrl = owner.SourceControl as MyRadioButton;
      string tag = ctrl.Tag.ToString();
      Funcoes.PrintEntrada(Convert.ToInt32(tag), ObjEmpresa);
    }
    private void saídaToolStripMenuItem_Click(object sender, EventArgs e) {
      ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
      ContextMenuStrip owner = menuItem.Owner as ContextMenuStrip;
      MyRadioButton ctrl = owner.SourceControl as MyRadioButton;
      string tag = ctrl.Tag.ToString();
      SaidaVeiculo(_movimentos.Find(m => m.Codigo.ToString() == tag));
    }
    private void buttonConsultaMovimentacao_Click(object sender, EventArgs e) {
      bool formOpen = false;
      // Brings an open query window forward instead of opening a second one.
      foreach (Form f in Application.OpenForms) {
        if (f is FormConsultaMovimentacao) {
          formOpen = true;
          f.BringToFront();
        }
      }
      if (!formOpen) {
        FormConsultaMovimentacao f = new FormConsultaMovimentacao(ObjEmpresa);
        f.Show();
      }
    }
    /// <summary>
    /// Each edit restarts timerFiltro, so the open stays reload once, 300 ms after typing stops.
    /// </summary>
    private void textBoxFiltro_TextChanged(object sender, EventArgs e) {
      timerFiltro.Enabled = false;
      timerFiltro.Enabled = true;
    }
    private void timerFiltro_Tick(object sender, EventArgs e) {
      timerFiltro.Enabled = false;
      TaskGetEmAbertos();
    }
    /// <summary>
    /// Runs each index statement on its own and collects the errors, so one failure does not stop
    /// the rest. The message shows the summed result, the error count and each message followed by
    /// "/".
    /// </summary>
    private void buttonProcessoBd_Click(object sender, EventArgs e) {
      var erros = new List<Exception>();
      var comandos = new List<string>() {
         "CREATE INDEX CAIXA_DATA_IDX ON CAIXA (DATA);",
          "CREATE INDEX CAIXA_VALOR_IDX ON CAIXA (VALOR);",
          "CREATE INDEX CAIXA_DESCRICAO_IDX ON CAIXA (DESCRICAO);"};
      int res = 0;
      foreach (var cmmd in comandos) {
        try {
          res += repositorio.Context.ExecuteNonQuery(cmmd);
        } catch (Exception ex) {
          erros.Add(ex);
        }
      }
      string msgerr = "";
      foreach (var err in erros) {
        msgerr += err.Message + "/";
      }
      MessageBox.Show("Comandos executados! Resultado: " + res.ToString() + "/ Erros: " + erros.Count + "/" + msgerr);
    }
    private void textBoxFiltro_KeyDown(object sender, KeyEventArgs e) {
      // Ctrl+Alt+Shift with P or F1 in the filter box shows or hides the index button.
      if (e.Control && e.Alt && e.Shift && (e.KeyCode == Keys.P || e.KeyCode == Keys.F1)) {
        e.SuppressKeyPress = true;
        buttonProcessoBd.Visible = !buttonProcessoBd.Visible;
      }
    }
    private void timerWallPaper_Tick(object sender, EventArgs e) {
      // The designer enables this timer at 10 ms; the first tick stretches the interval to 300000
      // ms, which is five minutes.
      timerWallPaper.Interval = 300000;
    }
    /// <summary>
    /// Opens the person editor for the selected owner, or for a new person carrying the typed name.
    /// On OK, all people are reloaded into the combo. A new person (Codigo &lt;= 0) is selected
    /// through the editor's currentObj, and an existing one through its own code.
    /// </summary>
    private void buttonCadastroPessoa_Click(object sender, EventArgs e) {
      using (PessoaRepositorio pesRep = new PessoaRepositorio()) {
        Pessoa pes;
        if (comboBoxProprietarioId.SelectedValue != null) {
          pes = pesRep.Select(comboBoxProprietarioId.SelectedValue.ToInt());
        } else
          pes = new Pessoa { Nome = comboBoxProprietarioId.Text };
        FormPessoas f = new FormPessoas(pes);
        if (f.ShowDialog() == DialogResult.OK) {
          List<Pessoa> results;
          using (PessoaRepositorio pesRep1 = new PessoaRepositorio()) {
            results = pesRep1.SelectAll();
          }
          comboBoxProprietarioId.DataSource = results;
          if (pes.Codigo <= 0) {
            comboBoxProprietarioId.SelectedValue = f.currentObj.Codigo;
          } else {
            comboBoxProprietarioId.SelectedValue = pes.Codigo;
          }
        }
        f.Dispose();
      }
    }
  }
}
