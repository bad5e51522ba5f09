/*
 * Routes the main window's menu, toolbar, tree, property grid, diagram panel, splitter, paint and
 * timer events to private routines, and implements the project lifecycle those routines reach:
 * new, open, close, save, save as, preferences and exit. Shared state lives in static Global
 * fields (current model, selected element type and id, project file name, configuration) and in
 * form fields such as pProyecto, bProyectoAbierto and the tree-node arrays that the constructor
 * allocates. Before the open project would be replaced or dropped, new, open, close and exit each
 * offer to save it, and answering Cancel aborts the operation. After a project is created or
 * loaded, the code switches to the domain model, sizes and zooms the diagram, refreshes the
 * environment and rebuilds the modelling assistant around that project.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SET
{
	/// <summary>
	/// Esta clase es la que controla el programa principal.
	/// </summary>
	public partial class frmPrincipal : System.Windows.Forms.Form
	{

		#region Constructor
		public frmPrincipal()
		{
			// Must run first, because later steps use designer-created components such as the
			// autosave timer and the help provider.
			InitializeComponent();

			Global.sVersion = CTE.APP_VERSION;
			Global.sBuild = CTE.APP_BUILD;

			// The start dialog is modal, so none of the state below is set up until the user
			// closes it. It is disposed right after it closes.
			DialogoInicio diInicio = new DialogoInicio();
			diInicio.ShowDialog();
			diInicio.Dispose();

			// Inicializa las variables y objetos
			pProyecto = null;
			// The value -1 means no model is selected yet. Because of this, the first
			// SeleccionarModelo call never takes its early return for an unchanged model.
			Global.iModeloActual = -1;
			Global.iTipoSeleccionado = 0;
			Global.iIDSeleccionado = -1;
			Global.iIDClase = -1;
			Global.iIDInflexion = -1;

			// A default object exists before loading. CargarConfiguracion then replaces it with
			// whatever FicheroConfiguracion returns, even when the file could not be read.
			Global.cConfig = new Configuracion();
			CargarConfiguracion();

			Global.sPropiedadPaquetes = new string[CTE.MAX];

			// The root node, tagged -1, is what Seleccionar selects for EM_MODELO.
			tnRaiz = new TreeNode("Modelo", 0, 0);
			tnRaiz.Tag = -1;
			tnSeleccionado = tnRaiz;
			// The node arrays are indexed directly by element id in Seleccionar, so any id used
			// there must be lower than the length of its array.
			tnPaquetesD = new TreeNode[CTE.MAX];
			tnClases = new TreeNode[CTE.MAX];
			tnAtributos = new TreeNode[40000];
			tnRelacionesD = new TreeNode[CTE.MAX];
			tnRelacionesDN = new TreeNode[CTE.MAX];

			tnPaquetesCU = new TreeNode[CTE.MAX];
			tnActores = new TreeNode[CTE.MAX];
			tnCasosUso = new TreeNode[CTE.MAX];
			tnRelacionesCU = new TreeNode[CTE.MAX];

			pcPaqueteDominio = new propPaquete();
			pcClase = new propClase();
			pcAtributo = new propAtributo();
			pcRelacionClase = new propRelacionClase();
			pcRelacionClaseNaria = new propRelacionClaseNaria();
			
			pcPaqueteCasosUso = new propPaqueteCasosUso();
			pcActor = new propActor();
			pcCasoUso = new propCasoUso();
			pcRelacionCasoUso = new propRelacionCasoUso();

			Diagrama.udDiagrama = new UtensiliosDibujo();
			Diagrama.setZoom(1.0F);
			bDiagramaClick = false;

			// The configured interval is in minutes and the timer needs milliseconds. For example,
			// 5 becomes 5 * 60 * 1000 = 300000. The configuration must already be loaded at this
			// point.
			tmrAutoguardado.Interval = Global.cConfig.iIntervaloAutoGuardado * 60 * 1000;

			// The help file path depends on the configured help directory, so this also relies on
			// the configuration loaded above.
			hpAyuda.HelpNamespace = Global.cConfig.sDirAyuda + @"\SET.chm";
			hpAyuda.SetHelpNavigator(this, HelpNavigator.TableOfContents);
		}
		#endregion

		#region Manejo de eventos

		#region Menú Archivo
		// Manejo de eventos
		private void miNuevoProyecto_Click(object sender, System.EventArgs e)
		{
			NuevoProyecto();
		}
		private void miAbrirProyecto_Click(object sender, System.EventArgs e)
		{
			AbrirProyecto();
		}
		private void miCerrarProyecto_Click(object sender, System.EventArgs e)
		{
			CerrarProyecto();
		}
		private void miGuardarProyecto_Click(object sender, System.EventArgs e)
		{
			GuardarProyecto();
		}
		private void miGuardarProyectoComo_Click(object sender, System.EventArgs e)
		{
			GuardarProyectoComo();
		}
		private void miPreferencias_Click(object sender, System.EventArgs e)
		{
			Preferencias();
		}
		private void miSalir_Click(object sender, System.EventArgs e)
		{
			Salir();
		}
		#endregion

		#region Menú Modelo
		private void miPropiedades_Click(object sender, System.EventArgs e)
		{
			Propiedades();
		}
		private void miProyectoD_Click(object sender, System.EventArgs e)
		{
			// Passing true makes SeleccionarModelo also refresh the whole environment after
			// switching models.
			SeleccionarModelo(CTE.MODELO_DOMINIO, true);
		}
		private void miProyectoCU_Click(object sender, System.EventArgs e)
		{
			SeleccionarModelo(CTE.MODELO_CU, true);
		}
		#endregion

		#region Menú Exportar
		private void miExportarImagen_Click(object sender, System.EventArgs e)
		{
			ExportarImagen();
		}
		private void miExportarXMI_Click(object sender, System.EventArgs e)
		{
			ExportarXMI();
		}
		private void miInforme_Click(object sender, System.EventArgs e)
		{
			GenerarInforme();
		}
		private void miPlantilla_Click(object sender, System.EventArgs e)
		{
			GenerarPlantilla();
		}
		#endregion

		#region Menú Ver
		private void miVerModelo_Click(object sender, System.EventArgs e)
		{
			VerModelo();
		}
		private void miVerPropiedades_Click(object sender, System.EventArgs e)
		{
			VerPropiedades();
		}
		private void miVerDiagrama_Click(object sender, System.EventArgs e)
		{
			VerDiagrama();
		}
		private void miVerConsola_Click(object sender, System.EventArgs e)
		{
			VerConsola();
		}
		#endregion

		#region Menú Ayuda
		private void miVerAsistente_Click(object sender, System.EventArgs e)
		{
			Asistente();
		}
		private void miAyuda_Click(object sender, System.EventArgs e)
		{
			Ayuda();
		}
		private void miWeb_Click(object sender, System.EventArgs e)
		{
			Web();
		}
		private void miAcercaDe_Click(object sender, System.EventArgs e)
		{
			AcercaDe();
		}
		#endregion

		#region Barra de herramientas
		private void tsbNuevo_Click(object sender, System.EventArgs e)
		{
			NuevoProyecto();
		}
		private void tsbAbrir_Click(object sender, System.EventArgs e)
		{
			AbrirProyecto();
		}
		private void tsbCerrar_Click(object sender, System.EventArgs e)
		{
			CerrarProyecto();
		}
		private void tsbGuardar_Click(object sender, System.EventArgs e)
		{
			GuardarProyecto();
		}
		private void tsbPreferencias_Click(object sender, System.EventArgs e)
		{
			Preferencias();
		}
		private void tsbPropiedades_Click(object sender, System.EventArgs e)
		{
			Propiedades();
		}
		private void tsbDominio_Click(object sender, System.EventArgs e)
		{
			SeleccionarModelo(CTE.MODELO_DOMINIO, true);
		}
		private void tsbCasosUso_Click(object sender, System.EventArgs e)
		{
			SeleccionarModelo(CTE.MODELO_CU, true);
		}
		private void tsbGenerarPlantilla_Click(object sender, System.EventArgs e)
		{
			GenerarPlantilla();
		}
		private void tsbGenerarInforme_Click(object sender, System.EventArgs e)
		{
			GenerarInforme();
		}
		private void tsbVerModelo_Click(object sender, System.EventArgs e)
		{
			// The Barra* variants read the toolbar button state and copy it to the menu item. The
			// menu handlers do the reverse.
			BarraVerModelo();
		}
		private void tsbVerPropiedades_Click(object sender, System.EventArgs e)
		{
			BarraVerPropiedades();
		}
		private void tsbVerDiagrama_Click(object sender, System.EventArgs e)
		{
			BarraVerDiagrama();
		}
		private void tsbVerConsola_Click(object sender, System.EventArgs e)
		{
			BarraVerConsola();
		}
		private void tsbAsistente_Click(object sender, System.EventArgs e)
		{
			Asistente();
		}
		private void tsbAyuda_Click(object sender, System.EventArgs e)
		{
			Ayuda();
		}
		private void tsbAcercaDe_Click(object sender, System.EventArgs e)
		{
			AcercaDe();
		}
		#endregion

		#region Zona de ventana del modelo
		private void tvModelo_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			// Forwards both the node and the mouse button, so the selection routine can react
			// differently to each button.
			SeleccionarNodoArbol(e.Node, e.Button);
			return;
		}
		private void tvModelo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Suppressing the key stops the TreeView from applying its own handling of the key, so
			// only TeclaPulsada reacts to it.
			e.SuppressKeyPress = true;
            TeclaPulsada(e.KeyCode);
			return;
		}
		private void tvModelo_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A wheel over the model tree is forwarded to the diagram's wheel routine with the raw
			// delta.
			DiagramaRuedaRaton(e.Delta);
			return;
		}
		#endregion

		#region Zona de ventana del modelo de dominio
		private void tsbAddPaqueteD_Click(object sender, System.EventArgs e)
		{
			Dominio_NuevoPaquete();
		}
		private void tsbAddClase_Click(object sender, System.EventArgs e)
		{
			// An empty array is passed instead of click coordinates. The diagram context menu
			// passes the stored click position instead.
			Dominio_NuevaClase(new int[] {});
		}
		private void tsbAddRelacionD_Click(object sender, System.EventArgs e)
		{
			Dominio_NuevaRelacion();
		}
		private void tsbAddAtributo_Click(object sender, System.EventArgs e)
		{
			Dominio_NuevoAtributo();
		}
		private void tsbArribaD_Click(object sender, System.EventArgs e)
		{
			Dominio_SubirElemento();
		}
		private void tsbAbajoD_Click(object sender, System.EventArgs e)
		{
			Dominio_BajarElemento();
		}
		private void tsbEliminarD_Click(object sender, System.EventArgs e)
		{
			Dominio_EliminarElemento();
		}
		#endregion

		#region Zona de ventana del modelo de casos de uso
		private void tsbAddPaqueteCU_Click(object sender, System.EventArgs e)
		{
			CasosUso_NuevoPaquete();
		}
		private void tsbAddActor_Click(object sender, System.EventArgs e)
		{
			CasosUso_NuevoActor(new int[] {});
		}
		private void tsbAddCasoUso_Click(object sender, System.EventArgs e)
		{
			CasosUso_NuevoCasoUso(new int[] {});
		}
		private void tsbAddRelacionCU_Click(object sender, System.EventArgs e)
		{
			CasosUso_NuevaRelacion();
		}
		private void tsbArribaCU_Click(object sender, System.EventArgs e)
		{
			CasosUso_SubirElemento();
		}
		private void tsbAbajoCU_Click(object sender, System.EventArgs e)
		{
			CasosUso_BajarElemento();
		}
		private void tsbEliminarCU_Click(object sender, System.EventArgs e)
		{
			CasosUso_EliminarElemento();
		}
		#endregion

		#region Zona de ventana del modelo
		private void btnModeloX_Click(object sender, System.EventArgs e)
		{
			CerrarVistaModelo();
		}
		#endregion

		#region Zona de ventana de propiedades
		// Mono 6.8 da en e.OldValue el valor nuevo y no avisa de las filas seleccionadas desde el
		// código: se recuerda el valor de la fila seleccionada cada vez que cambia la selección
		private object oValorSeleccionado;
		private void RecordarValorSeleccionado()
		{
			// A null selected row stores null, and PropertyValueChanged then falls back to
			// e.OldValue.
			oValorSeleccionado = (pgPropiedades.SelectedGridItem == null) ? null : pgPropiedades.SelectedGridItem.Value;
		}
		private void pgPropiedades_SelectedGridItemChanged(object s, System.Windows.Forms.SelectedGridItemChangedEventArgs e)
		{
			RecordarValorSeleccionado();
		}
		private void pgPropiedades_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// The remembered value takes priority as the previous value. e.OldValue is used only
			// when nothing non-null was remembered.
			object oValorAnterior = (oValorSeleccionado != null) ? oValorSeleccionado : e.OldValue;
			// The new value is stored right away, so a second edit on the same row without a
			// selection change still gets the correct previous value.
			oValorSeleccionado = e.ChangedItem.Value;
			PropiedadCambiada(e.ChangedItem, oValorAnterior, e.ChangedItem.Value);
		}
		private void btnPropiedadesX_Click(object sender, System.EventArgs e)
		{
			CerrarVistaPropiedades();
		}
		#endregion

		#region Zona de ventana del diagrama
		private void pDiagrama_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DiagramaBotonPulsado(e.Button, e.X, e.Y);
		}
		private void pDiagrama_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DiagramaMovimientoRaton(e.X, e.Y);
		}
		private void pDiagrama_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DiagramaBotonSoltado();
		}
		private void pDiagrama_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DiagramaDobleClick();
		}
		private void btnDiagramaX_Click(object sender, System.EventArgs e)
		{
			CerrarVistaDiagrama();
		}
		#endregion

		#region Zona de ventana de la consola
		private void btnConsolaX_Click(object sender, System.EventArgs e)
		{
			CerrarVistaConsola();
		}
		#endregion

		#region Menú contextual del diagrama
		#region Menú contextual del diagrama del modelo de dominio
		private void tsmiNuevaClase_Click(object sender, System.EventArgs e)
		{
			// Uses the coordinates stored from the last click on the diagram, so the new class
			// appears where the context menu was opened.
			Dominio_NuevaClase(new int[] {iDiagramaClickX, iDiagramaClickY});
		}
		private void tsmiNuevaRelacion_Click(object sender, System.EventArgs e)
		{
			Dominio_NuevaRelacion();
		}
		private void tsmiEliminar_Click(object sender, System.EventArgs e)
		{
			Dominio_EliminarElemento();
		}
		private void tsmiPuntos_Click(object sender, System.EventArgs e)
		{
			Dominio_PuntosInteres();
		}
		private void tsmiEspecifico_Click(object sender, System.EventArgs e)
		{
			Dominio_AccionEspecifica1();
		}
		private void tsmiEspecifico2_Click(object sender, System.EventArgs e)
		{
			Dominio_AccionEspecifica2();
		}
		#endregion

		#region Menú contextual del diagrama común a los dos modelos
		private void tsmiZoom50_Click(object sender, System.EventArgs e)
		{
			DiagramaZoom(50);
		}
		private void tsmiZoom75_Click(object sender, System.EventArgs e)
		{
			DiagramaZoom(75);
		}
		private void tsmiZoom100_Click(object sender, System.EventArgs e)
		{
			DiagramaZoom(100);
		}
		private void tsmiZoom150_Click(object sender, System.EventArgs e)
		{
			DiagramaZoom(150);
		}
		private void tsmiZoom200_Click(object sender, System.EventArgs e)
		{
			DiagramaZoom(200);
		}
		private void tsmiZoomPer_Click(object sender, System.EventArgs e)
		{
			DiagramaZoomPersonalizado();
		}
		private void tsmiLienzo_Click(object sender, System.EventArgs e)
		{
			DiagramaLienzo();
		}
		#endregion

		#region Menú contextual del diagrama del modelo de casos de uso
		private void tsmiNuevoActor_Click(object sender, System.EventArgs e)
		{
			CasosUso_NuevoActor(new int[] {iDiagramaClickX, iDiagramaClickY});
		}
		private void tsmiNuevoCasoUso_Click(object sender, System.EventArgs e)
		{
			CasosUso_NuevoCasoUso(new int[] {iDiagramaClickX, iDiagramaClickY});
		}
		private void tsmiNuevaRelacionCU_Click(object sender, System.EventArgs e)
		{
			CasosUso_NuevaRelacion();
		}
		private void tsmiEliminarCU_Click(object sender, System.EventArgs e)
		{
			CasosUso_EliminarElemento();
		}
		private void tsmiEspecificoCU_Click(object sender, System.EventArgs e)
		{
			CasosUso_AccionEspecifica();
		}
		#endregion
		#endregion

		#region Zona de ventana del programa
		private void scProyecto1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			DiagramaAjustarPosicion();
		}
		private void scProyecto2_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			// Moving this splitter resizes the property pane, so the property names are refreshed
			// before the diagram is repositioned.
			ActualizarPropiedadesNombre();
			DiagramaAjustarPosicion();
		}
		private void scProyecto3_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			DiagramaAjustarPosicion();
		}
		private void frmPrincipal_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The close is always cancelled here. Salir then disposes the form itself unless the
			// user answers Cancel to the save prompt, in which case the window stays open.
			e.Cancel = true;
			Salir();
		}
		private void frmPrincipal_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Layout is recomputed on every paint of the form and of each panel, so control
			// positions follow any change in size or splitter position.
			ColocarControlesPrincipal();
		}
		private void scProyecto1_Panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			ColocarControlesModelo();
		}
		private void scProyecto2_Panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			ColocarControlesPropiedades();
		}
		private void scProyecto3_Panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			ColocarControlesDiagrama();
		}
		private void scProyecto3_Panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			ColocarControlesConsola();
		}
		private void pDiagrama_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Every repaint of the diagram panel redraws the whole project at the current zoom.
			Diagrama.Dibujar(e.Graphics, true, pProyecto);
		}
		#endregion

		private void tmrAutoguardado_Tick(object sender, System.EventArgs e)
		{
			AutoGuardado();
		}

		#endregion

		#region Manejo de la configuración
		/// <summary>
		/// Carga la configuración desde el fichero.
		/// </summary>
		private void CargarConfiguracion()
		{
			FicheroConfiguracion fcConfig = new FicheroConfiguracion();
			// Messages from reading the file go to the program console through this delegate.
			fcConfig.EscribirConsola = new dlgtEscribirConsola(LineaConsola);
			if(fcConfig.Abrir())
			{
				LineaConsola("*** Fichero de configuración leído correctamente ***");
			}
			else
			{
				LineaConsola("*** Establecidos valores de configuración por defecto ***");
			}

			// Assigned whether or not Abrir succeeded, so failing to read the file yields whatever
			// default configuration the reader holds.
			Global.cConfig = fcConfig.getConfiguracion();
		}
		/// <summary>
		/// Guarda la configuración en el fichero.
		/// </summary>
		private void GuardarConfiguracion()
		{
			FicheroConfiguracion fcConfig = new FicheroConfiguracion(Global.cConfig);
			fcConfig.EscribirConsola = new dlgtEscribirConsola(LineaConsola);
			if(fcConfig.Guardar())
			{
				LineaConsola("*** Fichero de configuración actualizado ***");
			}
			else
			{
				LineaConsola("*** No se ha podido actualizar el fichero de configuración ***");
			}
			// Refreshing the panel raises its Paint event, so the diagram is redrawn under the
			// configuration just stored.
			pDiagrama.Refresh();
		}
		/// <summary>
		/// Actualiza la configuración del programa.
		/// </summary>
		private void ActualizarConfiguracion(Configuracion Config)
		{
			// Passed as a delegate to the template selection dialog, so that dialog can replace
			// the global configuration and persist it.
			Global.cConfig = Config;
			GuardarConfiguracion();
		}
		#endregion

		/// <summary>
		/// Crea un proyecto nuevo.
		/// </summary>
		private void NuevoProyecto()
		{
			DialogoNuevo dNuevo;
			DialogoSeleccionarPlantilla dSeleccionarPlantilla;

			// Preguntar si se quiere guardar el proyecto actual
			if(bProyectoAbierto)
			{
				// Yes saves to the known file, or asks for a file name when there is none. No
				// falls through to default. The result of the save is not checked before
				// continuing.
				DialogResult drResultado = MessageBox.Show("¿Guardar el proyecto '" + pProyecto.getNombre() + "'?", "Cerrar proyecto", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch(drResultado)
				{
					case DialogResult.Cancel:
						return;
					case DialogResult.Yes:
						// Guarda el proyecto actual
						if(Global.sProyectoFichero != "")
						{
							GuardarProyecto();
						}
						else
						{
							GuardarProyectoComo();
						}
						break;
					default:
						break;
				}
				// The old project counts as closed from this point, even if the new-project dialog
				// below is then cancelled.
				bProyectoAbierto = false;
				tmrAutoguardado.Enabled = false;
			}

			// Hides the workspace and clears every model and view button before the dialog
			// appears, so a cancel leaves an empty environment.
			scProyecto1.Visible = false;
			tsbDominio.Checked = false;
			tsbCasosUso.Checked = false;
			tsbVerModelo.Checked = false;
			tsbVerPropiedades.Checked = false;
			tsbVerDiagrama.Checked = false;
			tsbVerConsola.Checked = false;
			ActualizarEntorno();

			// Muestra el diálogo
			dNuevo = new DialogoNuevo();
			// On cancel, bProyectoAbierto stays false and the routine returns without creating a
			// project.
			if(dNuevo.ShowDialog() != DialogResult.OK)
			{
				// Si se cancela, no hay proyecto
				dNuevo.Dispose();
				return;
			}
			
			// The project built by the dialog replaces the previous one before the optional
			// template is applied to it.
			pProyecto = dNuevo.getProyecto();
			
			// Selecciona plantilla
			if(dNuevo.getPlantilla())
			{
				dSeleccionarPlantilla = new DialogoSeleccionarPlantilla();
				dSeleccionarPlantilla.EscribirConsola = new dlgtEscribirConsola(LineaConsola);
				dSeleccionarPlantilla.EscribirEstado = new dlgtEscribirEstado(EscribirEstado);
				dSeleccionarPlantilla.ActualizarConfiguracion = new dlgtActualizarConfiguracion(ActualizarConfiguracion);
				
				// When a template is accepted, its statement, both models and its canvas size
				// overwrite those of the new project. When it is rejected, the empty project is
				// kept.
				if(dSeleccionarPlantilla.ShowDialog() == DialogResult.OK)
				{
					pProyecto.setEnunciado(dSeleccionarPlantilla.getPlantilla().getEnunciado());
					pProyecto.ActualizarModeloDominio(dSeleccionarPlantilla.getPlantilla().Modelo_Dominio);
					pProyecto.ActualizarModeloCasosUso(dSeleccionarPlantilla.getPlantilla().Modelo_CasosUso);
					pProyecto.setLienzo(dSeleccionarPlantilla.getPlantilla().getLienzoX(), dSeleccionarPlantilla.getPlantilla().getLienzoY());
				}
				dSeleccionarPlantilla.Dispose();
			}

			dNuevo.Dispose();

			bProyectoAbierto = true;
			// An empty file name makes the first save go through GuardarProyectoComo.
			Global.sProyectoFichero = "";

			// Pasa por defecto a modelo de dominio
			SeleccionarModelo(CTE.MODELO_DOMINIO, false);
			scProyecto1.Visible = true;

			LineaConsola("Nuevo proyecto creado: '" + pProyecto.getNombre() + "'");

			DiagramaAjustarTam();
			DiagramaZoom(100);

			// Establece tamaño por defecto del paquete principal de casos de uso
			pProyecto.Modelo_CasosUso.Paquetes[0].Apariencia.setPos(CTE.PS_SUBSISTEMA_X, CTE.PS_SUBSISTEMA_Y);
			pProyecto.Modelo_CasosUso.Paquetes[0].Apariencia.setTam(CTE.TM_SUBSISTEMA_X, CTE.TM_SUBSISTEMA_Y);
			pProyecto.Modelo_CasosUso.Paquetes[0].Apariencia.setLimitesAncho(180, 720);
			pProyecto.Modelo_CasosUso.Paquetes[0].Apariencia.setLimitesAlto(350, 1400);

			ActualizarEntorno();

			// The assistant is rebuilt because it holds the project it was created with. It is
			// shown automatically only when the configuration says so.
			CrearAsistente();
			if(Global.cConfig.bMostrarAsistente)
			{
				astModelado.ShowDialog();
			}

			// Autosave is enabled only when the configuration turns it on. The timer was stopped
			// while the old project was closed.
			if(Global.cConfig.bAutoGuardado)
			{
				tmrAutoguardado.Enabled = true;
			}
		}

		/// <summary>
		/// Abre un proyecto a partir de la información de un fichero.
		/// </summary>
		private void AbrirProyecto()
		{
			Proyecto pAuxiliar;
			FicheroProyecto fpFichero;

			// Preguntar qué fichero abrir
			OpenFileDialog ofdDialogo = new OpenFileDialog();
			ofdDialogo.DefaultExt = "spr";
			ofdDialogo.Filter = "Proyectos de SET (*.spr)|*.spr";
			ofdDialogo.InitialDirectory = Global.cConfig.sDirProyectos;
					
			// The file is chosen before the save prompt, so cancelling the file dialog leaves the
			// open project untouched.
			if(ofdDialogo.ShowDialog() == DialogResult.OK)
			{
				// Preguntar si se quiere guardar el proyecto actual
				if(bProyectoAbierto)
				{
					DialogResult drResultado = MessageBox.Show("¿Guardar el proyecto '" + pProyecto.getNombre() + "'?", "Cerrar proyecto", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					switch(drResultado)
					{
						case DialogResult.Cancel:
							return;
						case DialogResult.Yes:
							// Guarda el proyecto actual
							if(Global.sProyectoFichero != "")
							{
								GuardarProyecto();
							}
							else
							{
								GuardarProyectoComo();
							}
							break;
						default:
							break;
					}
				}

				this.Cursor = Cursors.WaitCursor;

				string sFicheroAnterior = Global.sProyectoFichero;
				// Set before building the reader, because FicheroProyecto takes the path from
				// here. It is restored below if loading fails.
				Global.sProyectoFichero = ofdDialogo.FileName;

				// Loading into a separate object keeps the current project intact when Abrir
				// fails.
				pAuxiliar = new Proyecto();
				fpFichero = new FicheroProyecto(Global.sProyectoFichero, pAuxiliar);
				fpFichero.EscribirConsola = new dlgtEscribirConsola(LineaConsola);

				// Only on success does the loaded project replace pProyecto and get its stored
				// zoom, autosave and a new assistant.
				if(fpFichero.Abrir())
				{
					// Carga el proyecto
					pProyecto = pAuxiliar;

					// Pasa por defecto a modelo de dominio
					bProyectoAbierto = true;
					SeleccionarModelo(CTE.MODELO_DOMINIO, false);
					scProyecto1.Visible = true;

					DiagramaAjustarTam();
					DiagramaZoom(pProyecto.getZoom());
					ActualizarEntorno();

					LineaConsola("Proyecto cargado: '" + Global.sProyectoFichero + "'");

					if(Global.cConfig.bAutoGuardado)
					{
						tmrAutoguardado.Enabled = true;
					}

					CrearAsistente();
				}
				else
				{
					// Restaura el nombre del fichero anterior
					Global.sProyectoFichero = sFicheroAnterior;
				}
				// The cursor is restored on both the success path and the failure path.
				this.Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// Cierra el proyecto activo.
		/// </summary>
		private void CerrarProyecto()
		{
			// Preguntar si se quiere guardar el proyecto actual
			if(bProyectoAbierto)
			{
				DialogResult drResultado = MessageBox.Show("¿Guardar el proyecto '" + pProyecto.getNombre() + "'?", "Cerrar proyecto", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch(drResultado)
				{
					case DialogResult.Cancel:
						return;
					case DialogResult.Yes:
						// Guarda el proyecto actual
						if(Global.sProyectoFichero != "")
						{
							GuardarProyecto();
						}
						else
						{
							GuardarProyectoComo();
						}
						break;
					default:
						break;
				}
			}

			// Runs for Yes and No answers. Only Cancel returns early.
			bProyectoAbierto = false;
			tmrAutoguardado.Enabled = false;

			// The project object is kept and its two models are emptied, so pProyecto stays
			// non-null after closing.
			pProyecto.ResetModeloDominio();
			pProyecto.ResetModeloCasosUso();

			tsbPropiedades.ToolTipText = "Propiedades...";
			tsbDominio.Checked = false;
			tsbCasosUso.Checked = false;

			tsbVerModelo.Checked = false;
			tsbVerPropiedades.Checked = false;
			tsbVerDiagrama.Checked = false;
			tsbVerConsola.Checked = false;

			tssInfo.Text = "";

			ActualizarEntorno();
		}

		/// <summary>
		/// Guarda el proyecto actual.
		/// </summary>
		private void GuardarProyecto()
		{
			// Guarda el proyecto actual
			if(Global.sProyectoFichero == "")
			{
				// With no known file this becomes a Save As. Otherwise it writes straight to the
				// stored path.
				GuardarProyectoComo();
			}
			else
			{
				// Guarda el proyecto actual sin preguntar
				FicheroProyecto fpFichero = new FicheroProyecto(Global.sProyectoFichero, pProyecto);
				fpFichero.EscribirConsola = new dlgtEscribirConsola(LineaConsola);
				// Only success is logged here. The reader/writer gets the console delegate for its
				// own messages.
				if(fpFichero.Guardar())
				{
					LineaConsola("Proyecto guardado: '" + Global.sProyectoFichero + "'");
				}
			}
		}

		/// <summary>
		/// Guarda el proyecto actual en otro fichero.
		/// </summary>
		private void GuardarProyectoComo()
		{
			FicheroProyecto fpFichero;

			// Preguntar en qué fichero guardar
			SaveFileDialog sfdDialogo = new SaveFileDialog();
			sfdDialogo.DefaultExt = "spr";
			// The project name is proposed as the file name, inside the configured projects
			// directory.
			sfdDialogo.FileName = pProyecto.getNombre();
			sfdDialogo.Filter = "Proyectos de SET (*.spr)|*.spr";
			sfdDialogo.InitialDirectory = Global.cConfig.sDirProyectos;
			if(sfdDialogo.ShowDialog() == DialogResult.OK)
			{
				// The stored file name changes as soon as the dialog is accepted, before and
				// regardless of the outcome of Guardar.
				Global.sProyectoFichero = sfdDialogo.FileName;
				// Guarda el proyecto actual sin preguntar
				fpFichero = new FicheroProyecto(Global.sProyectoFichero, pProyecto);
				fpFichero.EscribirConsola = new dlgtEscribirConsola(LineaConsola);
				if(fpFichero.Guardar())
				{
					LineaConsola("Proyecto guardado: '" + Global.sProyectoFichero + "'");
				}
			}
		}

		/// <summary>
		/// Muestra un diálogo de preferencias.
		/// </summary>
		private void Preferencias()
		{
			DialogoPreferencias dbPreferencias = new DialogoPreferencias(Global.cConfig);
			if(dbPreferencias.ShowDialog() == DialogResult.OK)
			{
				Global.cConfig = dbPreferencias.getConfiguracion();
				GuardarConfiguracion();
				// The interval is recomputed from minutes, and the timer runs only while a project
				// is open and autosave is on.
				tmrAutoguardado.Interval = Global.cConfig.iIntervaloAutoGuardado * 60 * 1000;
				tmrAutoguardado.Enabled = bProyectoAbierto && Global.cConfig.bAutoGuardado;

				// When the diagram adjust option is on, class sizes are recomputed for the open
				// project and the diagram is repainted.
				if(bProyectoAbierto && Global.cConfig.bDAjustar)
				{
					Diagrama.AjustarTamClases(pProyecto);
					pDiagrama.Refresh();
				}
			}
			dbPreferencias.Dispose();
		}

		/// <summary>
		/// Sale del programa. Pregunta si se quiere guardar antes.
		/// </summary>
		private void Salir()
		{
			// Answering Cancel returns without disposing, which together with the cancelled
			// FormClosing keeps the program running.
			if(bProyectoAbierto)
			{
				DialogResult drResultado = MessageBox.Show("¿Guardar el proyecto '" + pProyecto.getNombre() + "' antes de salir?", "Salir", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch(drResultado)
				{
					case DialogResult.Cancel:
						return;
					case DialogResult.Yes:
						// Guarda el proyecto actual
						if(Global.sProyectoFichero != "")
						{
							GuardarProyecto();
						}
						else
						{
							GuardarProyectoComo();
						}
						break;
					default:
						break;
				}
			}

			// Cierra el programa
			this.Dispose();
		}

		/// <summary>
		/// Muestra el diálogo de propiedades del proyecto.
		/// </summary>
		private void Propiedades()
		{
			DialogoPropiedades dPropiedades = new DialogoPropiedades(pProyecto);
			if(dPropiedades.ShowDialog() != DialogResult.OK)
			{
				dPropiedades.Dispose();
				return;
			}

			// The title is rebuilt only when the dialog is accepted. Any current model other than
			// the domain model is labelled as the use-case model.
			this.Text = "Software Engineering Tutor - [" + pProyecto.getNombre() + "] - ";
			if(Global.iModeloActual == CTE.MODELO_DOMINIO)
			{
				this.Text += "Modelo de dominio";
			}
			else
			{
				this.Text += "Modelo de casos de uso";
			}

			miPropiedades.Text = "Propiedades de '" + pProyecto.getNombre() + "'...";
			tsbPropiedades.ToolTipText = miPropiedades.Text;

			dPropiedades.Dispose();
		}
		#region Seleccionar y mostrar modelos
		/// <summary>
		/// Selecciona si se quiere usar el modelo de dominio o el modelo de casos de uso.
		/// </summary>
		private void SeleccionarModelo(int iModelo, bool bActualizar)
		{
			// The selection is reset to the model root even when the requested model is already
			// active, and only then does the early return apply.
			Seleccionar(CTE.EM_MODELO, -1);

			if(Global.iModeloActual == iModelo)
			{
				return;
			}

			this.Cursor = Cursors.WaitCursor;

			Global.iModeloActual = iModelo;

			if(iModelo == CTE.MODELO_DOMINIO)
			{
				// The domain diagram uses the project's canvas size times the zoom. For example, a
				// 1000 x 800 canvas at zoom 1.5 gives a 1500 x 1200 panel.
				pDiagrama.Size = new Size((int)(pProyecto.getLienzoX() * Diagrama.getZoom()), (int)(pProyecto.getLienzoY() * Diagrama.getZoom()));
				tvModelo.ContextMenuStrip = cmsDiagramaDominio;
				pDiagrama.ContextMenuStrip = cmsDiagramaDominio;
			}
			else
			{
				// The use-case diagram uses a fixed base size scaled by the zoom. For example, at
				// zoom 1.5 it becomes 1102 x 1558 after truncation to int.
				pDiagrama.Size = new Size((int)(735.0F * Diagrama.getZoom()), (int)(1039.0F * Diagrama.getZoom()));
				tvModelo.ContextMenuStrip = cmsDiagramaCasosUso;
				pDiagrama.ContextMenuStrip = cmsDiagramaCasosUso;
				// Switching to use cases makes package 0 the current package.
				Global.iIDPaquete = 0;
			}

			ActualizarListaPaquetes();
			if(bActualizar)
			{
				ActualizarEntorno();
			}

			this.Cursor = Cursors.Arrow;
		}

		#region Menú Ver
		/// <summary>
		/// Alterna la vista del modelo.
		/// </summary>
		private void VerModelo()
		{
			tsbVerModelo.Checked = miVerModelo.Checked;
			// The menu item's check state is the source here. The panel is collapsed when it is
			// unchecked.
			scProyecto1.Panel1Collapsed = !miVerModelo.Checked;
			DiagramaAjustarPosicion();
		}
		/// <summary>
		/// Alterna la vista del modelo.
		/// </summary>
		private void BarraVerModelo()
		{
			miVerModelo.Checked = tsbVerModelo.Checked;
			scProyecto1.Panel1Collapsed = !miVerModelo.Checked;
			DiagramaAjustarPosicion();
		}

		/// <summary>
		/// Alterna la vista de propiedades.
		/// </summary>
		private void VerPropiedades()
		{
			tsbVerPropiedades.Checked = miVerPropiedades.Checked;
			scProyecto2.Panel2Collapsed = !miVerPropiedades.Checked;
			DiagramaAjustarPosicion();
		}
		/// <summary>
		/// Alterna la vista de propiedades.
		/// </summary>
		private void BarraVerPropiedades()
		{
			miVerPropiedades.Checked = tsbVerPropiedades.Checked;
			scProyecto2.Panel2Collapsed = !miVerPropiedades.Checked;
			DiagramaAjustarPosicion();
		}

		/// <summary>
		/// Alterna la vista del diagrama.
		/// </summary>
		private void VerDiagrama()
		{
			// SplitContainer cannot collapse both panels, so collapsing one expands the other. The
			// opposite menu item is therefore re-read from the real panel state.
			scProyecto3.Panel1Collapsed = !miVerDiagrama.Checked;
			miVerConsola.Checked = !scProyecto3.Panel2Collapsed;
			tsbVerDiagrama.Checked = miVerDiagrama.Checked;
			tsbVerConsola.Checked = miVerConsola.Checked;
			DiagramaAjustarPosicion();
		}
		/// <summary>
		/// Alterna la vista del diagrama.
		/// </summary>
		private void BarraVerDiagrama()
		{
			miVerDiagrama.Checked = tsbVerDiagrama.Checked;
			// Copies the toolbar state to the menu item, then reuses the menu routine so both
			// paths keep the same synchronisation.
			VerDiagrama();
		}

		/// <summary>
		/// Alterna la vista de la consola.
		/// </summary>
		private void VerConsola()
		{
			scProyecto3.Panel2Collapsed = !miVerConsola.Checked;
			miVerDiagrama.Checked = !scProyecto3.Panel1Collapsed;
			if(miVerConsola.Checked)
			{
				// Placing the caret at the end and scrolling to it shows the newest console lines
				// when the console reappears.
				tbConsola.Select(tbConsola.Text.Length, 0);
				tbConsola.ScrollToCaret();
			}
			tsbVerConsola.Checked = miVerConsola.Checked;
			tsbVerDiagrama.Checked = miVerDiagrama.Checked;
			DiagramaAjustarPosicion();
		}
		/// <summary>
		/// Alterna la vista de la consola.
		/// </summary>
		private void BarraVerConsola()
		{
			miVerConsola.Checked = tsbVerConsola.Checked;
			VerConsola();
		}
		#endregion
		#endregion

		/// <summary>
		/// Abre el asistente de modelado.
		/// </summary>
		private void Asistente()
		{
			// The assistant opens only while the View menu is enabled, and the selection first
			// returns to the model root.
			if(miVer.Enabled)
			{
				Seleccionar(CTE.EM_MODELO, -1);
				astModelado.ShowDialog();
			}
		}

		/// <summary>
		/// Efectúa la selección del comando tal y como actuaría el botón del ratón para seleccionar.
		/// </summary>
		private void Seleccionar(int iTipo, int iID)
		{
			// The globals are written before the switch. Each case then picks the tree node, and
			// some cases also update the class or package globals.
			Global.iTipoSeleccionado = iTipo;
			Global.iIDSeleccionado = iID;
			Global.iIDInflexion = -1;

			int i;
			TreeNode tnNodo;
			int iOtroTipo, iOtroID;
			TreeNode tnAux;

			switch(iTipo)
			{
				case CTE.EM_MODELO:	// Inicio
					// For EM_MODELO the passed id is ignored and forced to -1.
					Global.iIDSeleccionado = -1;
					tnSeleccionado = tnRaiz;
					break;
				case CTE.EM_PAQUETE:	// Paquete
					if(Global.iModeloActual == CTE.MODELO_DOMINIO)
						tnSeleccionado = tnPaquetesD[iID];
					else
					{
						tnSeleccionado = tnPaquetesCU[iID];
						// Selecting a use-case package also makes it the current package.
						Global.iIDPaquete = iID;
					}
					break;
				case CTE.EM_CLASE:	// Clase
					tnSeleccionado = tnClases[iID];
					break;
				case CTE.EM_RELACION:	// Relación en la clase
					if(Global.iModeloActual == CTE.MODELO_DOMINIO)
					{
						// A domain relation is listed under its class A. The search covers only
						// that class's direct children, matching the relation id in Tag within the
						// relation image range 6 to 10.
						Global.iIDClase = pProyecto.Modelo_Dominio.Relaciones[iID].getIDClaseA();
						for(i = 0; i < tnClases[Global.iIDClase].GetNodeCount(false); i++)
						{
							tnNodo = tnClases[Global.iIDClase].Nodes[i];
							// If no child matches, tnSeleccionado keeps its previous node.
							if((int)tnNodo.Tag == iID && (tnNodo.ImageIndex >= 6 && tnNodo.ImageIndex <= 10))
							{
								tnSeleccionado = tnNodo;
								break;
							}
						}
					}
					else
					{
						// A use-case relation is listed under its element A, which is an actor or
						// a use case. The node is matched by Tag and the image range 14 to 17.
						iOtroTipo = pProyecto.Modelo_CasosUso.Relaciones[iID].getTipoElementoA();
						iOtroID = pProyecto.Modelo_CasosUso.Relaciones[iID].getIDElementoA();

						if(iOtroTipo == CTE.EM_ACTOR)	// Si es de un actor
						{
							for(i = 0; i < tnActores[iOtroID].GetNodeCount(false); i++)
							{
								tnNodo = tnActores[iOtroID].Nodes[i];
								if((int)tnNodo.Tag == iID && (tnNodo.ImageIndex >= 14 && tnNodo.ImageIndex <= 17))
								{
									tnSeleccionado = tnNodo;
									break;
								}
							}
						}
						else	// Si es de un caso de uso
						{
							for(i = 0; i < tnCasosUso[iOtroID].GetNodeCount(false); i++)
							{
								tnNodo = tnCasosUso[iOtroID].Nodes[i];
								if((int)tnNodo.Tag == iID && (tnNodo.ImageIndex >= 14 && tnNodo.ImageIndex <= 17))
								{
									tnSeleccionado = tnNodo;
									break;
								}
							}
						}
					}
					break;
				case CTE.EM_ATRIBUTO:	// Atributo de la clase
					// Relies on Global.iIDClase already holding the owning class. Attribute nodes
					// are told apart from relation nodes by the image range 11 to 13.
					for(i = 0; i < tnClases[Global.iIDClase].GetNodeCount(false); i++)
					{
						tnAux = tnClases[Global.iIDClase].Nodes[i];
						if((int)tnAux.Tag == iID && (tnAux.ImageIndex >= 11 && tnAux.ImageIndex <= 13))
						{
							tnSeleccionado = tnAux;
							break;
						}
					}
					break;
				case CTE.EM_ACTOR:	// Actor
					tnSeleccionado = tnActores[iID];
					// Selecting an actor or a use case also makes its package the current package.
					Global.iIDPaquete = pProyecto.Modelo_CasosUso.Actores[iID].getPaquete();
					break;
				case CTE.EM_CASOUSO:	// Caso de uso
					tnSeleccionado = tnCasosUso[iID];
					Global.iIDPaquete = pProyecto.Modelo_CasosUso.CasosUso[iID].getPaquete();
					break;
				case CTE.EM_RELACIONNARIA:
					tnSeleccionado = tnRelacionesDN[iID];
					break;
			}
			// Any iTipo not handled above leaves tnSeleccionado unchanged, and the previous node
			// is selected again.
			tvModelo.SelectedNode = tnSeleccionado;

			ActualizarMenuContextual();
		}
		/// <summary>
		/// Crea el asistente de modelado.
		/// </summary>
		private void CrearAsistente()
		{
			// Must be called again whenever pProyecto is replaced. The delegates let the assistant
			// update the views, write to the console and drive selection and model switching in
			// this form.
			astModelado = new AsistenteModelado(pProyecto);
			astModelado.ActualizacionVistas = new dlgtActualizacion(ActualizarVistas);
			astModelado.EscribirConsola = new dlgtEscribirConsola(LineaConsola);
			astModelado.Seleccionar = new dlgtSeleccionar(Seleccionar);
			astModelado.SeleccionarModelo = new dlgtSeleccionarModelo(SeleccionarModelo);
			astModelado.ActualizarListaPaquetes = new dlgtActualizarListaPaquetes(ActualizarListaPaquetes);
		}
	}
}
