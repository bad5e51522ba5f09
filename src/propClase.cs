using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;

namespace SET
{
    /// <summary>
    /// Clase que maneja las propiedades de una clase del modelo del dominio
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [DefaultProperty("Nombre")]
    public class propClase : propElementoModelo
    {


        #region MANEJO DE RESTRICCIONES DE ESPECIALIZACIÓN
        /// <summary>
        /// Enumerado que define los posibles pares de opciones en el caso de las cuatro
        /// restricciones de especialización de múltiple herencia:
        /// Disjoint/Overlapping y Complete/Incomplete
        /// </summary>
        public enum SiNo
        {
            No,
            Sí
        }

        /// <summary>
        /// Índice en bRestricciones de cada restricción (el bit de su CTE.ES_*)
        /// </summary>
        public enum TRestricciones
        {
            Disjoint,
            Overlapping,
            Complete,
            Incomplete
        }


        /// <summary>
        /// Método que carga los datos de las restricciones de múltiple
        /// herencia de la clase actual
        /// </summary>
        private void CargarRestricciones()
        {
            // De X = NNNN (donde NNNN es la representación binaria de las cuatro
            // restricciones) se comprueba cada bit con la función Math.Pow(2, n) que devolverá,
            // en orden, 0001, 0010, 0100 y 1000. Si se hace and con la restricción correspondiente,
            // el resultado debe ser el mismo que el valor calculado si su bit está a 1
            for (int i = 0; i < 4; i++)
            {
                // Bit i of bEspecializacion maps to bRestricciones[i]; for example 0101 (5) gives
                // true, false, true, false.
                bRestricciones[i] = ((bEspecializacion & (int)Math.Pow(2, i)) == Math.Pow(2, i));
            }
        }


        /// <summary>
        /// Método que guarda los datos de las restricciones de múltiple
        /// herencia de la clase actual
        /// </summary>
        private void GuardarRestricciones()
        {
            // Each of the four bits is set or cleared explicitly, so bits left over from an
            // earlier value are overwritten; bits 4 to 7 are never touched.
            for (int i = 0; i < 4; i++)
            {
                // Se pasa por todas las restricciones y en la variable de tipo byte
                // bEspecializacion se guarda un 1 en cada bit correspondiente a la restricción
                // que esté a true y un 0 en el de las demás.
                if (bRestricciones[i])
                    bEspecializacion = (byte)(bEspecializacion | (int)Math.Pow(2, i));  // or
                else
                    bEspecializacion = (byte)(bEspecializacion & (byte)(255 - (int)Math.Pow(2, i))); // and
            }
        }



        [Description("Ninguna instancia puede ser una instancia directa o indirecta de dos de los hijos")]
        [Category("3. Restricciones de especialización")]
        [PropertyOrder(30)]
        public SiNo Disjoint
        {
            get
            {
                // The index assumes TRestricciones declares Disjoint, Overlapping, Complete and
                // Incomplete as 0 to 3 in the same order as the bits.
                if (bRestricciones[(int)TRestricciones.Disjoint])
                    return SiNo.Sí;
                else
                    return SiNo.No;
            }
            set
            {
                // Changes are accepted only when the class has more than one derived class;
                // otherwise the value stays as loaded.
                if (bMultipleEspecializacion)
                {
                    if (value == SiNo.Sí)
                    {
                        // Disjoint and Overlapping are mutually exclusive, so choosing one clears
                        // the other; choosing No leaves the other as it was.
                        bRestricciones[(int)TRestricciones.Disjoint] = true;
                        bRestricciones[(int)TRestricciones.Overlapping] = false;
                    }
                    else
                        bRestricciones[(int)TRestricciones.Disjoint] = false;
                }
            }
        }


