/*
 * Builds the main window's menus, toolbars and split panes, and wires their events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SET
{
	public partial class frmPrincipal : System.Windows.Forms.Form
	{
		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Layout stays suspended until all controls are added, and the project panes start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
			this.msPrincipal = new System.Windows.Forms.MenuStrip();
			this.archivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.miNuevoProyecto = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.miAbrirProyecto = new System.Windows.Forms.ToolStripMenuItem();
			this.miCerrarProyecto = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.miGuardarProyecto = new System.Windows.Forms.ToolStripMenuItem();
			this.miGuardarProyectoComo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.miPreferencias = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.miSalir = new System.Windows.Forms.ToolStripMenuItem();
			this.miProyecto = new System.Windows.Forms.ToolStripMenuItem();
			this.miPropiedades = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.miProyectoD = new System.Windows.Forms.ToolStripMenuItem();
			this.miProyectoCU = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.miPlantilla = new System.Windows.Forms.ToolStripMenuItem();
			this.miInforme = new System.Windows.Forms.ToolStripMenuItem();
			this.miExportar = new System.Windows.Forms.ToolStripMenuItem();
			this.miExportarImagen = new System.Windows.Forms.ToolStripMenuItem();
			this.miExportarXMI = new System.Windows.Forms.ToolStripMenuItem();
			this.miVer = new System.Windows.Forms.ToolStripMenuItem();
			this.miVerModelo = new System.Windows.Forms.ToolStripMenuItem();
			this.miVerPropiedades = new System.Windows.Forms.ToolStripMenuItem();
			this.miVerDiagrama = new System.Windows.Forms.ToolStripMenuItem();
			this.miVerConsola = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.miVerAsistente = new System.Windows.Forms.ToolStripMenuItem();
			this.ayudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.miAyuda = new System.Windows.Forms.ToolStripMenuItem();
			this.miWeb = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.miAcercaDe = new System.Windows.Forms.ToolStripMenuItem();
			this.tsHerramientas = new System.Windows.Forms.ToolStrip();
			this.tsbNuevo = new System.Windows.Forms.ToolStripButton();
			this.tsbAbrir = new System.Windows.Forms.ToolStripButton();
			this.tsbGuardar = new System.Windows.Forms.ToolStripButton();
			this.tsbPreferencias = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbDominio = new System.Windows.Forms.ToolStripButton();
			this.tsbCasosUso = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbPropiedades = new System.Windows.Forms.ToolStripButton();
			this.tsbGenerarPlantilla = new System.Windows.Forms.ToolStripButton();
			this.tsbGenerarInforme = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbVerModelo = new System.Windows.Forms.ToolStripButton();
			this.tsbVerPropiedades = new System.Windows.Forms.ToolStripButton();
			this.tsbVerDiagrama = new System.Windows.Forms.ToolStripButton();
			this.tsbVerConsola = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbAsistente = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbAyuda = new System.Windows.Forms.ToolStripButton();
			this.tsbAcercaDe = new System.Windows.Forms.ToolStripButton();
			this.ssEstado = new System.Windows.Forms.StatusStrip();
			this.tssInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.ilModeloArbol = new System.Windows.Forms.ImageList(this.components);
			this.tmrAutoguardado = new System.Windows.Forms.Timer(this.components);
			this.cmsDiagramaDominio = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiNuevaClase = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNuevaRelacionD = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiEliminarD = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiPuntos = new System.Windows.Forms.ToolStripMenuItem();
			this.tssSeparadorD = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiEspecificoD = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiEspecifico2D = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiDZoom = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDZoom50 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDZoom75 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDZoom100 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDZoom150 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDZoom200 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDZoomPer = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLienzo = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsDiagramaCasosUso = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiNuevoActor = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNuevoCasoUso = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNuevaRelacionCU = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiEliminarCU = new System.Windows.Forms.ToolStripMenuItem();
			this.tssSeparadorCU = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiEspecificoCU = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiCUZoom = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCUZoom50 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCUZoom75 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCUZoom100 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCUZoom150 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCUZoom200 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCUZoomPer = new System.Windows.Forms.ToolStripMenuItem();
			this.hpAyuda = new System.Windows.Forms.HelpProvider();
			this.scProyecto1 = new SET.DBSplitContainer();
			this.tvModelo = new System.Windows.Forms.TreeView();
			this.tsModeloD = new System.Windows.Forms.ToolStrip();
			this.tsbAddPaqueteD = new System.Windows.Forms.ToolStripButton();
			this.tsbAddClase = new System.Windows.Forms.ToolStripButton();
			this.tsbAddRelacionD = new System.Windows.Forms.ToolStripButton();
			this.tsbAddAtributo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbArribaD = new System.Windows.Forms.ToolStripButton();
			this.tsbAbajoD = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbEliminarD = new System.Windows.Forms.ToolStripButton();
			this.tsModeloCU = new System.Windows.Forms.ToolStrip();
			this.tsbAddPaqueteCU = new System.Windows.Forms.ToolStripButton();
			this.tsbAddActor = new System.Windows.Forms.ToolStripButton();
			this.tsbAddCasoUso = new System.Windows.Forms.ToolStripButton();
			this.tsbAddRelacionCU = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbArribaCU = new System.Windows.Forms.ToolStripButton();
			this.tsbAbajoCU = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbEliminarCU = new System.Windows.Forms.ToolStripButton();
			this.pnlModelo = new System.Windows.Forms.Panel();
			this.btnModeloX = new System.Windows.Forms.Button();
			this.lblModelo = new System.Windows.Forms.Label();
			this.scProyecto2 = new SET.DBSplitContainer();
			this.scProyecto3 = new SET.DBSplitContainer();
			this.pnlContenedor = new SET.DBPanel();
			this.pDiagrama = new SET.DBPanel();
			this.pnlDiagrama = new System.Windows.Forms.Panel();
			this.btnDiagramaX = new System.Windows.Forms.Button();
			this.lblDiagrama = new System.Windows.Forms.Label();
			this.tbConsola = new System.Windows.Forms.TextBox();
			this.pnlConsola = new System.Windows.Forms.Panel();
			this.btnConsolaX = new System.Windows.Forms.Button();
			this.lblConsola = new System.Windows.Forms.Label();
			this.pgPropiedades = new System.Windows.Forms.PropertyGrid();
			this.pnlCabPropiedades = new System.Windows.Forms.Panel();
			this.lblTipo = new System.Windows.Forms.Label();
			this.lblNombre = new System.Windows.Forms.Label();
			this.pbTipo = new System.Windows.Forms.PictureBox();
			this.pnlPropiedades = new System.Windows.Forms.Panel();
			this.btnPropiedadesX = new System.Windows.Forms.Button();
			this.lblPropiedades = new System.Windows.Forms.Label();
			this.msPrincipal.SuspendLayout();
			this.tsHerramientas.SuspendLayout();
			this.ssEstado.SuspendLayout();
			this.cmsDiagramaDominio.SuspendLayout();
			this.cmsDiagramaCasosUso.SuspendLayout();
			this.scProyecto1.Panel1.SuspendLayout();
			this.scProyecto1.Panel2.SuspendLayout();
			this.scProyecto1.SuspendLayout();
			this.tsModeloD.SuspendLayout();
			this.tsModeloCU.SuspendLayout();
			this.pnlModelo.SuspendLayout();
			this.scProyecto2.Panel1.SuspendLayout();
			this.scProyecto2.Panel2.SuspendLayout();
			this.scProyecto2.SuspendLayout();
			this.scProyecto3.Panel1.SuspendLayout();
			this.scProyecto3.Panel2.SuspendLayout();
			this.scProyecto3.SuspendLayout();
			this.pnlContenedor.SuspendLayout();
			this.pnlDiagrama.SuspendLayout();
			this.pnlConsola.SuspendLayout();
			this.pnlCabPropiedades.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbTipo)).BeginInit();
			this.pnlPropiedades.SuspendLayout();
			this.SuspendLayout();
			// 
			// msPrincipal
			// 
			this.msPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archivoToolStripMenuItem,
            this.miProyecto,
            this.miVer,
            this.ayudaToolStripMenuItem});
			this.msPrincipal.Location = new System.Drawing.Point(0, 0);
			this.msPrincipal.Name = "msPrincipal";
			this.msPrincipal.Size = new System.Drawing.Size(974, 24);
			this.msPrincipal.TabIndex = 0;
			this.msPrincipal.Text = "menuStrip1";
			// 
			// archivoToolStripMenuItem
			// 
			this.archivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNuevoProyecto,
            this.toolStripMenuItem1,
            this.miAbrirProyecto,
            this.miCerrarProyecto,
            this.toolStripMenuItem2,
            this.miGuardarProyecto,
            this.miGuardarProyectoComo,
            this.toolStripSeparator5,
            this.miPreferencias,
            this.toolStripMenuItem3,
            this.miSalir});
			this.archivoToolStripMenuItem.Name = "archivoToolStripMenuItem";
			this.archivoToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
			this.archivoToolStripMenuItem.Text = "&Archivo";
			// 
			// miNuevoProyecto
			// 
			this.miNuevoProyecto.Image = global::SET.Properties.Resources.b_nuevo;
			this.miNuevoProyecto.Name = "miNuevoProyecto";
			this.miNuevoProyecto.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.miNuevoProyecto.Size = new System.Drawing.Size(213, 22);
			this.miNuevoProyecto.Text = "Nuevo proyecto...";
			this.miNuevoProyecto.Click += new System.EventHandler(this.miNuevoProyecto_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(210, 6);
			// 
			// miAbrirProyecto
			// 
			this.miAbrirProyecto.Image = global::SET.Properties.Resources.b_abrir;
			this.miAbrirProyecto.Name = "miAbrirProyecto";
			this.miAbrirProyecto.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.miAbrirProyecto.Size = new System.Drawing.Size(213, 22);
			this.miAbrirProyecto.Text = "Abrir proyecto...";
			this.miAbrirProyecto.Click += new System.EventHandler(this.miAbrirProyecto_Click);
			// 
			// miCerrarProyecto
			// 
			this.miCerrarProyecto.Enabled = false;
			this.miCerrarProyecto.Name = "miCerrarProyecto";
			this.miCerrarProyecto.Size = new System.Drawing.Size(213, 22);
			this.miCerrarProyecto.Text = "Cerrar proyecto";
			this.miCerrarProyecto.Click += new System.EventHandler(this.miCerrarProyecto_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(210, 6);
			// 
			// miGuardarProyecto
			// 
			this.miGuardarProyecto.Enabled = false;
			this.miGuardarProyecto.Image = global::SET.Properties.Resources.b_guardar;
			this.miGuardarProyecto.Name = "miGuardarProyecto";
			this.miGuardarProyecto.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.miGuardarProyecto.Size = new System.Drawing.Size(213, 22);
			this.miGuardarProyecto.Text = "Guardar proyecto";
			this.miGuardarProyecto.Click += new System.EventHandler(this.miGuardarProyecto_Click);
			// 
			// miGuardarProyectoComo
			// 
			this.miGuardarProyectoComo.Enabled = false;
			this.miGuardarProyectoComo.Name = "miGuardarProyectoComo";
			this.miGuardarProyectoComo.Size = new System.Drawing.Size(213, 22);
			this.miGuardarProyectoComo.Text = "Guardar proyecto como...";
			this.miGuardarProyectoComo.Click += new System.EventHandler(this.miGuardarProyectoComo_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(210, 6);
			// 
			// miPreferencias
			// 
			this.miPreferencias.Image = global::SET.Properties.Resources.b_preferencias;
			this.miPreferencias.Name = "miPreferencias";
			this.miPreferencias.Size = new System.Drawing.Size(213, 22);
			this.miPreferencias.Text = "Preferencias...";
			this.miPreferencias.Click += new System.EventHandler(this.miPreferencias_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(210, 6);
			// 
			// miSalir
			// 
			this.miSalir.Name = "miSalir";
			this.miSalir.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.miSalir.Size = new System.Drawing.Size(213, 22);
			this.miSalir.Text = "Salir";
			this.miSalir.Click += new System.EventHandler(this.miSalir_Click);
			// 
			// miProyecto
			// 
			this.miProyecto.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPropiedades,
            this.toolStripMenuItem4,
            this.miProyectoD,
            this.miProyectoCU,
            this.toolStripMenuItem6,
            this.miPlantilla,
            this.miInforme,
            this.miExportar});
			this.miProyecto.Enabled = false;
			this.miProyecto.Name = "miProyecto";
			this.miProyecto.Size = new System.Drawing.Size(62, 20);
			this.miProyecto.Text = "Proyecto";
			// 
			// miPropiedades
			// 
			this.miPropiedades.Image = global::SET.Properties.Resources.b_propiedades;
			this.miPropiedades.Name = "miPropiedades";
			this.miPropiedades.Size = new System.Drawing.Size(234, 22);
			this.miPropiedades.Text = "Propiedades...";
			this.miPropiedades.Click += new System.EventHandler(this.miPropiedades_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(231, 6);
			// 
			// miProyectoD
			// 
			this.miProyectoD.Image = global::SET.Properties.Resources.b_dominio;
			this.miProyectoD.Name = "miProyectoD";
			this.miProyectoD.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
			this.miProyectoD.Size = new System.Drawing.Size(234, 22);
			this.miProyectoD.Text = "Modelo de dominio";
			this.miProyectoD.Click += new System.EventHandler(this.miProyectoD_Click);
			// 
			// miProyectoCU
			// 
			this.miProyectoCU.Image = global::SET.Properties.Resources.b_casosuso;
			this.miProyectoCU.Name = "miProyectoCU";
			this.miProyectoCU.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.U)));
			this.miProyectoCU.Size = new System.Drawing.Size(234, 22);
			this.miProyectoCU.Text = "Modelo de casos de uso";
			this.miProyectoCU.Click += new System.EventHandler(this.miProyectoCU_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(231, 6);
			// 
			// miPlantilla
			// 
			this.miPlantilla.Image = global::SET.Properties.Resources.b_plantilla;
			this.miPlantilla.Name = "miPlantilla";
			this.miPlantilla.Size = new System.Drawing.Size(234, 22);
			this.miPlantilla.Text = "Generar plantilla...";
			this.miPlantilla.Click += new System.EventHandler(this.miPlantilla_Click);
			// 
			// miInforme
			// 
			this.miInforme.Image = global::SET.Properties.Resources.b_informe;
			this.miInforme.Name = "miInforme";
			this.miInforme.Size = new System.Drawing.Size(234, 22);
			this.miInforme.Text = "Generar informe...";
			this.miInforme.Click += new System.EventHandler(this.miInforme_Click);
			// 
			// miExportar
			// 
			this.miExportar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miExportarImagen,
            this.miExportarXMI});
			this.miExportar.Name = "miExportar";
			this.miExportar.Size = new System.Drawing.Size(234, 22);
			this.miExportar.Text = "Exportar modelo";
			// 
			// miExportarImagen
			// 
			this.miExportarImagen.Name = "miExportarImagen";
			this.miExportarImagen.Size = new System.Drawing.Size(185, 22);
			this.miExportarImagen.Text = "Archivo de imagen...";
			this.miExportarImagen.Click += new System.EventHandler(this.miExportarImagen_Click);
			// 
			// miExportarXMI
			// 
			this.miExportarXMI.Name = "miExportarXMI";
			this.miExportarXMI.Size = new System.Drawing.Size(185, 22);
			this.miExportarXMI.Text = "XMI...";
			this.miExportarXMI.Click += new System.EventHandler(this.miExportarXMI_Click);
			// 
			// miVer
			// 
			this.miVer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVerModelo,
            this.miVerPropiedades,
            this.miVerDiagrama,
            this.miVerConsola,
            this.toolStripMenuItem5,
            this.miVerAsistente});
			this.miVer.Enabled = false;
			this.miVer.Name = "miVer";
			this.miVer.Size = new System.Drawing.Size(35, 20);
			this.miVer.Text = "Ver";
			// 
			// miVerModelo
			// 
			this.miVerModelo.Checked = true;
			this.miVerModelo.CheckOnClick = true;
			this.miVerModelo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.miVerModelo.Name = "miVerModelo";
			this.miVerModelo.Size = new System.Drawing.Size(267, 22);
			this.miVerModelo.Text = "Modelo";
			this.miVerModelo.Click += new System.EventHandler(this.miVerModelo_Click);
			// 
			// miVerPropiedades
			// 
			this.miVerPropiedades.Checked = true;
			this.miVerPropiedades.CheckOnClick = true;
			this.miVerPropiedades.CheckState = System.Windows.Forms.CheckState.Checked;
			this.miVerPropiedades.Name = "miVerPropiedades";
			this.miVerPropiedades.Size = new System.Drawing.Size(267, 22);
			this.miVerPropiedades.Text = "Propiedades";
			this.miVerPropiedades.Click += new System.EventHandler(this.miVerPropiedades_Click);
			// 
			// miVerDiagrama
			// 
			this.miVerDiagrama.Checked = true;
			this.miVerDiagrama.CheckOnClick = true;
			this.miVerDiagrama.CheckState = System.Windows.Forms.CheckState.Checked;
			this.miVerDiagrama.Name = "miVerDiagrama";
			this.miVerDiagrama.Size = new System.Drawing.Size(267, 22);
			this.miVerDiagrama.Text = "Diagrama";
			this.miVerDiagrama.Click += new System.EventHandler(this.miVerDiagrama_Click);
			// 
			// miVerConsola
			// 
			this.miVerConsola.Checked = true;
			this.miVerConsola.CheckOnClick = true;
			this.miVerConsola.CheckState = System.Windows.Forms.CheckState.Checked;
			this.miVerConsola.Name = "miVerConsola";
			this.miVerConsola.Size = new System.Drawing.Size(267, 22);
			this.miVerConsola.Text = "Consola";
			this.miVerConsola.Click += new System.EventHandler(this.miVerConsola_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(264, 6);
			// 
			// miVerAsistente
			// 
			this.miVerAsistente.Image = global::SET.Properties.Resources.b_asistente;
			this.miVerAsistente.Name = "miVerAsistente";
			this.miVerAsistente.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.M)));
			this.miVerAsistente.Size = new System.Drawing.Size(267, 22);
			this.miVerAsistente.Text = "Asistente de modelado...";
			this.miVerAsistente.Click += new System.EventHandler(this.miVerAsistente_Click);
			// 
			// ayudaToolStripMenuItem
			// 
			this.ayudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAyuda,
            this.miWeb,
            this.toolStripMenuItem7,
            this.miAcercaDe});
			this.ayudaToolStripMenuItem.Name = "ayudaToolStripMenuItem";
			this.ayudaToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
			this.ayudaToolStripMenuItem.Text = "Ayuda";
			// 
			// miAyuda
			// 
			this.miAyuda.Image = global::SET.Properties.Resources.b_ayuda1;
			this.miAyuda.Name = "miAyuda";
			this.miAyuda.Size = new System.Drawing.Size(176, 22);
			this.miAyuda.Text = "Ayuda de SET";
			this.miAyuda.Click += new System.EventHandler(this.miAyuda_Click);
			// 
			// miWeb
			// 
			this.miWeb.Name = "miWeb";
			this.miWeb.Size = new System.Drawing.Size(176, 22);
			this.miWeb.Text = "Página web de SET";
			this.miWeb.Click += new System.EventHandler(this.miWeb_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(173, 6);
			// 
			// miAcercaDe
			// 
			this.miAcercaDe.Image = ((System.Drawing.Image)(resources.GetObject("miAcercaDe.Image")));
			this.miAcercaDe.Name = "miAcercaDe";
			this.miAcercaDe.Size = new System.Drawing.Size(176, 22);
			this.miAcercaDe.Text = "Acerca de...";
			this.miAcercaDe.Click += new System.EventHandler(this.miAcercaDe_Click);
			// 
			// tsHerramientas
			// 
			this.tsHerramientas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNuevo,
            this.tsbAbrir,
            this.tsbGuardar,
            this.tsbPreferencias,
            this.toolStripSeparator7,
            this.tsbDominio,
            this.tsbCasosUso,
            this.toolStripSeparator8,
            this.tsbPropiedades,
            this.tsbGenerarPlantilla,
            this.tsbGenerarInforme,
            this.toolStripSeparator9,
            this.tsbVerModelo,
            this.tsbVerPropiedades,
            this.tsbVerDiagrama,
            this.tsbVerConsola,
            this.toolStripSeparator6,
            this.tsbAsistente,
            this.toolStripSeparator10,
            this.tsbAyuda,
            this.tsbAcercaDe});
			this.tsHerramientas.Location = new System.Drawing.Point(0, 24);
			this.tsHerramientas.Name = "tsHerramientas";
			this.tsHerramientas.Size = new System.Drawing.Size(974, 25);
			this.tsHerramientas.TabIndex = 2;
			this.tsHerramientas.Text = "toolStrip1";
			// 
			// tsbNuevo
			// 
			this.tsbNuevo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNuevo.Image = global::SET.Properties.Resources.b_nuevo;
			this.tsbNuevo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNuevo.Name = "tsbNuevo";
			this.tsbNuevo.Size = new System.Drawing.Size(23, 22);
			this.tsbNuevo.Text = "toolStripButton1";
			this.tsbNuevo.ToolTipText = "Nuevo proyecto...";
			this.tsbNuevo.Click += new System.EventHandler(this.tsbNuevo_Click);
			// 
			// tsbAbrir
			// 
			this.tsbAbrir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAbrir.Image = global::SET.Properties.Resources.b_abrir;
			this.tsbAbrir.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAbrir.Name = "tsbAbrir";
			this.tsbAbrir.Size = new System.Drawing.Size(23, 22);
			this.tsbAbrir.Text = "toolStripButton1";
			this.tsbAbrir.ToolTipText = "Abrir proyecto...";
			this.tsbAbrir.Click += new System.EventHandler(this.tsbAbrir_Click);
			// 
			// tsbGuardar
			// 
			this.tsbGuardar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbGuardar.Enabled = false;
			this.tsbGuardar.Image = global::SET.Properties.Resources.b_guardar;
			this.tsbGuardar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGuardar.Name = "tsbGuardar";
			this.tsbGuardar.Size = new System.Drawing.Size(23, 22);
			this.tsbGuardar.ToolTipText = "Guardar proyecto";
			this.tsbGuardar.Click += new System.EventHandler(this.tsbGuardar_Click);
			// 
			// tsbPreferencias
			// 
			this.tsbPreferencias.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPreferencias.Image = global::SET.Properties.Resources.b_preferencias;
			this.tsbPreferencias.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPreferencias.Name = "tsbPreferencias";
			this.tsbPreferencias.Size = new System.Drawing.Size(23, 22);
			this.tsbPreferencias.Text = "Preferencias...";
			this.tsbPreferencias.Click += new System.EventHandler(this.tsbPreferencias_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbDominio
			// 
			this.tsbDominio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDominio.Enabled = false;
			this.tsbDominio.Image = global::SET.Properties.Resources.b_dominio;
			this.tsbDominio.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDominio.Name = "tsbDominio";
			this.tsbDominio.Size = new System.Drawing.Size(23, 22);
			this.tsbDominio.ToolTipText = "Modelo de dominio";
			this.tsbDominio.Click += new System.EventHandler(this.tsbDominio_Click);
			// 
			// tsbCasosUso
			// 
			this.tsbCasosUso.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCasosUso.Enabled = false;
			this.tsbCasosUso.Image = global::SET.Properties.Resources.b_casosuso;
			this.tsbCasosUso.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCasosUso.Name = "tsbCasosUso";
			this.tsbCasosUso.Size = new System.Drawing.Size(23, 22);
			this.tsbCasosUso.ToolTipText = "Modelo de casos de uso";
			this.tsbCasosUso.Click += new System.EventHandler(this.tsbCasosUso_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbPropiedades
			// 
			this.tsbPropiedades.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPropiedades.Enabled = false;
			this.tsbPropiedades.Image = global::SET.Properties.Resources.b_propiedades;
			this.tsbPropiedades.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPropiedades.Name = "tsbPropiedades";
			this.tsbPropiedades.Size = new System.Drawing.Size(23, 22);
			this.tsbPropiedades.ToolTipText = "Propiedades...";
			this.tsbPropiedades.Click += new System.EventHandler(this.tsbPropiedades_Click);
			// 
			// tsbGenerarPlantilla
			// 
			this.tsbGenerarPlantilla.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbGenerarPlantilla.Enabled = false;
			this.tsbGenerarPlantilla.Image = global::SET.Properties.Resources.b_plantilla;
			this.tsbGenerarPlantilla.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGenerarPlantilla.Name = "tsbGenerarPlantilla";
			this.tsbGenerarPlantilla.Size = new System.Drawing.Size(23, 22);
			this.tsbGenerarPlantilla.ToolTipText = "Generar plantilla...";
			this.tsbGenerarPlantilla.Click += new System.EventHandler(this.tsbGenerarPlantilla_Click);
			// 
			// tsbGenerarInforme
			// 
			this.tsbGenerarInforme.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbGenerarInforme.Enabled = false;
			this.tsbGenerarInforme.Image = global::SET.Properties.Resources.b_informe;
			this.tsbGenerarInforme.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGenerarInforme.Name = "tsbGenerarInforme";
			this.tsbGenerarInforme.Size = new System.Drawing.Size(23, 22);
			this.tsbGenerarInforme.ToolTipText = "Generar informe...";
			this.tsbGenerarInforme.Click += new System.EventHandler(this.tsbGenerarInforme_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbVerModelo
			// 
			this.tsbVerModelo.CheckOnClick = true;
			this.tsbVerModelo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbVerModelo.Enabled = false;
			this.tsbVerModelo.Image = global::SET.Properties.Resources.b_ver_modelo;
			this.tsbVerModelo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbVerModelo.Name = "tsbVerModelo";
			this.tsbVerModelo.Size = new System.Drawing.Size(23, 22);
			this.tsbVerModelo.ToolTipText = "Vista Modelo";
			this.tsbVerModelo.Click += new System.EventHandler(this.tsbVerModelo_Click);
			// 
			// tsbVerPropiedades
			// 
			this.tsbVerPropiedades.CheckOnClick = true;
			this.tsbVerPropiedades.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbVerPropiedades.Enabled = false;
			this.tsbVerPropiedades.Image = global::SET.Properties.Resources.b_ver_propiedades;
			this.tsbVerPropiedades.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbVerPropiedades.Name = "tsbVerPropiedades";
			this.tsbVerPropiedades.Size = new System.Drawing.Size(23, 22);
			this.tsbVerPropiedades.ToolTipText = "Vista Propiedades";
			this.tsbVerPropiedades.Click += new System.EventHandler(this.tsbVerPropiedades_Click);
			// 
			// tsbVerDiagrama
			// 
			this.tsbVerDiagrama.CheckOnClick = true;
			this.tsbVerDiagrama.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbVerDiagrama.Enabled = false;
			this.tsbVerDiagrama.Image = global::SET.Properties.Resources.b_ver_diagrama;
			this.tsbVerDiagrama.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbVerDiagrama.Name = "tsbVerDiagrama";
			this.tsbVerDiagrama.Size = new System.Drawing.Size(23, 22);
			this.tsbVerDiagrama.ToolTipText = "Vista Diagrama";
			this.tsbVerDiagrama.Click += new System.EventHandler(this.tsbVerDiagrama_Click);
			// 
			// tsbVerConsola
			// 
			this.tsbVerConsola.CheckOnClick = true;
			this.tsbVerConsola.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbVerConsola.Enabled = false;
			this.tsbVerConsola.Image = global::SET.Properties.Resources.b_ver_consola;
			this.tsbVerConsola.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbVerConsola.Name = "tsbVerConsola";
			this.tsbVerConsola.Size = new System.Drawing.Size(23, 22);
			this.tsbVerConsola.ToolTipText = "Vista Consola";
			this.tsbVerConsola.Click += new System.EventHandler(this.tsbVerConsola_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbAsistente
			// 
			this.tsbAsistente.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAsistente.Enabled = false;
			this.tsbAsistente.Image = global::SET.Properties.Resources.b_asistente;
			this.tsbAsistente.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAsistente.Name = "tsbAsistente";
			this.tsbAsistente.Size = new System.Drawing.Size(23, 22);
			this.tsbAsistente.ToolTipText = "Asistente de modelado...";
			this.tsbAsistente.Click += new System.EventHandler(this.tsbAsistente_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbAyuda
			// 
			this.tsbAyuda.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAyuda.Image = ((System.Drawing.Image)(resources.GetObject("tsbAyuda.Image")));
			this.tsbAyuda.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAyuda.Name = "tsbAyuda";
			this.tsbAyuda.Size = new System.Drawing.Size(23, 22);
			this.tsbAyuda.ToolTipText = "Ayuda de SET";
			this.tsbAyuda.Click += new System.EventHandler(this.tsbAyuda_Click);
			// 
			// tsbAcercaDe
			// 
			this.tsbAcercaDe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAcercaDe.Image = ((System.Drawing.Image)(resources.GetObject("tsbAcercaDe.Image")));
			this.tsbAcercaDe.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAcercaDe.Name = "tsbAcercaDe";
			this.tsbAcercaDe.Size = new System.Drawing.Size(23, 22);
			this.tsbAcercaDe.ToolTipText = "Acerca de...";
			this.tsbAcercaDe.Click += new System.EventHandler(this.tsbAcercaDe_Click);
			// 
			// ssEstado
			// 
			this.ssEstado.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssInfo});
			this.ssEstado.Location = new System.Drawing.Point(0, 679);
			this.ssEstado.Name = "ssEstado";
			this.ssEstado.Size = new System.Drawing.Size(974, 22);
			this.ssEstado.TabIndex = 3;
			this.ssEstado.Text = "statusStrip1";
			// 
			// tssInfo
			// 
			this.tssInfo.Name = "tssInfo";
			this.tssInfo.Size = new System.Drawing.Size(0, 17);
			// 
			// ilModeloArbol
			// 
			this.ilModeloArbol.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilModeloArbol.ImageStream")));
			this.ilModeloArbol.TransparentColor = System.Drawing.Color.Transparent;
			this.ilModeloArbol.Images.SetKeyName(0, "modelo.bmp");
			this.ilModeloArbol.Images.SetKeyName(1, "paquete.bmp");
			this.ilModeloArbol.Images.SetKeyName(2, "clase.bmp");
			this.ilModeloArbol.Images.SetKeyName(3, "clase_asociacion.bmp");
			this.ilModeloArbol.Images.SetKeyName(4, "actor.bmp");
			this.ilModeloArbol.Images.SetKeyName(5, "casouso.bmp");
			this.ilModeloArbol.Images.SetKeyName(6, "rel_aso.bmp");
			this.ilModeloArbol.Images.SetKeyName(7, "rel_agr.bmp");
			this.ilModeloArbol.Images.SetKeyName(8, "rel_com.bmp");
			this.ilModeloArbol.Images.SetKeyName(9, "rel_gen.bmp");
			this.ilModeloArbol.Images.SetKeyName(10, "rel_dep.bmp");
			this.ilModeloArbol.Images.SetKeyName(11, "at_publico.png");
			this.ilModeloArbol.Images.SetKeyName(12, "at_privado.png");
			this.ilModeloArbol.Images.SetKeyName(13, "at_protegido.png");
			this.ilModeloArbol.Images.SetKeyName(14, "rel_aso.bmp");
			this.ilModeloArbol.Images.SetKeyName(15, "rel_inc.bmp");
			this.ilModeloArbol.Images.SetKeyName(16, "rel_ext.bmp");
			this.ilModeloArbol.Images.SetKeyName(17, "rel_gen.bmp");
			this.ilModeloArbol.Images.SetKeyName(18, "rel_n.bmp");
			// 
			// tmrAutoguardado
			// 
			this.tmrAutoguardado.Tick += new System.EventHandler(this.tmrAutoguardado_Tick);
			// 
			// cmsDiagramaDominio
			// 
			this.cmsDiagramaDominio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNuevaClase,
            this.tsmiNuevaRelacionD,
            this.tsmiEliminarD,
            this.tsmiPuntos,
            this.tssSeparadorD,
            this.tsmiEspecificoD,
            this.tsmiEspecifico2D,
            this.toolStripMenuItem8,
            this.tsmiDZoom,
            this.tsmiLienzo});
			this.cmsDiagramaDominio.Name = "cmsDiagramaDominio";
			this.cmsDiagramaDominio.Size = new System.Drawing.Size(182, 192);
			// 
			// tsmiNuevaClase
			// 
			this.tsmiNuevaClase.Name = "tsmiNuevaClase";
			this.tsmiNuevaClase.Size = new System.Drawing.Size(181, 22);
			this.tsmiNuevaClase.Text = "Nueva clase";
			this.tsmiNuevaClase.Click += new System.EventHandler(this.tsmiNuevaClase_Click);
			// 
			// tsmiNuevaRelacionD
			// 
			this.tsmiNuevaRelacionD.Name = "tsmiNuevaRelacionD";
			this.tsmiNuevaRelacionD.Size = new System.Drawing.Size(181, 22);
			this.tsmiNuevaRelacionD.Text = "Nueva relación...";
			this.tsmiNuevaRelacionD.Click += new System.EventHandler(this.tsmiNuevaRelacion_Click);
			// 
			// tsmiEliminarD
			// 
			this.tsmiEliminarD.Name = "tsmiEliminarD";
			this.tsmiEliminarD.Size = new System.Drawing.Size(181, 22);
			this.tsmiEliminarD.Text = "Eliminar elemento";
			this.tsmiEliminarD.Click += new System.EventHandler(this.tsmiEliminar_Click);
			// 
			// tsmiPuntos
			// 
			this.tsmiPuntos.Name = "tsmiPuntos";
			this.tsmiPuntos.Size = new System.Drawing.Size(181, 22);
			this.tsmiPuntos.Text = "Puntos de interés...";
			this.tsmiPuntos.Click += new System.EventHandler(this.tsmiPuntos_Click);
			// 
			// tssSeparadorD
			// 
			this.tssSeparadorD.Name = "tssSeparadorD";
			this.tssSeparadorD.Size = new System.Drawing.Size(178, 6);
			this.tssSeparadorD.Visible = false;
			// 
			// tsmiEspecificoD
			// 
			this.tsmiEspecificoD.Name = "tsmiEspecificoD";
			this.tsmiEspecificoD.Size = new System.Drawing.Size(181, 22);
			this.tsmiEspecificoD.Text = "(específico)";
			this.tsmiEspecificoD.Visible = false;
			this.tsmiEspecificoD.Click += new System.EventHandler(this.tsmiEspecifico_Click);
			// 
			// tsmiEspecifico2D
			// 
			this.tsmiEspecifico2D.Name = "tsmiEspecifico2D";
			this.tsmiEspecifico2D.Size = new System.Drawing.Size(181, 22);
			this.tsmiEspecifico2D.Text = "(específico)";
			this.tsmiEspecifico2D.Click += new System.EventHandler(this.tsmiEspecifico2_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(178, 6);
			// 
			// tsmiDZoom
			// 
			this.tsmiDZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDZoom50,
            this.tsmiDZoom75,
            this.tsmiDZoom100,
            this.tsmiDZoom150,
            this.tsmiDZoom200,
            this.tsmiDZoomPer});
			this.tsmiDZoom.Name = "tsmiDZoom";
			this.tsmiDZoom.Size = new System.Drawing.Size(181, 22);
			this.tsmiDZoom.Text = "Zoom";
			// 
			// tsmiDZoom50
			// 
			this.tsmiDZoom50.Name = "tsmiDZoom50";
			this.tsmiDZoom50.Size = new System.Drawing.Size(163, 22);
			this.tsmiDZoom50.Text = "50%";
			this.tsmiDZoom50.Click += new System.EventHandler(this.tsmiZoom50_Click);
			// 
			// tsmiDZoom75
			// 
			this.tsmiDZoom75.Name = "tsmiDZoom75";
			this.tsmiDZoom75.Size = new System.Drawing.Size(163, 22);
			this.tsmiDZoom75.Text = "75%";
			this.tsmiDZoom75.Click += new System.EventHandler(this.tsmiZoom75_Click);
			// 
			// tsmiDZoom100
			// 
			this.tsmiDZoom100.Checked = true;
			this.tsmiDZoom100.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmiDZoom100.Name = "tsmiDZoom100";
			this.tsmiDZoom100.Size = new System.Drawing.Size(163, 22);
			this.tsmiDZoom100.Text = "100%";
			this.tsmiDZoom100.Click += new System.EventHandler(this.tsmiZoom100_Click);
			// 
			// tsmiDZoom150
			// 
			this.tsmiDZoom150.Name = "tsmiDZoom150";
			this.tsmiDZoom150.Size = new System.Drawing.Size(163, 22);
			this.tsmiDZoom150.Text = "150%";
			this.tsmiDZoom150.Click += new System.EventHandler(this.tsmiZoom150_Click);
			// 
			// tsmiDZoom200
			// 
			this.tsmiDZoom200.Name = "tsmiDZoom200";
			this.tsmiDZoom200.Size = new System.Drawing.Size(163, 22);
			this.tsmiDZoom200.Text = "200%";
			this.tsmiDZoom200.Click += new System.EventHandler(this.tsmiZoom200_Click);
			// 
			// tsmiDZoomPer
			// 
			this.tsmiDZoomPer.Name = "tsmiDZoomPer";
			this.tsmiDZoomPer.Size = new System.Drawing.Size(163, 22);
			this.tsmiDZoomPer.Text = "Personalizado...";
			this.tsmiDZoomPer.Click += new System.EventHandler(this.tsmiZoomPer_Click);
			// 
			// tsmiLienzo
			// 
			this.tsmiLienzo.Name = "tsmiLienzo";
			this.tsmiLienzo.Size = new System.Drawing.Size(181, 22);
			this.tsmiLienzo.Text = "Tamaño de lienzo...";
			this.tsmiLienzo.Click += new System.EventHandler(this.tsmiLienzo_Click);
			// 
			// cmsDiagramaCasosUso
			// 
			this.cmsDiagramaCasosUso.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNuevoActor,
            this.tsmiNuevoCasoUso,
            this.tsmiNuevaRelacionCU,
            this.tsmiEliminarCU,
            this.tssSeparadorCU,
            this.tsmiEspecificoCU,
            this.toolStripMenuItem15,
            this.tsmiCUZoom});
			this.cmsDiagramaCasosUso.Name = "cmsDiagramaCasosUso";
			this.cmsDiagramaCasosUso.Size = new System.Drawing.Size(177, 148);
			// 
			// tsmiNuevoActor
			// 
			this.tsmiNuevoActor.Name = "tsmiNuevoActor";
			this.tsmiNuevoActor.Size = new System.Drawing.Size(176, 22);
			this.tsmiNuevoActor.Text = "Nuevo actor";
			this.tsmiNuevoActor.Click += new System.EventHandler(this.tsmiNuevoActor_Click);
			// 
			// tsmiNuevoCasoUso
			// 
			this.tsmiNuevoCasoUso.Name = "tsmiNuevoCasoUso";
			this.tsmiNuevoCasoUso.Size = new System.Drawing.Size(176, 22);
			this.tsmiNuevoCasoUso.Text = "Nuevo caso de uso";
			this.tsmiNuevoCasoUso.Click += new System.EventHandler(this.tsmiNuevoCasoUso_Click);
			// 
			// tsmiNuevaRelacionCU
			// 
			this.tsmiNuevaRelacionCU.Name = "tsmiNuevaRelacionCU";
			this.tsmiNuevaRelacionCU.Size = new System.Drawing.Size(176, 22);
			this.tsmiNuevaRelacionCU.Text = "Nueva relación...";
			this.tsmiNuevaRelacionCU.Click += new System.EventHandler(this.tsmiNuevaRelacionCU_Click);
			// 
			// tsmiEliminarCU
			// 
			this.tsmiEliminarCU.Name = "tsmiEliminarCU";
			this.tsmiEliminarCU.Size = new System.Drawing.Size(176, 22);
			this.tsmiEliminarCU.Text = "Eliminar elemento";
			this.tsmiEliminarCU.Click += new System.EventHandler(this.tsmiEliminarCU_Click);
			// 
			// tssSeparadorCU
			// 
			this.tssSeparadorCU.Name = "tssSeparadorCU";
			this.tssSeparadorCU.Size = new System.Drawing.Size(173, 6);
			// 
			// tsmiEspecificoCU
			// 
			this.tsmiEspecificoCU.Name = "tsmiEspecificoCU";
			this.tsmiEspecificoCU.Size = new System.Drawing.Size(176, 22);
			this.tsmiEspecificoCU.Text = "(específico)";
			this.tsmiEspecificoCU.Click += new System.EventHandler(this.tsmiEspecificoCU_Click);
			// 
			// toolStripMenuItem15
			// 
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Size = new System.Drawing.Size(173, 6);
			// 
			// tsmiCUZoom
			// 
			this.tsmiCUZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCUZoom50,
            this.tsmiCUZoom75,
            this.tsmiCUZoom100,
            this.tsmiCUZoom150,
            this.tsmiCUZoom200,
            this.tsmiCUZoomPer});
			this.tsmiCUZoom.Name = "tsmiCUZoom";
			this.tsmiCUZoom.Size = new System.Drawing.Size(176, 22);
			this.tsmiCUZoom.Text = "Zoom";
			// 
			// tsmiCUZoom50
			// 
			this.tsmiCUZoom50.Name = "tsmiCUZoom50";
			this.tsmiCUZoom50.Size = new System.Drawing.Size(163, 22);
			this.tsmiCUZoom50.Text = "50%";
			this.tsmiCUZoom50.Click += new System.EventHandler(this.tsmiZoom50_Click);
			// 
			// tsmiCUZoom75
			// 
			this.tsmiCUZoom75.Name = "tsmiCUZoom75";
			this.tsmiCUZoom75.Size = new System.Drawing.Size(163, 22);
			this.tsmiCUZoom75.Text = "75%";
			this.tsmiCUZoom75.Click += new System.EventHandler(this.tsmiZoom75_Click);
			// 
			// tsmiCUZoom100
			// 
			this.tsmiCUZoom100.Checked = true;
			this.tsmiCUZoom100.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmiCUZoom100.Name = "tsmiCUZoom100";
			this.tsmiCUZoom100.Size = new System.Drawing.Size(163, 22);
			this.tsmiCUZoom100.Text = "100%";
			this.tsmiCUZoom100.Click += new System.EventHandler(this.tsmiZoom100_Click);
			// 
			// tsmiCUZoom150
			// 
			this.tsmiCUZoom150.Name = "tsmiCUZoom150";
			this.tsmiCUZoom150.Size = new System.Drawing.Size(163, 22);
			this.tsmiCUZoom150.Text = "150%";
			this.tsmiCUZoom150.Click += new System.EventHandler(this.tsmiZoom150_Click);
			// 
			// tsmiCUZoom200
			// 
			this.tsmiCUZoom200.Name = "tsmiCUZoom200";
			this.tsmiCUZoom200.Size = new System.Drawing.Size(163, 22);
			this.tsmiCUZoom200.Text = "200%";
			this.tsmiCUZoom200.Click += new System.EventHandler(this.tsmiZoom200_Click);
			// 
			// tsmiCUZoomPer
			// 
			this.tsmiCUZoomPer.Name = "tsmiCUZoomPer";
			this.tsmiCUZoomPer.Size = new System.Drawing.Size(163, 22);
			this.tsmiCUZoomPer.Text = "Personalizado...";
			this.tsmiCUZoomPer.Click += new System.EventHandler(this.tsmiZoomPer_Click);
			// 
			// scProyecto1
			// 
			this.scProyecto1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.scProyecto1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scProyecto1.Location = new System.Drawing.Point(0, 49);
			this.scProyecto1.Name = "scProyecto1";
			// 
			// scProyecto1.Panel1
			// 
			this.scProyecto1.Panel1.Controls.Add(this.tvModelo);
			this.scProyecto1.Panel1.Controls.Add(this.tsModeloD);
			this.scProyecto1.Panel1.Controls.Add(this.tsModeloCU);
			this.scProyecto1.Panel1.Controls.Add(this.pnlModelo);
			this.scProyecto1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.scProyecto1_Panel1_Paint);
			// 
			// scProyecto1.Panel2
			// 
			this.scProyecto1.Panel2.Controls.Add(this.scProyecto2);
			this.scProyecto1.Size = new System.Drawing.Size(974, 630);
			this.scProyecto1.SplitterDistance = 237;
			this.scProyecto1.SplitterWidth = 2;
			this.scProyecto1.TabIndex = 5;
			this.scProyecto1.Visible = false;
			this.scProyecto1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scProyecto1_SplitterMoved);
			// 
			// tvModelo
			// 
			this.tvModelo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvModelo.ImageIndex = 0;
			this.tvModelo.ImageList = this.ilModeloArbol;
			this.tvModelo.Location = new System.Drawing.Point(0, 22);
			this.tvModelo.Name = "tvModelo";
			this.tvModelo.SelectedImageIndex = 0;
			this.tvModelo.Size = new System.Drawing.Size(233, 554);
			this.tvModelo.TabIndex = 3;
			this.tvModelo.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.tvModelo_MouseWheel);
			this.tvModelo.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvModelo_NodeMouseClick);
			this.tvModelo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvModelo_KeyDown);
			// 
			// tsModeloD
			// 
			this.tsModeloD.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tsModeloD.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsModeloD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddPaqueteD,
            this.tsbAddClase,
            this.tsbAddRelacionD,
            this.tsbAddAtributo,
            this.toolStripSeparator1,
            this.tsbArribaD,
            this.tsbAbajoD,
            this.toolStripSeparator2,
            this.tsbEliminarD});
			this.tsModeloD.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tsModeloD.Location = new System.Drawing.Point(0, 576);
			this.tsModeloD.Name = "tsModeloD";
			this.tsModeloD.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsModeloD.Size = new System.Drawing.Size(233, 25);
			this.tsModeloD.TabIndex = 5;
			this.tsModeloD.Text = "toolStrip1";
			// 
			// tsbAddPaqueteD
			// 
			this.tsbAddPaqueteD.AutoSize = false;
			this.tsbAddPaqueteD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddPaqueteD.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddPaqueteD.Image")));
			this.tsbAddPaqueteD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddPaqueteD.Name = "tsbAddPaqueteD";
			this.tsbAddPaqueteD.Size = new System.Drawing.Size(22, 22);
			this.tsbAddPaqueteD.Text = "toolStripButton2";
			this.tsbAddPaqueteD.ToolTipText = "Nuevo paquete";
			this.tsbAddPaqueteD.Click += new System.EventHandler(this.tsbAddPaqueteD_Click);
			// 
			// tsbAddClase
			// 
			this.tsbAddClase.AutoSize = false;
			this.tsbAddClase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddClase.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddClase.Image")));
			this.tsbAddClase.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddClase.Name = "tsbAddClase";
			this.tsbAddClase.Size = new System.Drawing.Size(22, 22);
			this.tsbAddClase.Text = "toolStripButton1";
			this.tsbAddClase.ToolTipText = "Nueva clase";
			this.tsbAddClase.Click += new System.EventHandler(this.tsbAddClase_Click);
			// 
			// tsbAddRelacionD
			// 
			this.tsbAddRelacionD.AutoSize = false;
			this.tsbAddRelacionD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddRelacionD.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddRelacionD.Image")));
			this.tsbAddRelacionD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddRelacionD.Name = "tsbAddRelacionD";
			this.tsbAddRelacionD.Size = new System.Drawing.Size(22, 22);
			this.tsbAddRelacionD.Text = "toolStripButton1";
			this.tsbAddRelacionD.ToolTipText = "Nueva relación";
			this.tsbAddRelacionD.Click += new System.EventHandler(this.tsbAddRelacionD_Click);
			// 
			// tsbAddAtributo
			// 
			this.tsbAddAtributo.AutoSize = false;
			this.tsbAddAtributo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddAtributo.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddAtributo.Image")));
			this.tsbAddAtributo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddAtributo.Name = "tsbAddAtributo";
			this.tsbAddAtributo.Size = new System.Drawing.Size(22, 22);
			this.tsbAddAtributo.Text = "toolStripButton1";
			this.tsbAddAtributo.ToolTipText = "Nuevo atributo";
			this.tsbAddAtributo.Click += new System.EventHandler(this.tsbAddAtributo_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbArribaD
			// 
			this.tsbArribaD.AutoSize = false;
			this.tsbArribaD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbArribaD.Image = ((System.Drawing.Image)(resources.GetObject("tsbArribaD.Image")));
			this.tsbArribaD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbArribaD.Name = "tsbArribaD";
			this.tsbArribaD.Size = new System.Drawing.Size(22, 22);
			this.tsbArribaD.Text = "toolStripButton1";
			this.tsbArribaD.ToolTipText = "Desplazar hacia arriba";
			this.tsbArribaD.Click += new System.EventHandler(this.tsbArribaD_Click);
			// 
			// tsbAbajoD
			// 
			this.tsbAbajoD.AutoSize = false;
			this.tsbAbajoD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAbajoD.Image = ((System.Drawing.Image)(resources.GetObject("tsbAbajoD.Image")));
			this.tsbAbajoD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAbajoD.Name = "tsbAbajoD";
			this.tsbAbajoD.Size = new System.Drawing.Size(22, 22);
			this.tsbAbajoD.Text = "toolStripButton1";
			this.tsbAbajoD.ToolTipText = "Desplazar hacia abajo";
			this.tsbAbajoD.Click += new System.EventHandler(this.tsbAbajoD_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbEliminarD
			// 
			this.tsbEliminarD.AutoSize = false;
			this.tsbEliminarD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbEliminarD.Image = ((System.Drawing.Image)(resources.GetObject("tsbEliminarD.Image")));
			this.tsbEliminarD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbEliminarD.Name = "tsbEliminarD";
			this.tsbEliminarD.Size = new System.Drawing.Size(22, 22);
			this.tsbEliminarD.Text = "toolStripButton1";
			this.tsbEliminarD.ToolTipText = "Eliminar elemento";
			this.tsbEliminarD.Click += new System.EventHandler(this.tsbEliminarD_Click);
			// 
			// tsModeloCU
			// 
			this.tsModeloCU.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsModeloCU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddPaqueteCU,
            this.tsbAddActor,
            this.tsbAddCasoUso,
            this.tsbAddRelacionCU,
            this.toolStripSeparator3,
            this.tsbArribaCU,
            this.tsbAbajoCU,
            this.toolStripSeparator4,
            this.tsbEliminarCU});
			this.tsModeloCU.Location = new System.Drawing.Point(0, 601);
			this.tsModeloCU.Name = "tsModeloCU";
			this.tsModeloCU.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsModeloCU.Size = new System.Drawing.Size(233, 25);
			this.tsModeloCU.TabIndex = 4;
			this.tsModeloCU.Text = "toolStrip1";
			// 
			// tsbAddPaqueteCU
			// 
			this.tsbAddPaqueteCU.AutoSize = false;
			this.tsbAddPaqueteCU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddPaqueteCU.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddPaqueteCU.Image")));
			this.tsbAddPaqueteCU.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddPaqueteCU.Name = "tsbAddPaqueteCU";
			this.tsbAddPaqueteCU.Size = new System.Drawing.Size(22, 22);
			this.tsbAddPaqueteCU.Text = "toolStripButton1";
			this.tsbAddPaqueteCU.ToolTipText = "Nuevo paquete";
			this.tsbAddPaqueteCU.Click += new System.EventHandler(this.tsbAddPaqueteCU_Click);
			// 
			// tsbAddActor
			// 
			this.tsbAddActor.AutoSize = false;
			this.tsbAddActor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddActor.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddActor.Image")));
			this.tsbAddActor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddActor.Name = "tsbAddActor";
			this.tsbAddActor.Size = new System.Drawing.Size(22, 22);
			this.tsbAddActor.Text = "toolStripButton1";
			this.tsbAddActor.ToolTipText = "Nuevo actor";
			this.tsbAddActor.Click += new System.EventHandler(this.tsbAddActor_Click);
			// 
			// tsbAddCasoUso
			// 
			this.tsbAddCasoUso.AutoSize = false;
			this.tsbAddCasoUso.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddCasoUso.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddCasoUso.Image")));
			this.tsbAddCasoUso.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddCasoUso.Name = "tsbAddCasoUso";
			this.tsbAddCasoUso.Size = new System.Drawing.Size(22, 22);
			this.tsbAddCasoUso.Text = "toolStripButton1";
			this.tsbAddCasoUso.ToolTipText = "Nuevo caso de uso";
			this.tsbAddCasoUso.Click += new System.EventHandler(this.tsbAddCasoUso_Click);
			// 
			// tsbAddRelacionCU
			// 
			this.tsbAddRelacionCU.AutoSize = false;
			this.tsbAddRelacionCU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddRelacionCU.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddRelacionCU.Image")));
			this.tsbAddRelacionCU.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddRelacionCU.Name = "tsbAddRelacionCU";
			this.tsbAddRelacionCU.Size = new System.Drawing.Size(22, 22);
			this.tsbAddRelacionCU.Text = "toolStripButton1";
			this.tsbAddRelacionCU.ToolTipText = "Nueva relación";
			this.tsbAddRelacionCU.Click += new System.EventHandler(this.tsbAddRelacionCU_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbArribaCU
			// 
			this.tsbArribaCU.AutoSize = false;
			this.tsbArribaCU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbArribaCU.Image = ((System.Drawing.Image)(resources.GetObject("tsbArribaCU.Image")));
			this.tsbArribaCU.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbArribaCU.Name = "tsbArribaCU";
			this.tsbArribaCU.Size = new System.Drawing.Size(22, 22);
			this.tsbArribaCU.Text = "toolStripButton1";
			this.tsbArribaCU.ToolTipText = "Desplazar hacia arriba";
			this.tsbArribaCU.Click += new System.EventHandler(this.tsbArribaCU_Click);
			// 
			// tsbAbajoCU
			// 
			this.tsbAbajoCU.AutoSize = false;
			this.tsbAbajoCU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAbajoCU.Image = ((System.Drawing.Image)(resources.GetObject("tsbAbajoCU.Image")));
			this.tsbAbajoCU.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAbajoCU.Name = "tsbAbajoCU";
			this.tsbAbajoCU.Size = new System.Drawing.Size(22, 22);
			this.tsbAbajoCU.Text = "toolStripButton1";
			this.tsbAbajoCU.ToolTipText = "Desplazar hacia abajo";
			this.tsbAbajoCU.Click += new System.EventHandler(this.tsbAbajoCU_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbEliminarCU
			// 
			this.tsbEliminarCU.AutoSize = false;
			this.tsbEliminarCU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbEliminarCU.Image = ((System.Drawing.Image)(resources.GetObject("tsbEliminarCU.Image")));
			this.tsbEliminarCU.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbEliminarCU.Name = "tsbEliminarCU";
			this.tsbEliminarCU.Size = new System.Drawing.Size(22, 22);
			this.tsbEliminarCU.Text = "toolStripButton1";
			this.tsbEliminarCU.ToolTipText = "Eliminar elemento";
			this.tsbEliminarCU.Click += new System.EventHandler(this.tsbEliminarCU_Click);
			// 
			// pnlModelo
			// 
			this.pnlModelo.BackColor = System.Drawing.Color.LightSteelBlue;
			this.pnlModelo.Controls.Add(this.btnModeloX);
			this.pnlModelo.Controls.Add(this.lblModelo);
			this.pnlModelo.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlModelo.Location = new System.Drawing.Point(0, 0);
			this.pnlModelo.Name = "pnlModelo";
			this.pnlModelo.Size = new System.Drawing.Size(233, 22);
			this.pnlModelo.TabIndex = 2;
			// 
			// btnModeloX
			// 
			this.btnModeloX.BackColor = System.Drawing.Color.Red;
			this.btnModeloX.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnModeloX.ForeColor = System.Drawing.Color.White;
			this.btnModeloX.Location = new System.Drawing.Point(120, 0);
			this.btnModeloX.Name = "btnModeloX";
			this.btnModeloX.Size = new System.Drawing.Size(19, 21);
			this.btnModeloX.TabIndex = 1;
			this.btnModeloX.TabStop = false;
			this.btnModeloX.Text = "X";
			this.btnModeloX.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnModeloX.UseVisualStyleBackColor = false;
			this.btnModeloX.Click += new System.EventHandler(this.btnModeloX_Click);
			// 
			// lblModelo
			// 
			this.lblModelo.AutoSize = true;
			this.lblModelo.BackColor = System.Drawing.Color.LightSteelBlue;
			this.lblModelo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblModelo.ForeColor = System.Drawing.Color.Black;
			this.lblModelo.Location = new System.Drawing.Point(9, 2);
			this.lblModelo.Name = "lblModelo";
			this.lblModelo.Size = new System.Drawing.Size(114, 15);
			this.lblModelo.TabIndex = 0;
			this.lblModelo.Text = "Modelo de dominio";
			// 
			// scProyecto2
			// 
			this.scProyecto2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.scProyecto2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scProyecto2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.scProyecto2.Location = new System.Drawing.Point(0, 0);
			this.scProyecto2.Name = "scProyecto2";
			// 
			// scProyecto2.Panel1
			// 
			this.scProyecto2.Panel1.Controls.Add(this.scProyecto3);
			// 
			// scProyecto2.Panel2
			// 
			this.scProyecto2.Panel2.Controls.Add(this.pgPropiedades);
			this.scProyecto2.Panel2.Controls.Add(this.pnlCabPropiedades);
			this.scProyecto2.Panel2.Controls.Add(this.pnlPropiedades);
			this.scProyecto2.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.scProyecto2_Panel2_Paint);
			this.scProyecto2.Size = new System.Drawing.Size(735, 630);
			this.scProyecto2.SplitterDistance = 494;
			this.scProyecto2.SplitterWidth = 2;
			this.scProyecto2.TabIndex = 0;
			this.scProyecto2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scProyecto2_SplitterMoved);
			// 
			// scProyecto3
			// 
			this.scProyecto3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.scProyecto3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scProyecto3.Location = new System.Drawing.Point(0, 0);
			this.scProyecto3.Name = "scProyecto3";
			this.scProyecto3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scProyecto3.Panel1
			// 
			this.scProyecto3.Panel1.Controls.Add(this.pnlContenedor);
			this.scProyecto3.Panel1.Controls.Add(this.pnlDiagrama);
			this.scProyecto3.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.scProyecto3_Panel1_Paint);
			// 
			// scProyecto3.Panel2
			// 
			this.scProyecto3.Panel2.Controls.Add(this.tbConsola);
			this.scProyecto3.Panel2.Controls.Add(this.pnlConsola);
			this.scProyecto3.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.scProyecto3_Panel2_Paint);
			this.scProyecto3.Size = new System.Drawing.Size(494, 630);
			this.scProyecto3.SplitterDistance = 552;
			this.scProyecto3.SplitterWidth = 2;
			this.scProyecto3.TabIndex = 0;
			this.scProyecto3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scProyecto3_SplitterMoved);
			// 
			// pnlContenedor
			// 
			this.pnlContenedor.AutoScroll = true;
			this.pnlContenedor.AutoScrollMinSize = new System.Drawing.Size(1, 1);
			this.pnlContenedor.BackColor = System.Drawing.Color.Transparent;
			this.pnlContenedor.Controls.Add(this.pDiagrama);
			this.pnlContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContenedor.Location = new System.Drawing.Point(0, 22);
			this.pnlContenedor.Name = "pnlContenedor";
			this.pnlContenedor.Size = new System.Drawing.Size(490, 526);
			this.pnlContenedor.TabIndex = 3;
			// 
			// pDiagrama
			// 
			this.pDiagrama.BackColor = System.Drawing.Color.White;
			this.pDiagrama.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pDiagrama.Location = new System.Drawing.Point(-1, 0);
			this.pDiagrama.Name = "pDiagrama";
			this.pDiagrama.Size = new System.Drawing.Size(2048, 2048);
			this.pDiagrama.TabIndex = 0;
			this.pDiagrama.Paint += new System.Windows.Forms.PaintEventHandler(this.pDiagrama_Paint);
			this.pDiagrama.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pDiagrama_MouseMove);
			this.pDiagrama.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pDiagrama_MouseDoubleClick);
			this.pDiagrama.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pDiagrama_MouseDown);
			this.pDiagrama.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pDiagrama_MouseUp);
			// 
			// pnlDiagrama
			// 
			this.pnlDiagrama.BackColor = System.Drawing.Color.LightSteelBlue;
			this.pnlDiagrama.Controls.Add(this.btnDiagramaX);
			this.pnlDiagrama.Controls.Add(this.lblDiagrama);
			this.pnlDiagrama.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlDiagrama.Location = new System.Drawing.Point(0, 0);
			this.pnlDiagrama.Name = "pnlDiagrama";
			this.pnlDiagrama.Size = new System.Drawing.Size(490, 22);
			this.pnlDiagrama.TabIndex = 2;
			// 
			// btnDiagramaX
			// 
			this.btnDiagramaX.BackColor = System.Drawing.Color.Red;
			this.btnDiagramaX.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDiagramaX.ForeColor = System.Drawing.Color.White;
			this.btnDiagramaX.Location = new System.Drawing.Point(120, 0);
			this.btnDiagramaX.Name = "btnDiagramaX";
			this.btnDiagramaX.Size = new System.Drawing.Size(19, 21);
			this.btnDiagramaX.TabIndex = 1;
			this.btnDiagramaX.TabStop = false;
			this.btnDiagramaX.Text = "X";
			this.btnDiagramaX.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnDiagramaX.UseVisualStyleBackColor = false;
			this.btnDiagramaX.Click += new System.EventHandler(this.btnDiagramaX_Click);
			// 
			// lblDiagrama
			// 
			this.lblDiagrama.AutoSize = true;
			this.lblDiagrama.BackColor = System.Drawing.Color.LightSteelBlue;
			this.lblDiagrama.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDiagrama.ForeColor = System.Drawing.Color.Black;
			this.lblDiagrama.Location = new System.Drawing.Point(9, 2);
			this.lblDiagrama.Name = "lblDiagrama";
			this.lblDiagrama.Size = new System.Drawing.Size(62, 15);
			this.lblDiagrama.TabIndex = 0;
			this.lblDiagrama.Text = "Diagrama";
			// 
			// tbConsola
			// 
			this.tbConsola.BackColor = System.Drawing.Color.White;
			this.tbConsola.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbConsola.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbConsola.Location = new System.Drawing.Point(0, 22);
			this.tbConsola.Multiline = true;
			this.tbConsola.Name = "tbConsola";
			this.tbConsola.ReadOnly = true;
			this.tbConsola.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbConsola.Size = new System.Drawing.Size(490, 50);
			this.tbConsola.TabIndex = 4;
			// 
			// pnlConsola
			// 
			this.pnlConsola.BackColor = System.Drawing.Color.LightSteelBlue;
			this.pnlConsola.Controls.Add(this.btnConsolaX);
			this.pnlConsola.Controls.Add(this.lblConsola);
			this.pnlConsola.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlConsola.Location = new System.Drawing.Point(0, 0);
			this.pnlConsola.Name = "pnlConsola";
			this.pnlConsola.Size = new System.Drawing.Size(490, 22);
			this.pnlConsola.TabIndex = 3;
			// 
			// btnConsolaX
			// 
			this.btnConsolaX.BackColor = System.Drawing.Color.Red;
			this.btnConsolaX.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConsolaX.ForeColor = System.Drawing.Color.White;
			this.btnConsolaX.Location = new System.Drawing.Point(120, 0);
			this.btnConsolaX.Name = "btnConsolaX";
			this.btnConsolaX.Size = new System.Drawing.Size(19, 21);
			this.btnConsolaX.TabIndex = 1;
			this.btnConsolaX.TabStop = false;
			this.btnConsolaX.Text = "X";
			this.btnConsolaX.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnConsolaX.UseVisualStyleBackColor = false;
			this.btnConsolaX.Click += new System.EventHandler(this.btnConsolaX_Click);
			// 
			// lblConsola
			// 
			this.lblConsola.AutoSize = true;
			this.lblConsola.BackColor = System.Drawing.Color.LightSteelBlue;
			this.lblConsola.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConsola.ForeColor = System.Drawing.Color.Black;
			this.lblConsola.Location = new System.Drawing.Point(9, 2);
			this.lblConsola.Name = "lblConsola";
			this.lblConsola.Size = new System.Drawing.Size(52, 15);
			this.lblConsola.TabIndex = 0;
			this.lblConsola.Text = "Consola";
			// 
			// pgPropiedades
			// 
			this.pgPropiedades.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgPropiedades.Location = new System.Drawing.Point(0, 82);
			this.pgPropiedades.Name = "pgPropiedades";
			this.pgPropiedades.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.pgPropiedades.Size = new System.Drawing.Size(235, 544);
			this.pgPropiedades.TabIndex = 5;
			this.pgPropiedades.ToolbarVisible = false;
			this.pgPropiedades.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgPropiedades_PropertyValueChanged);
			this.pgPropiedades.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.pgPropiedades_SelectedGridItemChanged);
			// 
			// pnlCabPropiedades
			// 
			this.pnlCabPropiedades.Controls.Add(this.lblTipo);
			this.pnlCabPropiedades.Controls.Add(this.lblNombre);
			this.pnlCabPropiedades.Controls.Add(this.pbTipo);
			this.pnlCabPropiedades.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlCabPropiedades.Location = new System.Drawing.Point(0, 22);
			this.pnlCabPropiedades.Name = "pnlCabPropiedades";
			this.pnlCabPropiedades.Size = new System.Drawing.Size(235, 60);
			this.pnlCabPropiedades.TabIndex = 6;
			// 
			// lblTipo
			// 
			this.lblTipo.BackColor = System.Drawing.Color.White;
			this.lblTipo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipo.Location = new System.Drawing.Point(51, 32);
			this.lblTipo.Name = "lblTipo";
			this.lblTipo.Size = new System.Drawing.Size(134, 16);
			this.lblTipo.TabIndex = 1;
			this.lblTipo.Text = "[Tipo]";
			// 
			// lblNombre
			// 
			this.lblNombre.BackColor = System.Drawing.Color.White;
			this.lblNombre.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(51, 12);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(134, 19);
			this.lblNombre.TabIndex = 1;
			this.lblNombre.Text = "Nombre";
			// 
			// pbTipo
			// 
			this.pbTipo.BackColor = System.Drawing.Color.White;
			this.pbTipo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbTipo.Location = new System.Drawing.Point(8, 12);
			this.pbTipo.Name = "pbTipo";
			this.pbTipo.Padding = new System.Windows.Forms.Padding(5);
			this.pbTipo.Size = new System.Drawing.Size(37, 36);
			this.pbTipo.TabIndex = 0;
			this.pbTipo.TabStop = false;
			// 
			// pnlPropiedades
			// 
			this.pnlPropiedades.BackColor = System.Drawing.Color.LightSteelBlue;
			this.pnlPropiedades.Controls.Add(this.btnPropiedadesX);
			this.pnlPropiedades.Controls.Add(this.lblPropiedades);
			this.pnlPropiedades.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlPropiedades.Location = new System.Drawing.Point(0, 0);
			this.pnlPropiedades.Name = "pnlPropiedades";
			this.pnlPropiedades.Size = new System.Drawing.Size(235, 22);
			this.pnlPropiedades.TabIndex = 4;
			// 
			// btnPropiedadesX
			// 
			this.btnPropiedadesX.BackColor = System.Drawing.Color.Red;
			this.btnPropiedadesX.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPropiedadesX.ForeColor = System.Drawing.Color.White;
			this.btnPropiedadesX.Location = new System.Drawing.Point(120, 0);
			this.btnPropiedadesX.Name = "btnPropiedadesX";
			this.btnPropiedadesX.Size = new System.Drawing.Size(19, 21);
			this.btnPropiedadesX.TabIndex = 1;
			this.btnPropiedadesX.TabStop = false;
			this.btnPropiedadesX.Text = "X";
			this.btnPropiedadesX.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnPropiedadesX.UseVisualStyleBackColor = false;
			this.btnPropiedadesX.Click += new System.EventHandler(this.btnPropiedadesX_Click);
			// 
			// lblPropiedades
			// 
			this.lblPropiedades.AutoSize = true;
			this.lblPropiedades.BackColor = System.Drawing.Color.LightSteelBlue;
			this.lblPropiedades.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPropiedades.ForeColor = System.Drawing.Color.Black;
			this.lblPropiedades.Location = new System.Drawing.Point(9, 2);
			this.lblPropiedades.Name = "lblPropiedades";
			this.lblPropiedades.Size = new System.Drawing.Size(77, 15);
			this.lblPropiedades.TabIndex = 0;
			this.lblPropiedades.Text = "Propiedades";
			// 
			// frmPrincipal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(974, 701);
			this.Controls.Add(this.scProyecto1);
			this.Controls.Add(this.ssEstado);
			this.Controls.Add(this.tsHerramientas);
			this.Controls.Add(this.msPrincipal);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.msPrincipal;
			this.Name = "frmPrincipal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Software Engineering Tutor";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmPrincipal_Paint);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrincipal_FormClosing);
			this.msPrincipal.ResumeLayout(false);
			this.msPrincipal.PerformLayout();
			this.tsHerramientas.ResumeLayout(false);
			this.tsHerramientas.PerformLayout();
			this.ssEstado.ResumeLayout(false);
			this.ssEstado.PerformLayout();
			this.cmsDiagramaDominio.ResumeLayout(false);
			this.cmsDiagramaCasosUso.ResumeLayout(false);
			this.scProyecto1.Panel1.ResumeLayout(false);
			this.scProyecto1.Panel1.PerformLayout();
			this.scProyecto1.Panel2.ResumeLayout(false);
			this.scProyecto1.ResumeLayout(false);
			this.tsModeloD.ResumeLayout(false);
			this.tsModeloD.PerformLayout();
			this.tsModeloCU.ResumeLayout(false);
			this.tsModeloCU.PerformLayout();
			this.pnlModelo.ResumeLayout(false);
			this.pnlModelo.PerformLayout();
			this.scProyecto2.Panel1.ResumeLayout(false);
			this.scProyecto2.Panel2.ResumeLayout(false);
			this.scProyecto2.ResumeLayout(false);
			this.scProyecto3.Panel1.ResumeLayout(false);
			this.scProyecto3.Panel2.ResumeLayout(false);
			this.scProyecto3.Panel2.PerformLayout();
			this.scProyecto3.ResumeLayout(false);
			this.pnlContenedor.ResumeLayout(false);
			this.pnlDiagrama.ResumeLayout(false);
			this.pnlDiagrama.PerformLayout();
			this.pnlConsola.ResumeLayout(false);
			this.pnlConsola.PerformLayout();
			this.pnlCabPropiedades.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbTipo)).EndInit();
			this.pnlPropiedades.ResumeLayout(false);
			this.pnlPropiedades.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
