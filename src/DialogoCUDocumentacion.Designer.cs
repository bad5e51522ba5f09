using System;

namespace SET
{
partial class DialogoCUDocumentacion
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.RichTextBox rtbDoc;
	private System.Windows.Forms.Button btnGuardar;
	private System.Windows.Forms.Button btnCancelar;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.RadioButton rbSuprimir;
	private System.Windows.Forms.RadioButton rbEditar;
	private System.Windows.Forms.RadioButton rbInsertar;
	private System.Windows.Forms.RadioButton rbNuevo;
	private System.Windows.Forms.Panel panel2;
	private System.Windows.Forms.Button btnAccion;
	private System.Windows.Forms.Label lblPaso1;
	private System.Windows.Forms.TextBox tbPaso1;
	private System.Windows.Forms.ComboBox cbPaso;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label lblPaso2;
	private System.Windows.Forms.TextBox tbPaso2;
	private System.Windows.Forms.Panel pnlEdicion;
	private System.Windows.Forms.RadioButton rbAccion;
	private System.Windows.Forms.RadioButton rbPara;
	private System.Windows.Forms.RadioButton rbMientras;
	private System.Windows.Forms.RadioButton rbCondicion;

   protected override void Dispose(bool disposing)
   {
      if (disposing && (components != null))
      {
         components.Dispose();
      }
      base.Dispose(disposing);
   }

   void InitializeComponent()
   {
      this.rtbDoc = new System.Windows.Forms.RichTextBox();
      this.btnGuardar = new System.Windows.Forms.Button();
      this.btnCancelar = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.rbSuprimir = new System.Windows.Forms.RadioButton();
      this.rbEditar = new System.Windows.Forms.RadioButton();
      this.rbInsertar = new System.Windows.Forms.RadioButton();
      this.rbNuevo = new System.Windows.Forms.RadioButton();
      this.panel2 = new System.Windows.Forms.Panel();
      this.pnlEdicion = new System.Windows.Forms.Panel();
      this.rbPara = new System.Windows.Forms.RadioButton();
      this.rbMientras = new System.Windows.Forms.RadioButton();
      this.rbCondicion = new System.Windows.Forms.RadioButton();
      this.rbAccion = new System.Windows.Forms.RadioButton();
      this.cbPaso = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.lblPaso2 = new System.Windows.Forms.Label();
      this.lblPaso1 = new System.Windows.Forms.Label();
      this.tbPaso2 = new System.Windows.Forms.TextBox();
      this.tbPaso1 = new System.Windows.Forms.TextBox();
      this.btnAccion = new System.Windows.Forms.Button();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.pnlEdicion.SuspendLayout();
      this.SuspendLayout();

      this.rtbDoc.BackColor = System.Drawing.Color.White;
      this.rtbDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.rtbDoc.Location = new System.Drawing.Point(12, 12);
      this.rtbDoc.Name = "rtbDoc";
      this.rtbDoc.ReadOnly = true;
      this.rtbDoc.RightMargin = 636;
      this.rtbDoc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
      this.rtbDoc.Size = new System.Drawing.Size(654, 201);
      this.rtbDoc.TabIndex = 1;
      this.rtbDoc.Text = "";
      this.rtbDoc.WordWrap = false;

      this.btnGuardar.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnGuardar.Location = new System.Drawing.Point(484, 433);
      this.btnGuardar.Name = "btnGuardar";
      this.btnGuardar.Size = new System.Drawing.Size(75, 23);
      this.btnGuardar.TabIndex = 4;
      this.btnGuardar.Text = "&Guardar";
      this.btnGuardar.UseVisualStyleBackColor = true;
      this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);

