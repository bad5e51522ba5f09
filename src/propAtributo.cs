using System;
using System.Drawing;
using System.ComponentModel;

namespace SET
{
    /// <summary>
    /// Clase que maneja las propiedades de un atributo del modelo del dominio
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [DefaultProperty("Nombre")]
    public class propAtributo : propElementoModelo
    {
        #region VARIABLES LOCALES
        private string sNombreClase;
        private VisibilidadAtributo vaVisibilidad;
        private TiposAtributo taTipo;
        #endregion



        #region ENUMERADOS
        /// <summary>
        /// Enumerado que define los distintos tipos de visibilidad posibles en un atributo de clase
        /// </summary>
        public enum VisibilidadAtributo
        {
            Público,
            Privado,
            Protegido
        }


        /// <summary>
        /// Enumerado que define los posibles tipos de atributos soportados en la aplicación
        /// </summary>
        public enum TiposAtributo
        {
            String,
            Integer,
            Float,
            Date,
            Boolean
        }
        #endregion


        public propAtributo() : base() { }


        /// <summary>
        /// Método que carga los datos del atributo que se le pasa como argumento
        /// en la instancia que lo invoca
        /// </summary>
        /// <param name="aAtributo">Atributo cuyo contenido se va a almacenar</param>
        public void CargarDatos(Atributo aAtributo)
        {
            iID = aAtributo.getID();
            sNombre = aAtributo.getNombre();
            sDescripcion = aAtributo.getDescripcion();
            // The visibility and type codes from the model are cast straight to the enums, so the
            // model codes must match the declared order.
            vaVisibilidad = (VisibilidadAtributo)aAtributo.getVisibilidad();
            taTipo = (TiposAtributo)aAtributo.getTipo();
        }


        /// <summary>
        /// Método que almacena los datos de la instancia que lo invoca
        /// en el atributo que se le pasa como argumento
        /// </summary>
        /// <param name="aAtributo">Atributo en que se van a almacenar los datos</param>
        public void GuardarDatos(Atributo aAtributo)
        {
            // The owning class name set through setClase is display only and is never written
            // back.
            aAtributo.setNombre(sNombre);
            aAtributo.setDescripcion(sDescripcion);
            aAtributo.setVisibilidad((int)vaVisibilidad);
            aAtributo.setTipo((int)taTipo);
        }


        /// <summary>
        /// Must be called separately, because CargarDatos does not fill in the class name.
        /// </summary>
        public void setClase(string NombreClase)
        {
            sNombreClase = NombreClase;
        }



        /// <summary>
        /// The identifier is unique only within its own class.
        /// </summary>
        [Description("Identificador del atributo dentro de la clase a la que pertenece")]
        [Category("1. Información")]
        [PropertyOrder(10)]
        public int ID
        {
            get { return iID; }
        }


        [Description("Clase a la que pertenece el atributo")]
        [Category("1. Información")]
        [PropertyOrder(11)]
        public string Clase
        {
            get { return sNombreClase; }
        }


        [Description("Nombre del atributo")]
        [Category("1. Información")]
        [PropertyOrder(12)]
        public string Nombre
        {
            get { return sNombre; }
            set { sNombre = value; }
        }


        [Description("Descripción del atributo")]
        [Category("1. Información")]
        [Editor(typeof(UIDescripcionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyOrder(13)]
        public string Descripción
        {
            get { return sDescripcion; }
            set { sDescripcion = value; }
        }


        [Description("Visibilidad del atributo")]
        [Category("1. Información")]
        [PropertyOrder(14)]
        public VisibilidadAtributo Visibilidad
        {
            get { return vaVisibilidad; }
            set { vaVisibilidad = value; }
        }


        [Description("Tipo de dato que almacena el atributo")]
        [Category("1. Información")]
        [PropertyOrder(15)]
        public TiposAtributo Tipo
        {
            get { return taTipo; }
            set { taTipo = value; }
        }
    }



    /// <summary>
    /// Clase que maneja las propiedades de una relación n-aria del modelo del dominio
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [DefaultProperty("Nombre")]
    public class propRelacionClaseNaria : propElementoModelo
    {
        #region VARIABLES LOCALES
        private ModeloDominio mModelo;
        private Dibujado dDibujado;
        private int iN;
        #endregion



        public propRelacionClaseNaria() : base() { }


        /// <summary>
        /// Método que carga los datos de la relación que se le pasa como argumento
        /// en la instancia que lo invoca
        /// </summary>
        /// <param name="rRelacion">Relación cuyo contenido se va a almacenar</param>
        public void CargarDatos(RelacionClaseNaria rRelacion, ModeloDominio _Modelo)
        {
            mModelo = _Modelo;
            iID = rRelacion.getID();
            // The order N is read-only here, and GuardarDatos writes back only the description.
            iN = rRelacion.getN();
            sDescripcion = rRelacion.getDescripcion();
            dDibujado = rRelacion.Apariencia;
        }


        /// <summary>
        /// Método que almacena los datos de la instancia que lo invoca
        /// en la relación que se le pasa como argumento
        /// </summary>
        /// <param name="rRelacion">Relación en que se van a almacenar los datos</param>
        public void GuardarDatos(RelacionClaseNaria rRelacion)
        {
            rRelacion.setDescripcion(sDescripcion);
        }



        [Description("Identificador de la relación")]
        [Category("1. Información")]
        [PropertyOrder(10)]
        public int ID { get { return iID; } }


        [Description("Orden de la relación (N)")]
        [Category("1. Información")]
        [PropertyOrder(11)]
        public int Orden { get { return iN; } }


        [Description("Descripción de la relación")]
        [Category("1. Información")]
        [PropertyOrder(12)]
        public string Descripción
        {
            get { return sDescripcion; }
            set { sDescripcion = value; }
        }


        [Description("Posición de la relación en el diagrama")]
        [Category("2. Representación")]
        [PropertyOrder(20)]
        public Point Posición
        {
            get
            {
                Point p = new Point(dDibujado.getPosX(), dDibujado.getPosY());
                return p;
            }
            set
            {
                // Only the position can be edited; this sheet has no size property.
                if (dDibujado != null)
                    dDibujado.setPos(value.X, value.Y);
            }
        }
    }
}
