using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;

namespace SET
{
    /// <summary>
    /// Clase que maneja las propiedades de un paquete del modelo del dominio
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [DefaultProperty("Nombre")]
    public class propPaquete : propElementoModelo
    {
        public propPaquete() { }


        /// <summary>
        /// Método que carga los datos del paquete que se le pasa como argumento
        /// en la instancia que lo invoca
        /// </summary>
        /// <param name="pPaquete">Paquete cuyo contenido se va a almacenar</param>
        public void CargarDatos(Paquete pPaquete)
        {
            // Only the identifier, name and description are copied; this sheet has no appearance
            // fields, so nothing from the drawing is read here.
            iID = pPaquete.getID();
            sNombre = pPaquete.getNombre();
            sDescripcion = pPaquete.getDescripcion();
        }


        /// <summary>
        /// Método que almacena los datos de la instancia que lo invoca
        /// en el paquete que se le pasa como argumento
        /// </summary>
        /// <param name="pPaquete">Paquete en que se van a almacenar los datos</param>
        public void GuardarDatos(Paquete pPaquete)
        {
            // The identifier is not written back because the ID property has no setter and stays
            // as loaded.
            pPaquete.setNombre(sNombre);
            pPaquete.setDescripcion(sDescripcion);
        }


        /// <summary>
        /// PropertySorter together with PropertyOrder fixes the order of rows in the grid;
        /// categories are prefixed "1.", "2." so they sort in that order.
        /// </summary>
        [Description("Identificador del paquete")]
        [Category("1. Información")]
        [PropertyOrder(10)]
        public int ID
        {
            get { return iID; }
        }


        [Description("Nombre del paquete")]
        [Category("1. Información")]
        [PropertyOrder(11)]
        public string Nombre
        {
            get { return sNombre; }
            set { sNombre = value; }
        }


        [Description("Descripción del paquete")]
        [Category("1. Información")]
        [Editor(typeof(UIDescripcionEditor), typeof(UITypeEditor))]
        [PropertyOrder(12)]
        public string Descripción
        {
            get { return sDescripcion; }
            set { sDescripcion = value; }
        }
    }



    /// <summary>
    /// Clase que maneja las propiedades de un paquete del modelo de casos de uso
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [DefaultProperty("Nombre")]
    public class propPaqueteCasosUso : propPaquete
    {
        private Dibujado dDibujado;
        private TDimensiones tdTam;


        public propPaqueteCasosUso() : base() { }


        /// <summary>
        /// Método que carga los datos del paquete que se le pasa como argumento
        /// en la instancia que lo invoca
        /// </summary>
        /// <param name="pPaquete">Paquete cuyo contenido se va a almacenar</param>
        public void CargarDatos(Paquete pPaquete)
        {
            // This method hides the base CargarDatos rather than overriding it, so a call through
            // a propPaquete reference loads no appearance and leaves dDibujado null.
            iID = pPaquete.getID();
            sNombre = pPaquete.getNombre();
            sDescripcion = pPaquete.getDescripcion();
            dDibujado = pPaquete.Apariencia;
            // tdTam is a separate copy of the size, so edits in the grid reach the drawing only
            // through the Tamaño setter.
            tdTam = new TDimensiones(dDibujado.getTamX(), dDibujado.getTamY());
            tdTam.setLimitesAncho(dDibujado.getLimiteMinAncho(), dDibujado.getLimiteMaxAncho());
            tdTam.setLimitesAlto(dDibujado.getLimiteMinAlto(), dDibujado.getLimiteMaxAlto());
        }



        [Description("Posición del paquete")]
        [Category("2. Representación")]
        [PropertyOrder(20)]
        public Point Posición
        {
            get
            {
                // Unlike the setter, this getter does not check dDibujado for null, so reading it
                // before CargarDatos has run throws.
                Point p = new Point(dDibujado.getPosX(), dDibujado.getPosY());
                return p;
            }
            set
            {
                // Before loading, the new position is silently ignored.
                if (dDibujado != null) dDibujado.setPos(value.X, value.Y);
            }
        }


        [Description("Dimensiones del paquete")]
        [Category("2. Representación")]
        [PropertyOrder(21)]
        public TDimensiones Tamaño
        {
            get { return tdTam; }
            set
            {
                if (dDibujado != null)
                {
                    // The drawing is resized first and the displayed copy is updated to the same
                    // values, so both stay in step.
                    dDibujado.setTam(value.Ancho, value.Alto);
                    tdTam.Ancho = value.Ancho;
                    tdTam.Alto = value.Alto;
                }
            }
        }
    }
}