      this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancelar.Location = new System.Drawing.Point(567, 433);
      this.btnCancelar.Name = "btnCancelar";
      this.btnCancelar.Size = new System.Drawing.Size(75, 23);
      this.btnCancelar.TabIndex = 5;
      this.btnCancelar.Text = "&Cancelar";
      this.btnCancelar.UseVisualStyleBackColor = true;
      this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);

      // panel1
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.rbSuprimir);
      this.panel1.Controls.Add(this.rbEditar);
      this.panel1.Controls.Add(this.rbInsertar);
      this.panel1.Controls.Add(this.rbNuevo);
      this.panel1.Location = new System.Drawing.Point(12, 224);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(115, 197);
      this.panel1.TabIndex = 2;

      // rbSuprimir
      this.rbSuprimir.AutoSize = true;
      this.rbSuprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.rbSuprimir.Location = new System.Drawing.Point(5, 120);
      this.rbSuprimir.Name = "rbSuprimir";
      this.rbSuprimir.Size = new System.Drawing.Size(109, 20);
      this.rbSuprimir.TabIndex = 40;
      this.rbSuprimir.Text = "Suprimir paso";
      this.rbSuprimir.UseVisualStyleBackColor = true;
      this.rbSuprimir.CheckedChanged += new System.EventHandler(this.rbNuevo_CheckedChanged);

      // rbEditar
      this.rbEditar.AutoSize = true;
      this.rbEditar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.rbEditar.Location = new System.Drawing.Point(5, 90);
      this.rbEditar.Name = "rbEditar";
      this.rbEditar.Size = new System.Drawing.Size(95, 20);
      this.rbEditar.TabIndex = 30;
      this.rbEditar.Text = "Editar paso";
      this.rbEditar.UseVisualStyleBackColor = true;
      this.rbEditar.CheckedChanged += new System.EventHandler(this.rbNuevo_CheckedChanged);

      // rbInsertar
      this.rbInsertar.AutoSize = true;
      this.rbInsertar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.rbInsertar.Location = new System.Drawing.Point(5, 60);
      this.rbInsertar.Name = "rbInsertar";
      this.rbInsertar.Size = new System.Drawing.Size(104, 20);
      this.rbInsertar.TabIndex = 20;
      this.rbInsertar.Text = "Insertar paso";
      this.rbInsertar.UseVisualStyleBackColor = true;
      this.rbInsertar.CheckedChanged += new System.EventHandler(this.rbNuevo_CheckedChanged);

      // rbNuevo
      this.rbNuevo.AutoSize = true;
      this.rbNuevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.rbNuevo.Location = new System.Drawing.Point(5, 30);
      this.rbNuevo.Name = "rbNuevo";
      this.rbNuevo.Size = new System.Drawing.Size(99, 20);
      this.rbNuevo.TabIndex = 10;
      this.rbNuevo.Text = "Añadir paso";
      this.rbNuevo.UseVisualStyleBackColor = true;
      this.rbNuevo.CheckedChanged += new System.EventHandler(this.rbNuevo_CheckedChanged);

      // panel2
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.pnlEdicion);
      this.panel2.Controls.Add(this.cbPaso);
      this.panel2.Controls.Add(this.label2);
      this.panel2.Controls.Add(this.lblPaso2);
      this.panel2.Controls.Add(this.lblPaso1);
      this.panel2.Controls.Add(this.tbPaso2);
      this.panel2.Controls.Add(this.tbPaso1);
      this.panel2.Controls.Add(this.btnAccion);
      this.panel2.Location = new System.Drawing.Point(133, 224);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(533, 197);
      this.panel2.TabIndex = 3;

      // pnlEdicion
      this.pnlEdicion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlEdicion.Controls.Add(this.rbPara);
      this.pnlEdicion.Controls.Add(this.rbMientras);
      this.pnlEdicion.Controls.Add(this.rbCondicion);
      this.pnlEdicion.Controls.Add(this.rbAccion);
      this.pnlEdicion.Location = new System.Drawing.Point(392, 49);
      this.pnlEdicion.Name = "pnlEdicion";
      this.pnlEdicion.Size = new System.Drawing.Size(123, 101);
      this.pnlEdicion.TabIndex = 4;

      // rbPara
      this.rbPara.AutoSize = true;
      this.rbPara.Location = new System.Drawing.Point(8, 77);
      this.rbPara.Name = "rbPara";
      this.rbPara.Size = new System.Drawing.Size(86, 17);
      this.rbPara.TabIndex = 0;
      this.rbPara.Text = "Bucle \"para\"";
      this.rbPara.UseVisualStyleBackColor = true;
      this.rbPara.CheckedChanged += new System.EventHandler(this.rbAccion_CheckedChanged);

      // rbMientras
      this.rbMientras.AutoSize = true;
      this.rbMientras.Location = new System.Drawing.Point(8, 54);
      this.rbMientras.Name = "rbMientras";
      this.rbMientras.Size = new System.Drawing.Size(104, 17);
      this.rbMientras.TabIndex = 0;
      this.rbMientras.Text = "Bucle \"mientras\"";
      this.rbMientras.UseVisualStyleBackColor = true;
      this.rbMientras.CheckedChanged += new System.EventHandler(this.rbAccion_CheckedChanged);

      // rbCondicion
      this.rbCondicion.AutoSize = true;
      this.rbCondicion.Location = new System.Drawing.Point(8, 31);
      this.rbCondicion.Name = "rbCondicion";
      this.rbCondicion.Size = new System.Drawing.Size(72, 17);
      this.rbCondicion.TabIndex = 0;
      this.rbCondicion.Text = "Condición";
      this.rbCondicion.UseVisualStyleBackColor = true;
      this.rbCondicion.CheckedChanged += new System.EventHandler(this.rbAccion_CheckedChanged);

      // rbAccion
      this.rbAccion.AutoSize = true;
      this.rbAccion.Location = new System.Drawing.Point(8, 8);
      this.rbAccion.Name = "rbAccion";
      this.rbAccion.Size = new System.Drawing.Size(58, 17);
      this.rbAccion.TabIndex = 0;
      this.rbAccion.Text = "Acción";
      this.rbAccion.UseVisualStyleBackColor = true;
      this.rbAccion.CheckedChanged += new System.EventHandler(this.rbAccion_CheckedChanged);

      // cbPaso
      this.cbPaso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbPaso.FormattingEnabled = true;
      this.cbPaso.Location = new System.Drawing.Point(82, 19);
      this.cbPaso.Name = "cbPaso";
      this.cbPaso.Size = new System.Drawing.Size(47, 21);
      this.cbPaso.TabIndex = 1;
      this.cbPaso.SelectedIndexChanged += new System.EventHandler(this.cbPaso_SelectedIndexChanged);

      // label2
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(13, 23);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(57, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "Paso núm.";

      // lblPaso2
      this.lblPaso2.AutoSize = true;
      this.lblPaso2.Location = new System.Drawing.Point(13, 120);
      this.lblPaso2.Name = "lblPaso2";
      this.lblPaso2.Size = new System.Drawing.Size(46, 13);
      this.lblPaso2.TabIndex = 4;
      this.lblPaso2.Text = "Paso (2)";
      this.lblPaso2.Visible = false;

      // lblPaso1
      this.lblPaso1.AutoSize = true;
      this.lblPaso1.Location = new System.Drawing.Point(13, 65);
      this.lblPaso1.Name = "lblPaso1";
      this.lblPaso1.Size = new System.Drawing.Size(46, 13);
      this.lblPaso1.TabIndex = 4;
      this.lblPaso1.Text = "Paso (1)";

      // tbPaso2
      this.tbPaso2.Location = new System.Drawing.Point(82, 104);
      this.tbPaso2.Multiline = true;
      this.tbPaso2.Name = "tbPaso2";
      this.tbPaso2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.tbPaso2.Size = new System.Drawing.Size(293, 46);
      this.tbPaso2.TabIndex = 3;
      this.tbPaso2.Visible = false;

      // tbPaso1
      this.tbPaso1.Location = new System.Drawing.Point(82, 49);
      this.tbPaso1.Multiline = true;
      this.tbPaso1.Name = "tbPaso1";
      this.tbPaso1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.tbPaso1.Size = new System.Drawing.Size(293, 46);
      this.tbPaso1.TabIndex = 2;

      // btnAccion
      this.btnAccion.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnAccion.Location = new System.Drawing.Point(208, 161);
      this.btnAccion.Name = "btnAccion";
      this.btnAccion.Size = new System.Drawing.Size(125, 27);
      this.btnAccion.TabIndex = 5;
      this.btnAccion.Text = "Añadir paso";
      this.btnAccion.UseVisualStyleBackColor = true;
      this.btnAccion.Click  += new System.EventHandler(this.btnAccion_Click);

      // Form
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancelar;
      this.ClientSize = new System.Drawing.Size(678, 466);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.btnCancelar);
      this.Controls.Add(this.btnGuardar);
      this.Controls.Add(this.rtbDoc);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "DialogoCUDocumentacion";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Caso de uso '...' - Documentación";
      
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.pnlEdicion.ResumeLayout(false);
      this.pnlEdicion.PerformLayout();
      this.ResumeLayout(false);
   }
}
}
