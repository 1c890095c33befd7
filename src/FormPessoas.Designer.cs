namespace ParkControl {
  partial class FormPessoas {
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      labelNome = new System.Windows.Forms.Label();
      textBoxNome = new System.Windows.Forms.TextBox();
      labelNascimento = new System.Windows.Forms.Label();
      dateTimePickerNascimento = new System.Windows.Forms.DateTimePicker();
      labelContato = new System.Windows.Forms.Label();
      textBoxContato = new System.Windows.Forms.TextBox();
      buttonSalvar = new System.Windows.Forms.Button();
      buttonCancelar = new System.Windows.Forms.Button();
      SuspendLayout();
      // labelNome
      labelNome.AutoSize = true;
      labelNome.Location = new System.Drawing.Point(12, 15);
      labelNome.Name = "labelNome";
      labelNome.Size = new System.Drawing.Size(35, 13);
      labelNome.TabIndex = 0;
      labelNome.Text = "Nome";
      // textBoxNome
      textBoxNome.Location = new System.Drawing.Point(90, 12);
      textBoxNome.Name = "textBoxNome";
      textBoxNome.Size = new System.Drawing.Size(282, 20);
      textBoxNome.TabIndex = 1;
      // labelNascimento
      labelNascimento.AutoSize = true;
      labelNascimento.Location = new System.Drawing.Point(12, 44);
      labelNascimento.Name = "labelNascimento";
      labelNascimento.Size = new System.Drawing.Size(63, 13);
      labelNascimento.TabIndex = 2;
      labelNascimento.Text = "Nascimento";
      // dateTimePickerNascimento
      dateTimePickerNascimento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      dateTimePickerNascimento.Location = new System.Drawing.Point(90, 40);
      dateTimePickerNascimento.Name = "dateTimePickerNascimento";
      dateTimePickerNascimento.ShowCheckBox = true;
      dateTimePickerNascimento.Size = new System.Drawing.Size(120, 20);
      dateTimePickerNascimento.TabIndex = 3;
      // labelContato
      labelContato.AutoSize = true;
      labelContato.Location = new System.Drawing.Point(12, 71);
      labelContato.Name = "labelContato";
      labelContato.Size = new System.Drawing.Size(44, 13);
      labelContato.TabIndex = 4;
      labelContato.Text = "Contato";
      // textBoxContato
      textBoxContato.Location = new System.Drawing.Point(90, 68);
      textBoxContato.Name = "textBoxContato";
      textBoxContato.Size = new System.Drawing.Size(282, 20);
      textBoxContato.TabIndex = 5;
      // buttonSalvar
      buttonSalvar.Location = new System.Drawing.Point(216, 102);
      buttonSalvar.Name = "buttonSalvar";
      buttonSalvar.Size = new System.Drawing.Size(75, 25);
      buttonSalvar.TabIndex = 6;
      buttonSalvar.Text = "&Salvar";
      buttonSalvar.UseVisualStyleBackColor = true;
      buttonSalvar.Click += new System.EventHandler(buttonSalvar_Click);
      // buttonCancelar
      buttonCancelar.Location = new System.Drawing.Point(297, 102);
      buttonCancelar.Name = "buttonCancelar";
      buttonCancelar.Size = new System.Drawing.Size(75, 25);
      buttonCancelar.TabIndex = 7;
      buttonCancelar.Text = "&Cancelar";
      buttonCancelar.UseVisualStyleBackColor = true;
      buttonCancelar.Click += new System.EventHandler(buttonCancelar_Click);
      // FormPessoas
      AcceptButton = buttonSalvar;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      CancelButton = buttonCancelar;
      ClientSize = new System.Drawing.Size(384, 139);
      Controls.Add(labelNome);
      Controls.Add(textBoxNome);
      Controls.Add(labelNascimento);
      Controls.Add(dateTimePickerNascimento);
      Controls.Add(labelContato);
      Controls.Add(textBoxContato);
      Controls.Add(buttonSalvar);
      Controls.Add(buttonCancelar);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "FormPessoas";
      StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      Text = "Cadastro de Pessoa";
      ResumeLayout(false);
      PerformLayout();
    }
    private System.Windows.Forms.Label labelNome;
    private System.Windows.Forms.TextBox textBoxNome;
    private System.Windows.Forms.Label labelNascimento;
    private System.Windows.Forms.DateTimePicker dateTimePickerNascimento;
    private System.Windows.Forms.Label labelContato;
    private System.Windows.Forms.TextBox textBoxContato;
    private System.Windows.Forms.Button buttonSalvar;
    private System.Windows.Forms.Button buttonCancelar;
  }
}
