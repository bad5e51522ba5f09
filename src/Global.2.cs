using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Drawing;
namespace SET { //Utensilios de dibujo (plumillas, brochas, ...):
/// <summary>
/// Pens and brushes used by the drawing code, in normal, fill and selection variants.
/// </summary>
public struct UtensiliosDibujo { public Pen pNormal, pSeleccion; public Brush bNormal, bRelleno, bSeleccion; };
//Estructura con los datos de configuración:
public struct Configuracion { //Ajustes del diagrama de clases:
/// <summary>
/// Fields with the D prefix belong to the class diagram; fields with the CU prefix belong to the
/// use-case diagram.
/// </summary>
public bool bDMostrarRejilla; public int iDTamRejilla; public int iDDesplazamiento;
public bool bDMostrarContenedor; public bool bDAjustar;
public Color cDTexto, cDClaseNormal, cDClaseSeleccion, cDClaseRelleno;
public Color cDRelacionNormal, cDRelacionSeleccion;
public Color cDRelacionNariaNormal, cDRelacionNariaSeleccion, cDRelacionNariaRelleno;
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
/// <summary>
/// Each b flag controls whether its matching string or image field is included in the report.
/// </summary>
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
/// <summary>
/// Callbacks that let forms push console lines, status text and selection changes without
/// referencing each other.
/// </summary>
public delegate void dlgtEscribirConsola ( string sLinea );
public delegate void dlgtEscribirEstado ( string sEstado );
public delegate void dlgtSeleccionarModelo ( int iModelo, bool bActualizar );
public delegate void dlgtSeleccionar ( int iTipo, int iID );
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
public static int iTipoSeleccionado = 0;
public static int iIDSeleccionado = -1;
public static int iIDClase = -1;
public static int iIDPaquete = -1;
public static int iIDInflexion = -1;
//Modelos disponibles para los puntos de interés del informe de casos de uso
public static string[] sPropiedadPaquetes = new string[64];
public static int iPropiedadPaquetes;
}; } //namespace