        [Description("Una instancia puede ser una instancia de dos o más hijos")]
        [Category("3. Restricciones de especialización")]
        [PropertyOrder(31)]
        public SiNo Overlapping
        {
            get
            {
                if (bRestricciones[(int)TRestricciones.Overlapping])
                    return SiNo.Sí;
                else
                    return SiNo.No;
            }
            set
            {
                if (bMultipleEspecializacion)
                {
                    if (value == SiNo.Sí)
                    {
                        bRestricciones[(int)TRestricciones.Overlapping] = true;
                        bRestricciones[(int)TRestricciones.Disjoint] = false;
                    }
                    else
                        bRestricciones[(int)TRestricciones.Overlapping] = false;
                }
            }
        }


        [Description("Todos los hijos posibles se han enumerado en el conjunto y no puede ser agregado ninguno más")]
        [Category("3. Restricciones de especialización")]
        [PropertyOrder(32)]
        public SiNo Complete
        {
            get
            {
                if (bRestricciones[(int)TRestricciones.Complete])
                    return SiNo.Sí;
                else
                    return SiNo.No;
            }
            set
            {
                if (bMultipleEspecializacion)
                {
                    if (value == SiNo.Sí)
                    {
                        // Complete and Incomplete are mutually exclusive in the same way as
                        // Disjoint and Overlapping.
                        bRestricciones[(int)TRestricciones.Complete] = true;
                        bRestricciones[(int)TRestricciones.Incomplete] = false;
                    }
                    else
                        bRestricciones[(int)TRestricciones.Complete] = false;
                }
            }
        }


        [Description("No se han enumerado todavía todos los hijos posibles en el conjunto. Se esperan más hijos o se conocen pero no se han declarado aún")]
        [Category("3. Restricciones de especialización")]
        [PropertyOrder(33)]
        public SiNo Incomplete
        {
            get
            {
                if (bRestricciones[(int)TRestricciones.Incomplete])
                    return SiNo.Sí;
                else
                    return SiNo.No;
            }
            set
            {
                if (bMultipleEspecializacion)
                {
                    if (value == SiNo.Sí)
                    {
                        bRestricciones[(int)TRestricciones.Incomplete] = true;
                        bRestricciones[(int)TRestricciones.Complete] = false;
                    }
                    else
                        bRestricciones[(int)TRestricciones.Incomplete] = false;
                }
            }
        }
        #endregion



        #region VARIABLES LOCALES
        private ModeloDominio mModelo;
        private int iPaquete;
        private string sPaquete;
        private Atributo[] aAtributos;
        private int iNumAtributos;
        private bool bAbstracta;
        private bool bMultipleEspecializacion;
        /// <summary>
        /// Holds the four specialization constraints decoded from bEspecializacion; it is created
        /// in CargarDatos.
        /// </summary>
        private bool[] bRestricciones;          // tamaño = 4 (única representación posible)
        private byte bEspecializacion;
        private Dibujado dDibujado;
        private TDimensiones tdTam;
        private string[] sAtributos;
        #endregion



        public propClase() : base() { }


        /// <summary>
        /// Método que carga los datos de la clase que se le pasa como argumento
        /// en la instancia que lo invoca
        /// </summary>
        /// <param name="cClase">Clase cuyos datos se van a cargar</param>
        public void CargarDatos(Clase cClase, ModeloDominio _Modelo)
        {
            mModelo = _Modelo;
            iID = cClase.getID();
            iPaquete = cClase.getPaquete();
            // The package index is used directly as an index into mModelo.Paquetes, so it must be
            // a valid position there.
            sPaquete = mModelo.Paquetes[iPaquete].getNombre();
            sNombre = cClase.getNombre();
            sDescripcion = cClase.getDescripcion();
            iNumAtributos = cClase.getNumAtributos();
            bAbstracta = cClase.getAbstracta();
            // Evaluated at load time only; later changes in the number of derived classes are not
            // seen by this instance.
            bMultipleEspecializacion = (mModelo.getNumClasesDerivadas(iID) > 1);
            bEspecializacion = cClase.getEspecializacion();
            dDibujado = cClase.Apariencia;
            tdTam = new TDimensiones(dDibujado.getTamX(), dDibujado.getTamY());
            tdTam.setLimitesAncho(dDibujado.getLimiteMinAncho(), dDibujado.getLimiteMaxAncho());
            tdTam.setLimitesAlto(dDibujado.getLimiteMinAlto(), dDibujado.getLimiteMaxAlto());
            // The attribute list is copied into new arrays, so adding or removing attributes in
            // the class does not change what the grid shows until it is loaded again.
            aAtributos = new Atributo[iNumAtributos];
            sAtributos = new string[iNumAtributos];
            for (int i = 0; i < iNumAtributos; i++)
            {
                aAtributos[i] = cClase.Atributos[i];
                sAtributos[i] = aAtributos[i].getNombre();
            }
            bRestricciones = new bool[4];
            // bRestricciones must be allocated before decoding, because CargarRestricciones writes
            // into it.
            CargarRestricciones();
        }


