/*
 * Declares the fields and disposal of a Windows Forms form. It holds fixed count and layout
 * constants, and fields for the panels, buttons, labels, list views, combo boxes, check boxes,
 * radio buttons, picture boxes, tab pages and web browser it uses. It also holds plain int, Point,
 * Size and array fields for its own state, and public delegate fields that outside code assigns so
 * it can be called. Dispose releases the component container, then lets the base Form release
 * itself. Only the constants and pProyecto have initializers, so every int starts at 0, the
 * arrays, container and delegates start null, and the Point and Size start empty.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SET
{
	/// <summary>
	/// Summary description for AsistenteModelado.
	/// </summary>
	public partial class AsistenteModelado : System.Windows.Forms.Form
	{
		/// <summary>
		/// Equals the number of Panel fields named with the pnl_ prefix, from pnl_0 through
		/// pnl_2_5; the panel1 to panel24 fields are not among them. A zero-based index over those
		/// 26 runs from 0 to 25.
		/// </summary>
		private const int NUM_PANELES= 26;
		/// <summary>
		/// As a Point, POS_X and POS_Y give (342, 30). A Size of TAM_X by TAM_Y, 440 by 374, placed
		/// at that point ends at x = 342 + 440 = 782 and y = 30 + 374 = 404.
		/// </summary>
		private const int POS_X= 342;
		private const int POS_Y= 30;
		private const int TAM_X= 440;
		private const int TAM_Y= 374;
		/// <summary>
		/// A zero-based index over these 12 categories runs from 0 to 11; an index of 12 is one
		/// past the last.
		/// </summary>
		private const int CTE_1_1_1_NUMCATEGORIAS= 12;
		/// <summary>
		/// Number of categories in step 1.1.2. A zero-based cursor over them runs from 0 to 5.
		/// </summary>
		private const int CTE_1_1_2_NUMCATEGORIAS= 6;
		/// <summary>
		/// With 16 entries, valid zero-based positions are 0 to 15.
		/// </summary>
		private const int CTE_1_2_NUMASOCIACIONES= 16;
		/// <summary>
		/// Three cases, so zero-based positions 0, 1 and 2.
		/// </summary>
		private const int CTE_1_5_NUMCASOS= 3;
		/// <summary>
		/// Four entries, positions 0 to 3. CTE_2_3_NUMPREGUNTAS has the same value but is a
		/// separate constant, so changing one leaves the other at 4.
		/// </summary>
		private const int CTE_2_1_NUMPREGUNTAS= 4;
		private const int CTE_2_3_NUMPREGUNTAS= 4;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnSiguiente;
		private System.Windows.Forms.Button btnAnterior;
		private System.Windows.Forms.Button btnCerrar;
		private System.Windows.Forms.Panel pnl_0;
		private System.Windows.Forms.Panel pnl_1;
		private System.Windows.Forms.Panel pnl_1_1;
		/// <summary>
		/// RadioButtons with AutoCheck at its default of true clear each other only when they share
		/// a parent container. rb_0_CasosUso and rb_0_Dominio therefore act as one choice only if
		/// both sit in the same panel.
		/// </summary>
		private System.Windows.Forms.RadioButton rb_0_CasosUso;
		private System.Windows.Forms.RadioButton rb_0_Dominio;
		private System.Windows.Forms.Panel pnl_1_1_1;
		private System.Windows.Forms.Panel pnl_1_2_a;
		private System.Windows.Forms.Panel pnl_1_3;
		private System.Windows.Forms.Panel pnl_1_4_a;
		private System.Windows.Forms.Panel pnl_1_6;
		private System.Windows.Forms.Panel pnl_2;
		private System.Windows.Forms.PictureBox pbPasos;
		private System.Windows.Forms.Panel pnl_2_1_a;
		private System.Windows.Forms.Panel pnl_2_2;
		private System.Windows.Forms.Panel pnl_2_3_a;
		private System.Windows.Forms.Panel pnl_2_4_a;
		private System.Windows.Forms.Panel pnl_2_4_b;
		private System.Windows.Forms.Panel pnl_2_4_c;

		// PROPIEDADES PRIVADAS
		private Proyecto pProyecto= null;
		/// <summary>
		/// Starts at 0 because it has no initializer; unlike the array and delegate fields, an int
		/// can never be null.
		/// </summary>
		private int iPasoActual;
		private int iSubsistema;
		/// <summary>
		/// Point and Size are value types, so pPos and sTam start as (0, 0) and 0 by 0 rather than
		/// null. Assigning them copies the whole value.
		/// </summary>
		private Point pPos;
		private Size sTam;
		// DELEGADOS
		public dlgtActualizacion ActualizacionVistas;
		public dlgtEscribirConsola EscribirConsola;
		public dlgtSeleccionar Seleccionar;
		public dlgtSeleccionarModelo SeleccionarModelo;
		public dlgtActualizarListaPaquetes ActualizarListaPaquetes;
		/// <summary>
		/// The same shared-parent rule as rb_0_CasosUso and rb_0_Dominio decides whether
		/// rb_1_1_MetodoA and rb_1_1_MetodoB exclude each other.
		/// </summary>
		private System.Windows.Forms.RadioButton rb_1_1_MetodoA;
		private System.Windows.Forms.RadioButton rb_1_1_MetodoB;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btn_1_1_1_Siguiente;
		private System.Windows.Forms.Button btn_1_1_1_Anterior;
		private System.Windows.Forms.Label lbl_1_1_1_Ejemplos;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Button btn_1_1_1_Add;
		private System.Windows.Forms.TextBox tb_1_1_1_Clase;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Panel pnl_1_1_2_a;
		// ACTUAL
		private int i_1_1_1_Actual;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btn_1_1_2_Add;
		private System.Windows.Forms.TextBox tb_1_1_2_Clase;
		private System.Windows.Forms.Label lbl_1_1_2_Ejemplos;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Button btn_1_1_2_Siguiente;
		private System.Windows.Forms.Button btn_1_1_2_Anterior;
		private System.Windows.Forms.ListView lv_1_1_2_Candidatas;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// An ImageList is a component, not a control, so it is not reached through the form's
		/// Controls collection. It is released with the form only if it was added to components.
		/// </summary>
		private System.Windows.Forms.ImageList ilElementos;
		// ACTUAL
		private int i_1_1_2_Actual;
		private System.Windows.Forms.Panel pnl_1_1_2_b;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lbl_1_1_2_Candidata;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Button btn_1_1_2_SigCandidato;
		private System.Windows.Forms.Button btn_1_1_2_AntCandidato;
		private System.Windows.Forms.Label lbl_1_1_2_Orden;
		/// <summary>
		/// A CheckedListBox keeps checked state apart from selection. CheckedItems and
		/// CheckedIndices list the ticked entries, while SelectedIndex is the one highlighted, and
		/// these can differ.
		/// </summary>
		private System.Windows.Forms.CheckedListBox clb_1_1_2_Propiedades;
		// ACTUAL
		private int i_1_1_2_Candidata;
		// ACTUAL
		private byte[] b_1_1_2_Propiedades;
		/// <summary>
		/// A ToolTip is a component like ilElementos. One instance can hold a different text for
		/// each control through SetToolTip.
		/// </summary>
		private System.Windows.Forms.ToolTip ttToolTip;
		private System.Windows.Forms.Panel pnl_1_2_b;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button btn_1_2_2_EstablecerAsociacion;
		private System.Windows.Forms.Label lbl_1_2_2_Ejemplo;
		private System.Windows.Forms.Label lbl_1_2_2_Asociacion;
		private System.Windows.Forms.Button btn_1_2_2_SiguienteTipo;
		private System.Windows.Forms.Button btn_1_2_2_AnteriorTipo;
		private System.Windows.Forms.Label lbl_1_2_2_Pareja;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label32;
		/// <summary>
		/// The cb_ prefix names both CheckBox and ComboBox fields in this class, so only the
		/// declared type tells which one a field is; this one is a CheckBox.
		/// </summary>
		private System.Windows.Forms.CheckBox cb_1_2_ClaseAsociacion;
		// ACTUAL
		private int i_1_2_Actual;
		// ACTUAL
		private int i_1_2_ClaseA;
		// ACTUAL
		private int i_1_2_ClaseB;
		private System.Windows.Forms.Button btn_1_1_2_Quitar;
		private System.Windows.Forms.Button btn_1_2_2_SiguientePareja;
		private System.Windows.Forms.Button btn_1_2_2_AnteriorPareja;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Button btn_1_3_Atributo;
		private System.Windows.Forms.TextBox tb_1_3_Atributo;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Button btn_1_3_Siguiente;
		private System.Windows.Forms.Button btn_1_3_Anterior;
		private System.Windows.Forms.Button btn_1_3_Clase;
		/// <summary>
		/// A ComboBox reports SelectedIndex -1 when nothing is chosen. With the DropDown style its
		/// Text can hold typed text that matches no item, so Text and SelectedItem can disagree.
		/// </summary>
		private System.Windows.Forms.ComboBox cb_1_3_Tipo;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cb_1_3_Visibilidad;
		private System.Windows.Forms.Label label42;
		// ACTUAL
		private int i_1_3_Clase;
		private System.Windows.Forms.Panel pnl_1_4_b;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.ComboBox cb_1_4_Superclase;
		private System.Windows.Forms.ComboBox cb_1_4_Subclase;
		private System.Windows.Forms.Button btn_1_4_Nueva;
		private System.Windows.Forms.Button btn_1_4_Existente;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.TextBox tb_1_4_Subclase;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Panel pnl_1_4_c;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.TextBox tb_1_4_Superclase;
		private System.Windows.Forms.Button btn_1_4_Establecer;
		private System.Windows.Forms.Label label64;
		private System.Windows.Forms.Label label65;
		/// <summary>
		/// A ListView with CheckBoxes off has no checked items; SelectedItems is empty when nothing
		/// is highlighted, so reading index 0 of it first needs a count test.
		/// </summary>
		private System.Windows.Forms.ListView lv_1_4_Subclases;
		private System.Windows.Forms.CheckBox cb_1_4_Abstracta;
		private System.Windows.Forms.Panel pnl_1_5_a;
		private System.Windows.Forms.Panel pnl_1_5_b;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Button btn_1_5_Establecer;
		private System.Windows.Forms.Label lbl_1_5_Ejemplo;
		private System.Windows.Forms.Label lbl_1_5_Descripcion;
		private System.Windows.Forms.Button btn_1_5_Siguiente;
		private System.Windows.Forms.Button btn_1_5_Anterior;
		private System.Windows.Forms.ComboBox cb_1_5_Partes;
		private System.Windows.Forms.ComboBox cb_1_5_Todo;
		private System.Windows.Forms.Label label76;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.RadioButton rb_1_5_Composicion;
		private System.Windows.Forms.RadioButton rb_1_5_Agregacion;
		// ACTUAL
		private int i_1_5_Actual;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.ComboBox cb_1_6_Paquete;
		private System.Windows.Forms.Button btn_1_6_Mover;
		private System.Windows.Forms.ListView lv_1_6_Clases;
		private System.Windows.Forms.Label label77;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox tb_1_6_Descripcion;
		private System.Windows.Forms.Label label78;
		private System.Windows.Forms.Button btn_1_2_2_InvertirPareja;
		private System.Windows.Forms.Panel pnl_2_1_b;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Button btn_2_1_Actor;
		private System.Windows.Forms.TextBox tb_2_1_Actor;
		private System.Windows.Forms.Label lbl_2_1_Pregunta2;
		private System.Windows.Forms.Label lbl_2_1_Pregunta1;
		private System.Windows.Forms.Label label89;
		private System.Windows.Forms.Button btn_2_1_Siguiente;
		private System.Windows.Forms.Button btn_2_1_Anterior;
		// ACTUAL
		private int i_2_1_Actual;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Button btn_2_2_Establecer;
		private System.Windows.Forms.Label label88;
		private System.Windows.Forms.ComboBox cb_2_2_Actor2;
		private System.Windows.Forms.ComboBox cb_2_2_Actor1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lbl_2_2_Mensaje;
		private System.Windows.Forms.Panel pnl_2_3_b;
		private System.Windows.Forms.TextBox tb_2_1_Descripcion;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Label label100;
		private System.Windows.Forms.Button btn_2_3_Gestion;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.RadioButton rb_2_3_CRUD;
		private System.Windows.Forms.RadioButton rb_2_3_Subsistema;
		private System.Windows.Forms.TextBox tb_2_3_Gestionar;
		private System.Windows.Forms.Label label101;
		private System.Windows.Forms.Label label99;
		private System.Windows.Forms.ComboBox cb_2_3_Actores;
		private System.Windows.Forms.Panel pnl_2_3_c;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Label label107;
		private System.Windows.Forms.Button btn_2_3_NuevoCasoUso;
		private System.Windows.Forms.Label lbl_2_3_Cuestion;
		private System.Windows.Forms.Button btn_2_3_SiguienteActor;
		private System.Windows.Forms.Button btn_2_3_SiguienteCuestion;
		private System.Windows.Forms.Button btn_2_3_AnteriorActor;
		private System.Windows.Forms.Button btn_2_3_AnteriorCuestion;
		private System.Windows.Forms.TextBox tb_2_3_CasoUso;
		// ACTUAL
		private int i_2_3_Actor;
		// ACTUAL
		private int i_2_3_Pregunta;
		private System.Windows.Forms.Panel pnl_2_5;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.TextBox tb_2_5_Descripcion;
		private System.Windows.Forms.ListView lv_2_5_CasosUso;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label102;
		private System.Windows.Forms.Label label103;
		private System.Windows.Forms.Button btn_2_5_Mover;
		private System.Windows.Forms.ComboBox cb_2_5_Subsistema;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.Button btn_2_4_Establecer;
		private System.Windows.Forms.ListView lv_2_4_CasosUso;
		private System.Windows.Forms.TextBox tb_2_4_CasoUso;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label108;
		private System.Windows.Forms.Panel panel21;
		private System.Windows.Forms.Button btn_2_4_Extension;
		private System.Windows.Forms.TextBox tb_2_4_CUExtensor;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label110;
		private System.Windows.Forms.ComboBox cb_2_4_CUBase;
		private System.Windows.Forms.TextBox tb_2_4_PuntoExtension;
		private System.Windows.Forms.Label label116;
		private System.Windows.Forms.Panel panel22;
		private System.Windows.Forms.ComboBox cb_2_4_CUBaseC;
		private System.Windows.Forms.Button btn_2_4_EstablecerC;
		private System.Windows.Forms.Label label119;
		private System.Windows.Forms.ComboBox cb_2_4_CUProveedor;
		private System.Windows.Forms.Label label117;
		private System.Windows.Forms.ListView lv_2_5_Actores;
		private System.Windows.Forms.Label label123;
		private System.Windows.Forms.CheckBox cb_2_3_Documentacion;
		/// <summary>
		/// A TabControl shows one TabPage at a time, and its SelectedIndex tells which one is
		/// showing. tpResumen and tpInfo are the only TabPage fields in this class.
		/// </summary>
		private System.Windows.Forms.TabControl tcAsistente;
		private System.Windows.Forms.TabPage tpResumen;
		private System.Windows.Forms.TabPage tpInfo;
		/// <summary>
		/// WebBrowser wraps an ActiveX control, so it needs a UI thread in a single-threaded
		/// apartment. Navigate and DocumentText load asynchronously, so the page is ready only
		/// after DocumentCompleted fires.
		/// </summary>
		private System.Windows.Forms.WebBrowser wbAyuda;
		private System.Windows.Forms.TextBox tb_1_2_2_Descripcion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cb_1_2_2_MultB;
		private System.Windows.Forms.ComboBox cb_1_2_2_MultA;
		private System.Windows.Forms.CheckBox cb_1_2_2_Unidireccional;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tb_1_1_1_Descripcion;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tb_2_3_Descripcion;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.PictureBox pb_1_ModeloDominio;
		private System.Windows.Forms.PictureBox pb_2_ModeloCasosUso;
		private System.Windows.Forms.Panel panel23;
		private System.Windows.Forms.Panel panel24;
		private System.Windows.Forms.ComboBox cb_1_1_1_Categoria;
		private System.Windows.Forms.ComboBox cb_1_1_2_Categoria;
		private System.Windows.Forms.ComboBox cb_1_2_2_ParejaB;
		private System.Windows.Forms.ComboBox cb_1_2_2_ParejaA;
		private System.Windows.Forms.ComboBox cb_1_3_Clase;
		private System.Windows.Forms.ComboBox cb_1_5_Caso;
		private System.Windows.Forms.ComboBox cb_2_3_Actor;

		// IMAGENES
		private System.Drawing.Image[] Imagenes;
		/// <summary>
		/// With ThreeState off, a CheckBox's CheckState is only Checked or Unchecked, and Checked
		/// gives the same answer as a bool.
		/// </summary>
		private System.Windows.Forms.CheckBox cb_2_4_DocumentarB;
		private System.Windows.Forms.CheckBox cb_2_4_DocumentarA;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.CheckBox cb_2_4_DocumentacionC;

		// PANELES
		private System.Windows.Forms.Panel[] Paneles;

		/// <summary>
		/// Follows the dispose pattern: disposing is true when called through Dispose() and false
		/// when called from the finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// On the finalizer path other managed objects may already be finalized, so the
			// container is touched only when disposing is true.
			if( disposing )
			{
				// components stays null when nothing was created into it, and this test keeps that
				// case from throwing.
				if (components != null) 
				{
					// Disposing the container disposes every component added to it, such as an
					// ImageList or ToolTip, which the Controls collection does not reach.
					components.Dispose();
				}
			}
			// Runs for both true and false and comes last, so the base Form releases its handle
			// and child controls after the container. On the finalizer path only this base cleanup
			// runs.
			base.Dispose( disposing );
		}
	}
}
