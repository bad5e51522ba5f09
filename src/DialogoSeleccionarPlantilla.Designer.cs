using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoSeleccionarPlantilla
    {
        private IContainer components = null;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvPlantillas;
        private System.Windows.Forms.ColumnHeader chNombre;
        private System.Windows.Forms.ColumnHeader chOrigen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbUsuario;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbClave;
        private System.Windows.Forms.Button btnConectar;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblAutor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbDescripcion;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbEnunciado;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblEstadoDominio;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblEstadoCasosUso;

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
            this.lvPlantillas = new System.Windows.Forms.ListView();
            this.chNombre = new System.Windows.Forms.ColumnHeader();
            this.chOrigen = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbUsuario = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbClave = new System.Windows.Forms.TextBox();
            this.btnConectar = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblAutor = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblFecha = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbDescripcion = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbEnunciado = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblEstadoDominio = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblEstadoCasosUso = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // btnCancelar
            //
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(583, 484);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            //
            // btnAceptar
            //
            this.btnAceptar.Location = new System.Drawing.Point(493, 484);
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
            this.panel1.Controls.Add(this.lvPlantillas);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.tbUsuario);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.tbClave);
            this.panel1.Controls.Add(this.btnConectar);
            this.panel1.Location = new System.Drawing.Point(22, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 440);
            this.panel1.TabIndex = 1;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Plantillas disponibles:";
            //
            // lvPlantillas
            //
            this.lvPlantillas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            								this.chNombre,
            								this.chOrigen});
            this.lvPlantillas.FullRowSelect = true;
            this.lvPlantillas.HideSelection = false;
            this.lvPlantillas.Location = new System.Drawing.Point(17, 36);
            this.lvPlantillas.MultiSelect = false;
            this.lvPlantillas.Name = "lvPlantillas";
            this.lvPlantillas.Size = new System.Drawing.Size(262, 220);
            this.lvPlantillas.TabIndex = 1;
            this.lvPlantillas.UseCompatibleStateImageBehavior = false;
            this.lvPlantillas.View = System.Windows.Forms.View.Details;
            this.lvPlantillas.SelectedIndexChanged += new System.EventHandler(this.lvPlantillas_SelectedIndexChanged);
            //
            // chNombre
            //
            this.chNombre.Text = "Plantilla";
            this.chNombre.Width = 170;
            //
            // chOrigen
            //
            this.chOrigen.Text = "Origen";
            this.chOrigen.Width = 80;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 272);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "Repositorio de plantillas:";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 302);
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            this.label3.Text = "Usuario:";
            //
            // tbUsuario
            //
            this.tbUsuario.Location = new System.Drawing.Point(90, 299);
            this.tbUsuario.Name = "tbUsuario";
            this.tbUsuario.Size = new System.Drawing.Size(189, 20);
            this.tbUsuario.TabIndex = 2;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 330);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "Clave:";
            //
            // tbClave
            //
            this.tbClave.Location = new System.Drawing.Point(90, 327);
            this.tbClave.Name = "tbClave";
            this.tbClave.Size = new System.Drawing.Size(189, 20);
            this.tbClave.TabIndex = 3;
            this.tbClave.UseSystemPasswordChar = true;
            //
            // btnConectar
            //
            this.btnConectar.Location = new System.Drawing.Point(204, 360);
            this.btnConectar.Name = "btnConectar";
            this.btnConectar.Size = new System.Drawing.Size(75, 23);
            this.btnConectar.TabIndex = 4;
            this.btnConectar.Text = "C&onectar";
            this.btnConectar.UseVisualStyleBackColor = true;
            this.btnConectar.Click += new System.EventHandler(this.btnConectar_Click);
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblNombre);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.lblAutor);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lblFecha);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lblVersion);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.tbDescripcion);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.tbEnunciado);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.lblEstadoDominio);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.lblEstadoCasosUso);
            this.panel2.Location = new System.Drawing.Point(340, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(318, 440);
            this.panel2.TabIndex = 2;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(14, 12);
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "Propiedades generales de la plantilla:";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 40);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "Nombre:";
            //
            // lblNombre
            //
            this.lblNombre.AutoSize = false;
            this.lblNombre.Location = new System.Drawing.Point(120, 40);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(180, 13);
            this.lblNombre.TabIndex = 0;
            this.lblNombre.Text = "";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 60);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "Autor/es:";
            //
            // lblAutor
            //
            this.lblAutor.AutoSize = false;
            this.lblAutor.Location = new System.Drawing.Point(120, 60);
            this.lblAutor.Name = "lblAutor";
            this.lblAutor.Size = new System.Drawing.Size(180, 13);
            this.lblAutor.TabIndex = 0;
            this.lblAutor.Text = "";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 80);
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "Fecha de creación:";
            //
            // lblFecha
            //
            this.lblFecha.AutoSize = false;
            this.lblFecha.Location = new System.Drawing.Point(120, 80);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(180, 13);
            this.lblFecha.TabIndex = 0;
            this.lblFecha.Text = "";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 100);
            this.label9.Name = "label9";
            this.label9.TabIndex = 0;
            this.label9.Text = "Versión:";
            //
            // lblVersion
            //
            this.lblVersion.AutoSize = false;
            this.lblVersion.Location = new System.Drawing.Point(120, 100);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(180, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "";
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 124);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "Descripción:";
            //
            // tbDescripcion
            //
            this.tbDescripcion.Location = new System.Drawing.Point(20, 142);
            this.tbDescripcion.Multiline = true;
            this.tbDescripcion.Name = "tbDescripcion";
            this.tbDescripcion.ReadOnly = true;
            this.tbDescripcion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDescripcion.Size = new System.Drawing.Size(278, 53);
            this.tbDescripcion.TabIndex = 1;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 204);
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "Enunciado:";
            //
            // tbEnunciado
            //
            this.tbEnunciado.Location = new System.Drawing.Point(20, 222);
            this.tbEnunciado.Multiline = true;
            this.tbEnunciado.Name = "tbEnunciado";
            this.tbEnunciado.ReadOnly = true;
            this.tbEnunciado.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbEnunciado.Size = new System.Drawing.Size(278, 100);
            this.tbEnunciado.TabIndex = 2;
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(14, 336);
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = "Estado de desarrollo del modelado:";
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 364);
            this.label13.Name = "label13";
            this.label13.TabIndex = 0;
            this.label13.Text = "Modelo de dominio:";
            //
            // lblEstadoDominio
            //
            this.lblEstadoDominio.AutoSize = false;
            this.lblEstadoDominio.Location = new System.Drawing.Point(160, 364);
            this.lblEstadoDominio.Name = "lblEstadoDominio";
            this.lblEstadoDominio.Size = new System.Drawing.Size(140, 13);
            this.lblEstadoDominio.TabIndex = 0;
            this.lblEstadoDominio.Text = "";
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 388);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "Modelo de casos de uso:";
            //
            // lblEstadoCasosUso
            //
            this.lblEstadoCasosUso.AutoSize = false;
            this.lblEstadoCasosUso.Location = new System.Drawing.Point(160, 388);
            this.lblEstadoCasosUso.Name = "lblEstadoCasosUso";
            this.lblEstadoCasosUso.Size = new System.Drawing.Size(140, 13);
            this.lblEstadoCasosUso.TabIndex = 0;
            this.lblEstadoCasosUso.Text = "";
            //
            // DialogoSeleccionarPlantilla
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(680, 524);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DialogoSeleccionarPlantilla";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seleccionar plantilla";
            this.Load += new System.EventHandler(this.DialogoSeleccionarPlantilla_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
