namespace ParkControl {
  partial class FormConsultaMovimentacao {
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      System.Windows.Forms.DataGridViewCellStyle dataCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle valorCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      panelFiltro = new System.Windows.Forms.Panel();
      label1 = new System.Windows.Forms.Label();
      dateTimePickerInicio = new System.Windows.Forms.DateTimePicker();
      label2 = new System.Windows.Forms.Label();
      dateTimePickerFim = new System.Windows.Forms.DateTimePicker();
      label3 = new System.Windows.Forms.Label();
      textBoxDescricao = new System.Windows.Forms.TextBox();
      label4 = new System.Windows.Forms.Label();
      comboBoxTipo = new System.Windows.Forms.ComboBox();
      buttonPesquisar = new System.Windows.Forms.Button();
      dataGridViewMovimentos = new System.Windows.Forms.DataGridView();
      ColumnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ColumnTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ColumnDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ColumnValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
      labelTotal = new System.Windows.Forms.Label();
      panelFiltro.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(dataGridViewMovimentos)).BeginInit();
      SuspendLayout();
      // panelFiltro
      panelFiltro.Controls.Add(label1);
      panelFiltro.Controls.Add(dateTimePickerInicio);
      panelFiltro.Controls.Add(label2);
      panelFiltro.Controls.Add(dateTimePickerFim);
      panelFiltro.Controls.Add(label3);
      panelFiltro.Controls.Add(textBoxDescricao);
      panelFiltro.Controls.Add(label4);
      panelFiltro.Controls.Add(comboBoxTipo);
      panelFiltro.Controls.Add(buttonPesquisar);
      panelFiltro.Dock = System.Windows.Forms.DockStyle.Top;
      panelFiltro.Location = new System.Drawing.Point(0, 0);
      panelFiltro.Name = "panelFiltro";
      panelFiltro.Size = new System.Drawing.Size(784, 55);
      panelFiltro.TabIndex = 0;
      // label1
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(9, 8);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(21, 13);
      label1.TabIndex = 0;
      label1.Text = "De";
      // dateTimePickerInicio
      dateTimePickerInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      dateTimePickerInicio.Location = new System.Drawing.Point(12, 24);
      dateTimePickerInicio.Name = "dateTimePickerInicio";
      dateTimePickerInicio.Size = new System.Drawing.Size(95, 20);
      dateTimePickerInicio.TabIndex = 1;
      // label2
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(110, 8);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(23, 13);
      label2.TabIndex = 2;
      label2.Text = "Até";
      // dateTimePickerFim
      dateTimePickerFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      dateTimePickerFim.Location = new System.Drawing.Point(113, 24);
      dateTimePickerFim.Name = "dateTimePickerFim";
      dateTimePickerFim.Size = new System.Drawing.Size(95, 20);
      dateTimePickerFim.TabIndex = 3;
      // label3
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(211, 8);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(220, 13);
      label3.TabIndex = 4;
      label3.Text = "Placa / Marca / Modelo / Cor / Proprietário";
      // textBoxDescricao
      textBoxDescricao.Location = new System.Drawing.Point(214, 24);
      textBoxDescricao.Name = "textBoxDescricao";
      textBoxDescricao.Size = new System.Drawing.Size(300, 20);
      textBoxDescricao.TabIndex = 5;
      // label4
      label4.AutoSize = true;
      label4.Location = new System.Drawing.Point(517, 8);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(28, 13);
      label4.TabIndex = 6;
      label4.Text = "Tipo";
      // comboBoxTipo
      comboBoxTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBoxTipo.Items.AddRange(new object[] {
        "Todos",
        "Entradas",
        "Saídas"});
      comboBoxTipo.Location = new System.Drawing.Point(520, 24);
      comboBoxTipo.Name = "comboBoxTipo";
      comboBoxTipo.Size = new System.Drawing.Size(110, 21);
      comboBoxTipo.TabIndex = 7;
      // buttonPesquisar
      buttonPesquisar.Location = new System.Drawing.Point(636, 22);
      buttonPesquisar.Name = "buttonPesquisar";
      buttonPesquisar.Size = new System.Drawing.Size(90, 24);
      buttonPesquisar.TabIndex = 8;
      buttonPesquisar.Text = "&Pesquisar";
      buttonPesquisar.UseVisualStyleBackColor = true;
      buttonPesquisar.Click += new System.EventHandler(buttonPesquisar_Click);
      // dataGridViewMovimentos
      dataGridViewMovimentos.AllowUserToAddRows = false;
      dataGridViewMovimentos.AllowUserToDeleteRows = false;
      dataGridViewMovimentos.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      dataGridViewMovimentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        ColumnData,
        ColumnTipo,
        ColumnDescricao,
        ColumnValor});
      dataGridViewMovimentos.Dock = System.Windows.Forms.DockStyle.Fill;
      dataGridViewMovimentos.Location = new System.Drawing.Point(0, 55);
      dataGridViewMovimentos.MultiSelect = false;
      dataGridViewMovimentos.Name = "dataGridViewMovimentos";
      dataGridViewMovimentos.ReadOnly = true;
      dataGridViewMovimentos.RowHeadersVisible = false;
      dataGridViewMovimentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      dataGridViewMovimentos.Size = new System.Drawing.Size(784, 383);
      dataGridViewMovimentos.TabIndex = 1;
      // ColumnData
      dataCellStyle.Format = "dd/MM/yyyy HH:mm";
      ColumnData.DefaultCellStyle = dataCellStyle;
      ColumnData.HeaderText = "Data";
      ColumnData.Name = "ColumnData";
      ColumnData.ReadOnly = true;
      ColumnData.Width = 110;
      // ColumnTipo
      ColumnTipo.HeaderText = "Tipo";
      ColumnTipo.Name = "ColumnTipo";
      ColumnTipo.ReadOnly = true;
      ColumnTipo.Width = 70;
      // ColumnDescricao
      ColumnDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      ColumnDescricao.HeaderText = "Descrição";
      ColumnDescricao.Name = "ColumnDescricao";
      ColumnDescricao.ReadOnly = true;
      // ColumnValor
      valorCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      valorCellStyle.Format = "C2";
      ColumnValor.DefaultCellStyle = valorCellStyle;
      ColumnValor.HeaderText = "Valor";
      ColumnValor.Name = "ColumnValor";
      ColumnValor.ReadOnly = true;
      ColumnValor.Width = 90;
      // labelTotal
      labelTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
      labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
      labelTotal.Location = new System.Drawing.Point(0, 438);
      labelTotal.Name = "labelTotal";
      labelTotal.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
      labelTotal.Size = new System.Drawing.Size(784, 23);
      labelTotal.TabIndex = 2;
      labelTotal.Text = "Total: ";
      labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // FormConsultaMovimentacao
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      BackColor = System.Drawing.Color.White;
      ClientSize = new System.Drawing.Size(784, 461);
      Controls.Add(dataGridViewMovimentos);
      Controls.Add(labelTotal);
      Controls.Add(panelFiltro);
      Name = "FormConsultaMovimentacao";
      StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      Text = "Consulta de Movimentação";
      panelFiltro.ResumeLayout(false);
      panelFiltro.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(dataGridViewMovimentos)).EndInit();
      ResumeLayout(false);
    }
    private System.Windows.Forms.Panel panelFiltro;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.DateTimePicker dateTimePickerInicio;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.DateTimePicker dateTimePickerFim;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox textBoxDescricao;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox comboBoxTipo;
    private System.Windows.Forms.Button buttonPesquisar;
    private System.Windows.Forms.DataGridView dataGridViewMovimentos;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTipo;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescricao;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValor;
    private System.Windows.Forms.Label labelTotal;
  }
}
