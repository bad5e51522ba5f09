using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SET
{
    /// <summary>
    /// Clase que maneja las propiedades de un actor del modelo de casos de uso
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [DefaultProperty("Nombre")]
    public class propActor : propElementoModelo
    {
        #region VARIABLES LOCALES
        private ModeloCasosUso mModelo;
        private int iPaquete;
        private string sPaquete;
        private Dibujado dDibujado;
        #endregion



        public propActor() : base() { }


        /// <summary>
        /// Método que carga los datos del actor que se le pasa como argumento
        /// en la instancia que lo invoca
        /// </summary>
        /// <param name="aActor">Actor cuyo contenido se va a almacenar</param>
        public void CargarDatos(Actor aActor, ModeloCasosUso _Modelo)
        {
            mModelo = _Modelo;
            iID = aActor.getID();
            iPaquete = aActor.getPaquete();
            // The package index is used directly as an index into mModelo.Paquetes.
            sPaquete = mModelo.Paquetes[iPaquete].getNombre();
            sNombre = aActor.getNombre();
            sDescripcion = aActor.getDescripcion();
            // Reads the same package value again; iPaquete already holds it from the earlier read.
            iPaquete = aActor.getPaquete();
            dDibujado = aActor.Apariencia;
        }


        /// <summary>
        /// Método que almacena los datos de la instancia que lo invoca
        /// en el actor que se le pasa como argumento
        /// </summary>
        /// <param name="aActor">Actor en que se van a almacenar los datos</param>
        public void GuardarDatos(Actor aActor)
        {
            aActor.setNombre(sNombre);
            aActor.setDescripcion(sDescripcion);
            // Unlike propClase, the package is written after the name and description.
            aActor.setPaquete(iPaquete);
        }


        [Description("Identificador del actor")]
        [Category("1. Información")]
        [PropertyOrder(10)]
        public int ID
        {
            get { return iID; }
        }


        [Description("Nombre del actor")]
        [Category("1. Información")]
        [PropertyOrder(11)]
        public string Nombre
        {
            get { return sNombre; }
            set { sNombre = value; }
        }


        [Description("Descripción del actor")]
        [Category("1. Información")]
        [Editor(typeof(UIDescripcionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyOrder(12)]
        public string Descripción
        {
            get { return sDescripcion; }
            set { sDescripcion = value; }
        }


        [Description("Paquete o subsistema al que pertenece el actor")]
        [Category("1. Información")]
        [Editor(typeof(UIPaqueteEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyOrder(13)]
        public string Paquete
        {
            get { return sPaquete; }
            set
            {
                // Same lookup rule as in propClase: the normalised name must exist, otherwise the
                // previous package is kept.
                if (mModelo.getPaqueteID(Utiles.Formatear(value)) > -1)
                {
                    iPaquete = mModelo.getPaqueteID(Utiles.Formatear(value));
                    sPaquete = mModelo.Paquetes[iPaquete].getNombre();
                }
            }
        }


        [Description("Posición del actor en el diagrama")]
        [Category("2. Representación")]
        [PropertyOrder(20)]
        public Point Posición
        {
            get
            {
                // The getter reads dDibujado without a null check, so the sheet must be loaded
                // before the grid reads it.
                Point p = new Point(dDibujado.getPosX(), dDibujado.getPosY());
                return p;
            }
            set
            {
                if (dDibujado != null) dDibujado.setPos(value.X, value.Y);
            }
        }
    }



    /// <summary>
    /// Clase que maneja las propiedades de un caso de uso del modelo de casos de uso
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [DefaultProperty("Nombre")]
    public class propCasoUso : propElementoModelo
    {
        #region VARIABLES LOCALES
        private ModeloCasosUso mModelo;
        private int iPaquete;
        private string sPaquete;
        private Dibujado dDibujado;
        private TDimensiones tdTam;
        #endregion



        public propCasoUso() : base() { }


        /// <summary>
        /// Método que carga los datos del caso de uso que se le pasa como argumento
        /// en la instancia que lo invoca
        /// </summary>
        /// <param name="cuCasoUso">Caso de uso cuyo contenido se va a almacenar</param>
        public void CargarDatos(CasoUso cuCasoUso, ModeloCasosUso _Modelo)
        {
            mModelo = _Modelo;
            iID = cuCasoUso.getID();
            iPaquete = cuCasoUso.getPaquete();
            // Needs a valid package index in the use case model, because it is used directly as an
            // index into Paquetes.
            sPaquete = mModelo.Paquetes[iPaquete].getNombre();
            sNombre = cuCasoUso.getNombre();
            sDescripcion = cuCasoUso.getDescripcion();
            iPaquete = cuCasoUso.getPaquete();
            dDibujado = cuCasoUso.Apariencia;
            // Size limits are copied from the drawing so the editor can bound width and height.
            tdTam = new TDimensiones(dDibujado.getTamX(), dDibujado.getTamY());
            tdTam.setLimitesAncho(dDibujado.getLimiteMinAncho(), dDibujado.getLimiteMaxAncho());
            tdTam.setLimitesAlto(dDibujado.getLimiteMinAlto(), dDibujado.getLimiteMaxAlto());
        }


        /// <summary>
        /// Método que almacena los datos de la instancia que lo invoca
        /// en el caso de uso que se le pasa como argumento
        /// </summary>
        /// <param name="cuCasoUso">Caso de uso en que se van a almacenar los datos</param>
        public void GuardarDatos(CasoUso cuCasoUso)
        {
            cuCasoUso.setNombre(sNombre);
            cuCasoUso.setDescripcion(sDescripcion);
            cuCasoUso.setPaquete(iPaquete);
        }


        [Description("Identificador del caso de uso")]
        [Category("1. Información")]
        [PropertyOrder(10)]
        public int ID
        {
            get { return iID; }
        }


        [Description("Nombre del caso de uso")]
        [Category("1. Información")]
        [PropertyOrder(11)]
        public string Nombre
        {
            get { return sNombre; }
            set { sNombre = value; }
        }


        [Description("Descripción del caso de uso")]
        [Category("1. Información")]
        [Editor(typeof(UIDescripcionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyOrder(12)]
        public string Descripción
        {
            get { return sDescripcion; }
            set { sDescripcion = value; }
        }


        [Description("Paquete o subsistema al que pertenece el caso de uso")]
        [Category("1. Información")]
        [Editor(typeof(UIPaqueteEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyOrder(13)]
        public string Paquete
        {
            get { return sPaquete; }
            set
            {
                // An unknown package name is ignored and the previous package is kept.
                if (mModelo.getPaqueteID(Utiles.Formatear(value)) > -1)
                {
                    iPaquete = mModelo.getPaqueteID(Utiles.Formatear(value));
                    sPaquete = mModelo.Paquetes[iPaquete].getNombre();
                }
            }
        }


        [Description("Posición del caso de uso en el subsistema")]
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
                if (dDibujado != null) dDibujado.setPos(value.X, value.Y);
            }
        }


        [Description("Dimensiones del caso de uso")]
        [Category("2. Representación")]
        [PropertyOrder(21)]
        public TDimensiones Tamaño
        {
            get { return tdTam; }
            set
            {
                if (dDibujado != null)
                {
                    // The drawing and the displayed copy are updated together, and only while a
                    // drawing is loaded.
                    dDibujado.setTam(value.Ancho, value.Alto);
                    tdTam.Ancho = value.Ancho;
                    tdTam.Alto = value.Alto;
                }
            }
        }
    }
}
