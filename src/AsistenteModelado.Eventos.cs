/*
 * Drives a step-by-step modelling wizard in which one index, iPasoActual, picks one of 26 panels
 * together with its title, illustration and HTML help page from parallel arrays. Step 0 chooses a
 * part: steps 1 to 14 build the domain model and steps 15 to 25 the use-case model, both of the
 * Proyecto given to the constructor. BotonAnterior and BotonSiguiente move the index, skip
 * branches and refuse to advance until the model holds the classes, actors or use cases a later
 * step needs. Each accepted move ends in Actualizar, which re-checks those conditions, shows only
 * the current panel and runs that step's initializer. The remaining control handlers forward to
 * Paso_ methods, and those for the class-listing steps add formatted, non-duplicate classes to the
 * domain model and place them on its diagram.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace SET
{
	public partial class AsistenteModelado : System.Windows.Forms.Form
	{
		#region Atributos

		// Valores constantes para el manejo de los pasos
		private string[] sPasos = { "Asistente de modelado",
									"1. Modelo de dominio",
									"1.1. Clases conceptuales",
									"1.1.1. Lista de categorías",
									"1.1.2. Clases candidatas (i)",
									"1.1.2. Clases candidatas (ii)",
									"1.2. Asociaciones (i)",
									"1.2. Asociaciones (ii)",
									"1.3. Atributos",
									"1.4. Superclases y subclases (i)",
									"1.4. Superclases y subclases (ii)",
									"1.4. Superclases y subclases (iii)",
									"1.5. Relaciones todo-parte (i)",
									"1.5. Relaciones todo-parte (ii)",
									"1.6. División en paquetes",
									"2. Modelo de casos de uso",
									"2.1. Actores (i)",
									"2.1. Actores (ii)",
									"2.2. Relaciones entre actores",
									"2.3. Casos de uso (i)",
									"2.3. Casos de uso (ii)",
									"2.3. Casos de uso (iii)",
									"2.4. Relaciones entre casos de uso (i)",
									"2.4. Relaciones entre casos de uso (ii)",
									"2.4. Relaciones entre casos de uso (iii)",
									"2.5. División en paquetes" };

		/// <summary>
		/// Help page names, one per step: Actualizar wraps each one in the configured help folder,
		/// \Asistente\ and .html, so step 4 opens 1.1.2a.html. Like sPasos above and iImagen below,
		/// it needs exactly one entry per panel in step order, because all three are indexed by
		/// iPasoActual.
		/// </summary>
		private string[] sAyuda = { "0",
									"1",
									"1.1",
									"1.1.1",
									"1.1.2a",
									"1.1.2b",
									"1.2a",
									"1.2b",
									"1.3",
									"1.4a",
									"1.4b",
									"1.4c",
									"1.5a",
									"1.5b",
									"1.6",
									"2",
									"2.1a",
									"2.1b",
									"2.2",
									"2.3a",
									"2.3b",
									"2.3c",
									"2.4a",
									"2.4b",
									"2.4c",
									"2.5" };

		/// <summary>
		/// Maps each step to one of the 16 illustrations loaded into Imagenes, so the sub-steps of
		/// one section share a picture: steps 4 and 5 (1.1.2 i and ii) both use entry 4, and steps
		/// 9 to 11 (1.4) use entry 7. Values must stay below 16, the number of images the
		/// constructor loads.
		/// </summary>
		private int[] iImagen = { 0,
								  1,
								  2,
								  3,
								  4,
								  4,
								  5,
								  5,
								  6,
								  7,
								  7,
								  7,
								  8,
								  8,
								  9,
								  10,
								  11,
								  11,
								  12,
								  13,
								  13,
								  13,
								  14,
								  14,
								  14,
								  15 };
		// Contenidos para el paso 1.1.1
		private string[] s_1_1_1_Categorias = { "Objetos tangibles o físicos",
												"Roles",
												"Incidentes",
												"Interacciones",
												"Líneas de las transacciones",
												"Especificaciones",
												"Organizaciones",
												"Lugares",
												"Contenedores",
												"Cosas contenidas",
												"Conceptos abstractos",
												"Otros sistemas informáticos externos" };

		/// <summary>
		/// Example text for the category of the same index in s_1_1_1_Categorias;
		/// Paso_1_1_1_Actualizar reads entry i_1_1_1_Actual, so both arrays need the same length
		/// and order.
		/// </summary>
		private string[] s_1_1_1_Ejemplos = { "Avión, Asiento, Billete, Equipaje, Tarjeta de embarque",
											  "Piloto, Agente de ventas, Pasajero",
											  "Cancelación de vuelo, Vuelo, Aterrizaje, Colisión",
											  "Reserva, Venta de billete, Pago",
											  "Línea de venta",
											  "Descripción del vuelo",
											  "Departamento de ventas, Compañía aérea",
											  "Tienda",
											  "Avión, Tienda, Lata",
											  "Artículo, Pasajero",
											  "Ansia, Claustrofobia",
											  "Control de tráfico aéreo, sistema de autorización de pago"};
		// Contenidos para el paso 1.1.2
		private string[] s_1_1_2_Categorias = { "Otros sistemas",
												"Dispositivos",
												"Hechos (eventos)",
												"Roles",
												"Localizaciones",
												"Unidades organizativas" };

		/// <summary>
		/// Paired by index with s_1_1_2_Categorias, the same way the 1.1.1 examples pair with their
		/// categories.
		/// </summary>
		private string[] s_1_1_2_Ejemplos = { "Control de tráfico aéreo",
											  "Sensor",
											  "Cancelación de vuelo, Vuelo",
											  "Piloto, Agente de ventas",
											  "Tienda",
											  "Compañía aérea"};
		// Contenidos para la lista de asociaciones (paso 1.2)
		private string[] s_1_2_Asociaciones = { "es una parte física de",
											   "es una parte lógica de",
											   "está contenido físicamente en",
											   "está contenido lógicamente en",
											   "es una descripción de",
											   "es un informe de",
											   "registra/recoge/informa/captura en",
											   "es miembro de",
											   "es una unidad organizativa de",
											   "utiliza o gestiona a",
											   "se comunica con",
											   "está relacionado con una transacción de",
											   "es una transacción relacionada con otra",
											   "está al lado de",
											   "es propiedad de",
											   "es un evento relacionado con" };
		// Ejemplos de asociaciones (paso 1.2)
		private string[] s_1_2_Ejemplos = { "Ala - Avión",
											"EtapaVuelo - RutaVuelo",
											"Pasajero - Avión",
											"Vuelo - PlanificaciónVuelo",
											"DescripciónVuelo - Vuelo",
											"TrabajoMantenimiento - RegistroMantenimiento",
											"Reserva - ListaPasajeros",
											"Piloto - CompañíaAérea",
											"Mantenimiento - CompañíaAérea",
											"Piloto - Avión",
											"AgenteDeReservas - Pasajero",
											"Pasajero - Billete",
											"Reserva - Cancelación",
											"Ciudad - Ciudad",
											"Avión - CompañíaAérea",
											"Salida - Vuelo" };
		// Valores constantes para la lista de casos predefinidos (paso 1.5)
		private string[] s_1_5_Casos = { "     Ensamblaje - Partes",
										 "Contenedor - Contenidos",
										 "       Grupo - Miembros" };

		// Descripciones para cada caso (paso 1.5)
		private string[] s_1_5_Descripciones = { "Suele corresponder a un producto real y sus partes constituyentes",
												 "Variante de Ensamblaje-Partes, con agrupaciones lógicas",
												 "Agrupación de intereses" };

		// Ejemplos de relaciones todo-parte (paso 1.5)
		private string[] s_1_5_Ejemplos = { "Ordenador (placa base, disco...)",
											"Temario (temas)",
											"Asociación (ACM) y sus miembros (asociados)" };

		// Cuestiones para la obtención de actores (paso 2.1)
		private string[] s_2_1_Pregunta1 = { "¿Quién usa el sistema?",
											 "¿Qué grupo de usuarios realiza las funciones auxiliares, tales como mantenimiento y administración?",
											 "¿Interaccionará el sistema con algún sistema software o hardware externo?",
											 "¿Ocurre algo de forma automática en un tiempo predeterminado?" };

		/// <summary>
		/// Follow-up questions paired by index with s_2_1_Pregunta1; an entry can hold several
		/// questions separated by \r\n line breaks, and the fourth entry is empty, so the fourth
		/// question has no follow-up text.
		/// </summary>
		private string[] s_2_1_Pregunta2 = { "- ¿Qué grupo de usuarios están soportados por el sistema para llevar a cabo su trabajo?\r\n- ¿Qué grupo de usuarios ejecutan las principales funciones del sistema?",
											 "- ¿Quién inicia el sistema?\r\n- ¿Quién instala el sistema?\r\n- ¿Quién apaga el sistema?",
											 "- ¿Existen otros sistemas que utilicen el sistema?\r\n- ¿Quién obtiene información del sistema?\r\n- ¿Quién proporciona información a nuestro sistema?",
											 "" };

		// Cuestiones para la obtención de casos de usuarios (paso 2.3)
		private string[] s_2_3_Pregunta = { "¿Qué funciones desea el actor del sistema?",
											"¿Necesita el sistema comunicar los cambios en su estado interno a este actor?",
											"¿Existen eventos externos que el sistema tenga que conocer?\r\n¿Es este actor quien debe notificar dichos eventos al sistema?",
											"¿Realiza el actor alguna operación de mantenimiento del sistema?" };

		#endregion

		#region Constructor

		/// <summary>
		/// Takes the project that every step reads and edits, puts the designer panels and resource
		/// images into index-addressed arrays, resets the per-step cursors and fills the category
		/// and case combos before the first Actualizar.
		/// </summary>
		public AsistenteModelado(Proyecto ProyectoActual)
		{
			// Elementos del diseñador del formulario
			InitializeComponent();

			// Asociar el proyecto 
			pProyecto = ProyectoActual;

			// Inicializar el array de paneles
			Paneles = new Panel[NUM_PANELES];
			// Slot i holds the panel for step i, matching sPasos, sAyuda and iImagen; Actualizar
			// shows Paneles[iPasoActual] and hides every other slot, so each of the NUM_PANELES
			// slots must be filled.
			Paneles[0] = pnl_0;
			Paneles[1] = pnl_1;
			Paneles[2] = pnl_1_1;
			Paneles[3] = pnl_1_1_1;
			Paneles[4] = pnl_1_1_2_a;
			Paneles[5] = pnl_1_1_2_b;
			Paneles[6] = pnl_1_2_a;
			Paneles[7] = pnl_1_2_b;
			Paneles[8] = pnl_1_3;
			Paneles[9] = pnl_1_4_a;
			Paneles[10] = pnl_1_4_b;
			Paneles[11] = pnl_1_4_c;
			Paneles[12] = pnl_1_5_a;
			Paneles[13] = pnl_1_5_b;
			Paneles[14] = pnl_1_6;
			Paneles[15] = pnl_2;
			Paneles[16] = pnl_2_1_a;
			Paneles[17] = pnl_2_1_b;
			Paneles[18] = pnl_2_2;
			Paneles[19] = pnl_2_3_a;
			Paneles[20] = pnl_2_3_b;
			Paneles[21] = pnl_2_3_c;
			Paneles[22] = pnl_2_4_a;
			Paneles[23] = pnl_2_4_b;
			Paneles[24] = pnl_2_4_c;
			Paneles[25] = pnl_2_5;

			// Inicializar el array de imágenes
			Imagenes = new Image[NUM_PANELES];
			// Only 16 illustrations are loaded; steps of the same section reach the same one
			// through iImagen.
			Imagenes[0] = Properties.Resources.am_0;
			Imagenes[1] = Properties.Resources.am_1;
			Imagenes[2] = Properties.Resources.am_1_1;
			Imagenes[3] = Properties.Resources.am_1_1_1;
			Imagenes[4] = Properties.Resources.am_1_1_2;
			Imagenes[5] = Properties.Resources.am_1_2;
			Imagenes[6] = Properties.Resources.am_1_3;
			Imagenes[7] = Properties.Resources.am_1_4;
			Imagenes[8] = Properties.Resources.am_1_5;
			Imagenes[9] = Properties.Resources.am_1_6;
			Imagenes[10] = Properties.Resources.am_2;
			Imagenes[11] = Properties.Resources.am_2_1;
			Imagenes[12] = Properties.Resources.am_2_2;
			Imagenes[13] = Properties.Resources.am_2_3;
			Imagenes[14] = Properties.Resources.am_2_4;
			Imagenes[15] = Properties.Resources.am_2_5;

			// Crear la posición y tamaño estándar de un panel
			pPos = new Point(POS_X, POS_Y);
			// Every panel is moved to this same position and size when shown, so all of them
			// overlay one area of the form.
			sTam = new Size(TAM_X, TAM_Y);

			// Inicializar las variables de control
			iPasoActual = 0;
			// Cursors for lists inside single steps, all starting at the first item. Apart from
			// i_1_1_2_Candidata, which BotonSiguiente resets on entering step 5, the navigation
			// code here does not reset them, so step 1.1.1 reopens on the category last viewed.
			iSubsistema = 0;
			i_1_1_1_Actual = 0;
			i_1_1_2_Actual = 0;
			i_1_1_2_Candidata = 0;
			i_1_3_Clase = 0;
			i_1_5_Actual = 0;
			i_2_1_Actual = 0;
			i_2_3_Actor = 0;
			i_2_3_Pregunta = 0;

			// Rellenar el combo del paso 1.1.1 con las categorías
			cb_1_1_1_Categoria.Items.Clear();
			// The constant CTE_1_1_1_NUMCATEGORIAS, not the array length, decides how many
			// categories appear; it must not exceed the length of s_1_1_1_Categorias or
			// s_1_1_1_Ejemplos.
			for (int i = 0; i < CTE_1_1_1_NUMCATEGORIAS; i++)
			{
				cb_1_1_1_Categoria.Items.Add(s_1_1_1_Categorias[i]);
			}

			// Rellenar el combo del paso 1.1.2 con las categorías
			cb_1_1_2_Categoria.Items.Clear();
			for (int i = 0; i < CTE_1_1_2_NUMCATEGORIAS; i++)
			{
				cb_1_1_2_Categoria.Items.Add(s_1_1_2_Categorias[i]);
			}

			//  Inicializar el combo de relaciones todo-parte
			cb_1_5_Caso.Items.Clear();
			for (int i = 0; i < CTE_1_5_NUMCASOS; i++)
			{
				cb_1_5_Caso.Items.Add(s_1_5_Casos[i]);
			}

			// Actualizar la interfaz
			Actualizar();
		}

		#endregion

		#region Manejadores de eventos genéricos
		/// <summary>
		/// Redraws the separator line above the button strip on every paint of the form.
		/// </summary>
		private void AsistenteModelado_Paint(object sender,
											 System.Windows.Forms.PaintEventArgs e)
		{
			LineaInferior(e.Graphics);
		}

		private void AsistenteModelado_Shown(object sender,
												  EventArgs e)
		{
			Actualizar();
		}

		private void btnAnterior_Click(object sender, EventArgs e)
		{
			BotonAnterior();
		}

		private void btnSiguiente_Click(object sender, EventArgs e)
		{
			BotonSiguiente();
		}

		/// <summary>
		/// Backspace inside the help browser triggers a full Actualizar, which reassigns the
		/// current step's help page and reruns that step's initializer.
		/// </summary>
		private void wbAyuda_PreviewKeyDown(object sender,
											 PreviewKeyDownEventArgs e)
		{
			if (e.KeyData == Keys.Back)
			{
				Actualizar();
			}
		}
		#endregion

		#region Paso 1.1.1
		/// <summary>
		/// The handlers from here on carry no logic of their own; each forwards to the Paso_ method
		/// of its step, so behaviour changes belong in those methods.
		/// </summary>
		private void tb_1_1_1_Clase_TextChanged(object sender, EventArgs e)
		{
			Paso_1_1_1_CambioTexto();
		}

		private void btn_1_1_1_Add_Click(object sender, EventArgs e)
		{
			Paso_1_1_1_AddClase();
		}

		private void btn_1_1_1_Anterior_Click(object sender, EventArgs e)
		{
			Paso_1_1_1_Anterior();
		}

		private void btn_1_1_1_Siguiente_Click(object sender, EventArgs e)
		{
			Paso_1_1_1_Siguiente();
		}

		/// <summary>
		/// Also raised when Paso_1_1_1_Actualizar sets SelectedIndex, re-entering through
		/// Paso_1_1_1_Seleccion with the index that was just set.
		/// </summary>
		private void cb_1_1_1_Categoria_SelectedIndexChanged(object sender,
															 EventArgs e)
		{
			Paso_1_1_1_Seleccion();
		}
		#endregion

		#region Paso 1.1.2
		private void tb_1_1_2_Clase_TextChanged(object sender, EventArgs e)
		{
			Paso_1_1_2_CambioTexto();
		}

		private void btn_1_1_2_Add_Click(object sender, EventArgs e)
		{
			Paso_1_1_2_AddClase();
		}

		private void btn_1_1_2_Quitar_Click(object sender, EventArgs e)
		{
			Paso_1_1_2_QuitarClase();
		}

		private void btn_1_1_2_Anterior_Click(object sender, EventArgs e)
		{
			Paso_1_1_2_Anterior();
		}

		private void btn_1_1_2_Siguiente_Click(object sender, EventArgs e)
		{
			Paso_1_1_2_Siguiente();
		}

		private void cb_1_1_2_Categoria_SelectedIndexChanged(object sender,
															 EventArgs e)
		{
			Paso_1_1_2_Seleccion();
		}

		private void btn_1_1_2_SigCandidato_Click(object sender, EventArgs e)
		{
			Paso_1_1_2_SiguienteCandidato();
		}

		private void btn_1_1_2_AntCandidato_Click(object sender, EventArgs e)
		{
			Paso_1_1_2_AnteriorCandidato();
		}
		#endregion

		#region Paso 1.2
		private void btn_1_2_2_AnteriorTipo_Click(object sender, EventArgs e)
		{
			Paso_1_2_AnteriorTipo();
		}

		private void btn_1_2_2_SiguienteTipo_Click(object sender, EventArgs e)
		{
			Paso_1_2_SiguienteTipo();
		}

		private void btn_1_2_2_EstablecerAsociacion_Click(object sender,
														  EventArgs e)
		{
			Paso_1_2_EstablecerAsociacion();
		}

		private void btn_1_2_2_SiguientePareja_Click(object sender, EventArgs e)
		{
			Paso_1_2_SiguientePareja();
		}

		private void btn_1_2_2_InvertirPareja_Click(object sender, EventArgs e)
		{
			Paso_1_2_InvertirPareja();
		}

		private void btn_1_2_2_AnteriorPareja_Click(object sender, EventArgs e)
		{
			Paso_1_2_AnteriorPareja();
		}

		private void cb_1_2_2_ParejaA_SelectedIndexChanged(object sender,
														   EventArgs e)
		{
			Paso_1_2_SeleccionParejaA();
		}

		private void cb_1_2_2_ParejaB_SelectedIndexChanged(object sender,
														   EventArgs e)
		{
			Paso_1_2_SeleccionParejaB();
		}
		#endregion

		#region Paso 1.3
		private void tb_1_3_Atributo_TextChanged(object sender, EventArgs e)
		{
			Paso_1_3_CambioTexto();
		}

		private void btn_1_3_Atributo_Click(object sender, EventArgs e)
		{
			Paso_1_3_AddAtributo();
		}

		private void btn_1_3_Clase_Click(object sender, EventArgs e)
		{
			Paso_1_3_AddClase();
		}

		private void btn_1_3_Anterior_Click(object sender, EventArgs e)
		{
			Paso_1_3_Anterior();
		}

		private void btn_1_3_Siguiente_Click(object sender, EventArgs e)
		{
			Paso_1_3_Siguiente();
		}

		private void cb_1_3_Clase_SelectedIndexChanged(object sender, EventArgs e)
		{
			Paso_1_3_Seleccion();
		}
		#endregion

		#region Paso 1.4
		private void tb_1_4_Subclase_TextChanged(object sender, EventArgs e)
		{
			Paso_1_4_CambioTextoSubclase();
		}

		private void btn_1_4_Nueva_Click(object sender, EventArgs e)
		{
			Paso_1_4_Nueva();
		}

		private void btn_1_4_Existente_Click(object sender, EventArgs e)
		{
			Paso_1_4_Existente();
		}

		private void tb_1_4_Superclase_TextChanged(object sender, EventArgs e)
		{
			Paso_1_4_CambioTextoSuperclase();
		}

		private void btn_1_4_Establecer_Click(object sender, EventArgs e)
		{
			Paso_1_4_EstablecerJerarquia();
		}

		private void lv_1_4_Subclases_SelectedIndexChanged(object sender, EventArgs e)
		{
			Paso_1_4_SeleccionSubclase();
		}
		#endregion

		#region Paso 1.5
		private void btn_1_5_Siguiente_Click(object sender, EventArgs e)
		{
			Paso_1_5_SiguienteCaso();
		}

		private void btn_1_5_Anterior_Click(object sender, EventArgs e)
		{
			Paso_1_5_AnteriorCaso();
		}

		private void cb_1_5_Caso_SelectedIndexChanged(object sender, EventArgs e)
		{
			Paso_1_5_Seleccion();
		}

		private void btn_1_5_Establecer_Click(object sender, EventArgs e)
		{
			Paso_1_5_Establecer();
		}
		#endregion

		#region Paso 1.6
		private void btn_1_6_Mover_Click(object sender, EventArgs e)
		{
			Paso_1_6_Mover();
		}

		/// <summary>
		/// Handled on TextChanged, so the package check runs on every edit of the combo text.
		/// </summary>
		private void cb_1_6_Paquete_TextChanged(object sender, EventArgs e)
		{
			Paso_1_6_SeleccionPaquete();
		}

		private void lv_1_6_Clases_SelectedIndexChanged(object sender, EventArgs e)
		{
			Paso_1_6_SeleccionClases();
		}
		#endregion

		#region Paso 2.1
		private void btn_2_1_Anterior_Click(object sender, EventArgs e)
		{
			Paso_2_1_Anterior();
		}

		private void btn_2_1_Siguiente_Click(object sender, EventArgs e)
		{
			Paso_2_1_Siguiente();
		}

		private void btn_2_1_Actor_Click(object sender, EventArgs e)
		{
			Paso_2_1_Actor();
		}

		private void tb_2_1_Actor_TextChanged(object sender,
													 EventArgs e)
		{
			Paso_2_1_Texto();
		}
		#endregion

		#region Paso 2.2
		private void cb_2_2_Actor1_SelectedIndexChanged(object sender, EventArgs e)
		{
			Paso_2_2_Seleccion();
		}

		private void btn_2_2_Establecer_Click(object sender, EventArgs e)
		{
			Paso_2_2_Establecer();
		}
		#endregion

		#region Paso 2.3
		private void btn_2_3_Gestion_Click(object sender, EventArgs e)
		{
			Paso_2_3_b_Gestion();
		}

		private void tb_2_3_Gestionar_TextChanged(object sender, EventArgs e)
		{
			Paso_2_3_b_ComprobarNombre();
		}

		private void btn_2_3_AnteriorCuestion_Click(object sender, EventArgs e)
		{
			Paso_2_3_c_AnteriorCuestion();
		}

		private void btn_2_3_SiguienteCuestion_Click(object sender, EventArgs e)
		{
			Paso_2_3_c_SiguienteCuestion();
		}

		private void btn_2_3_NuevoCasoUso_Click(object sender, EventArgs e)
		{
			Paso_2_3_c_NuevoCasoUso();
		}

		private void tb_2_3_CasoUso_TextChanged(object sender, EventArgs e)
		{
			Paso_2_3_c_ComprobarCasoUso();
		}

		private void btn_2_3_AnteriorActor_Click(object sender, EventArgs e)
		{
			Paso_2_3_c_AnteriorActor();
		}

		private void btn_2_3_SiguienteActor_Click(object sender, EventArgs e)
		{
			Paso_2_3_c_SiguienteActor();
		}

		private void cb_2_3_Actor_SelectedIndexChanged(object sender, EventArgs e)
		{
			Paso_2_3_c_Seleccion();
		}
		#endregion

		#region Paso 2.4
		private void lv_2_4_CasosUso_SelectedIndexChanged(object sender, EventArgs e)
		{
			Paso_2_4_a_SeleccionLista();
		}

		private void tb_2_4_CasoUso_TextChanged(object sender, EventArgs e)
		{
			Paso_2_4_a_General();
		}

		private void btn_2_4_Establecer_Click(object sender, EventArgs e)
		{
			Paso_2_4_a_Establecer();
		}

		private void tb_2_4_CUExtensor_TextChanged(object sender, EventArgs e)
		{
			Paso_2_4_b_ComprobarExtensor();
		}

		private void btn_2_4_Extension_Click(object sender, EventArgs e)
		{
			Paso_2_4_b_EstablecerExtension();
		}

		private void btn_2_4_EstablecerC_Click(object sender, EventArgs e)
		{
			Paso_2_4_c_EstablecerInclusion();
		}

		private void cb_2_4_CUBaseC_SelectedIndexChanged(object sender, EventArgs e)
		{
			Paso_2_4_c_ComprobarSeleccion();
		}
		#endregion

		#region Paso 2.5
		private void lv_2_5_Actores_SelectedIndexChanged(object sender, EventArgs e)
		{
			Paso_2_5_ActoresSoloLectura();
		}

		/// <summary>
		/// Handled on TextChanged like the step 1.6 package combo; Actualizar also calls the same
		/// check when step 25 opens.
		/// </summary>
		private void cb_2_5_Subsistema_TextChanged(object sender, EventArgs e)
		{
			Paso_2_5_ComprobarSubsistema();
		}

		private void lv_2_5_CasosUso_SelectedIndexChanged(object sender, EventArgs e)
		{
			Paso_2_5_SeleccionCasosUso();
		}

		private void btn_2_5_Mover_Click(object sender, EventArgs e)
		{
			Paso_2_5_Mover();
		}
		#endregion

		#region Manejadores de eventos (resto de llamadas)
		// Accion al pulsar el botón Anterior
		private void BotonAnterior()
		{
			// Backward moves mirror the branches BotonSiguiente takes instead of always going one
			// step back.
			switch (iPasoActual)
			{
				// Step 4 (candidate classes) is reached from step 2 without passing step 3, so
				// going back returns to step 2.
				case 4:
					iPasoActual = 2;
					break;
				// Step 6 is reached from step 3 or step 5, and the method radio on step 2 decides
				// where going back lands. With the second method it returns to step 4, not 5, so
				// panel 5 is entered only forward from step 4.
				case 6:
					if (rb_1_1_MetodoA.Checked)
						iPasoActual = 3;
					else
						iPasoActual = 4;
					break;
				// Step 15 opens the use-case part and is entered straight from step 0, so going
				// back skips all domain steps.
				case 15: // Volvemos al paso 0
					iPasoActual = 0;
					break;
				default:
					// For example, back from step 9 goes to 8 and back from 16 goes to 15.
					iPasoActual--;
					break;
			}
			
			Actualizar();
		}

		// Acción a realizar al pulsar el botón siguiente
		private void BotonSiguiente()
		{
			// Forward moves; a branch that returns early leaves iPasoActual and the visible panel
			// unchanged, because Actualizar is not reached.
			switch (iPasoActual)
			{
				// Step 0 picks the part: SeleccionarModelo gets the domain or use-case constant,
				// and the wizard jumps to step 1 or step 15.
				case 0:
					if (rb_0_Dominio.Checked)
					{
						SeleccionarModelo(CTE.MODELO_DOMINIO, true);
						iPasoActual = 1;
					}
					else
					{
						SeleccionarModelo(CTE.MODELO_CU, true);
						iPasoActual = 15;
					}
					break;

				case 2: // Vamos a la categorías de Larman o a las clases de Coad & Yourdon
					if (rb_1_1_MetodoA.Checked)
						iPasoActual = 3;
					else
						iPasoActual = 4;
					break;
				// Steps 3 and 5 both end class identification, and both are blocked until the
				// domain model holds at least one class; after that both lead to step 6.
				case 3:
				case 5:
					if (pProyecto.Modelo_Dominio.getNumClases() == 0)
					{
						MessageBox.Show("No es posible avanzar en el modelado, puesto que" +
										" para ello es imprescindible haber identificado "+
										"clases conceptuales",
										"Identificación de clases conceptuales",
										MessageBoxButtons.OK,
										MessageBoxIcon.Exclamation);
						tb_1_1_1_Clase.Focus();
						return;
					}
					iPasoActual = 6;
					break;
				case 4:
					int i;
					// The number of candidates comes from the list view on panel 4, not from the
					// domain model.
					int iMax = lv_1_1_2_Candidatas.Items.Count;

					if (iMax == 0)
					{
						MessageBox.Show("Para realizar el segundo paso del método es necesario"+
										" que haya clases candidatas",
										"Método de Coad y Yourdon",
										MessageBoxButtons.OK,
										MessageBoxIcon.Exclamation);
						tb_1_1_2_Clase.Focus();
						return;
					}
					
					// Crear la estructura para almacenar las respuestas
					b_1_1_2_Propiedades = new Byte[iMax];
					// The answer array is rebuilt on every forward move from step 4, one byte per
					// candidate in list order, so answers from an earlier visit to step 5 are
					// dropped; a new array is already all zero, so the loop only restates that.
					for (i = 0; i < iMax; i++)
						b_1_1_2_Propiedades[i] = 0;
					// iMax is at least 1 here, so restarting the cursor at 0 keeps it inside the
					// new array.
					i_1_1_2_Candidata = 0;
					// Actualizar el contenido
					Paso_1_1_2_b_Actualizar();

					// Panel 5 is filled before the step changes because Actualizar has no case for
					// step 5 and would show it unchanged.
					iPasoActual++;
					break;
				// Step 17, the second actor panel, advances to 18 only once the use-case model has
				// an actor.
				case 17:
					if (pProyecto.Modelo_CasosUso.getNumActores() == 0)
					{
						MessageBox.Show("No es posible avanzar en el modelado, puesto que" +
										" para ello es imprescindible haber identificado "+
										"algún actor",
										"Identificación de actores",
										MessageBoxButtons.OK,
										MessageBoxIcon.Exclamation);
						tb_2_1_Actor.Focus();
						return;
					}
					iPasoActual = 18;
					break;
				// Step 21 advances to the use-case relation steps only once at least one use case
				// exists.
				case 21:
					if (pProyecto.Modelo_CasosUso.getNumCasosUso() == 0)
					{
						MessageBox.Show("No es posible avanzar en el modelado, puesto que" +
										" para ello es imprescindible haber identificado "+
										"casos de uso",
										"Identificación de casos de uso",
										MessageBoxButtons.OK,
										MessageBoxIcon.Exclamation);
						tb_2_3_CasoUso.Focus();
						return;
					}
					iPasoActual = 22;
					break;
				// The last step of each part wraps to step 0, where the other part can be started;
				// Actualizar labels these two steps Finalizar.
				case 14: // Estábamos en parte 1... terminamos.. volvemos al paso 0
				case 25: // Estábamos en parte 2... terminamos.. volvemos al paso 0
					iPasoActual = 0; 
					break;
				// For instance 6 goes to 7 and 15 goes to 16.
				default:
					iPasoActual++;
					break;
			}

			Actualizar();
		}

		// Función de actualizar la interfaz
		private void Actualizar()
		{
			// Comprobar que según las decisiones del usuario no hemos llegado a
			// un punto irreversible
			if ( (iPasoActual > 5) && (iPasoActual < 15) && 
				  (pProyecto.Modelo_Dominio.getNumClases() == 0) )
				iPasoActual = 0;
			// Whatever route led here, a step the model cannot support sends the wizard back to
			// step 0: steps 6 to 14 need a class, 18 and above an actor, 22 and above a use case.
			if ( (iPasoActual > 17) && (pProyecto.Modelo_CasosUso.getNumActores() == 0) )
				iPasoActual = 0;
			if ((iPasoActual > 21) && (pProyecto.Modelo_CasosUso.getNumCasosUso() == 0))
				iPasoActual = 0;

			// Habilitar y deshabilitar botones según de donde partamos
			btnAnterior.Enabled = true; // Activar por defecto
			btnSiguiente.Enabled = true; // Activar por defecto
			// Step 0 has nothing to go back to, and Siguiente takes the focus.
			if (iPasoActual == 0)
			{
				btnAnterior.Enabled = false;
				btnSiguiente.Focus();
			}

			// Cambiar el texto del botón Siguiente en el caso de ser el último
			if (iPasoActual == 14 || iPasoActual == 25)
			{
				// Steps 14 and 25 close their part; the ampersand marks the access key letter of
				// the button text.
				btnSiguiente.Text = "&Finalizar";
			}
			else
			{
				btnSiguiente.Text = "&Siguiente >>";
			}

			// Modificar el título del formulario
			if (iPasoActual == 0)
				Text = "Asistente de modelado";
			else
				Text = "Asistente de modelado - " + sPasos[iPasoActual];

			// Actualizar la imagen
			pbPasos.Image = Imagenes[iImagen[iPasoActual]];

			// Actualizar la URL
			try
			{
				// Builds an absolute file path such as <help folder>\Asistente\1.3.html for step
				// 8; if the combined text is not a valid absolute URI the constructor throws, and
				// the catch clears the browser so the rest of the refresh still runs.
				wbAyuda.Url = new Uri(Global.cConfig.sDirAyuda +
											 "\\Asistente\\" +
											 sAyuda[iPasoActual] +
											 ".html",
											 UriKind.Absolute);
			}
			catch
			{
				wbAyuda.Url = null;
			}
			

			// Mostrar el panel actual
			Paneles[iPasoActual].Location = pPos;
			// Position and size are applied on every refresh, so the panels' designer placement
			// has no effect.
			Paneles[iPasoActual].Size = sTam;
			Paneles[iPasoActual].Visible = true;

			// Ocultar los paneles que nos han llevado a este panel
			int i;
			// The two loops hide every panel except the current one, however far the wizard
			// jumped.
			for (i = 0; i < iPasoActual; i++)
				Paneles[i].Visible = false;

			// Ocultar el resto de paneles
			for (i = iPasoActual + 1; i < NUM_PANELES; i++)
				Paneles[i].Visible = false;

			// Inicializar los datos del panel que estamos viendo
			switch (iPasoActual)
			{
				// Steps without a case here (0, 2, 5, 6, 9, 12, 16 and 19) get no refresh and show
				// their panels as they were left; step 5 is prepared in BotonSiguiente.
				case 1: // Paso 1.-Modelo de dominio
					Paso_1_Actualizar();
					break;

				case 3: // Paso 1.1.1 Lista de Categorías
					Paso_1_1_1_Actualizar();
					break;

				case 4: // Paso 1.1.2 Clases candidatas
					// A single ToolTip component serves all steps, so its title is switched on the
					// steps that use tips.
					ttToolTip.ToolTipTitle = "Identificación de clases conceptuales";
					Paso_1_1_2_a_Actualizar();
					break;

				case 7: // Paso 1.2. Asociaciones
					Paso_1_2_RellenarCombos();
					Paso_1_2_Actualizar();
					break;

				case 8: // Paso 1.3 Atributos
					Paso_1_3_RellenarCombo();
					Paso_1_3_Actualizar();
					break;

				case 10: // Paso 1.4 Superclases y subclases
					Paso_1_4_b_Actualizar();
					break;

				case 11: // Paso 1.4 Superclases y subclases
					ttToolTip.ToolTipTitle = "Identificación de superclases y subclases";
					Paso_1_4_c_Actualizar();
					break;

				case 13: // Paso 1.5 Relaciones todo-parte
					Paso_1_5_Inicializar();
					break;

				case 14: // Paso 1.6 División en paquetes
					ttToolTip.ToolTipTitle = "División en paquetes";
					Paso_1_6_Actualizar();
					break;

				case 15: // Paso 2 Modelo de casos de uso
					Paso_2_Actualizar();
					break;

				case 17: // Paso 2.1 Obtención de Actores
					Paso_2_1_Actualizar();
					break;

				case 18: // Paso 2.2 Relación entre actores
					Paso_2_2_Actualizar();
					break;

				case 20: // Paso 2.3 Obtención de casos de uso
					Paso_2_3_b_Actualizar();
					break;

				case 21: // Paso 2.3 Obtención de casos de uso
					Paso_2_3_c_RellenarCombo();
					Paso_2_3_c_Actualizar();
					break;

				case 22: // Paso 2.4 Relaciones entre los casos de uso
					ttToolTip.ToolTipTitle = "Relaciones entre casos de uso";
					Paso_2_4_a_Actualizar();
					break;

				case 23: // Paso 2.4 Relaciones entre los casos de uso
					Paso_2_4_b_Actualizar();
					break;

				case 24: // Paso 2.4 Relaciones entre los casos de uso
					Paso_2_4_c_Actualizar();
					break;

				// Step 25 also runs Paso_2_5_ComprobarSubsistema, the same check the subsystem
				// combo triggers on every text change.
				case 25: // Paso 2.5 División en paquetes (2ª parte)
					ttToolTip.ToolTipTitle = "División en paquetes";
					Paso_2_5_Actualizar();
					Paso_2_5_ComprobarSubsistema();
					break;
			}
		}

		// Dibujar la línea de separación inferior del formulario
		private void LineaInferior(Graphics dc)
		{
			// System colours make the line follow the Windows theme; a dark line at y 420 over a
			// light one at y 421 gives a two-pixel etched groove across the full width.
			Color cOscuro = SystemColors.ControlDark;
			Color cClaro = SystemColors.ControlLightLight;
			Brush bClaro = new SolidBrush(cClaro);
			Brush bOscuro = new SolidBrush(cOscuro);
			Pen pClaro = new Pen(bClaro, 1f);
			Pen pOscuro = new Pen(bOscuro, 1f);

			dc.DrawLine(pOscuro, 0, 420, Width, 420);
			dc.DrawLine(pClaro, 0, 421, Width, 421);
			// Pens and brushes are GDI objects and are released at once, since this runs on every
			// paint.
			pClaro.Dispose();
			pOscuro.Dispose();
			bClaro.Dispose();
			bOscuro.Dispose();
		}
		#endregion

		#region Funciones del paso 1
		// Inicializar el panel del paso 1
		private void Paso_1_Actualizar()
		{
			// Renders the project's domain diagram off-screen at full canvas size, grid first so
			// the diagram is drawn over it, then shrinks it into a fixed 371 by 265 preview.
			Graphics dc;

			// Generar una imagen 
			Bitmap bImagen = new Bitmap(pProyecto.getLienzoX(),
										pProyecto.getLienzoY());
			// Crear un contexto de dibujo para la imagen
			dc = Graphics.FromImage(bImagen);
			
			// Dibujar el azulejo
			Diagrama.DibujarRejilla(dc, Global.cConfig.iDTamRejilla, pProyecto);

			// Dibujar el diagrama
			Diagrama.DibujarDominio(dc, false, pProyecto);

			dc.Dispose();

			// Generar la imagen de tamaño mayor
			Bitmap bImagenA = new Bitmap(371, 265);

			dc = Graphics.FromImage(bImagenA);

			// Escalar la imagen con alta calidad
			dc.InterpolationMode = InterpolationMode.HighQualityBicubic;

			// Source is the whole canvas and target the whole preview, so the aspect ratio is not
			// kept: a 1000 by 1000 canvas is scaled by 0.371 horizontally and 0.265 vertically.
			dc.DrawImage(bImagen, new Rectangle(0, 0, 371, 265), 0, 0, pProyecto.getLienzoX(),
													  pProyecto.getLienzoY(), GraphicsUnit.Pixel);

			// The full-size bitmap is only needed for this copy; the scaled one passes to the
			// picture box, which owns it until the next refresh releases it.
			dc.Dispose();
			bImagen.Dispose();

			// Cargar la imagen en pictureBox, liberando la anterior
			if (pb_1_ModeloDominio.Image != null)
				pb_1_ModeloDominio.Image.Dispose();
			pb_1_ModeloDominio.Image = bImagenA;
		}

		// Activar o desactivar los botones sí o no
		private void Paso_1_1_1_CambioTexto()
		{
			// Add is enabled only while the class name box has text; clearing the box after adding
			// a class disables the button again through this handler.
			if (tb_1_1_1_Clase.Text != "")
				btn_1_1_1_Add.Enabled = true;
			else
				btn_1_1_1_Add.Enabled = false;
		}

		// Moverse entre diferentes categorías. Si pulsamos anterior
		private void Paso_1_1_1_Anterior()
		{
			// No range check here: the index stays between the first and last category only
			// because Paso_1_1_1_Actualizar disables Anterior at index 0 and Siguiente at the last
			// index.
			i_1_1_1_Actual--;
			Paso_1_1_1_Actualizar();
		}

		// Siguiente
		private void Paso_1_1_1_Siguiente()
		{
			i_1_1_1_Actual++;
			Paso_1_1_1_Actualizar();
		}

		// Se ha seleccionado una nueva categoría
		private void Paso_1_1_1_Seleccion()
		{
			// Takes the index straight from the combo, so the arrow buttons and the combo always
			// show the same category.
			i_1_1_1_Actual = cb_1_1_1_Categoria.SelectedIndex;
			Paso_1_1_1_Actualizar();
		}

		// Añadir una nueva clase a la lista
		private void Paso_1_1_1_AddClase()
		{
			// Darle formato al Texto
			tb_1_1_1_Clase.Text = Utiles.Formatear(tb_1_1_1_Clase.Text);

			// Comprobar si existe esa clase
			if (pProyecto.Modelo_Dominio.ExisteClase(tb_1_1_1_Clase.Text))
			{
				// The name was formatted and written back to the box before the check, so the
				// duplicate test, this message and the stored class all use the same form; a
				// duplicate keeps the text and creates nothing.
				MessageBox.Show("El modelo de dominio ya incluye a la clase '" +
								tb_1_1_1_Clase.Text +
								"'",
								"Añadir clase al modelo", 
								MessageBoxButtons.OK,
								MessageBoxIcon.Asterisk);
				tb_1_1_1_Clase.Focus();
				return;
			}

			// Crear una clase nueva del tipo 0 Clase, por ahora no añadimos atributos
			int iClase = pProyecto.Modelo_Dominio.ClaseNueva(tb_1_1_1_Clase.Text,
																   0);

			// Añadir la descripción
			pProyecto.Modelo_Dominio.Clases[iClase].setDescripcion(tb_1_1_1_Descripcion.Text);

			// ClaseNueva returned the new class's index in Clases; the class gets the default size
			// CTE.TM_X by CTE.TM_Y and is passed to Diagrama.AjustarTamClase only when bDAjustar
			// is set in the configuration.
			pProyecto.Modelo_Dominio.Clases[iClase].Apariencia.setTam(CTE.TM_X,
															CTE.TM_Y);
			if (Global.cConfig.bDAjustar == true)
			{
				Diagrama.AjustarTamClase(pProyecto, iClase);
			}

			// Posicionarla
			int iX, iY;
			// The position is asked for only after the size is settled.
			Diagrama.CalcularPosicionNuevaClase(pProyecto, out iX, out iY);
            
			pProyecto.Modelo_Dominio.Clases[iClase].Apariencia.setPos(iX, iY);

			// Actualizar todas las vistas
			ActualizacionVistas();

			// Preparar la interfaz para añadir otra clase
			tb_1_1_1_Clase.Text = "";
			// Clearing both boxes readies the panel for the next class, and the name change
			// disables Add again.
			tb_1_1_1_Descripcion.Text = "";
			tb_1_1_1_Clase.Focus();
		}

		// Actualización de los datos del panel 1.1.1
		private void Paso_1_1_1_Actualizar()
		{
			cb_1_1_1_Categoria.SelectedIndex = i_1_1_1_Actual; // Actualizar el combo
			lbl_1_1_1_Ejemplos.Text = s_1_1_1_Ejemplos[i_1_1_1_Actual]; // Ejemplos
			
			// Activar o desactivar los botones Anterior y Siguiente
			btn_1_1_1_Anterior.Enabled = true;
			btn_1_1_1_Siguiente.Enabled = true;
			// At the edges exactly one arrow is disabled: index 0 disables Anterior, the last
			// index disables Siguiente, and every index in between leaves both active.
			if (i_1_1_1_Actual == 0)
				btn_1_1_1_Anterior.Enabled = false;
			else if (i_1_1_1_Actual == (CTE_1_1_1_NUMCATEGORIAS - 1))
				btn_1_1_1_Siguiente.Enabled = false;

			// Preparar la interfaz para añadir una clase
			tb_1_1_1_Clase.Text = "";
			// Changing category discards any half-typed name and description.
			tb_1_1_1_Descripcion.Text = "";
			tb_1_1_1_Clase.Focus();
		}

		// Activar o desactivar los botones sí o no
		private void Paso_1_1_2_CambioTexto()
		{
			// Same rule as step 1.1.1, applied to the candidate class box.
			if (tb_1_1_2_Clase.Text != "")
				btn_1_1_2_Add.Enabled = true;
			else
				btn_1_1_2_Add.Enabled = false;
		}

		// Moverse entre diferentes categorías. Si pulsamos anterior
		private void Paso_1_1_2_Anterior()
		{
			// Moves the candidate-category cursor and leaves the panel refresh to
			// Paso_1_1_2_a_Actualizar.
			i_1_1_2_Actual--;
			Paso_1_1_2_a_Actualizar();
		}

		// Siguiente
		private void Paso_1_1_2_Siguiente()
		{
			i_1_1_2_Actual++;
			Paso_1_1_2_a_Actualizar();
		}

		// Se ha seleccionado una nueva categoría
		private void Paso_1_1_2_Seleccion()
		{
			// Same pattern as Paso_1_1_1_Seleccion, for the categories of s_1_1_2_Categorias.
			i_1_1_2_Actual = cb_1_1_2_Categoria.SelectedIndex;
			Paso_1_1_2_a_Actualizar();
		}
		#endregion
	}
}