        /// <summary>
        /// Método que almacena los datos de la instancia que le invoca
        /// en la clase que se le pasa como argumento
        /// </summary>
        /// <param name="cClase">Clase en la que se almacenarán los datos</param>
        public void GuardarDatos(Clase cClase)
        {
            cClase.setPaquete(iPaquete);
            cClase.setNombre(sNombre);
            cClase.setDescripcion(sDescripcion);
            cClase.setAbstracta(bAbstracta);
            // The flags are packed into bEspecializacion before it is written, because the setters
            // change only bRestricciones.
            GuardarRestricciones();
            cClase.setEspecializacion(bEspecializacion);
        }




        [Description("Identificador de la clase")]
        [Category("1. Información")]
        [PropertyOrder(10)]
        public int ID
        {
            get { return iID; }
        }


        [Description("Nombre de la clase")]
        [Category("1. Información")]
        [PropertyOrder(11)]
        public string Nombre
        {
            get { return sNombre; }
            set { sNombre = value; }
        }


        [Description("Descripción de la clase")]
        [Category("1. Información")]
        [Editor(typeof(UIDescripcionEditor), typeof(UITypeEditor))]
        [PropertyOrder(12)]
        public string Descripción
        {
            get { return sDescripcion; }
            set { sDescripcion = value; }
        }


        [Description("Paquete al que pertenece la clase")]
        [Category("1. Información")]
        [Editor(typeof(UIPaqueteEditor), typeof(UITypeEditor))]
        [PropertyOrder(13)]
        public string Paquete
        {
            get { return sPaquete; }
            set
            {
                // The name is normalised with Utiles.Formatear before lookup; a result of -1 means
                // not found, and the previous package is kept.
                if (mModelo.getPaqueteID(Utiles.Formatear(value)) > -1)
                {
                    iPaquete = mModelo.getPaqueteID(Utiles.Formatear(value));
                    // The displayed name is reread from the model, so it shows the stored spelling
                    // rather than what was typed.
                    sPaquete = mModelo.Paquetes[iPaquete].getNombre();
                }
            }
        }


        [Description("Lista de atributos de la clase")]
        [Category("1. Información")]
        [PropertyOrder(14)]
        public string[] Atributos
        {
            // The property has no setter, so the grid shows the array read-only; attributes are
            // edited through their own sheet.
            get { return sAtributos; }
        }


        [Description("Indica si la clase es abstracta")]
        [Category("1. Información")]
        [PropertyOrder(15)]
        public SiNo Abstracta
        {
            get
            {
                if (bAbstracta)
                    return SiNo.Sí;
                else
                    return SiNo.No;
            }
            set
            {
                if (value == SiNo.Sí)
                    bAbstracta = true;
                else
                    bAbstracta = false;
            }
        }


        [Description("Posición de la clase en el diagrama")]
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


        [Description("Dimensiones de la clase")]
        [Category("2. Representación")]
        [PropertyOrder(21)]
        public TDimensiones Tamaño
        {
            get { return tdTam; }
            set
            {
                if (dDibujado != null)
                {
                    // Writes the new size straight to the drawing; GuardarDatos does not handle
                    // size or position.
                    dDibujado.setTam(value.Ancho, value.Alto);
                    tdTam.Ancho = value.Ancho;
                    tdTam.Alto = value.Alto;
                }
            }
        }
    }
}
