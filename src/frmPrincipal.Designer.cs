namespace SET
{
    public partial class frmPrincipal : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip msPrincipal;
        private System.Windows.Forms.ToolStripMenuItem archivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miNuevoProyecto;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem miAbrirProyecto;
        private System.Windows.Forms.ToolStripMenuItem miCerrarProyecto;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem miGuardarProyecto;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem miSalir;
        private System.Windows.Forms.ToolStripMenuItem miProyecto;
        private System.Windows.Forms.ToolStripMenuItem miPropiedades;
        private System.Windows.Forms.ToolStripMenuItem ayudaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miAcercaDe;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem miExportar;
        private System.Windows.Forms.ToolStripMenuItem miPlantilla;
        private System.Windows.Forms.ToolStripMenuItem miVer;
        private System.Windows.Forms.ToolStripMenuItem miProyectoD;
        private System.Windows.Forms.ToolStripMenuItem miProyectoCU;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem miVerModelo;
        private System.Windows.Forms.ToolStripMenuItem miVerPropiedades;
        private System.Windows.Forms.ToolStripMenuItem miVerDiagrama;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem miVerAsistente;
        private System.Windows.Forms.ToolStrip tsHerramientas;
        private System.Windows.Forms.ToolStripButton tsbNuevo;
        private System.Windows.Forms.StatusStrip ssEstado;
        private System.Windows.Forms.ToolStripStatusLabel tssInfo;
        private DBSplitContainer scProyecto1;
        private DBSplitContainer scProyecto2;
        private DBSplitContainer scProyecto3;
        private System.Windows.Forms.ImageList ilModeloArbol;
        private System.Windows.Forms.ToolStripMenuItem miVerConsola;
        private System.Windows.Forms.Panel pnlModelo;
        private System.Windows.Forms.Button btnModeloX;
        private System.Windows.Forms.Label lblModelo;
        private System.Windows.Forms.Panel pnlDiagrama;
        private System.Windows.Forms.Button btnDiagramaX;
        private System.Windows.Forms.Label lblDiagrama;
        private System.Windows.Forms.Panel pnlConsola;
        private System.Windows.Forms.Button btnConsolaX;
        private System.Windows.Forms.Label lblConsola;
        private System.Windows.Forms.Panel pnlPropiedades;
        private System.Windows.Forms.Button btnPropiedadesX;
        private System.Windows.Forms.Label lblPropiedades;
        private System.Windows.Forms.TextBox tbConsola;
        private System.Windows.Forms.ToolStrip tsModeloD;
        private System.Windows.Forms.ToolStripButton tsbAddPaqueteD;
        private System.Windows.Forms.ToolStrip tsModeloCU;
        private System.Windows.Forms.ToolStripButton tsbAddPaqueteCU;
        private System.Windows.Forms.TreeView tvModelo;
        private DBPanel pnlContenedor;
        private DBPanel pDiagrama;
        private System.Windows.Forms.ToolStripButton tsbAddClase;
        private System.Windows.Forms.ToolStripButton tsbAddRelacionD;
        private System.Windows.Forms.ToolStripButton tsbAddAtributo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbArribaD;
        private System.Windows.Forms.ToolStripButton tsbAbajoD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbEliminarD;
        private System.Windows.Forms.ToolStripButton tsbAddActor;
        private System.Windows.Forms.ToolStripButton tsbAddCasoUso;
        private System.Windows.Forms.ToolStripButton tsbAddRelacionCU;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbArribaCU;
        private System.Windows.Forms.ToolStripButton tsbAbajoCU;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbEliminarCU;
        private System.Windows.Forms.PropertyGrid pgPropiedades;
        private System.Windows.Forms.Panel pnlCabPropiedades;
        private System.Windows.Forms.PictureBox pbTipo;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.ToolStripMenuItem miGuardarProyectoComo;
        private System.Windows.Forms.Timer tmrAutoguardado;
        private System.Windows.Forms.ContextMenuStrip cmsDiagramaDominio;
        private System.Windows.Forms.ToolStripMenuItem tsmiNuevaClase;
        private System.Windows.Forms.ToolStripMenuItem tsmiNuevaRelacionD;
        private System.Windows.Forms.ToolStripMenuItem tsmiEspecificoD;
        private System.Windows.Forms.ToolStripSeparator tssSeparadorD;
        private System.Windows.Forms.ToolStripMenuItem tsmiEliminarD;
        private System.Windows.Forms.ToolStripMenuItem tsmiEspecifico2D;
        private System.Windows.Forms.ToolStripButton tsbAbrir;
        private System.Windows.Forms.ToolStripMenuItem miInforme;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem miPreferencias;
        private System.Windows.Forms.ToolStripButton tsbGuardar;
        private System.Windows.Forms.ToolStripButton tsbPreferencias;
        private System.Windows.Forms.ToolStripButton tsbPropiedades;
        private System.Windows.Forms.ToolStripButton tsbDominio;
        private System.Windows.Forms.ToolStripButton tsbCasosUso;
        private System.Windows.Forms.ToolStripButton tsbGenerarPlantilla;
        private System.Windows.Forms.ToolStripButton tsbGenerarInforme;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbVerModelo;
        private System.Windows.Forms.ToolStripButton tsbVerPropiedades;
        private System.Windows.Forms.ToolStripButton tsbVerDiagrama;
        private System.Windows.Forms.ToolStripButton tsbVerConsola;
        private System.Windows.Forms.ToolStripButton tsbAsistente;
        private System.Windows.Forms.ToolStripMenuItem miExportarImagen;
        private System.Windows.Forms.ToolStripMenuItem miExportarXMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ContextMenuStrip cmsDiagramaCasosUso;
        private System.Windows.Forms.ToolStripMenuItem tsmiNuevoActor;
        private System.Windows.Forms.ToolStripMenuItem tsmiNuevoCasoUso;
        private System.Windows.Forms.ToolStripMenuItem tsmiEliminarCU;
        private System.Windows.Forms.ToolStripMenuItem tsmiNuevaRelacionCU;
        private System.Windows.Forms.ToolStripSeparator tssSeparadorCU;
        private System.Windows.Forms.ToolStripMenuItem tsmiEspecificoCU;
        private System.Windows.Forms.ToolStripMenuItem tsmiPuntos;
        private System.Windows.Forms.ToolStripMenuItem miAyuda;
        private System.Windows.Forms.ToolStripMenuItem miWeb;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem tsmiDZoom;
        private System.Windows.Forms.ToolStripMenuItem tsmiDZoom50;
        private System.Windows.Forms.ToolStripMenuItem tsmiDZoom75;
        private System.Windows.Forms.ToolStripMenuItem tsmiDZoom100;
        private System.Windows.Forms.ToolStripMenuItem tsmiDZoom150;
        private System.Windows.Forms.ToolStripMenuItem tsmiDZoom200;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem tsmiCUZoom;
        private System.Windows.Forms.ToolStripMenuItem tsmiCUZoom50;
        private System.Windows.Forms.ToolStripMenuItem tsmiCUZoom75;
        private System.Windows.Forms.ToolStripMenuItem tsmiCUZoom100;
        private System.Windows.Forms.ToolStripMenuItem tsmiCUZoom150;
        private System.Windows.Forms.ToolStripMenuItem tsmiCUZoom200;
        private System.Windows.Forms.ToolStripMenuItem tsmiDZoomPer;
        private System.Windows.Forms.ToolStripMenuItem tsmiCUZoomPer;
        private System.Windows.Forms.HelpProvider hpAyuda;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbAcercaDe;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton tsbAyuda;
        private System.Windows.Forms.ToolStripMenuItem tsmiLienzo;

        private Proyecto pProyecto;
        private bool bProyectoAbierto;
        private AsistenteModelado astModelado;
        private System.Windows.Forms.TreeNode tnRaiz;
        private System.Windows.Forms.TreeNode tnSeleccionado;
        private System.Windows.Forms.TreeNode[] tnPaquetesD;
        private System.Windows.Forms.TreeNode[] tnClases;
        private System.Windows.Forms.TreeNode[] tnAtributos;
        private System.Windows.Forms.TreeNode[] tnRelacionesD;
        private System.Windows.Forms.TreeNode[] tnRelacionesDN;
        private System.Windows.Forms.TreeNode[] tnPaquetesCU;
        private System.Windows.Forms.TreeNode[] tnActores;
        private System.Windows.Forms.TreeNode[] tnCasosUso;
        private System.Windows.Forms.TreeNode[] tnRelacionesCU;
        private propPaquete pcPaqueteDominio;
        private propClase pcClase;
        private propAtributo pcAtributo;
        private propRelacionClase pcRelacionClase;
        private propRelacionClaseNaria pcRelacionClaseNaria;
        private propPaqueteCasosUso pcPaqueteCasosUso;
        private propActor pcActor;
        private propCasoUso pcCasoUso;
        private propRelacionCasoUso pcRelacionCasoUso;
        private bool bDiagramaClick;
        private int iDiagramaClickX;
        private int iDiagramaClickY;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
