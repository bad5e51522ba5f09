/*
 * Holds the program-wide shared state: a static Global class with the open project's file name,
 * the configuration, the active model and the current diagram selection, which the main form's
 * mouse, keyboard and export handlers both read and overwrite. The configuration and
 * report-options structs carry settings as value types. The delegates give callback signatures,
 * such as the console writer handed to project files. The constants and enums re-expose CTE values
 * under other names, so either spelling compares equal.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Drawing;
namespace SET { //Utensilios de dibujo (plumillas, brochas, ...):
/// <summary>
/// Holds Pen and Brush references, so every copy of this struct shares the same drawing objects,
/// and disposing them through one copy affects all copies.
/// </summary>
public struct UtensiliosDibujo { public Pen pNormal, pSeleccion; public Brush bNormal, bRelleno, bSeleccion; };
//Estructura con los datos de configuración:
public struct Configuracion { //Ajustes del diagrama de clases:
/// <summary>
/// iDDesplazamiento is the distance each arrow key passes to the element move while the domain
/// diagram is shown.
/// </summary>
public bool bDMostrarRejilla; public int iDTamRejilla; public int iDDesplazamiento;
public bool bDMostrarContenedor; public bool bDAjustar;
public Color cDTexto, cDClaseNormal, cDClaseSeleccion, cDClaseRelleno;
public Color cDRelacionNormal, cDRelacionSeleccion;
public Color cDRelacionNariaNormal, cDRelacionNariaSeleccion, cDRelacionNariaRelleno;
/// <summary>
/// The title and text font heights set the attribute hit rows on the class diagram: with a class at
/// Y 100 and a title font 16 high, the first attribute row spans from 128 to 128 plus the text font
/// height, and each further row adds that height again.
/// </summary>
public Font fDTitulo, fDTexto;
//Ajustes del diagrama de casos de uso:
public bool bCUMostrarRejilla; public int iCUTamRejilla; public int iCUDesplazamiento;
public Color cCUTexto;
public Color cCUPaqueteNormal, cCUPaqueteSeleccion, cCUPaqueteRelleno;
public Color cCUActorNormal, cCUActorSeleccion, cCUActorRelleno;
public Color cCUCasoUsoNormal, cCUCasoUsoSeleccion, cCUCasoUsoRelleno;
public Color cCURelacionNormal, cCURelacionSeleccion;
public Font fCUSubsistema, fCUTitulo, fCUTexto;
//Ajustes de directorios:
public string sDirProyectos, sDirPlantillas, sDirInformes, sModeloInforme, sDirAyuda;
//Ajustes miscelaneos:
public bool bAutoGuardado; public int iIntervaloAutoGuardado;
public bool bMostrarAsistente;
//Ajustes de repositorio de plantillas:
public string sRepositorioURL;
public string sRepositorioUsuario;
public string sRepositorioClave;
};
//Estructura con el contenido seleccionado para el informe:
public struct ContenidoInforme { //Portada:
public bool bPortada;
public bool bPortadaSubtitulo1; public string sPortadaSubtitulo1;
public bool bPortadaSubtitulo2; public string sPortadaSubtitulo2;
public bool bPortadaFecha; public string sPortadaFecha;
public bool bPortadaImagen; public string sPortadaImagen; public int iPortadaImagenAncho, iPortadaImagenAlto;
//Datos del proyecto:
public bool bDatos, bDatosAutor, bDatosVersion, bDatosFecha, bDatosDescripcion, bDatosEnunciado;
//Diagrama de clases:
public bool bDDiagrama, bDDescripcion, bDAtributos, bDPuntosInteres;
//Diagrama de casos de uso:
public bool bCUDiagrama, bCUDescripcion, bCUDocumentacion;
};
//Estructura para comparar relaciones con una clase:
public struct ClaseRelacion { public int IDClase, IDRelacion; };

//Declaración de las funciones delegadas:
public delegate void dlgtActualizacion();
public delegate void dlgtEscribirConsola ( string sLinea );
public delegate void dlgtEscribirEstado ( string sEstado );
public delegate void dlgtSeleccionarModelo ( int iModelo, bool bActualizar );
public delegate void dlgtSeleccionar ( int iTipo, int iID );
/// <summary>
/// Configuracion is a struct, so a handler receives a copy, and its changes reach Global.cConfig
/// only when assigned back.
/// </summary>
public delegate void dlgtActualizarConfiguracion ( Configuracion Config );
public delegate void dlgtActualizarListaPaquetes();
public static class Global {
//Versiones de SET:
public static string sVersion = "2.9.7";
public static string sBuild = "2015-04-02 16:26";
//Configuración:
public static Configuracion cConfig;
//Proyecto abierto:
public static string sProyectoFichero = "";
//Refrescar y selección/identificación:
public static int iModeloActual = -1;
/// <summary>
/// Type and index together identify the selection; a click on empty canvas resets them to the model
/// and -1, and the drag handler does nothing while the index is -1.
/// </summary>
public static int iTipoSeleccionado = 0;
public static int iIDSeleccionado = -1;
/// <summary>
/// When an attribute is selected, the selected index is the attribute's position and this field
/// holds the index of the class that owns it.
/// </summary>
public static int iIDClase = -1;
/// <summary>
/// Package of the use-case diagram being shown; actor and use-case hit tests only consider elements
/// of this package, and use-case positions are offset by its origin.
/// </summary>
public static int iIDPaquete = -1;
/// <summary>
/// Bend point of the selected domain relation picked by the last click, or -1; while it is set,
/// dragging moves that point instead of the whole element.
/// </summary>
public static int iIDInflexion = -1;
//Modelos disponibles para los puntos de interés del informe de casos de uso
public static string[] sPropiedadPaquetes = new string[64];
public static int iPropiedadPaquetes;
//Tipos de elemento seleccionado (mismos valores que CTE.EM_*):
public const int TIPO_MODELO = CTE.EM_MODELO, TIPO_PAQUETE = CTE.EM_PAQUETE, TIPO_PAQUETECU = CTE.EM_PAQUETE, TIPO_CLASE = CTE.EM_CLASE, TIPO_ATRIBUTO = CTE.EM_ATRIBUTO;
public const int TIPO_RELACION = CTE.EM_RELACION, TIPO_RELACIONCU = CTE.EM_RELACION, TIPO_ACTOR = CTE.EM_ACTOR, TIPO_CASOUSO = CTE.EM_CASOUSO, TIPO_RELNARIA = CTE.EM_RELACIONNARIA;
public const int ELEMENTO_MODELO = CTE.EM_MODELO, ELEMENTO_PAQUETE = CTE.EM_PAQUETE, ELEMENTO_CLASE = CTE.EM_CLASE, ELEMENTO_ATRIBUTO = CTE.EM_ATRIBUTO;
public const int ELEMENTO_RELACION = CTE.EM_RELACION, ELEMENTO_ACTOR = CTE.EM_ACTOR, ELEMENTO_CASOUSO = CTE.EM_CASOUSO, ELEMENTO_RELACIONNARIA = CTE.EM_RELACIONNARIA;
//Tipos de relación (mismos valores que CTE.RL_*):
public const int RELACION_ASOCIACION = CTE.RL_ASOCIACION, RELACION_AGREGACION = CTE.RL_AGREGACION, RELACION_COMPOSICION = CTE.RL_COMPOSICION, RELACION_GENERALIZACION = CTE.RL_GENERALIZACION;
public const int RELACION_CLASEASOCIACION = CTE.RL_CLASEASOCIACION, RELACION_DEPENDENCIA = CTE.RL_DEPENDENCIA;
public const int RELACION_CU_ASOCIACION = CTE.RL_ASOCIACION, RELACION_CU_INCLUSION = CTE.RL_INCLUSION, RELACION_CU_EXTENSION = CTE.RL_EXTENSION, RELACION_CU_GENERALIZACION = CTE.RL_GENERALIZACION;
//Modelos y límites:
public const int MODELO_DOMINIO = CTE.MODELO_DOMINIO, MAX_INFLEXIONES = CTE.MAX_INFLEXIONES;
/// <summary>
/// All four limits share CTE.MAX, so changing that value changes every one of them.
/// </summary>
public const int MAX_PAQUETES = CTE.MAX, MAX_ACTORES = CTE.MAX, MAX_CASOSUSO = CTE.MAX, MAX_RELACIONCU = CTE.MAX;
public const int PAQUETECU_INI_POSX = CTE.PS_SUBSISTEMA_X, PAQUETECU_INI_POSY = CTE.PS_SUBSISTEMA_Y, PAQUETECU_INI_ANCHO = CTE.TM_SUBSISTEMA_X, PAQUETECU_INI_ALTO = CTE.TM_SUBSISTEMA_Y;
public enum TipoModelo { DOMINIO = CTE.MODELO_DOMINIO, CASOS_USO = CTE.MODELO_CU };
/// <summary>
/// RELACION_DOMINIO and RELACION_CASOS_USO share one value, so converting that value back gives no
/// way to know which model it came from.
/// </summary>
public enum TipoElemento { MODELO = CTE.EM_MODELO, PAQUETE = CTE.EM_PAQUETE, CLASE_DOMINIO = CTE.EM_CLASE, ATRIBUTO = CTE.EM_ATRIBUTO, RELACION_DOMINIO = CTE.EM_RELACION, RELACION_CASOS_USO = CTE.EM_RELACION, ACTOR = CTE.EM_ACTOR, CASO_USO = CTE.EM_CASOUSO, RELACION_NARIA_DOMINIO = CTE.EM_RELACIONNARIA };
public enum TipoElem { CLASE = CTE.EM_CLASE, ACTOR = CTE.EM_ACTOR, CASO_USO = CTE.EM_CASOUSO, RELACIONNARIA = CTE.EM_RELACIONNARIA };
public enum TipoRelacionDominio { ASOCIACION = CTE.RL_ASOCIACION, AGREGACION = CTE.RL_AGREGACION, COMPOSICION = CTE.RL_COMPOSICION, GENERALIZACION = CTE.RL_GENERALIZACION, CLASE_ASOCIACION = CTE.RL_CLASEASOCIACION, DEPENDENCIA = CTE.RL_DEPENDENCIA };
public enum TipoRel { ASSOCIATION = CTE.RL_ASOCIACION, INCLUDE = CTE.RL_INCLUSION, EXTEND = CTE.RL_EXTENSION, INHERITANCE = CTE.RL_GENERALIZACION };
/// <summary>
/// Backed by byte, so each CTE.ES_ value must fit in 0 to 255 for this to compile.
/// </summary>
public enum OpcionesEspecializacionDominio : byte { DISJOINT = CTE.ES_DISJOINT, OVERLAPPING = CTE.ES_OVERLAPPING, COMPLETE = CTE.ES_COMPLETE, INCOMPLETE = CTE.ES_INCOMPLETE };
public enum OpcionesVisibilidad { PUBLICO = CTE.VS_PUBLICO, PRIVADO = CTE.VS_PRIVADO, PROTEGIDO = CTE.VS_PROTEGIDO };
public enum OpcionesTipo { STRING = CTE.AT_STRING, INTEGER = CTE.AT_INTEGER, FLOAT = CTE.AT_FLOAT, DATE = CTE.AT_DATE, BOOLEAN = CTE.AT_BOOLEAN };
}; } //namespace
