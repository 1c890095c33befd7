namespace ParkControl {
  partial class FormMovimentacao {
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMovimentacao));
      panel1 = new System.Windows.Forms.Panel();
      groupBox2 = new System.Windows.Forms.GroupBox();
      panel2 = new System.Windows.Forms.Panel();
      dataGridViewConhecidos = new System.Windows.Forms.DataGridView();
      ColumnPlaca = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ColumnCor = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ColumnModelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ColumnProprietarioId = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ColumnProprietarioNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ColumnMarca = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ColumnProprietario = new System.Windows.Forms.DataGridViewTextBoxColumn();
      groupBoxMovimento = new System.Windows.Forms.GroupBox();
      radioButtonMoto = new System.Windows.Forms.RadioButton();
      radioButtonCarro = new System.Windows.Forms.RadioButton();
      buttonCadastroPessoa = new System.Windows.Forms.Button();
      comboBoxProprietarioId = new System.Windows.Forms.ComboBox();
      comboBoxModelo = new System.Windows.Forms.ComboBox();
      comboBoxCor = new System.Windows.Forms.ComboBox();
      label5 = new System.Windows.Forms.Label();
      buttonMovimento = new System.Windows.Forms.Button();
      label4 = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      groupBox1 = new System.Windows.Forms.GroupBox();
      buttonGetInfo = new System.Windows.Forms.Button();
      buttonConsultaMovimentacao = new System.Windows.Forms.Button();
      buttonClearPlaca = new System.Windows.Forms.Button();
      label1 = new System.Windows.Forms.Label();
      txbPlaca = new System.Windows.Forms.MaskedTextBox();
      pictureBox1 = new System.Windows.Forms.PictureBox();
      timerConhecidos = new System.Windows.Forms.Timer(components);
      flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      timerGetMovimentos = new System.Windows.Forms.Timer(components);
      contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
      reimprimirTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      saídaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      panelFiltro = new System.Windows.Forms.Panel();
      groupBox3 = new System.Windows.Forms.GroupBox();
      buttonProcessoBd = new System.Windows.Forms.Button();
      label6 = new System.Windows.Forms.Label();
      textBoxFiltro = new System.Windows.Forms.TextBox();
      timerFiltro = new System.Windows.Forms.Timer(components);
      statusStrip1 = new System.Windows.Forms.StatusStrip();
      toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      timerCombos = new System.Windows.Forms.Timer(components);
      timerFiltroConhecidos = new System.Windows.Forms.Timer(components);
      timerWallPaper = new System.Windows.Forms.Timer(components);
      panel1.SuspendLayout();
      groupBox2.SuspendLayout();
      panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(dataGridViewConhecidos)).BeginInit();
      groupBoxMovimento.SuspendLayout();
      groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
      contextMenuStrip1.SuspendLayout();
      panelFiltro.SuspendLayout();
      groupBox3.SuspendLayout();
      statusStrip1.SuspendLayout();
      SuspendLayout();
      // panel1
      panel1.BackColor = System.Drawing.Color.White;
      panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      panel1.Controls.Add(groupBox2);
      panel1.Controls.Add(groupBoxMovimento);
      panel1.Controls.Add(groupBox1);
      panel1.Dock = System.Windows.Forms.DockStyle.Left;
      panel1.Location = new System.Drawing.Point(0, 0);
      panel1.Name = "panel1";
      panel1.Size = new System.Drawing.Size(303, 553);
      panel1.TabIndex = 0;
      // groupBox2
      groupBox2.Controls.Add(panel2);
      groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
      groupBox2.Font = new System.Drawing.Font("Roboto", 9.25F, System.Drawing.FontStyle.Bold);
      groupBox2.Location = new System.Drawing.Point(0, 333);
      groupBox2.Name = "groupBox2";
      groupBox2.Size = new System.Drawing.Size(301, 218);
      groupBox2.TabIndex = 0;
      groupBox2.TabStop = false;
      groupBox2.Text = "Veículos Conhecidos";
      // panel2
      panel2.Controls.Add(dataGridViewConhecidos);
      panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      panel2.Location = new System.Drawing.Point(3, 18);
      panel2.Name = "panel2";
      panel2.Size = new System.Drawing.Size(295, 197);
      panel2.TabIndex = 0;
      // dataGridViewConhecidos
      dataGridViewConhecidos.AllowUserToAddRows = false;
      dataGridViewConhecidos.AllowUserToDeleteRows = false;
      dataGridViewConhecidos.AllowUserToResizeRows = false;
      alternatingCellStyle.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
      dataGridViewConhecidos.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
      dataGridViewConhecidos.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      dataGridViewConhecidos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
      dataGridViewConhecidos.ColumnHeadersVisible = false;
      dataGridViewConhecidos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        ColumnPlaca,
        ColumnCor,
        ColumnModelo,
        ColumnProprietarioId,
        ColumnProprietarioNome,
        ColumnMarca,
        ColumnProprietario});
      defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
      defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
      defaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
      defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
      defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      dataGridViewConhecidos.DefaultCellStyle = defaultCellStyle;
      dataGridViewConhecidos.Dock = System.Windows.Forms.DockStyle.Fill;
      dataGridViewConhecidos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
      dataGridViewConhecidos.GridColor = System.Drawing.SystemColors.ControlLight;
      dataGridViewConhecidos.Location = new System.Drawing.Point(0, 0);
      dataGridViewConhecidos.MultiSelect = false;
      dataGridViewConhecidos.Name = "dataGridViewConhecidos";
      dataGridViewConhecidos.ReadOnly = true;
      dataGridViewConhecidos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
      dataGridViewConhecidos.RowHeadersVisible = false;
      dataGridViewConhecidos.RowHeadersWidth = 25;
      dataGridViewConhecidos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewConhecidos.RowTemplate.Height = 28;
      dataGridViewConhecidos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      dataGridViewConhecidos.Size = new System.Drawing.Size(295, 197);
      dataGridViewConhecidos.StandardTab = true;
      dataGridViewConhecidos.TabIndex = 0;
      dataGridViewConhecidos.VirtualMode = true;
      dataGridViewConhecidos.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridViewConhecidos_CellMouseDoubleClick);
      dataGridViewConhecidos.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(dataGridViewConhecidos_DataBindingComplete);
      dataGridViewConhecidos.KeyDown += new System.Windows.Forms.KeyEventHandler(dataGridViewConhecidos_KeyDown);
      // ColumnPlaca
      ColumnPlaca.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      ColumnPlaca.DataPropertyName = "PLACA";
      ColumnPlaca.HeaderText = "Placa";
      ColumnPlaca.Name = "ColumnPlaca";
      ColumnPlaca.ReadOnly = true;
      ColumnPlaca.Width = 5;
      // ColumnCor
      ColumnCor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      ColumnCor.DataPropertyName = "COR";
      ColumnCor.HeaderText = "Cor";
      ColumnCor.Name = "ColumnCor";
      ColumnCor.ReadOnly = true;
      ColumnCor.Width = 5;
      // ColumnModelo
      ColumnModelo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      ColumnModelo.DataPropertyName = "MODELO";
      ColumnModelo.HeaderText = "Modelo";
      ColumnModelo.Name = "ColumnModelo";
      ColumnModelo.ReadOnly = true;
      ColumnModelo.Width = 5;
      // ColumnProprietarioId
      ColumnProprietarioId.DataPropertyName = "PESSOA";
      ColumnProprietarioId.HeaderText = "ProprietárioID";
      ColumnProprietarioId.Name = "ColumnProprietarioId";
      ColumnProprietarioId.ReadOnly = true;
      ColumnProprietarioId.Visible = false;
      // ColumnProprietarioNome
      ColumnProprietarioNome.DataPropertyName = "PessoaNome";
      ColumnProprietarioNome.HeaderText = "Proprietário";
      ColumnProprietarioNome.Name = "ColumnProprietarioNome";
      ColumnProprietarioNome.ReadOnly = true;
      // ColumnMarca
      ColumnMarca.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      ColumnMarca.DataPropertyName = "MARCA";
      ColumnMarca.HeaderText = "Marca";
      ColumnMarca.Name = "ColumnMarca";
      ColumnMarca.ReadOnly = true;
      ColumnMarca.Visible = false;
      // ColumnProprietario
      ColumnProprietario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      ColumnProprietario.DataPropertyName = "PROPRIETARIO";
      ColumnProprietario.HeaderText = "Proprietário";
      ColumnProprietario.Name = "ColumnProprietario";
      ColumnProprietario.ReadOnly = true;
      ColumnProprietario.Visible = false;
      // groupBoxMovimento
      groupBoxMovimento.Controls.Add(radioButtonMoto);
      groupBoxMovimento.Controls.Add(radioButtonCarro);
      groupBoxMovimento.Controls.Add(buttonCadastroPessoa);
      groupBoxMovimento.Controls.Add(comboBoxProprietarioId);
      groupBoxMovimento.Controls.Add(comboBoxModelo);
      groupBoxMovimento.Controls.Add(comboBoxCor);
      groupBoxMovimento.Controls.Add(label5);
      groupBoxMovimento.Controls.Add(buttonMovimento);
      groupBoxMovimento.Controls.Add(label4);
      groupBoxMovimento.Controls.Add(label3);
      groupBoxMovimento.Dock = System.Windows.Forms.DockStyle.Top;
      groupBoxMovimento.Enabled = false;
      groupBoxMovimento.Font = new System.Drawing.Font("Roboto", 9.25F, System.Drawing.FontStyle.Bold);
      groupBoxMovimento.Location = new System.Drawing.Point(0, 89);
      groupBoxMovimento.Name = "groupBoxMovimento";
      groupBoxMovimento.Size = new System.Drawing.Size(301, 244);
      groupBoxMovimento.TabIndex = 2;
      groupBoxMovimento.TabStop = false;
      groupBoxMovimento.Text = "Movimento";
      // radioButtonMoto
      radioButtonMoto.Appearance = System.Windows.Forms.Appearance.Button;
      radioButtonMoto.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
      radioButtonMoto.FlatAppearance.CheckedBackColor = System.Drawing.Color.Khaki;
      radioButtonMoto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 192, 0);
      radioButtonMoto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
      radioButtonMoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      radioButtonMoto.Image = global::ParkControl.Properties.Resources.motorcyclist_icon;
      radioButtonMoto.Location = new System.Drawing.Point(167, 109);
      radioButtonMoto.Name = "radioButtonMoto";
      radioButtonMoto.Size = new System.Drawing.Size(85, 64);
      radioButtonMoto.TabIndex = 8;
      radioButtonMoto.UseVisualStyleBackColor = true;
      // radioButtonCarro
      radioButtonCarro.Appearance = System.Windows.Forms.Appearance.Button;
      radioButtonCarro.Checked = true;
      radioButtonCarro.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
      radioButtonCarro.FlatAppearance.CheckedBackColor = System.Drawing.Color.Khaki;
      radioButtonCarro.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 192, 0);
      radioButtonCarro.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
      radioButtonCarro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      radioButtonCarro.Image = global::ParkControl.Properties.Resources.car_icon;
      radioButtonCarro.Location = new System.Drawing.Point(49, 109);
      radioButtonCarro.Name = "radioButtonCarro";
      radioButtonCarro.Size = new System.Drawing.Size(85, 64);
      radioButtonCarro.TabIndex = 7;
      radioButtonCarro.TabStop = true;
      radioButtonCarro.UseVisualStyleBackColor = true;
      // buttonCadastroPessoa
      buttonCadastroPessoa.BackColor = System.Drawing.Color.Transparent;
      buttonCadastroPessoa.FlatAppearance.BorderSize = 0;
      buttonCadastroPessoa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      buttonCadastroPessoa.Image = global::ParkControl.Properties.Resources.system_users;
      buttonCadastroPessoa.Location = new System.Drawing.Point(256, 71);
      buttonCadastroPessoa.Name = "buttonCadastroPessoa";
      buttonCadastroPessoa.Size = new System.Drawing.Size(38, 33);
      buttonCadastroPessoa.TabIndex = 6;
      buttonCadastroPessoa.TabStop = false;
      buttonCadastroPessoa.UseVisualStyleBackColor = false;
      buttonCadastroPessoa.Click += new System.EventHandler(buttonCadastroPessoa_Click);
      // comboBoxProprietarioId
      comboBoxProprietarioId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      comboBoxProprietarioId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      comboBoxProprietarioId.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Bold);
      comboBoxProprietarioId.FormattingEnabled = true;
      comboBoxProprietarioId.Location = new System.Drawing.Point(12, 78);
      comboBoxProprietarioId.MaxLength = 20;
      comboBoxProprietarioId.Name = "comboBoxProprietarioId";
      comboBoxProprietarioId.Size = new System.Drawing.Size(238, 26);
      comboBoxProprietarioId.TabIndex = 5;
      // comboBoxModelo
      comboBoxModelo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      comboBoxModelo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      comboBoxModelo.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Bold);
      comboBoxModelo.FormattingEnabled = true;
      comboBoxModelo.Location = new System.Drawing.Point(12, 33);
      comboBoxModelo.MaxLength = 20;
      comboBoxModelo.Name = "comboBoxModelo";
      comboBoxModelo.Size = new System.Drawing.Size(166, 26);
      comboBoxModelo.TabIndex = 1;
      // comboBoxCor
      comboBoxCor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      comboBoxCor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      comboBoxCor.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Bold);
      comboBoxCor.FormattingEnabled = true;
      comboBoxCor.Location = new System.Drawing.Point(184, 33);
      comboBoxCor.MaxLength = 15;
      comboBoxCor.Name = "comboBoxCor";
      comboBoxCor.Size = new System.Drawing.Size(110, 26);
      comboBoxCor.TabIndex = 3;
      // label5
      label5.AutoSize = true;
      label5.Font = new System.Drawing.Font("Roboto", 8.25F);
      label5.Location = new System.Drawing.Point(184, 17);
      label5.Name = "label5";
      label5.Size = new System.Drawing.Size(24, 13);
      label5.TabIndex = 2;
      label5.Text = "Cor";
      // buttonMovimento
      buttonMovimento.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      buttonMovimento.Font = new System.Drawing.Font("Roboto", 12.25F, System.Drawing.FontStyle.Bold);
      buttonMovimento.Image = global::ParkControl.Properties.Resources.arrow_left_red;
      buttonMovimento.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      buttonMovimento.Location = new System.Drawing.Point(11, 180);
      buttonMovimento.Name = "buttonMovimento";
      buttonMovimento.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
      buttonMovimento.Size = new System.Drawing.Size(283, 57);
      buttonMovimento.TabIndex = 9;
      buttonMovimento.Text = "&Entrada";
      buttonMovimento.UseVisualStyleBackColor = true;
      buttonMovimento.Click += new System.EventHandler(buttonMovimentar_Click);
      // label4
      label4.AutoSize = true;
      label4.Font = new System.Drawing.Font("Roboto", 8.25F);
      label4.Location = new System.Drawing.Point(12, 62);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(66, 13);
      label4.TabIndex = 4;
      label4.Text = "Proprietário";
      // label3
      label3.AutoSize = true;
      label3.Font = new System.Drawing.Font("Roboto", 8.25F);
      label3.Location = new System.Drawing.Point(12, 17);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(44, 13);
      label3.TabIndex = 0;
      label3.Text = "Modelo";
      // groupBox1
      groupBox1.Controls.Add(buttonGetInfo);
      groupBox1.Controls.Add(buttonConsultaMovimentacao);
      groupBox1.Controls.Add(buttonClearPlaca);
      groupBox1.Controls.Add(label1);
      groupBox1.Controls.Add(txbPlaca);
      groupBox1.Controls.Add(pictureBox1);
      groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      groupBox1.Font = new System.Drawing.Font("Roboto", 9.25F, System.Drawing.FontStyle.Bold);
      groupBox1.Location = new System.Drawing.Point(0, 0);
      groupBox1.Name = "groupBox1";
      groupBox1.Size = new System.Drawing.Size(301, 89);
      groupBox1.TabIndex = 1;
      groupBox1.TabStop = false;
      groupBox1.Text = "Informe a placa do Veículo";
      // buttonGetInfo
      buttonGetInfo.BackColor = System.Drawing.Color.Transparent;
      buttonGetInfo.FlatAppearance.BorderSize = 0;
      buttonGetInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      buttonGetInfo.Image = global::ParkControl.Properties.Resources.download;
      buttonGetInfo.Location = new System.Drawing.Point(256, 19);
      buttonGetInfo.Name = "buttonGetInfo";
      buttonGetInfo.Size = new System.Drawing.Size(38, 27);
      buttonGetInfo.TabIndex = 3;
      buttonGetInfo.TabStop = false;
      buttonGetInfo.UseVisualStyleBackColor = false;
      buttonGetInfo.Visible = false;
      buttonGetInfo.Click += new System.EventHandler(buttonGetInfo_Click);
      // buttonConsultaMovimentacao
      buttonConsultaMovimentacao.BackColor = System.Drawing.Color.Transparent;
      buttonConsultaMovimentacao.FlatAppearance.BorderSize = 0;
      buttonConsultaMovimentacao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      buttonConsultaMovimentacao.Image = global::ParkControl.Properties.Resources.edit_find22;
      buttonConsultaMovimentacao.Location = new System.Drawing.Point(4, 17);
      buttonConsultaMovimentacao.Name = "buttonConsultaMovimentacao";
      buttonConsultaMovimentacao.Size = new System.Drawing.Size(29, 29);
      buttonConsultaMovimentacao.TabIndex = 0;
      buttonConsultaMovimentacao.TabStop = false;
      buttonConsultaMovimentacao.UseVisualStyleBackColor = false;
      buttonConsultaMovimentacao.Click += new System.EventHandler(buttonConsultaMovimentacao_Click);
      // buttonClearPlaca
      buttonClearPlaca.BackColor = System.Drawing.Color.Transparent;
      buttonClearPlaca.FlatAppearance.BorderSize = 0;
      buttonClearPlaca.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      buttonClearPlaca.Image = global::ParkControl.Properties.Resources.edit_delete22;
      buttonClearPlaca.Location = new System.Drawing.Point(256, 52);
      buttonClearPlaca.Name = "buttonClearPlaca";
      buttonClearPlaca.Size = new System.Drawing.Size(38, 33);
      buttonClearPlaca.TabIndex = 4;
      buttonClearPlaca.TabStop = false;
      buttonClearPlaca.UseVisualStyleBackColor = false;
      buttonClearPlaca.Click += new System.EventHandler(buttonClearPlaca_Click);
      // label1
      label1.AutoSize = true;
      label1.BackColor = System.Drawing.Color.FromArgb(220, 222, 228);
      label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F);
      label1.ForeColor = System.Drawing.SystemColors.ControlDark;
      label1.Location = new System.Drawing.Point(126, 21);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(54, 12);
      label1.TabIndex = 2;
      label1.Tag = "?x";
      label1.Text = "ParkControl";
      // txbPlaca
      txbPlaca.AsciiOnly = true;
      txbPlaca.BackColor = System.Drawing.Color.FromArgb(220, 222, 228);
      txbPlaca.BorderStyle = System.Windows.Forms.BorderStyle.None;
      txbPlaca.Font = new System.Drawing.Font("Consolas", 30F, System.Drawing.FontStyle.Bold);
      txbPlaca.ForeColor = System.Drawing.Color.Black;
      txbPlaca.HidePromptOnLeave = true;
      txbPlaca.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
      txbPlaca.Location = new System.Drawing.Point(52, 31);
      txbPlaca.Mask = ">???-CCCC";
      txbPlaca.Name = "txbPlaca";
      txbPlaca.PromptChar = ' ';
      txbPlaca.Size = new System.Drawing.Size(198, 47);
      txbPlaca.TabIndex = 1;
      txbPlaca.Tag = "?";
      txbPlaca.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      txbPlaca.TextChanged += new System.EventHandler(txbPlaca_TextChanged);
      txbPlaca.Enter += new System.EventHandler(txbPlaca_Enter);
      txbPlaca.KeyDown += new System.Windows.Forms.KeyEventHandler(txbPlaca_KeyDown);
      txbPlaca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txbPlaca_KeyPress);
      // pictureBox1
      pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      pictureBox1.Image = global::ParkControl.Properties.Resources.placa_bkg;
      pictureBox1.Location = new System.Drawing.Point(3, 18);
      pictureBox1.Name = "pictureBox1";
      pictureBox1.Size = new System.Drawing.Size(295, 68);
      pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      pictureBox1.TabIndex = 1;
      pictureBox1.TabStop = false;
      // timerConhecidos
      timerConhecidos.Interval = 300;
      timerConhecidos.Tick += new System.EventHandler(timerConhecidos_Tick);
      // flowLayoutPanel1
      flowLayoutPanel1.AutoScroll = true;
      flowLayoutPanel1.BackColor = System.Drawing.Color.White;
      flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      flowLayoutPanel1.Location = new System.Drawing.Point(303, 79);
      flowLayoutPanel1.Name = "flowLayoutPanel1";
      flowLayoutPanel1.Size = new System.Drawing.Size(647, 452);
      flowLayoutPanel1.TabIndex = 1;
      // timerGetMovimentos
      timerGetMovimentos.Interval = 300;
      timerGetMovimentos.Tick += new System.EventHandler(timerGetMovimentos_Tick);
      // contextMenuStrip1
      contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        reimprimirTicketToolStripMenuItem,
        saídaToolStripMenuItem});
      contextMenuStrip1.Name = "contextMenuStrip1";
      contextMenuStrip1.Size = new System.Drawing.Size(168, 48);
      // reimprimirTicketToolStripMenuItem
      reimprimirTicketToolStripMenuItem.Image = global::ParkControl.Properties.Resources.printer;
      reimprimirTicketToolStripMenuItem.Name = "reimprimirTicketToolStripMenuItem";
      reimprimirTicketToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
      reimprimirTicketToolStripMenuItem.Text = "Reimprimir Ticket";
      reimprimirTicketToolStripMenuItem.Click += new System.EventHandler(reimprimirTicketToolStripMenuItem_Click);
      // saídaToolStripMenuItem
      saídaToolStripMenuItem.Image = global::ParkControl.Properties.Resources.arrow_left_red;
      saídaToolStripMenuItem.Name = "saídaToolStripMenuItem";
      saídaToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
      saídaToolStripMenuItem.Text = "Saída";
      saídaToolStripMenuItem.Click += new System.EventHandler(saídaToolStripMenuItem_Click);
      // panelFiltro
      panelFiltro.BackColor = System.Drawing.Color.White;
      panelFiltro.Controls.Add(groupBox3);
      panelFiltro.Dock = System.Windows.Forms.DockStyle.Top;
      panelFiltro.Location = new System.Drawing.Point(303, 0);
      panelFiltro.Name = "panelFiltro";
      panelFiltro.Size = new System.Drawing.Size(647, 79);
      panelFiltro.TabIndex = 0;
      // groupBox3
      groupBox3.Controls.Add(buttonProcessoBd);
      groupBox3.Controls.Add(label6);
      groupBox3.Controls.Add(textBoxFiltro);
      groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
      groupBox3.Font = new System.Drawing.Font("Roboto", 9.25F, System.Drawing.FontStyle.Bold);
      groupBox3.Location = new System.Drawing.Point(0, 0);
      groupBox3.Name = "groupBox3";
      groupBox3.Size = new System.Drawing.Size(647, 79);
      groupBox3.TabIndex = 0;
      groupBox3.TabStop = false;
      groupBox3.Text = "Filtro";
      // buttonProcessoBd
      buttonProcessoBd.Location = new System.Drawing.Point(459, 22);
      buttonProcessoBd.Name = "buttonProcessoBd";
      buttonProcessoBd.Size = new System.Drawing.Size(163, 29);
      buttonProcessoBd.TabIndex = 2;
      buttonProcessoBd.Text = "Atualiza Indices";
      buttonProcessoBd.UseVisualStyleBackColor = true;
      buttonProcessoBd.Visible = false;
      buttonProcessoBd.Click += new System.EventHandler(buttonProcessoBd_Click);
      // label6
      label6.AutoSize = true;
      label6.Font = new System.Drawing.Font("Roboto", 8.25F);
      label6.Location = new System.Drawing.Point(6, 31);
      label6.Name = "label6";
      label6.Size = new System.Drawing.Size(224, 13);
      label6.TabIndex = 0;
      label6.Text = "Placa / Cor / Modelo / Marca / Proprietário";
      // textBoxFiltro
      textBoxFiltro.Font = new System.Drawing.Font("Roboto", 12.25F, System.Drawing.FontStyle.Bold);
      textBoxFiltro.Location = new System.Drawing.Point(6, 47);
      textBoxFiltro.Name = "textBoxFiltro";
      textBoxFiltro.Size = new System.Drawing.Size(368, 27);
      textBoxFiltro.TabIndex = 1;
      textBoxFiltro.TextChanged += new System.EventHandler(textBoxFiltro_TextChanged);
      textBoxFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(textBoxFiltro_KeyDown);
      // timerFiltro
      timerFiltro.Interval = 300;
      timerFiltro.Tick += new System.EventHandler(timerFiltro_Tick);
      // statusStrip1
      statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        toolStripStatusLabel1});
      statusStrip1.Location = new System.Drawing.Point(303, 531);
      statusStrip1.Name = "statusStrip1";
      statusStrip1.Size = new System.Drawing.Size(647, 22);
      statusStrip1.TabIndex = 6;
      statusStrip1.Text = "statusStrip1";
      // toolStripStatusLabel1
      toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
      toolStripStatusLabel1.Text = "toolStripStatusLabel1";
      // timerCombos
      timerCombos.Interval = 300;
      timerCombos.Tick += new System.EventHandler(timerCombos_Tick);
      // timerFiltroConhecidos
      timerFiltroConhecidos.Interval = 300;
      timerFiltroConhecidos.Tick += new System.EventHandler(timerFiltroConhecidos_Tick);
      // timerWallPaper
      timerWallPaper.Enabled = true;
      timerWallPaper.Interval = 10;
      timerWallPaper.Tick += new System.EventHandler(timerWallPaper_Tick);
      // FormMovimentacao
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      BackColor = System.Drawing.Color.White;
      ClientSize = new System.Drawing.Size(950, 553);
      Controls.Add(flowLayoutPanel1);
      Controls.Add(statusStrip1);
      Controls.Add(panelFiltro);
      Controls.Add(panel1);
      Font = new System.Drawing.Font("Roboto", 8.25F);
      Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      KeyPreview = true;
      Name = "FormMovimentacao";
      StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      Text = "Entrada / Saída de Veículos";
      Load += new System.EventHandler(FormMovimentacao_Load);
      KeyDown += new System.Windows.Forms.KeyEventHandler(FormMovimentacao_KeyDown);
      KeyPress += new System.Windows.Forms.KeyPressEventHandler(FormMovimentacao_KeyPress);
      panel1.ResumeLayout(false);
      groupBox2.ResumeLayout(false);
      panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(dataGridViewConhecidos)).EndInit();
      groupBoxMovimento.ResumeLayout(false);
      groupBoxMovimento.PerformLayout();
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
      contextMenuStrip1.ResumeLayout(false);
      panelFiltro.ResumeLayout(false);
      groupBox3.ResumeLayout(false);
      groupBox3.PerformLayout();
      statusStrip1.ResumeLayout(false);
      statusStrip1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.GroupBox groupBoxMovimento;
    private System.Windows.Forms.Button buttonMovimento;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button buttonClearPlaca;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.MaskedTextBox txbPlaca;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.DataGridView dataGridViewConhecidos;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Timer timerConhecidos;
    private System.Windows.Forms.ComboBox comboBoxModelo;
    private System.Windows.Forms.ComboBox comboBoxCor;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Timer timerGetMovimentos;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem reimprimirTicketToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saídaToolStripMenuItem;
    private System.Windows.Forms.Button buttonConsultaMovimentacao;
    private System.Windows.Forms.Panel panelFiltro;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox textBoxFiltro;
    private System.Windows.Forms.Timer timerFiltro;
    private System.Windows.Forms.Button buttonProcessoBd;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    private System.Windows.Forms.Timer timerCombos;
    private System.Windows.Forms.Timer timerFiltroConhecidos;
    private System.Windows.Forms.Button buttonGetInfo;
    private System.Windows.Forms.Timer timerWallPaper;
    private System.Windows.Forms.ComboBox comboBoxProprietarioId;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPlaca;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCor;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnModelo;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProprietarioId;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProprietarioNome;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMarca;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProprietario;
    private System.Windows.Forms.Button buttonCadastroPessoa;
    private System.Windows.Forms.RadioButton radioButtonCarro;
    private System.Windows.Forms.RadioButton radioButtonMoto;
  }
}
