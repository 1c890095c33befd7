namespace ParkControl {
  partial class FormSaida {
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      label1 = new System.Windows.Forms.Label();
      labelPlaca = new System.Windows.Forms.Label();
      label2 = new System.Windows.Forms.Label();
      labelVeiculo = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      labelEntrada = new System.Windows.Forms.Label();
      label4 = new System.Windows.Forms.Label();
      labelSaida = new System.Windows.Forms.Label();
      label5 = new System.Windows.Forms.Label();
      labelTempo = new System.Windows.Forms.Label();
      label6 = new System.Windows.Forms.Label();
      labelTotal = new System.Windows.Forms.Label();
      label7 = new System.Windows.Forms.Label();
      numericUpDownDesconto = new System.Windows.Forms.NumericUpDown();
      label8 = new System.Windows.Forms.Label();
      labelValor = new System.Windows.Forms.Label();
      buttonConfirmar = new System.Windows.Forms.Button();
      buttonCancelar = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(numericUpDownDesconto)).BeginInit();
      SuspendLayout();
      // label1
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(12, 18);
      label1.Name = "label1";
      label1.Text = "Placa";
      // labelPlaca
      labelPlaca.AutoSize = true;
      labelPlaca.Font = new System.Drawing.Font("Roboto", 14.25F, System.Drawing.FontStyle.Bold);
      labelPlaca.Location = new System.Drawing.Point(120, 15);
      labelPlaca.Name = "labelPlaca";
      // label2
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(12, 50);
      label2.Name = "label2";
      label2.Text = "Veículo";
      // labelVeiculo
      labelVeiculo.AutoSize = true;
      labelVeiculo.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Bold);
      labelVeiculo.Location = new System.Drawing.Point(120, 47);
      labelVeiculo.Name = "labelVeiculo";
      // label3
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(12, 82);
      label3.Name = "label3";
      label3.Text = "Entrada";
      // labelEntrada
      labelEntrada.AutoSize = true;
      labelEntrada.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Bold);
      labelEntrada.Location = new System.Drawing.Point(120, 79);
      labelEntrada.Name = "labelEntrada";
      // label4
      label4.AutoSize = true;
      label4.Location = new System.Drawing.Point(12, 114);
      label4.Name = "label4";
      label4.Text = "Saída";
      // labelSaida
      labelSaida.AutoSize = true;
      labelSaida.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Bold);
      labelSaida.Location = new System.Drawing.Point(120, 111);
      labelSaida.Name = "labelSaida";
      // label5
      label5.AutoSize = true;
      label5.Location = new System.Drawing.Point(12, 146);
      label5.Name = "label5";
      label5.Text = "Permanência";
      // labelTempo
      labelTempo.AutoSize = true;
      labelTempo.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Bold);
      labelTempo.Location = new System.Drawing.Point(120, 143);
      labelTempo.Name = "labelTempo";
      // label6
      label6.AutoSize = true;
      label6.Location = new System.Drawing.Point(12, 178);
      label6.Name = "label6";
      label6.Text = "Total";
      // labelTotal
      labelTotal.AutoSize = true;
      labelTotal.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Bold);
      labelTotal.Location = new System.Drawing.Point(120, 175);
      labelTotal.Name = "labelTotal";
      // label7
      label7.AutoSize = true;
      label7.Location = new System.Drawing.Point(12, 210);
      label7.Name = "label7";
      label7.Text = "Desconto (R$)";
      // numericUpDownDesconto
      numericUpDownDesconto.DecimalPlaces = 2;
      numericUpDownDesconto.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Bold);
      numericUpDownDesconto.Location = new System.Drawing.Point(120, 205);
      numericUpDownDesconto.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
      numericUpDownDesconto.Name = "numericUpDownDesconto";
      numericUpDownDesconto.Size = new System.Drawing.Size(120, 26);
      numericUpDownDesconto.TabIndex = 0;
      numericUpDownDesconto.ValueChanged += new System.EventHandler(numericUpDownDesconto_ValueChanged);
      // label8
      label8.AutoSize = true;
      label8.Location = new System.Drawing.Point(12, 242);
      label8.Name = "label8";
      label8.Text = "A pagar";
      // labelValor
      labelValor.AutoSize = true;
      labelValor.Font = new System.Drawing.Font("Roboto", 14.25F, System.Drawing.FontStyle.Bold);
      labelValor.Location = new System.Drawing.Point(120, 239);
      labelValor.Name = "labelValor";
      // buttonConfirmar
      buttonConfirmar.Font = new System.Drawing.Font("Roboto", 12.25F, System.Drawing.FontStyle.Bold);
      buttonConfirmar.Image = global::ParkControl.Properties.Resources.arrow_left_red;
      buttonConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      buttonConfirmar.Location = new System.Drawing.Point(12, 275);
      buttonConfirmar.Name = "buttonConfirmar";
      buttonConfirmar.Size = new System.Drawing.Size(200, 45);
      buttonConfirmar.TabIndex = 1;
      buttonConfirmar.Text = "&Confirmar Saída";
      buttonConfirmar.UseVisualStyleBackColor = true;
      buttonConfirmar.Click += new System.EventHandler(buttonConfirmar_Click);
      // buttonCancelar
      buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      buttonCancelar.Location = new System.Drawing.Point(222, 275);
      buttonCancelar.Name = "buttonCancelar";
      buttonCancelar.Size = new System.Drawing.Size(110, 45);
      buttonCancelar.TabIndex = 2;
      buttonCancelar.Text = "C&ancelar";
      buttonCancelar.UseVisualStyleBackColor = true;
      // FormSaida
      AcceptButton = buttonConfirmar;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      CancelButton = buttonCancelar;
      ClientSize = new System.Drawing.Size(344, 332);
      Controls.Add(buttonConfirmar);
      Controls.Add(buttonCancelar);
      Controls.Add(label1);
      Controls.Add(labelPlaca);
      Controls.Add(label2);
      Controls.Add(labelVeiculo);
      Controls.Add(label3);
      Controls.Add(labelEntrada);
      Controls.Add(label4);
      Controls.Add(labelSaida);
      Controls.Add(label5);
      Controls.Add(labelTempo);
      Controls.Add(label6);
      Controls.Add(labelTotal);
      Controls.Add(label7);
      Controls.Add(numericUpDownDesconto);
      Controls.Add(label8);
      Controls.Add(labelValor);
      Font = new System.Drawing.Font("Roboto", 8.25F);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "FormSaida";
      StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      Text = "Saída de Veículo";
      Shown += new System.EventHandler(FormSaida_Shown);
      ((System.ComponentModel.ISupportInitialize)(numericUpDownDesconto)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label labelPlaca;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label labelVeiculo;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label labelEntrada;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label labelSaida;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label labelTempo;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label labelTotal;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.NumericUpDown numericUpDownDesconto;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label labelValor;
    private System.Windows.Forms.Button buttonConfirmar;
    private System.Windows.Forms.Button buttonCancelar;
  }
}
