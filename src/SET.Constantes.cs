namespace SET
{
    /// <summary>
    /// These are shared by both models. Element-kind and relation-kind values are stored in
    /// relations, so changing a value changes how existing links are read.
    /// </summary>
    public class CTE
    {
        // Modelos
        public const int MODELO_DOMINIO = 0;            // Modelo de Dominio
        public const int MODELO_CU = 1;                 // Modelo de Casos de Uso

        // Tamaños
        public const int MAX = 200;                     // Máximo número de Clases / Actores / Casos de Uso por Modelo
        public const int MAX_INFLEXIONES = 10;          // Máximo número de Inflexiones por relación

        // Tipos de Elementos del Modelo
        public const int EM_MODELO = 0;                 // Modelo
        public const int EM_PAQUETE = 1;                // Subsistema
        public const int EM_CLASE = 2;                  // Clase
        public const int EM_ATRIBUTO = 3;               // Atributo de una Clase
        public const int EM_RELACION = 4;               // Relación entre Clases
        public const int EM_ACTOR = 5;                  // Actor
        public const int EM_CASOUSO = 6;                // Caso de Uso
        public const int EM_RELACIONNARIA = 7;          // Relación n-aria

        // Tipos de Relaciones
        public const int RL_ASOCIACION = 0;         // Asociación
        public const int RL_AGREGACION = 1;         // Agregación
        public const int RL_COMPOSICION = 2;        // Composición
        public const int RL_INCLUSION = 1;          // Relación de Inclusión entre Casos de Uso
        public const int RL_EXTENSION = 2;          // Relación de Extensión entre Casos de Uso
        /// <summary>
        /// Generalization is 3 in both models and is the only kind allowed between two actors.
        /// </summary>
        public const int RL_GENERALIZACION = 3;     // Generalización / Especialización
        public const int RL_CLASEASOCIACION = 4;    // Clase de Asociación
        public const int RL_DEPENDENCIA = 5;        // Dependencia

        // Tipos de Visibilidad
        public const int VS_PUBLICO = 0;            // Público
        public const int VS_PRIVADO = 1;            // Privado
        public const int VS_PROTEGIDO = 2;          // Protegido

        // Tipos de Atributos
        public const int AT_STRING = 0;             // Cadena de Caracteres
        public const int AT_INTEGER = 1;            // Valor Entero
        public const int AT_FLOAT = 2;              // Valor en Coma Flotante
        public const int AT_DATE = 3;               // Fecha
        public const int AT_BOOLEAN = 4;            // Valor binario

        // Tipos de Restricciones de Completitud y Disjunción
        public const int ES_DISJOINT = 1;           // Clases de Subtipos Disjuntas
        public const int ES_OVERLAPPING = 2;        // Clases de Subtipos Solapadas
        public const int ES_COMPLETE = 4;           // Clases de Subtipos Completas
        public const int ES_INCOMPLETE = 8;         // Clases de Subtipos Incompletas

        // Medidas Máximas del Diagrama
        public const int DIAGRAMA_X = 1039;         // Máximo tamaño X del Diagrama
        public const int DIAGRAMA_Y = 735;          // Máximo tamaño Y del Diagrama

        // Medidas Mínimas y Máximas de la escala
        public const int TM_X = 140;                // Tamaño por defecto para Clases (X)
        public const int TM_Y = 100;                // Tamaño por defecto para Clases (Y)
        public const int TM_RN_X = 40;              // Tamaño por defecto para Relaciones n-arias (X)
        public const int TM_RN_Y = 40;              // Tamaño por defecto para Relaciones n-arias (Y)
        public const int TM_CU_X = 150;             // Tamaño por defecto para Casos de Uso (X)
        public const int TM_CU_Y = 60;              // Tamaño por defecto para Casos de Uso (Y)
        public const int TM_SUBSISTEMA_X = 360;     // Tamaño por defecto para Subsistema (X)
        public const int TM_SUBSISTEMA_Y = 700;     // Tamaño por defecto para Subsistema (Y)
        public const int PS_SUBSISTEMA_X = 180;     // Posición por defecto de Subsistema (X)
        public const int PS_SUBSISTEMA_Y = 160;     // Posición por defecto de Subsistema (Y)
        public const int TM_X_MINIMO = 120;         // Tamaño mínimo en X de la Clase
        public const int TM_Y_MINIMO = 60;          // Tamaño mínimo en Y de la Clase
        public const int TM_X_MAXIMO = 320;         // Tamaño máximo en X de la Clase
        public const int TM_Y_MAXIMO = 200;         // Tamaño máximo en Y de la Clase

        // Tamaños de la Letra (Font)
        public const int TL_SISTEMA = 16;           // Tamaño letra títulos de todo el sistema (p.e.: A1)
        public const int TL_TITULO = 10;            // Tamaño letra títulos de los elementos (p.e.: Nombre de Clase)
        public const int TL_TEXTO = 8;              // Tamaño letra contenidos de los elementos (p.e.: atributos de una Clase)
        public const int TL_SECUNDARIO = 6;         // Tamaño letra secundario (p.e.: información del pie)

        // Constantes para datos de Informes
        public const int INF_PORTADA = 0;           // Información de Portada del Informe
        public const int INF_DATOS = 1;             // Información del apartado Datos
        public const int INF_D_DIAGRAMA = 2;        // Diagrama del Modelo de Dominio
        public const int INF_D_ELEMENTOS = 3;       // Elementos del Diccionario de Datos
        public const int INF_D_INTERES = 4;         // Información especial sobre los Datos
        public const int INF_CU_DIAGRAMA = 5;       // Diagrama del Modelo de Casos de Uso
        public const int INF_CU_ELEMENTOS = 6;      // Información especial sobre Casos de Uso
        public const int INF_FINAL = 7;             // Información de Fin del Informe

        // Limites para listados
        public const int LIMITE_PAGINA = 1045;

        // Site Web del Repositorio
        public const string REPOSITORIO_URL = "http://repositorio.example/";

        // Define la versión de SET
        public const string APP_VERSION = "1.1";
        public const string APP_BUILD = "0";
    }
}
