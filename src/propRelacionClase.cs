/*
 * Holds an editable copy of a class relationship's data for a property grid, where the
 * PropertySorter converter, categories and PropertyOrder values decide the layout. CargarDatos
 * copies the values from a RelacionClase, and the setters then apply the modelling rules by
 * silently ignoring changes they do not allow. GuardarDatos writes the edited values back.
 * CargarDatos must run first, because the reflexive and n-ary flags it computes decide which edits
 * the setters accept.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace SET
{
    /// <summary>
    /// Clase que maneja las propiedades de una relación del modelo del dominio
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [DefaultProperty("Descripción")]
    public class propRelacionClase : propElementoModelo
    {


        #region ENUMERADOS
        /// <summary>
        /// Enumerado que define los posibles tipos de relación en un modelo del dominio
        /// </summary>
        public enum TTiposRelacion
        {
            /// <summary>
            /// The order of these members matters: CargarDatos and GuardarDatos cast them to and
            /// from the integer that RelacionClase stores, so reordering them changes what saved
            /// values mean.
            /// </summary>
            Asociación,
            Agregación,
            Composición,
            Generalización,
            ClaseAsociación,
            Dependencia
        }


        /// <summary>
        /// Enumerado que define la directividad de las relaciones distintas de generalización
        /// </summary>
        public enum TDirectividad
        {
            Unidireccional,
            Bidireccional
        }
        #endregion



        #region VARIABLES LOCALES
        private TTiposRelacion trTipo;
        /// <summary>
        /// These two flags are set only in CargarDatos and are never written back; they only limit
        /// what the setters accept.
        /// </summary>
        private bool bReflexiva;
        private bool bNaria;
        private string sMultiplicidadA;
        private string sMultiplicidadB;
        private TDirectividad dDirectividad;
        private DibujadoRelacion dDibujado;
        private string sCalificador;
        private string sRolA;
        private string sRolB;
        #endregion



        public propRelacionClase() : base() { }


        /// <summary>
        /// Método que carga los datos de la relación que se le pasa como argumento
        /// en la instancia que lo invoca
        /// </summary>
        /// <param name="rRelacion">Relación cuyo contenido se va a almacenar</param>
        public void CargarDatos(RelacionClase rRelacion)
        {
            iID = rRelacion.getID();
            trTipo = (TTiposRelacion)rRelacion.getTipo();
            sDescripcion = rRelacion.getDescripcion();
            sMultiplicidadA = rRelacion.getMultiplicidadA();
            sMultiplicidadB = rRelacion.getMultiplicidadB();
            // A true getUnidireccional() maps to Unidireccional and a false one to Bidireccional;
            // GuardarDatos applies the reverse mapping.
            dDirectividad = (rRelacion.getUnidireccional() == true) ? TDirectividad.Unidireccional : TDirectividad.Bidireccional;
            sCalificador = rRelacion.getCalificador();
            sRolA = rRelacion.getRolA();
            sRolB = rRelacion.getRolB();
            dDibujado = rRelacion.Apariencia;
            // A relationship is reflexive when both ends point to the same class ID.
            if (rRelacion.getIDClaseA() == rRelacion.getIDClaseB())
                bReflexiva = true;
            else
                bReflexiva = false;
            // When side B is an n-ary relationship node rather than a class, the B multiplicity,
            // the B role and the directivity are locked.
            if (rRelacion.getTipoElementoB() == (int)ElementoModelo.TiposElemento.RelaciónClaseNaria)
                bNaria = true;
            else
                bNaria = false;
        }


        /// <summary>
        /// Método que almacena los datos de la instancia que lo invoca
        /// en la relación que se le pasa como argumento
        /// </summary>
        /// <param name="rRelacion">Relación en que se van a almacenar los datos</param>
        public void GuardarDatos(RelacionClase rRelacion)
        {
            // Only these six values are written back; the ID and the two flags are read-only here.
            rRelacion.setTipo((int)trTipo);
            rRelacion.setDescripcion(sDescripcion);
            rRelacion.setMultiplicidad(sMultiplicidadA, sMultiplicidadB);
            rRelacion.setUnidireccional((dDirectividad == TDirectividad.Unidireccional) ? true : false);
            rRelacion.setCalificador(sCalificador);
            rRelacion.setRoles(sRolA, sRolB);
        }



        [Description("Identificador de la relación")]
        [Category("1. Información")]
        [PropertyOrder(10)]
        public int ID { get { return iID; } }


        [Description("Tipo de relación")]
        [Category("1. Información")]
        [PropertyOrder(11)]
        public TTiposRelacion Tipo
        {
            get { return trTipo; }
            set
            {
                // The change is refused for a reflexive relationship that would become a
                // generalization or dependency, and any change to or from ClaseAsociación is
                // refused. The two rules below still run on the resulting type even when the
                // change was refused.
                if (!(bReflexiva && (value == TTiposRelacion.Generalización || value == TTiposRelacion.Dependencia)) &&
                     trTipo != TTiposRelacion.ClaseAsociación && value != TTiposRelacion.ClaseAsociación)
                    trTipo = value;
                // Composition only allows "1" or "0..1" on side A. For example, switching to
                // Composición with side A at "*" forces it to "1", while "0..1" is kept.
                if ((trTipo == TTiposRelacion.Composición) &&
                    sMultiplicidadA != "1" && sMultiplicidadA != "0..1")
                    sMultiplicidadA = "1";
                // Every type except Asociación and ClaseAsociación is forced to unidirectional, so
                // the Directividad setter cannot turn it back.
                if (trTipo != TTiposRelacion.Asociación && trTipo != TTiposRelacion.ClaseAsociación)
                    dDirectividad = TDirectividad.Unidireccional;
            }
        }


        [Description("Descripción de la relación")]
        [Category("1. Información")]
        [PropertyOrder(12)]
        public string Descripción
        {
            get { return sDescripcion; }
            set { sDescripcion = value; }
        }


        [Description("Indica si la relación es unidireccional o bidireccional")]
        [Category("1. Información")]
        [PropertyOrder(13)]
        public TDirectividad Directividad
        {
            get { return dDirectividad; }
            set
            {
                // Only a plain association whose side B is not an n-ary node may change direction;
                // any other assignment is silently dropped.
                if (trTipo == TTiposRelacion.Asociación && !bNaria)
                    dDirectividad = value;
            }
        }


        [Description("Atributo calificador de la relación")]
        [Category("1. Información")]
        [PropertyOrder(14)]
        public string Calificador
        {
            get { return sCalificador; }
            set
            {
                // Generalizations and dependencies keep their current qualifier.
                if (trTipo != TTiposRelacion.Generalización && trTipo != TTiposRelacion.Dependencia)
                    sCalificador = value;
            }
        }


        [Description("Multiplicidad en el lado de la clase origen")]
        [Category("2. Clase origen")]
        [PropertyOrder(20)]
        public string Multiplicidad_A
        {
            get { return sMultiplicidadA; }
            set
            {
                // A value must pass three checks in turn: valid syntax according to
                // Utiles.MultiplicidadValida, the composition limit, and a type that is not
                // generalization or dependency. For example, "0..*" on a composition is rejected
                // at the second check.
                if (Utiles.MultiplicidadValida(value))
                {
                    if (!(trTipo == TTiposRelacion.Composición && value != "1" && value != "0..1"))
                    {
                        if (trTipo != TTiposRelacion.Generalización && trTipo != TTiposRelacion.Dependencia)
                            sMultiplicidadA = value;
                    }
                }
            }
        }


        [Description("Rol en el lado de la clase origen")]
        [Category("2. Clase origen")]
        [PropertyOrder(21)]
        public string Rol_A
        {
            get { return sRolA; }
            set { sRolA = value; }
        }


        [Description("Multiplicidad en el lado de la clase destino")]
        [Category("3. Clase destino")]
        [PropertyOrder(30)]
        public string Multiplicidad_B
        {
            get { return sMultiplicidadB; }
            set
            {
                // Side B uses the same checks without the composition limit, and it is also locked
                // when side B is an n-ary node.
                if (!bNaria && Utiles.MultiplicidadValida(value) && trTipo != TTiposRelacion.Generalización && trTipo != TTiposRelacion.Dependencia)
                    sMultiplicidadB = value;
            }
        }


        [Description("Rol en el lado de la clase destino")]
        [Category("3. Clase destino")]
        [PropertyOrder(31)]
        public string Rol_B
        {
            get { return sRolB; }
            set
            {
                // Unlike Rol_A, the B role cannot be changed when side B is an n-ary node.
                if (!bNaria)
                    sRolB = value;
            }
        }
    }
}
