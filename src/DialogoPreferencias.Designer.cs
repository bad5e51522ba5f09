using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoPreferencias
    {
        private IContainer components = null;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.TabControl tcPreferencias;
        private System.Windows.Forms.TabPage tpClases;
        private System.Windows.Forms.TabPage tpCasosUso;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.TabPage tpRepositorio;
        private System.Windows.Forms.CheckBox cbDMostrarRejilla;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudDTamRejilla;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudDDesplazamiento;
        private System.Windows.Forms.CheckBox cbDMostrarContenedor;
        private System.Windows.Forms.CheckBox cbDAjustar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnCDTexto;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnCDClaseNormal;
        private System.Windows.Forms.Button btnCDClaseSeleccion;
        private System.Windows.Forms.Button btnCDClaseRelleno;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnCDRelacionNormal;
        private System.Windows.Forms.Button btnCDRelacionSeleccion;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnCDRelacionNariaNormal;
        private System.Windows.Forms.Button btnCDRelacionNariaSeleccion;
        private System.Windows.Forms.Button btnCDRelacionNariaRelleno;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblFDTitulo;
        private System.Windows.Forms.Button btnFDTitulo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblFDTexto;
        private System.Windows.Forms.Button btnFDTexto;
        private System.Windows.Forms.CheckBox cbCUMostrarRejilla;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nudCUTamRejilla;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudCUDesplazamiento;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnCCUTexto;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnCCUPaqueteNormal;
        private System.Windows.Forms.Button btnCCUPaqueteSeleccion;
        private System.Windows.Forms.Button btnCCUPaqueteRelleno;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnCCUActorNormal;
        private System.Windows.Forms.Button btnCCUActorSeleccion;
        private System.Windows.Forms.Button btnCCUActorRelleno;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnCCUCasoUsoNormal;
        private System.Windows.Forms.Button btnCCUCasoUsoSeleccion;
        private System.Windows.Forms.Button btnCCUCasoUsoRelleno;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnCCURelacionNormal;
        private System.Windows.Forms.Button btnCCURelacionSeleccion;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblFCUSubsistema;
        private System.Windows.Forms.Button btnFCUSubsistema;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblFCUTitulo;
        private System.Windows.Forms.Button btnFCUTitulo;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblFCUTexto;
        private System.Windows.Forms.Button btnFCUTexto;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbDirProyectos;
        private System.Windows.Forms.Button btnDirProyectos;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbDirPlantillas;
        private System.Windows.Forms.Button btnDirPlantillas;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbDirInformes;
        private System.Windows.Forms.Button btnDirInformes;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbModeloInforme;
        private System.Windows.Forms.Button btnModeloInforme;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tbDirAyuda;
        private System.Windows.Forms.Button btnDirAyuda;
        private System.Windows.Forms.CheckBox cbAutoGuardado;
        private System.Windows.Forms.NumericUpDown nudIntervaloAutoGuardado;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox cbMostrarAsistente;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox tbRepositorioURL;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tbRepositorioUsuario;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox tbRepositorioClave;
        private System.Windows.Forms.ColorDialog cdColor;
        private System.Windows.Forms.FontDialog fdFuente;
        private System.Windows.Forms.FolderBrowserDialog fbdCarpeta;
        private System.Windows.Forms.OpenFileDialog ofdModeloInforme;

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
            this.tcPreferencias = new System.Windows.Forms.TabControl();
            this.tpClases = new System.Windows.Forms.TabPage();
            this.tpCasosUso = new System.Windows.Forms.TabPage();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.tpRepositorio = new System.Windows.Forms.TabPage();
            this.cbDMostrarRejilla = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudDTamRejilla = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudDDesplazamiento = new System.Windows.Forms.NumericUpDown();
            this.cbDMostrarContenedor = new System.Windows.Forms.CheckBox();
            this.cbDAjustar = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCDTexto = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.btnCDClaseNormal = new System.Windows.Forms.Button();
            this.btnCDClaseSeleccion = new System.Windows.Forms.Button();
            this.btnCDClaseRelleno = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnCDRelacionNormal = new System.Windows.Forms.Button();
            this.btnCDRelacionSeleccion = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btnCDRelacionNariaNormal = new System.Windows.Forms.Button();
            this.btnCDRelacionNariaSeleccion = new System.Windows.Forms.Button();
            this.btnCDRelacionNariaRelleno = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.lblFDTitulo = new System.Windows.Forms.Label();
            this.btnFDTitulo = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.lblFDTexto = new System.Windows.Forms.Label();
            this.btnFDTexto = new System.Windows.Forms.Button();
            this.cbCUMostrarRejilla = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.nudCUTamRejilla = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.nudCUDesplazamiento = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnCCUTexto = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.btnCCUPaqueteNormal = new System.Windows.Forms.Button();
            this.btnCCUPaqueteSeleccion = new System.Windows.Forms.Button();
            this.btnCCUPaqueteRelleno = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.btnCCUActorNormal = new System.Windows.Forms.Button();
            this.btnCCUActorSeleccion = new System.Windows.Forms.Button();
            this.btnCCUActorRelleno = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.btnCCUCasoUsoNormal = new System.Windows.Forms.Button();
            this.btnCCUCasoUsoSeleccion = new System.Windows.Forms.Button();
            this.btnCCUCasoUsoRelleno = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.btnCCURelacionNormal = new System.Windows.Forms.Button();
            this.btnCCURelacionSeleccion = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.lblFCUSubsistema = new System.Windows.Forms.Label();
            this.btnFCUSubsistema = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.lblFCUTitulo = new System.Windows.Forms.Label();
            this.btnFCUTitulo = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.lblFCUTexto = new System.Windows.Forms.Label();
            this.btnFCUTexto = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.tbDirProyectos = new System.Windows.Forms.TextBox();
            this.btnDirProyectos = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.tbDirPlantillas = new System.Windows.Forms.TextBox();
            this.btnDirPlantillas = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.tbDirInformes = new System.Windows.Forms.TextBox();
            this.btnDirInformes = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.tbModeloInforme = new System.Windows.Forms.TextBox();
            this.btnModeloInforme = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.tbDirAyuda = new System.Windows.Forms.TextBox();
            this.btnDirAyuda = new System.Windows.Forms.Button();
            this.cbAutoGuardado = new System.Windows.Forms.CheckBox();
            this.nudIntervaloAutoGuardado = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.cbMostrarAsistente = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tbRepositorioURL = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tbRepositorioUsuario = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tbRepositorioClave = new System.Windows.Forms.TextBox();
            this.cdColor = new System.Windows.Forms.ColorDialog();
            this.fdFuente = new System.Windows.Forms.FontDialog();
            this.fbdCarpeta = new System.Windows.Forms.FolderBrowserDialog();
            this.ofdModeloInforme = new System.Windows.Forms.OpenFileDialog();
            this.tcPreferencias.SuspendLayout();
            this.tpClases.SuspendLayout();
            this.tpCasosUso.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.tpRepositorio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDTamRejilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDDesplazamiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCUTamRejilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCUDesplazamiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervaloAutoGuardado)).BeginInit();
            this.SuspendLayout();
            //
            // btnCancelar
            //
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(377, 376);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            //
            // btnAceptar
            //
            this.btnAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAceptar.Location = new System.Drawing.Point(296, 376);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            //
            // ofdModeloInforme
            //
            this.ofdModeloInforme.Filter = "Todos los ficheros (*.*)|*.*";
            this.ofdModeloInforme.Title = "Modelo de informe";
            //
            // tcPreferencias
            //
            this.tcPreferencias.Controls.Add(this.tpClases);
            this.tcPreferencias.Controls.Add(this.tpCasosUso);
            this.tcPreferencias.Controls.Add(this.tpGeneral);
            this.tcPreferencias.Controls.Add(this.tpRepositorio);
            this.tcPreferencias.Location = new System.Drawing.Point(12, 12);
            this.tcPreferencias.Name = "tcPreferencias";
            this.tcPreferencias.SelectedIndex = 0;
            this.tcPreferencias.Size = new System.Drawing.Size(440, 352);
            this.tcPreferencias.TabIndex = 0;
            //
            // tpClases
            //
            this.tpClases.Controls.Add(this.btnFDTexto);
            this.tpClases.Controls.Add(this.lblFDTexto);
            this.tpClases.Controls.Add(this.label11);
            this.tpClases.Controls.Add(this.btnFDTitulo);
            this.tpClases.Controls.Add(this.lblFDTitulo);
            this.tpClases.Controls.Add(this.label10);
            this.tpClases.Controls.Add(this.btnCDRelacionNariaRelleno);
            this.tpClases.Controls.Add(this.btnCDRelacionNariaSeleccion);
            this.tpClases.Controls.Add(this.btnCDRelacionNariaNormal);
            this.tpClases.Controls.Add(this.label9);
            this.tpClases.Controls.Add(this.btnCDRelacionSeleccion);
            this.tpClases.Controls.Add(this.btnCDRelacionNormal);
            this.tpClases.Controls.Add(this.label8);
            this.tpClases.Controls.Add(this.btnCDClaseRelleno);
            this.tpClases.Controls.Add(this.btnCDClaseSeleccion);
            this.tpClases.Controls.Add(this.btnCDClaseNormal);
            this.tpClases.Controls.Add(this.label7);
            this.tpClases.Controls.Add(this.btnCDTexto);
            this.tpClases.Controls.Add(this.label6);
            this.tpClases.Controls.Add(this.label5);
            this.tpClases.Controls.Add(this.label4);
            this.tpClases.Controls.Add(this.label3);
            this.tpClases.Controls.Add(this.cbDAjustar);
            this.tpClases.Controls.Add(this.cbDMostrarContenedor);
            this.tpClases.Controls.Add(this.nudDDesplazamiento);
            this.tpClases.Controls.Add(this.label2);
            this.tpClases.Controls.Add(this.nudDTamRejilla);
            this.tpClases.Controls.Add(this.label1);
            this.tpClases.Controls.Add(this.cbDMostrarRejilla);
            this.tpClases.Location = new System.Drawing.Point(4, 22);
            this.tpClases.Name = "tpClases";
            this.tpClases.Padding = new System.Windows.Forms.Padding(3);
            this.tpClases.Size = new System.Drawing.Size(432, 326);
            this.tpClases.TabIndex = 0;
            this.tpClases.Text = "Diagrama de clases";
            this.tpClases.UseVisualStyleBackColor = true;
            //
            // tpCasosUso
            //
            this.tpCasosUso.Controls.Add(this.btnFCUTexto);
            this.tpCasosUso.Controls.Add(this.lblFCUTexto);
            this.tpCasosUso.Controls.Add(this.label24);
            this.tpCasosUso.Controls.Add(this.btnFCUTitulo);
            this.tpCasosUso.Controls.Add(this.lblFCUTitulo);
            this.tpCasosUso.Controls.Add(this.label23);
            this.tpCasosUso.Controls.Add(this.btnFCUSubsistema);
            this.tpCasosUso.Controls.Add(this.lblFCUSubsistema);
            this.tpCasosUso.Controls.Add(this.label22);
            this.tpCasosUso.Controls.Add(this.btnCCURelacionSeleccion);
            this.tpCasosUso.Controls.Add(this.btnCCURelacionNormal);
            this.tpCasosUso.Controls.Add(this.label21);
            this.tpCasosUso.Controls.Add(this.btnCCUCasoUsoRelleno);
            this.tpCasosUso.Controls.Add(this.btnCCUCasoUsoSeleccion);
            this.tpCasosUso.Controls.Add(this.btnCCUCasoUsoNormal);
            this.tpCasosUso.Controls.Add(this.label20);
            this.tpCasosUso.Controls.Add(this.btnCCUActorRelleno);
            this.tpCasosUso.Controls.Add(this.btnCCUActorSeleccion);
            this.tpCasosUso.Controls.Add(this.btnCCUActorNormal);
            this.tpCasosUso.Controls.Add(this.label19);
            this.tpCasosUso.Controls.Add(this.btnCCUPaqueteRelleno);
            this.tpCasosUso.Controls.Add(this.btnCCUPaqueteSeleccion);
            this.tpCasosUso.Controls.Add(this.btnCCUPaqueteNormal);
            this.tpCasosUso.Controls.Add(this.label18);
            this.tpCasosUso.Controls.Add(this.btnCCUTexto);
            this.tpCasosUso.Controls.Add(this.label17);
            this.tpCasosUso.Controls.Add(this.label16);
            this.tpCasosUso.Controls.Add(this.label15);
            this.tpCasosUso.Controls.Add(this.label14);
            this.tpCasosUso.Controls.Add(this.nudCUDesplazamiento);
            this.tpCasosUso.Controls.Add(this.label13);
            this.tpCasosUso.Controls.Add(this.nudCUTamRejilla);
            this.tpCasosUso.Controls.Add(this.label12);
            this.tpCasosUso.Controls.Add(this.cbCUMostrarRejilla);
            this.tpCasosUso.Location = new System.Drawing.Point(4, 22);
            this.tpCasosUso.Name = "tpCasosUso";
            this.tpCasosUso.Padding = new System.Windows.Forms.Padding(3);
            this.tpCasosUso.Size = new System.Drawing.Size(432, 326);
            this.tpCasosUso.TabIndex = 1;
            this.tpCasosUso.Text = "Casos de uso";
            this.tpCasosUso.UseVisualStyleBackColor = true;
            //
            // tpGeneral
            //
            this.tpGeneral.Controls.Add(this.cbMostrarAsistente);
            this.tpGeneral.Controls.Add(this.label30);
            this.tpGeneral.Controls.Add(this.nudIntervaloAutoGuardado);
            this.tpGeneral.Controls.Add(this.cbAutoGuardado);
            this.tpGeneral.Controls.Add(this.btnDirAyuda);
            this.tpGeneral.Controls.Add(this.tbDirAyuda);
            this.tpGeneral.Controls.Add(this.label29);
            this.tpGeneral.Controls.Add(this.btnModeloInforme);
            this.tpGeneral.Controls.Add(this.tbModeloInforme);
            this.tpGeneral.Controls.Add(this.label28);
            this.tpGeneral.Controls.Add(this.btnDirInformes);
            this.tpGeneral.Controls.Add(this.tbDirInformes);
            this.tpGeneral.Controls.Add(this.label27);
            this.tpGeneral.Controls.Add(this.btnDirPlantillas);
            this.tpGeneral.Controls.Add(this.tbDirPlantillas);
            this.tpGeneral.Controls.Add(this.label26);
            this.tpGeneral.Controls.Add(this.btnDirProyectos);
            this.tpGeneral.Controls.Add(this.tbDirProyectos);
            this.tpGeneral.Controls.Add(this.label25);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(432, 326);
            this.tpGeneral.TabIndex = 2;
            this.tpGeneral.Text = "General";
            this.tpGeneral.UseVisualStyleBackColor = true;
            //
            // tpRepositorio
            //
            this.tpRepositorio.Controls.Add(this.tbRepositorioClave);
            this.tpRepositorio.Controls.Add(this.label33);
            this.tpRepositorio.Controls.Add(this.tbRepositorioUsuario);
            this.tpRepositorio.Controls.Add(this.label32);
            this.tpRepositorio.Controls.Add(this.tbRepositorioURL);
            this.tpRepositorio.Controls.Add(this.label31);
            this.tpRepositorio.Location = new System.Drawing.Point(4, 22);
            this.tpRepositorio.Name = "tpRepositorio";
            this.tpRepositorio.Padding = new System.Windows.Forms.Padding(3);
            this.tpRepositorio.Size = new System.Drawing.Size(432, 326);
            this.tpRepositorio.TabIndex = 3;
            this.tpRepositorio.Text = "Repositorio";
            this.tpRepositorio.UseVisualStyleBackColor = true;
            //
            // cbDMostrarRejilla
            //
            this.cbDMostrarRejilla.AutoSize = true;
            this.cbDMostrarRejilla.Location = new System.Drawing.Point(12, 12);
            this.cbDMostrarRejilla.Name = "cbDMostrarRejilla";
            this.cbDMostrarRejilla.Size = new System.Drawing.Size(108, 17);
            this.cbDMostrarRejilla.TabIndex = 1;
            this.cbDMostrarRejilla.Text = "Mostrar la rejilla";
            this.cbDMostrarRejilla.UseVisualStyleBackColor = true;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tamaño de la rejilla (píxeles):";
            //
            // nudDTamRejilla
            //
            this.nudDTamRejilla.Location = new System.Drawing.Point(220, 36);
            this.nudDTamRejilla.Maximum = new decimal(new int[] {
                                200,
                                0,
                                0,
                                0});
            this.nudDTamRejilla.Minimum = new decimal(new int[] {
                                1,
                                0,
                                0,
                                0});
            this.nudDTamRejilla.Name = "nudDTamRejilla";
            this.nudDTamRejilla.Size = new System.Drawing.Size(60, 20);
            this.nudDTamRejilla.TabIndex = 2;
            this.nudDTamRejilla.Value = new decimal(new int[] {
                                1,
                                0,
                                0,
                                0});
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(205, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Desplazamiento con las flechas (píxeles):";
            //
            // nudDDesplazamiento
            //
            this.nudDDesplazamiento.Location = new System.Drawing.Point(220, 62);
            this.nudDDesplazamiento.Maximum = new decimal(new int[] {
                                100,
                                0,
                                0,
                                0});
            this.nudDDesplazamiento.Minimum = new decimal(new int[] {
                                1,
                                0,
                                0,
                                0});
            this.nudDDesplazamiento.Name = "nudDDesplazamiento";
            this.nudDDesplazamiento.Size = new System.Drawing.Size(60, 20);
            this.nudDDesplazamiento.TabIndex = 3;
            this.nudDDesplazamiento.Value = new decimal(new int[] {
                                1,
                                0,
                                0,
                                0});
            //
            // cbDMostrarContenedor
            //
            this.cbDMostrarContenedor.AutoSize = true;
            this.cbDMostrarContenedor.Location = new System.Drawing.Point(12, 90);
            this.cbDMostrarContenedor.Name = "cbDMostrarContenedor";
            this.cbDMostrarContenedor.Size = new System.Drawing.Size(290, 17);
            this.cbDMostrarContenedor.TabIndex = 4;
            this.cbDMostrarContenedor.Text = "Mostrar el paquete contenedor en el título de la clase";
            this.cbDMostrarContenedor.UseVisualStyleBackColor = true;
            //
            // cbDAjustar
            //
            this.cbDAjustar.AutoSize = true;
            this.cbDAjustar.Location = new System.Drawing.Point(12, 114);
            this.cbDAjustar.Name = "cbDAjustar";
            this.cbDAjustar.Size = new System.Drawing.Size(250, 17);
            this.cbDAjustar.TabIndex = 5;
            this.cbDAjustar.Text = "Ajustar el tamaño de las clases a su contenido";
            this.cbDAjustar.UseVisualStyleBackColor = true;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(140, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Normal";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 142);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Selección";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(260, 142);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Relleno";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Texto:";
            //
            // btnCDTexto
            //
            this.btnCDTexto.Location = new System.Drawing.Point(140, 160);
            this.btnCDTexto.Name = "btnCDTexto";
            this.btnCDTexto.Size = new System.Drawing.Size(50, 20);
            this.btnCDTexto.TabIndex = 6;
            this.btnCDTexto.Click += new System.EventHandler(this.btnColor_Click);
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 188);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Clase:";
            //
            // btnCDClaseNormal
            //
            this.btnCDClaseNormal.Location = new System.Drawing.Point(140, 186);
            this.btnCDClaseNormal.Name = "btnCDClaseNormal";
            this.btnCDClaseNormal.Size = new System.Drawing.Size(50, 20);
            this.btnCDClaseNormal.TabIndex = 7;
            this.btnCDClaseNormal.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCDClaseSeleccion
            //
            this.btnCDClaseSeleccion.Location = new System.Drawing.Point(200, 186);
            this.btnCDClaseSeleccion.Name = "btnCDClaseSeleccion";
            this.btnCDClaseSeleccion.Size = new System.Drawing.Size(50, 20);
            this.btnCDClaseSeleccion.TabIndex = 8;
            this.btnCDClaseSeleccion.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCDClaseRelleno
            //
            this.btnCDClaseRelleno.Location = new System.Drawing.Point(260, 186);
            this.btnCDClaseRelleno.Name = "btnCDClaseRelleno";
            this.btnCDClaseRelleno.Size = new System.Drawing.Size(50, 20);
            this.btnCDClaseRelleno.TabIndex = 9;
            this.btnCDClaseRelleno.Click += new System.EventHandler(this.btnColor_Click);
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 214);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Relación:";
            //
            // btnCDRelacionNormal
            //
            this.btnCDRelacionNormal.Location = new System.Drawing.Point(140, 212);
            this.btnCDRelacionNormal.Name = "btnCDRelacionNormal";
            this.btnCDRelacionNormal.Size = new System.Drawing.Size(50, 20);
            this.btnCDRelacionNormal.TabIndex = 10;
            this.btnCDRelacionNormal.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCDRelacionSeleccion
            //
            this.btnCDRelacionSeleccion.Location = new System.Drawing.Point(200, 212);
            this.btnCDRelacionSeleccion.Name = "btnCDRelacionSeleccion";
            this.btnCDRelacionSeleccion.Size = new System.Drawing.Size(50, 20);
            this.btnCDRelacionSeleccion.TabIndex = 11;
            this.btnCDRelacionSeleccion.Click += new System.EventHandler(this.btnColor_Click);
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 240);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Relación n-aria:";
            //
            // btnCDRelacionNariaNormal
            //
            this.btnCDRelacionNariaNormal.Location = new System.Drawing.Point(140, 238);
            this.btnCDRelacionNariaNormal.Name = "btnCDRelacionNariaNormal";
            this.btnCDRelacionNariaNormal.Size = new System.Drawing.Size(50, 20);
            this.btnCDRelacionNariaNormal.TabIndex = 12;
            this.btnCDRelacionNariaNormal.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCDRelacionNariaSeleccion
            //
            this.btnCDRelacionNariaSeleccion.Location = new System.Drawing.Point(200, 238);
            this.btnCDRelacionNariaSeleccion.Name = "btnCDRelacionNariaSeleccion";
            this.btnCDRelacionNariaSeleccion.Size = new System.Drawing.Size(50, 20);
            this.btnCDRelacionNariaSeleccion.TabIndex = 13;
            this.btnCDRelacionNariaSeleccion.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCDRelacionNariaRelleno
            //
            this.btnCDRelacionNariaRelleno.Location = new System.Drawing.Point(260, 238);
            this.btnCDRelacionNariaRelleno.Name = "btnCDRelacionNariaRelleno";
            this.btnCDRelacionNariaRelleno.Size = new System.Drawing.Size(50, 20);
            this.btnCDRelacionNariaRelleno.TabIndex = 14;
            this.btnCDRelacionNariaRelleno.Click += new System.EventHandler(this.btnColor_Click);
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 272);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Fuente del título:";
            //
            // lblFDTitulo
            //
            this.lblFDTitulo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFDTitulo.Location = new System.Drawing.Point(140, 268);
            this.lblFDTitulo.Name = "lblFDTitulo";
            this.lblFDTitulo.Size = new System.Drawing.Size(220, 20);
            this.lblFDTitulo.TabIndex = 0;
            this.lblFDTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnFDTitulo
            //
            this.btnFDTitulo.Location = new System.Drawing.Point(366, 267);
            this.btnFDTitulo.Name = "btnFDTitulo";
            this.btnFDTitulo.Size = new System.Drawing.Size(30, 22);
            this.btnFDTitulo.TabIndex = 15;
            this.btnFDTitulo.Text = "...";
            this.btnFDTitulo.UseVisualStyleBackColor = true;
            this.btnFDTitulo.Click += new System.EventHandler(this.btnFDTitulo_Click);
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 298);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Fuente del texto:";
            //
            // lblFDTexto
            //
            this.lblFDTexto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFDTexto.Location = new System.Drawing.Point(140, 294);
            this.lblFDTexto.Name = "lblFDTexto";
            this.lblFDTexto.Size = new System.Drawing.Size(220, 20);
            this.lblFDTexto.TabIndex = 0;
            this.lblFDTexto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnFDTexto
            //
            this.btnFDTexto.Location = new System.Drawing.Point(366, 293);
            this.btnFDTexto.Name = "btnFDTexto";
            this.btnFDTexto.Size = new System.Drawing.Size(30, 22);
            this.btnFDTexto.TabIndex = 16;
            this.btnFDTexto.Text = "...";
            this.btnFDTexto.UseVisualStyleBackColor = true;
            this.btnFDTexto.Click += new System.EventHandler(this.btnFDTexto_Click);
            //
            // cbCUMostrarRejilla
            //
            this.cbCUMostrarRejilla.AutoSize = true;
            this.cbCUMostrarRejilla.Location = new System.Drawing.Point(12, 12);
            this.cbCUMostrarRejilla.Name = "cbCUMostrarRejilla";
            this.cbCUMostrarRejilla.Size = new System.Drawing.Size(108, 17);
            this.cbCUMostrarRejilla.TabIndex = 17;
            this.cbCUMostrarRejilla.Text = "Mostrar la rejilla";
            this.cbCUMostrarRejilla.UseVisualStyleBackColor = true;
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Tamaño de la rejilla (píxeles):";
            //
            // nudCUTamRejilla
            //
            this.nudCUTamRejilla.Location = new System.Drawing.Point(220, 36);
            this.nudCUTamRejilla.Maximum = new decimal(new int[] {
                                200,
                                0,
                                0,
                                0});
            this.nudCUTamRejilla.Minimum = new decimal(new int[] {
                                1,
                                0,
                                0,
                                0});
            this.nudCUTamRejilla.Name = "nudCUTamRejilla";
            this.nudCUTamRejilla.Size = new System.Drawing.Size(60, 20);
            this.nudCUTamRejilla.TabIndex = 18;
            this.nudCUTamRejilla.Value = new decimal(new int[] {
                                1,
                                0,
                                0,
                                0});
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(205, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Desplazamiento con las flechas (píxeles):";
            //
            // nudCUDesplazamiento
            //
            this.nudCUDesplazamiento.Location = new System.Drawing.Point(220, 62);
            this.nudCUDesplazamiento.Maximum = new decimal(new int[] {
                                100,
                                0,
                                0,
                                0});
            this.nudCUDesplazamiento.Minimum = new decimal(new int[] {
                                1,
                                0,
                                0,
                                0});
            this.nudCUDesplazamiento.Name = "nudCUDesplazamiento";
            this.nudCUDesplazamiento.Size = new System.Drawing.Size(60, 20);
            this.nudCUDesplazamiento.TabIndex = 19;
            this.nudCUDesplazamiento.Value = new decimal(new int[] {
                                1,
                                0,
                                0,
                                0});
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(140, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Normal";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(200, 92);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Selección";
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(260, 92);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Relleno";
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 112);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Texto:";
            //
            // btnCCUTexto
            //
            this.btnCCUTexto.Location = new System.Drawing.Point(140, 110);
            this.btnCCUTexto.Name = "btnCCUTexto";
            this.btnCCUTexto.Size = new System.Drawing.Size(50, 20);
            this.btnCCUTexto.TabIndex = 20;
            this.btnCCUTexto.Click += new System.EventHandler(this.btnColor_Click);
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 138);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Paquete:";
            //
            // btnCCUPaqueteNormal
            //
            this.btnCCUPaqueteNormal.Location = new System.Drawing.Point(140, 136);
            this.btnCCUPaqueteNormal.Name = "btnCCUPaqueteNormal";
            this.btnCCUPaqueteNormal.Size = new System.Drawing.Size(50, 20);
            this.btnCCUPaqueteNormal.TabIndex = 21;
            this.btnCCUPaqueteNormal.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCCUPaqueteSeleccion
            //
            this.btnCCUPaqueteSeleccion.Location = new System.Drawing.Point(200, 136);
            this.btnCCUPaqueteSeleccion.Name = "btnCCUPaqueteSeleccion";
            this.btnCCUPaqueteSeleccion.Size = new System.Drawing.Size(50, 20);
            this.btnCCUPaqueteSeleccion.TabIndex = 22;
            this.btnCCUPaqueteSeleccion.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCCUPaqueteRelleno
            //
            this.btnCCUPaqueteRelleno.Location = new System.Drawing.Point(260, 136);
            this.btnCCUPaqueteRelleno.Name = "btnCCUPaqueteRelleno";
            this.btnCCUPaqueteRelleno.Size = new System.Drawing.Size(50, 20);
            this.btnCCUPaqueteRelleno.TabIndex = 23;
            this.btnCCUPaqueteRelleno.Click += new System.EventHandler(this.btnColor_Click);
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 164);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Actor:";
            //
            // btnCCUActorNormal
            //
            this.btnCCUActorNormal.Location = new System.Drawing.Point(140, 162);
            this.btnCCUActorNormal.Name = "btnCCUActorNormal";
            this.btnCCUActorNormal.Size = new System.Drawing.Size(50, 20);
            this.btnCCUActorNormal.TabIndex = 24;
            this.btnCCUActorNormal.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCCUActorSeleccion
            //
            this.btnCCUActorSeleccion.Location = new System.Drawing.Point(200, 162);
            this.btnCCUActorSeleccion.Name = "btnCCUActorSeleccion";
            this.btnCCUActorSeleccion.Size = new System.Drawing.Size(50, 20);
            this.btnCCUActorSeleccion.TabIndex = 25;
            this.btnCCUActorSeleccion.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCCUActorRelleno
            //
            this.btnCCUActorRelleno.Location = new System.Drawing.Point(260, 162);
            this.btnCCUActorRelleno.Name = "btnCCUActorRelleno";
            this.btnCCUActorRelleno.Size = new System.Drawing.Size(50, 20);
            this.btnCCUActorRelleno.TabIndex = 26;
            this.btnCCUActorRelleno.Click += new System.EventHandler(this.btnColor_Click);
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 190);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Caso de uso:";
            //
            // btnCCUCasoUsoNormal
            //
            this.btnCCUCasoUsoNormal.Location = new System.Drawing.Point(140, 188);
            this.btnCCUCasoUsoNormal.Name = "btnCCUCasoUsoNormal";
            this.btnCCUCasoUsoNormal.Size = new System.Drawing.Size(50, 20);
            this.btnCCUCasoUsoNormal.TabIndex = 27;
            this.btnCCUCasoUsoNormal.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCCUCasoUsoSeleccion
            //
            this.btnCCUCasoUsoSeleccion.Location = new System.Drawing.Point(200, 188);
            this.btnCCUCasoUsoSeleccion.Name = "btnCCUCasoUsoSeleccion";
            this.btnCCUCasoUsoSeleccion.Size = new System.Drawing.Size(50, 20);
            this.btnCCUCasoUsoSeleccion.TabIndex = 28;
            this.btnCCUCasoUsoSeleccion.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCCUCasoUsoRelleno
            //
            this.btnCCUCasoUsoRelleno.Location = new System.Drawing.Point(260, 188);
            this.btnCCUCasoUsoRelleno.Name = "btnCCUCasoUsoRelleno";
            this.btnCCUCasoUsoRelleno.Size = new System.Drawing.Size(50, 20);
            this.btnCCUCasoUsoRelleno.TabIndex = 29;
            this.btnCCUCasoUsoRelleno.Click += new System.EventHandler(this.btnColor_Click);
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 216);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(52, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Relación:";
            //
            // btnCCURelacionNormal
            //
            this.btnCCURelacionNormal.Location = new System.Drawing.Point(140, 214);
            this.btnCCURelacionNormal.Name = "btnCCURelacionNormal";
            this.btnCCURelacionNormal.Size = new System.Drawing.Size(50, 20);
            this.btnCCURelacionNormal.TabIndex = 30;
            this.btnCCURelacionNormal.Click += new System.EventHandler(this.btnColor_Click);
            //
            // btnCCURelacionSeleccion
            //
            this.btnCCURelacionSeleccion.Location = new System.Drawing.Point(200, 214);
            this.btnCCURelacionSeleccion.Name = "btnCCURelacionSeleccion";
            this.btnCCURelacionSeleccion.Size = new System.Drawing.Size(50, 20);
            this.btnCCURelacionSeleccion.TabIndex = 31;
            this.btnCCURelacionSeleccion.Click += new System.EventHandler(this.btnColor_Click);
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 250);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Fuente del subsistema:";
            //
            // lblFCUSubsistema
            //
            this.lblFCUSubsistema.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFCUSubsistema.Location = new System.Drawing.Point(140, 246);
            this.lblFCUSubsistema.Name = "lblFCUSubsistema";
            this.lblFCUSubsistema.Size = new System.Drawing.Size(220, 20);
            this.lblFCUSubsistema.TabIndex = 0;
            this.lblFCUSubsistema.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnFCUSubsistema
            //
            this.btnFCUSubsistema.Location = new System.Drawing.Point(366, 245);
            this.btnFCUSubsistema.Name = "btnFCUSubsistema";
            this.btnFCUSubsistema.Size = new System.Drawing.Size(30, 22);
            this.btnFCUSubsistema.TabIndex = 32;
            this.btnFCUSubsistema.Text = "...";
            this.btnFCUSubsistema.UseVisualStyleBackColor = true;
            this.btnFCUSubsistema.Click += new System.EventHandler(this.btnFCUSubsistema_Click);
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 276);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(100, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Fuente del título:";
            //
            // lblFCUTitulo
            //
            this.lblFCUTitulo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFCUTitulo.Location = new System.Drawing.Point(140, 272);
            this.lblFCUTitulo.Name = "lblFCUTitulo";
            this.lblFCUTitulo.Size = new System.Drawing.Size(220, 20);
            this.lblFCUTitulo.TabIndex = 0;
            this.lblFCUTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnFCUTitulo
            //
            this.btnFCUTitulo.Location = new System.Drawing.Point(366, 271);
            this.btnFCUTitulo.Name = "btnFCUTitulo";
            this.btnFCUTitulo.Size = new System.Drawing.Size(30, 22);
            this.btnFCUTitulo.TabIndex = 33;
            this.btnFCUTitulo.Text = "...";
            this.btnFCUTitulo.UseVisualStyleBackColor = true;
            this.btnFCUTitulo.Click += new System.EventHandler(this.btnFCUTitulo_Click);
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 302);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "Fuente del texto:";
            //
            // lblFCUTexto
            //
            this.lblFCUTexto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFCUTexto.Location = new System.Drawing.Point(140, 298);
            this.lblFCUTexto.Name = "lblFCUTexto";
            this.lblFCUTexto.Size = new System.Drawing.Size(220, 20);
            this.lblFCUTexto.TabIndex = 0;
            this.lblFCUTexto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnFCUTexto
            //
            this.btnFCUTexto.Location = new System.Drawing.Point(366, 297);
            this.btnFCUTexto.Name = "btnFCUTexto";
            this.btnFCUTexto.Size = new System.Drawing.Size(30, 22);
            this.btnFCUTexto.TabIndex = 34;
            this.btnFCUTexto.Text = "...";
            this.btnFCUTexto.UseVisualStyleBackColor = true;
            this.btnFCUTexto.Click += new System.EventHandler(this.btnFCUTexto_Click);
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 15);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(120, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Carpeta de proyectos:";
            //
            // tbDirProyectos
            //
            this.tbDirProyectos.Location = new System.Drawing.Point(140, 12);
            this.tbDirProyectos.Name = "tbDirProyectos";
            this.tbDirProyectos.Size = new System.Drawing.Size(220, 20);
            this.tbDirProyectos.TabIndex = 35;
            //
            // btnDirProyectos
            //
            this.btnDirProyectos.Location = new System.Drawing.Point(366, 11);
            this.btnDirProyectos.Name = "btnDirProyectos";
            this.btnDirProyectos.Size = new System.Drawing.Size(30, 22);
            this.btnDirProyectos.TabIndex = 36;
            this.btnDirProyectos.Text = "...";
            this.btnDirProyectos.UseVisualStyleBackColor = true;
            this.btnDirProyectos.Click += new System.EventHandler(this.btnDirProyectos_Click);
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 43);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(120, 13);
            this.label26.TabIndex = 0;
            this.label26.Text = "Carpeta de plantillas:";
            //
            // tbDirPlantillas
            //
            this.tbDirPlantillas.Location = new System.Drawing.Point(140, 40);
            this.tbDirPlantillas.Name = "tbDirPlantillas";
            this.tbDirPlantillas.Size = new System.Drawing.Size(220, 20);
            this.tbDirPlantillas.TabIndex = 37;
            //
            // btnDirPlantillas
            //
            this.btnDirPlantillas.Location = new System.Drawing.Point(366, 39);
            this.btnDirPlantillas.Name = "btnDirPlantillas";
            this.btnDirPlantillas.Size = new System.Drawing.Size(30, 22);
            this.btnDirPlantillas.TabIndex = 38;
            this.btnDirPlantillas.Text = "...";
            this.btnDirPlantillas.UseVisualStyleBackColor = true;
            this.btnDirPlantillas.Click += new System.EventHandler(this.btnDirPlantillas_Click);
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(12, 71);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(120, 13);
            this.label27.TabIndex = 0;
            this.label27.Text = "Carpeta de informes:";
            //
            // tbDirInformes
            //
            this.tbDirInformes.Location = new System.Drawing.Point(140, 68);
            this.tbDirInformes.Name = "tbDirInformes";
            this.tbDirInformes.Size = new System.Drawing.Size(220, 20);
            this.tbDirInformes.TabIndex = 39;
            //
            // btnDirInformes
            //
            this.btnDirInformes.Location = new System.Drawing.Point(366, 67);
            this.btnDirInformes.Name = "btnDirInformes";
            this.btnDirInformes.Size = new System.Drawing.Size(30, 22);
            this.btnDirInformes.TabIndex = 40;
            this.btnDirInformes.Text = "...";
            this.btnDirInformes.UseVisualStyleBackColor = true;
            this.btnDirInformes.Click += new System.EventHandler(this.btnDirInformes_Click);
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 99);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(120, 13);
            this.label28.TabIndex = 0;
            this.label28.Text = "Modelo de informe:";
            //
            // tbModeloInforme
            //
            this.tbModeloInforme.Location = new System.Drawing.Point(140, 96);
            this.tbModeloInforme.Name = "tbModeloInforme";
            this.tbModeloInforme.Size = new System.Drawing.Size(220, 20);
            this.tbModeloInforme.TabIndex = 41;
            //
            // btnModeloInforme
            //
            this.btnModeloInforme.Location = new System.Drawing.Point(366, 95);
            this.btnModeloInforme.Name = "btnModeloInforme";
            this.btnModeloInforme.Size = new System.Drawing.Size(30, 22);
            this.btnModeloInforme.TabIndex = 42;
            this.btnModeloInforme.Text = "...";
            this.btnModeloInforme.UseVisualStyleBackColor = true;
            this.btnModeloInforme.Click += new System.EventHandler(this.btnModeloInforme_Click);
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(12, 127);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(120, 13);
            this.label29.TabIndex = 0;
            this.label29.Text = "Carpeta de la ayuda:";
            //
            // tbDirAyuda
            //
            this.tbDirAyuda.Location = new System.Drawing.Point(140, 124);
            this.tbDirAyuda.Name = "tbDirAyuda";
            this.tbDirAyuda.Size = new System.Drawing.Size(220, 20);
            this.tbDirAyuda.TabIndex = 43;
            //
            // btnDirAyuda
            //
            this.btnDirAyuda.Location = new System.Drawing.Point(366, 123);
            this.btnDirAyuda.Name = "btnDirAyuda";
            this.btnDirAyuda.Size = new System.Drawing.Size(30, 22);
            this.btnDirAyuda.TabIndex = 44;
            this.btnDirAyuda.Text = "...";
            this.btnDirAyuda.UseVisualStyleBackColor = true;
            this.btnDirAyuda.Click += new System.EventHandler(this.btnDirAyuda_Click);
            //
            // cbAutoGuardado
            //
            this.cbAutoGuardado.AutoSize = true;
            this.cbAutoGuardado.Location = new System.Drawing.Point(12, 162);
            this.cbAutoGuardado.Name = "cbAutoGuardado";
            this.cbAutoGuardado.Size = new System.Drawing.Size(170, 17);
            this.cbAutoGuardado.TabIndex = 45;
            this.cbAutoGuardado.Text = "Guardar automáticamente cada";
            this.cbAutoGuardado.UseVisualStyleBackColor = true;
            //
            // nudIntervaloAutoGuardado
            //
            this.nudIntervaloAutoGuardado.Location = new System.Drawing.Point(190, 160);
            this.nudIntervaloAutoGuardado.Maximum = new decimal(new int[] {
                                35791,
                                0,
                                0,
                                0});
            this.nudIntervaloAutoGuardado.Minimum = new decimal(new int[] {
                                1,
                                0,
                                0,
                                0});
            this.nudIntervaloAutoGuardado.Name = "nudIntervaloAutoGuardado";
            this.nudIntervaloAutoGuardado.Size = new System.Drawing.Size(60, 20);
            this.nudIntervaloAutoGuardado.TabIndex = 46;
            this.nudIntervaloAutoGuardado.Value = new decimal(new int[] {
                                1,
                                0,
                                0,
                                0});
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(256, 163);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(43, 13);
            this.label30.TabIndex = 0;
            this.label30.Text = "minutos";
            //
            // cbMostrarAsistente
            //
            this.cbMostrarAsistente.AutoSize = true;
            this.cbMostrarAsistente.Location = new System.Drawing.Point(12, 190);
            this.cbMostrarAsistente.Name = "cbMostrarAsistente";
            this.cbMostrarAsistente.Size = new System.Drawing.Size(226, 17);
            this.cbMostrarAsistente.TabIndex = 47;
            this.cbMostrarAsistente.Text = "Mostrar el asistente al crear un proyecto";
            this.cbMostrarAsistente.UseVisualStyleBackColor = true;
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 15);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(86, 13);
            this.label31.TabIndex = 0;
            this.label31.Text = "Dirección (URL):";
            //
            // tbRepositorioURL
            //
            this.tbRepositorioURL.Location = new System.Drawing.Point(140, 12);
            this.tbRepositorioURL.Name = "tbRepositorioURL";
            this.tbRepositorioURL.Size = new System.Drawing.Size(256, 20);
            this.tbRepositorioURL.TabIndex = 48;
            //
            // label32
            //
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 43);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(46, 13);
            this.label32.TabIndex = 0;
            this.label32.Text = "Usuario:";
            //
            // tbRepositorioUsuario
            //
            this.tbRepositorioUsuario.Location = new System.Drawing.Point(140, 40);
            this.tbRepositorioUsuario.Name = "tbRepositorioUsuario";
            this.tbRepositorioUsuario.Size = new System.Drawing.Size(256, 20);
            this.tbRepositorioUsuario.TabIndex = 49;
            //
            // label33
            //
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 71);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(64, 13);
            this.label33.TabIndex = 0;
            this.label33.Text = "Contraseña:";
            //
            // tbRepositorioClave
            //
            this.tbRepositorioClave.Location = new System.Drawing.Point(140, 68);
            this.tbRepositorioClave.Name = "tbRepositorioClave";
            this.tbRepositorioClave.Size = new System.Drawing.Size(256, 20);
            this.tbRepositorioClave.TabIndex = 50;
            this.tbRepositorioClave.UseSystemPasswordChar = true;
            //
            // DialogoPreferencias
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(464, 411);
            this.Controls.Add(this.tcPreferencias);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DialogoPreferencias";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferencias";
            this.tcPreferencias.ResumeLayout(false);
            this.tpClases.ResumeLayout(false);
            this.tpClases.PerformLayout();
            this.tpCasosUso.ResumeLayout(false);
            this.tpCasosUso.PerformLayout();
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            this.tpRepositorio.ResumeLayout(false);
            this.tpRepositorio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDTamRejilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDDesplazamiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCUTamRejilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCUDesplazamiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervaloAutoGuardado)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
