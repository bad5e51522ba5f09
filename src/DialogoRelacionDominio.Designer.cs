using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoRelacionDominio
    {
        private IContainer components = null;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDescripcion;
        private System.Windows.Forms.Panel pnlBinaria;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbOrigen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbDestino;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbMultA;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbMultB;
        private System.Windows.Forms.CheckBox cbUnidireccional;
        private System.Windows.Forms.Panel pnlNaria;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListView lvClases;
        private System.Windows.Forms.ColumnHeader chClase;
        private System.Windows.Forms.ColumnHeader chMultiplicidad;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbMultNaria;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDescripcion = new System.Windows.Forms.TextBox();
            this.pnlBinaria = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cbOrigen = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbDestino = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbMultA = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbMultB = new System.Windows.Forms.ComboBox();
            this.cbUnidireccional = new System.Windows.Forms.CheckBox();
            this.pnlNaria = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lvClases = new System.Windows.Forms.ListView();
            this.chClase = new System.Windows.Forms.ColumnHeader();
            this.chMultiplicidad = new System.Windows.Forms.ColumnHeader();
            this.label8 = new System.Windows.Forms.Label();
            this.cbMultNaria = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.pnlBinaria.SuspendLayout();
            this.pnlNaria.SuspendLayout();
            this.SuspendLayout();
            //
            // btnCancelar
            //
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(553, 410);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            //
            // btnAceptar
            //
            this.btnAceptar.Location = new System.Drawing.Point(463, 410);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 3;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbTipo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tbDescripcion);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(616, 100);
            this.panel1.TabIndex = 0;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tipo de relación:";
            //
            // cbTipo
            //
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Items.AddRange(new object[] {
            "Asociación",
            "Agregación",
            "Composición",
            "Generalización",
            "Clase asociación",
            "Dependencia",
            "N-aria"});
            this.cbTipo.Location = new System.Drawing.Point(13, 28);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(200, 21);
            this.cbTipo.TabIndex = 1;
            this.cbTipo.SelectedIndexChanged += new System.EventHandler(this.cbTipo_SelectedIndexChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(230, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Descripción:";
            //
            // tbDescripcion
            //
            this.tbDescripcion.Location = new System.Drawing.Point(233, 28);
            this.tbDescripcion.MaxLength = 1024;
            this.tbDescripcion.Multiline = true;
            this.tbDescripcion.Name = "tbDescripcion";
            this.tbDescripcion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDescripcion.Size = new System.Drawing.Size(366, 53);
            this.tbDescripcion.TabIndex = 2;
            //
            // pnlBinaria
            //
            this.pnlBinaria.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlBinaria.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBinaria.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlBinaria.Controls.Add(this.label3);
            this.pnlBinaria.Controls.Add(this.cbOrigen);
            this.pnlBinaria.Controls.Add(this.label4);
            this.pnlBinaria.Controls.Add(this.cbDestino);
            this.pnlBinaria.Controls.Add(this.label5);
            this.pnlBinaria.Controls.Add(this.cbMultA);
            this.pnlBinaria.Controls.Add(this.label6);
            this.pnlBinaria.Controls.Add(this.cbMultB);
            this.pnlBinaria.Controls.Add(this.cbUnidireccional);
            this.pnlBinaria.Location = new System.Drawing.Point(12, 124);
            this.pnlBinaria.Name = "pnlBinaria";
            this.pnlBinaria.Size = new System.Drawing.Size(300, 270);
            this.pnlBinaria.TabIndex = 1;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Clase origen:";
            //
            // cbOrigen
            //
            this.cbOrigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrigen.FormattingEnabled = true;
            this.cbOrigen.Location = new System.Drawing.Point(13, 28);
            this.cbOrigen.Name = "cbOrigen";
            this.cbOrigen.Size = new System.Drawing.Size(270, 21);
            this.cbOrigen.TabIndex = 1;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Clase destino:";
            //
            // cbDestino
            //
            this.cbDestino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDestino.FormattingEnabled = true;
            this.cbDestino.Location = new System.Drawing.Point(13, 78);
            this.cbDestino.Name = "cbDestino";
            this.cbDestino.Size = new System.Drawing.Size(270, 21);
            this.cbDestino.TabIndex = 2;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Multiplicidad origen:";
            //
            // cbMultA
            //
            this.cbMultA.FormattingEnabled = true;
            this.cbMultA.Items.AddRange(new object[] {
            "0",
            "1",
            "0..1",
            "0..*",
            "*",
            "1..*"});
            this.cbMultA.Location = new System.Drawing.Point(13, 128);
            this.cbMultA.MaxLength = 4;
            this.cbMultA.Name = "cbMultA";
            this.cbMultA.Size = new System.Drawing.Size(80, 21);
            this.cbMultA.TabIndex = 3;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(150, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Multiplicidad destino:";
            //
            // cbMultB
            //
            this.cbMultB.FormattingEnabled = true;
            this.cbMultB.Items.AddRange(new object[] {
            "0",
            "1",
            "0..1",
            "0..*",
            "*",
            "1..*"});
            this.cbMultB.Location = new System.Drawing.Point(153, 128);
            this.cbMultB.MaxLength = 4;
            this.cbMultB.Name = "cbMultB";
            this.cbMultB.Size = new System.Drawing.Size(80, 21);
            this.cbMultB.TabIndex = 4;
            //
            // cbUnidireccional
            //
            this.cbUnidireccional.AutoSize = true;
            this.cbUnidireccional.Location = new System.Drawing.Point(13, 170);
            this.cbUnidireccional.Name = "cbUnidireccional";
            this.cbUnidireccional.Size = new System.Drawing.Size(95, 17);
            this.cbUnidireccional.TabIndex = 5;
            this.cbUnidireccional.Text = "Unidireccional";
            this.cbUnidireccional.UseVisualStyleBackColor = true;
            //
            // pnlNaria
            //
            this.pnlNaria.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlNaria.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlNaria.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNaria.Controls.Add(this.label7);
            this.pnlNaria.Controls.Add(this.lvClases);
            this.pnlNaria.Controls.Add(this.label8);
            this.pnlNaria.Controls.Add(this.cbMultNaria);
            this.pnlNaria.Location = new System.Drawing.Point(324, 124);
            this.pnlNaria.Name = "pnlNaria";
            this.pnlNaria.Size = new System.Drawing.Size(304, 270);
            this.pnlNaria.TabIndex = 2;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(140, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Clases de la relación n-aria:";
            //
            // lvClases
            //
            this.lvClases.CheckBoxes = true;
            this.lvClases.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chClase,
            this.chMultiplicidad});
            this.lvClases.FullRowSelect = true;
            this.lvClases.HideSelection = false;
            this.lvClases.Location = new System.Drawing.Point(13, 28);
            this.lvClases.MultiSelect = false;
            this.lvClases.Name = "lvClases";
            this.lvClases.Size = new System.Drawing.Size(274, 180);
            this.lvClases.TabIndex = 1;
            this.lvClases.UseCompatibleStateImageBehavior = false;
            this.lvClases.View = System.Windows.Forms.View.Details;
            this.lvClases.SelectedIndexChanged += new System.EventHandler(this.lvClases_SelectedIndexChanged);
            //
            // chClase
            //
            this.chClase.Text = "Clase";
            this.chClase.Width = 180;
            //
            // chMultiplicidad
            //
            this.chMultiplicidad.Text = "Multiplicidad";
            this.chMultiplicidad.Width = 75;
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 218);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(197, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Multiplicidad de la clase seleccionada:";
            //
            // cbMultNaria
            //
            this.cbMultNaria.FormattingEnabled = true;
            this.cbMultNaria.Items.AddRange(new object[] {
            "0",
            "1",
            "0..1",
            "0..*",
            "*",
            "1..*"});
            this.cbMultNaria.Location = new System.Drawing.Point(13, 236);
            this.cbMultNaria.MaxLength = 4;
            this.cbMultNaria.Name = "cbMultNaria";
            this.cbMultNaria.Size = new System.Drawing.Size(80, 21);
            this.cbMultNaria.TabIndex = 2;
            this.cbMultNaria.TextChanged += new System.EventHandler(this.cbMultNaria_TextChanged);
            //
            // DialogoRelacionDominio
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(640, 446);
            this.Controls.Add(this.pnlNaria);
            this.Controls.Add(this.pnlBinaria);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DialogoRelacionDominio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nueva relación";
            this.Shown += new System.EventHandler(this.DialogoRelacionDominio_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlBinaria.ResumeLayout(false);
            this.pnlBinaria.PerformLayout();
            this.pnlNaria.ResumeLayout(false);
            this.pnlNaria.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
