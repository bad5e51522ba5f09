/*
 * Collects a template's properties and each model's development state in a modal dialog, then
 * builds a Plantilla from them. The constructor lists the use-case packages. When the form is
 * first shown, Presentacion fills the fields from the project, disables the state choice of any
 * empty model and draws both previews. Changing the subsystem redraws only the use-case preview.
 * Aceptar builds the Plantilla and closes the dialog with DialogResult.OK, after which the caller
 * reads it through getPlantilla.
 */
namespace SET
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public class DialogoGenerarPlantilla : Form
    {
        /// <summary>
        /// Supplies the defaults, both models, the canvas size and the diagrams for the previews;
        /// it is set once in the constructor.
        /// </summary>
        private Proyecto pProyecto;
        /// <summary>
        /// Stays null until Aceptar is clicked, so getPlantilla returns null if the dialog is
        /// cancelled first.
        /// </summary>
        private Plantilla pPlantilla;
        private IContainer components;
        private Panel panel1;
        private Button btnCancelar;
        private Button btnAceptar;
        private TextBox tbEnunciado;
        private Label label1;
        private PictureBox pbDominio;
        private PictureBox pbCasosUso;
        private Label label2;
        private Label label4;
        private Label label3;
        private Panel pnlEstadoCasosUso;
        private RadioButton rbCasosUso2;
        private RadioButton rbCasosUso1;
        private Panel pnlEstadoDominio;
        private RadioButton rbDominio3;
        private RadioButton rbDominio2;
        private RadioButton rbDominio1;
        private RadioButton rbCasosUso3;
        private SaveFileDialog dlgPlantilla;
        private Label label5;
        private TextBox tbNombre;
        private Label label6;
        private DateTimePicker dtpFecha;
        private Label label7;
        private TextBox tbDescripcion;
        private Label label8;
        private NumericUpDown nudVersion;
        private Label label9;
        private Label label10;
        private DomainUpDown dudSubsistema;
        private TextBox tbAutor;
        private Label label11;

        public DialogoGenerarPlantilla(Proyecto _Proyecto)
        {
            this.InitializeComponent();
            this.pProyecto = _Proyecto;
            // Packages are added in order, so the selected index of dudSubsistema is also the
            // package index passed to the use-case drawing.
            for (int iPaquete = 0; iPaquete < this.pProyecto.Modelo_CasosUso.getNumPaquetes(); iPaquete++)
            {
                this.dudSubsistema.Items.Add(this.pProyecto.Modelo_CasosUso.Paquetes[iPaquete].getNombre());
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.GenerarPlantilla();
        }

        private void DialogoGenerarPlantilla_Shown(object sender, EventArgs e)
        {
            this.Presentacion();
        }

        private void dudSubsistema_SelectedItemChanged(object sender, EventArgs e)
        {
            this.MiniaturaCasosUso();
        }

        private void GenerarPlantilla()
        {
            // Each accept builds a new Plantilla over the project's current domain and use-case
            // models.
            this.pPlantilla = new Plantilla(this.pProyecto.Modelo_Dominio, this.pProyecto.Modelo_CasosUso);
            this.pPlantilla.setNombre(this.tbNombre.Text);
            this.pPlantilla.setAutor(this.tbAutor.Text);
            this.pPlantilla.setDescripcion(this.tbDescripcion.Text);
            // The date is stored as text in the current culture's short date format.
            this.pPlantilla.setFechaCreacion(this.dtpFecha.Value.ToShortDateString());
            // Two decimals are kept, so a value of 1 is stored as "1.00".
            this.pPlantilla.setVersion(this.nudVersion.Value.ToString("0.00"));
            this.pPlantilla.setEnunciado(this.tbEnunciado.Text);
            this.pPlantilla.setLienzo(this.pProyecto.getLienzoX(), this.pProyecto.getLienzoY());
            Plantilla.EstadoModelo emEstado;
            // A disabled panel means the model was empty when the dialog was shown, which forces
            // EnBlanco whichever button is checked. Otherwise the first, second or third button
            // gives Planteado, Elaborado or Completo.
            if (!this.pnlEstadoDominio.Enabled)
            {
                emEstado = Plantilla.EstadoModelo.EnBlanco;
            }
            else if (this.rbDominio1.Checked)
            {
                emEstado = Plantilla.EstadoModelo.Planteado;
            }
            else if (this.rbDominio2.Checked)
            {
                emEstado = Plantilla.EstadoModelo.Elaborado;
            }
            else
            {
                emEstado = Plantilla.EstadoModelo.Completo;
            }
            this.pPlantilla.setEstadoModeloDominio(emEstado);
            if (!this.pnlEstadoCasosUso.Enabled)
            {
                emEstado = Plantilla.EstadoModelo.EnBlanco;
            }
            else if (this.rbCasosUso1.Checked)
            {
                emEstado = Plantilla.EstadoModelo.Planteado;
            }
            else if (this.rbCasosUso2.Checked)
            {
                emEstado = Plantilla.EstadoModelo.Elaborado;
            }
            else
            {
                emEstado = Plantilla.EstadoModelo.Completo;
            }
            this.pPlantilla.setEstadoModeloCasosUso(emEstado);
        }

        public Plantilla getPlantilla()
        {
            return this.pPlantilla;
        }

        /// <summary>
        /// The decimal arrays of nudVersion carry scale 2 (131072 is 2 shifted left by 16 bits).
        /// That gives a range of 0.01 to 99.99 and a starting value of 1.00. Both Planteado buttons
        /// start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label10 = new Label();
            this.dudSubsistema = new DomainUpDown();
            this.nudVersion = new NumericUpDown();
            this.dtpFecha = new DateTimePicker();
            this.label7 = new Label();
            this.tbAutor = new TextBox();
            this.tbDescripcion = new TextBox();
            this.label9 = new Label();
            this.label11 = new Label();
            this.label8 = new Label();
            this.tbNombre = new TextBox();
            this.label6 = new Label();
            this.pnlEstadoDominio = new Panel();
            this.rbDominio3 = new RadioButton();
            this.rbDominio2 = new RadioButton();
            this.rbDominio1 = new RadioButton();
            this.pnlEstadoCasosUso = new Panel();
            this.rbCasosUso3 = new RadioButton();
            this.rbCasosUso2 = new RadioButton();
            this.rbCasosUso1 = new RadioButton();
            this.pbDominio = new PictureBox();
            this.pbCasosUso = new PictureBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label5 = new Label();
            this.label1 = new Label();
            this.tbEnunciado = new TextBox();
            this.btnCancelar = new Button();
            this.btnAceptar = new Button();
            this.dlgPlantilla = new SaveFileDialog();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.nudVersion).BeginInit();
            this.pnlEstadoDominio.SuspendLayout();
            this.pnlEstadoCasosUso.SuspendLayout();
            ((ISupportInitialize)this.pbDominio).BeginInit();
            ((ISupportInitialize)this.pbCasosUso).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = SystemColors.ControlLight;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.dudSubsistema);
            this.panel1.Controls.Add(this.nudVersion);
            this.panel1.Controls.Add(this.dtpFecha);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tbAutor);
            this.panel1.Controls.Add(this.tbDescripcion);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.tbNombre);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.pnlEstadoDominio);
            this.panel1.Controls.Add(this.pnlEstadoCasosUso);
            this.panel1.Controls.Add(this.pbDominio);
            this.panel1.Controls.Add(this.pbCasosUso);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tbEnunciado);
            this.panel1.Location = new Point(25, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(699, 512);
            this.panel1.TabIndex = 0;
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(560, 301);
            this.label10.Name = "label10";
            this.label10.Size = new Size(54, 12);
            this.label10.TabIndex = 9;
            this.label10.Text = "Subsistema";
            this.dudSubsistema.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dudSubsistema.Location = new Point(563, 316);
            this.dudSubsistema.Name = "dudSubsistema";
            this.dudSubsistema.ReadOnly = true;
            this.dudSubsistema.Size = new Size(103, 18);
            this.dudSubsistema.TabIndex = 8;
            this.dudSubsistema.SelectedItemChanged += new EventHandler(this.dudSubsistema_SelectedItemChanged);
            this.nudVersion.DecimalPlaces = 2;
            this.nudVersion.Location = new Point(524, 74);
            this.nudVersion.Maximum = new decimal(new int[] {
                9999,
                0,
                0,
                131072
            });
            this.nudVersion.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                131072
            });
            this.nudVersion.Name = "nudVersion";
            this.nudVersion.Size = new Size(51, 20);
            this.nudVersion.TabIndex = 4;
            this.nudVersion.TextAlign = HorizontalAlignment.Right;
            this.nudVersion.Value = new decimal(new int[] {
                100,
                0,
                0,
                131072
            });
            this.dtpFecha.Format = DateTimePickerFormat.Short;
            this.dtpFecha.Location = new Point(524, 46);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new Size(87, 20);
            this.dtpFecha.TabIndex = 3;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(476, 49);
            this.label7.Name = "label7";
            this.label7.Size = new Size(37, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Fecha";
            this.tbAutor.Location = new Point(105, 73);
            this.tbAutor.Name = "tbAutor";
            this.tbAutor.Size = new Size(338, 20);
            this.tbAutor.TabIndex = 1;
            this.tbDescripcion.Location = new Point(105, 100);
            this.tbDescripcion.Name = "tbDescripcion";
            this.tbDescripcion.Size = new Size(338, 20);
            this.tbDescripcion.TabIndex = 2;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(476, 77);
            this.label9.Name = "label9";
            this.label9.Size = new Size(42, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Versión";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(37, 76);
            this.label11.Name = "label11";
            this.label11.Size = new Size(32, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Autor";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(37, 103);
            this.label8.Name = "label8";
            this.label8.Size = new Size(63, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Descripción";
            this.tbNombre.Location = new Point(105, 46);
            this.tbNombre.Name = "tbNombre";
            this.tbNombre.Size = new Size(338, 20);
            this.tbNombre.TabIndex = 0;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(37, 49);
            this.label6.Name = "label6";
            this.label6.Size = new Size(44, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Nombre";
            this.pnlEstadoDominio.Controls.Add(this.rbDominio3);
            this.pnlEstadoDominio.Controls.Add(this.rbDominio2);
            this.pnlEstadoDominio.Controls.Add(this.rbDominio1);
            this.pnlEstadoDominio.Location = new Point(262, 349);
            this.pnlEstadoDominio.Name = "pnlEstadoDominio";
            this.pnlEstadoDominio.Size = new Size(93, 84);
            this.pnlEstadoDominio.TabIndex = 6;
            this.rbDominio3.AutoSize = true;
            this.rbDominio3.Location = new Point(9, 56);
            this.rbDominio3.Name = "rbDominio3";
            this.rbDominio3.Size = new Size(69, 17);
            this.rbDominio3.TabIndex = 0;
            this.rbDominio3.Text = "Completo";
            this.rbDominio3.UseVisualStyleBackColor = true;
            this.rbDominio2.AutoSize = true;
            this.rbDominio2.Location = new Point(9, 33);
            this.rbDominio2.Name = "rbDominio2";
            this.rbDominio2.Size = new Size(73, 17);
            this.rbDominio2.TabIndex = 0;
            this.rbDominio2.Text = "Elaborado";
            this.rbDominio2.UseVisualStyleBackColor = true;
            this.rbDominio1.AutoSize = true;
            this.rbDominio1.Checked = true;
            this.rbDominio1.Location = new Point(9, 10);
            this.rbDominio1.Name = "rbDominio1";
            this.rbDominio1.Size = new Size(73, 17);
            this.rbDominio1.TabIndex = 0;
            this.rbDominio1.TabStop = true;
            this.rbDominio1.Text = "Planteado";
            this.rbDominio1.UseVisualStyleBackColor = true;
            this.pnlEstadoCasosUso.Controls.Add(this.rbCasosUso3);
            this.pnlEstadoCasosUso.Controls.Add(this.rbCasosUso2);
            this.pnlEstadoCasosUso.Controls.Add(this.rbCasosUso1);
            this.pnlEstadoCasosUso.Location = new Point(560, 349);
            this.pnlEstadoCasosUso.Name = "pnlEstadoCasosUso";
            this.pnlEstadoCasosUso.Size = new Size(93, 84);
            this.pnlEstadoCasosUso.TabIndex = 7;
            this.rbCasosUso3.AutoSize = true;
            this.rbCasosUso3.Location = new Point(9, 56);
            this.rbCasosUso3.Name = "rbCasosUso3";
            this.rbCasosUso3.Size = new Size(69, 17);
            this.rbCasosUso3.TabIndex = 0;
            this.rbCasosUso3.Text = "Completo";
            this.rbCasosUso3.UseVisualStyleBackColor = true;
            this.rbCasosUso2.AutoSize = true;
            this.rbCasosUso2.Location = new Point(9, 33);
            this.rbCasosUso2.Name = "rbCasosUso2";
            this.rbCasosUso2.Size = new Size(73, 17);
            this.rbCasosUso2.TabIndex = 0;
            this.rbCasosUso2.Text = "Elaborado";
            this.rbCasosUso2.UseVisualStyleBackColor = true;
            this.rbCasosUso1.AutoSize = true;
            this.rbCasosUso1.Checked = true;
            this.rbCasosUso1.Location = new Point(9, 10);
            this.rbCasosUso1.Name = "rbCasosUso1";
            this.rbCasosUso1.Size = new Size(73, 17);
            this.rbCasosUso1.TabIndex = 0;
            this.rbCasosUso1.TabStop = true;
            this.rbCasosUso1.Text = "Planteado";
            this.rbCasosUso1.UseVisualStyleBackColor = true;
            this.pbDominio.BackColor = Color.White;
            this.pbDominio.BorderStyle = BorderStyle.FixedSingle;
            this.pbDominio.Location = new Point(80, 332);
            this.pbDominio.Name = "pbDominio";
            this.pbDominio.Size = new Size(178, 126);
            this.pbDominio.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbDominio.TabIndex = 2;
            this.pbDominio.TabStop = false;
            this.pbCasosUso.BackColor = Color.White;
            this.pbCasosUso.BorderStyle = BorderStyle.FixedSingle;
            this.pbCasosUso.Location = new Point(431, 296);
            this.pbCasosUso.Name = "pbCasosUso";
            this.pbCasosUso.Size = new Size(126, 178);
            this.pbCasosUso.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbCasosUso.TabIndex = 2;
            this.pbCasosUso.TabStop = false;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(415, 477);
            this.label4.Name = "label4";
            this.label4.Size = new Size(157, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "Modelo de casos de uso";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(107, 477);
            this.label3.Name = "label3";
            this.label3.Size = new Size(124, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Modelo de dominio";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(25, 297);
            this.label2.Name = "label2";
            this.label2.Size = new Size(258, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Estado de desarrollo del modelado:";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(25, 16);
            this.label5.Name = "label5";
            this.label5.Size = new Size(274, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "Propiedades generales de la plantilla:";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(25, 145);
            this.label1.Name = "label1";
            this.label1.Size = new Size(418, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Enunciado del problema cuya solución propone la plantilla:";
            this.tbEnunciado.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tbEnunciado.Location = new Point(28, 170);
            this.tbEnunciado.MaxLength = 4096;
            this.tbEnunciado.Multiline = true;
            this.tbEnunciado.Name = "tbEnunciado";
            this.tbEnunciado.ScrollBars = ScrollBars.Vertical;
            this.tbEnunciado.Size = new Size(638, 107);
            this.tbEnunciado.TabIndex = 5;
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new Point(605, 551);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(75, 23);
            this.btnCancelar.TabIndex = 9;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.btnAceptar.Location = new Point(515, 551);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(75, 23);
            this.btnAceptar.TabIndex = 8;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            base.ClientSize = new Size(749, 587);
            base.Controls.Add(this.btnCancelar);
            base.Controls.Add(this.btnAceptar);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "DialogoGenerarPlantilla";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Generar plantilla";
            base.Shown += new EventHandler(this.DialogoGenerarPlantilla_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.nudVersion).EndInit();
            this.pnlEstadoDominio.ResumeLayout(false);
            this.pnlEstadoDominio.PerformLayout();
            this.pnlEstadoCasosUso.ResumeLayout(false);
            this.pnlEstadoCasosUso.PerformLayout();
            ((ISupportInitialize)this.pbDominio).EndInit();
            ((ISupportInitialize)this.pbCasosUso).EndInit();
            base.ResumeLayout(false);
        }

        private void MiniaturaCasosUso()
        {
            // The diagram for the selected subsystem is drawn full size on a 735x1039 page, then
            // reduced to 126x178, which keeps almost the same proportions (about 0.171 on both
            // axes).
            Image image = new Bitmap(735, 1039);
            Graphics g = Graphics.FromImage(image);
            Diagrama.DibujarCasosUso(g, false, this.pProyecto, this.dudSubsistema.SelectedIndex);
            g.Dispose();
            Image miniatura = new Bitmap(126, 178);
            g = Graphics.FromImage(miniatura);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(image, new Rectangle(0, 0, 126, 178), 0, 0, 735, 1039, GraphicsUnit.Pixel);
            g.Dispose();
            image.Dispose();
            // The preview it replaces is released once the box shows the new one.
            image = this.pbCasosUso.Image;
            this.pbCasosUso.Image = miniatura;
            if (image != null)
            {
                image.Dispose();
            }
        }

        private void MiniaturaDominio()
        {
            // The diagram is drawn at the project's canvas size, then stretched into 178x126
            // whatever the canvas proportions are.
            Image image = new Bitmap(this.pProyecto.getLienzoX(), this.pProyecto.getLienzoY());
            Graphics g = Graphics.FromImage(image);
            Diagrama.DibujarDominio(g, false, this.pProyecto);
            g.Dispose();
            Image miniatura = new Bitmap(178, 126);
            g = Graphics.FromImage(miniatura);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(image, new Rectangle(0, 0, 178, 126), 0, 0, this.pProyecto.getLienzoX(), this.pProyecto.getLienzoY(), GraphicsUnit.Pixel);
            g.Dispose();
            image.Dispose();
            this.pbDominio.Image = miniatura;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Presentacion()
        {
            string sAutor = this.pProyecto.getAutor();
            // A multi-line author is joined into one line for the single-line box, so two lines
            // "A" and "B" become "A, B".
            sAutor = sAutor.Replace("\r\n", ", ");
            this.tbNombre.Text = this.pProyecto.getNombre();
            this.tbAutor.Text = sAutor;
            this.tbDescripcion.Text = this.pProyecto.getDescripcion();
            this.dtpFecha.Value = DateTime.Now;
            // The stored version text must parse as a decimal that lies within the control's range
            // of 0.01 to 99.99.
            this.nudVersion.Value = decimal.Parse(this.pProyecto.getVersion());
            this.tbEnunciado.Text = this.pProyecto.getEnunciado();
            // With zero classes the domain state choice is disabled, and GenerarPlantilla turns
            // that into EnBlanco.
            if (this.pProyecto.Modelo_Dominio.getNumClases() == 0)
            {
                this.pnlEstadoDominio.Enabled = false;
            }
            if (this.pProyecto.Modelo_CasosUso.getNumCasosUso() == 0)
            {
                this.pnlEstadoCasosUso.Enabled = false;
            }
            this.MiniaturaDominio();
            // A subsystem is selected first because MiniaturaCasosUso draws the package at
            // SelectedIndex.
            this.dudSubsistema.SelectedIndex = 0;
            this.MiniaturaCasosUso();
        }
    }
}
