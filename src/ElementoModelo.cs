using System.Resources;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SET
{
	// Clase que gestiona un elemento genérico de los modelos
	public abstract class ElementoModelo
	{
		protected int iID;															// ID del objeto
		protected string sNombre;													// Nombre del elemento
		protected string sDescripcion;												// Descripción del elemento

		// Tipos de elemento (mismos valores que CTE.EM_*)
		public enum TiposElemento { Modelo = CTE.EM_MODELO, Paquete = CTE.EM_PAQUETE, Clase = CTE.EM_CLASE, Atributo = CTE.EM_ATRIBUTO, Relación = CTE.EM_RELACION, Actor = CTE.EM_ACTOR, CasoUso = CTE.EM_CASOUSO, RelaciónClaseNaria = CTE.EM_RELACIONNARIA }

		// Métodos de acceso
		public int getID() { return iID; }
		public string getNombre() { return sNombre; }
		public string getDescripcion() { return sDescripcion; }

		/// <summary>
		/// Negative IDs are ignored silently and the previous value is kept.
		/// </summary>
		public void setID(int ID) { if (ID >= 0) iID = ID; }
		/// <summary>
		/// An empty name is rejected, but null is not.
		/// </summary>
		public void setNombre(string Nombre) { if (Nombre != "") sNombre = Nombre; }
		public void setDescripcion(string Descripcion) { sDescripcion = Descripcion; }
	}
	
	// Clase que gestiona los actores
	public class Actor : ElementoModelo
	{
		private int iPaquete;														// Paquete en que se encuentra el actor
		private Dibujado dDibujado;					// Propiedades de dibujo del actor
		
		// Constructor
		public Actor(int ID, string Nombre, int Paquete)
		{
			// The constructor writes the fields directly and skips the setter checks, so a
			// negative ID or package, or an empty name, is stored as given.
			iID = ID;
			sNombre = Nombre;
			iPaquete = Paquete;
			sDescripcion = "";
			dDibujado = new Dibujado();
		}
		
		// Métodos de acceso
		public int getPaquete() { return iPaquete; }
		
		/// <summary>
		/// A negative package is ignored, keeping the current one.
		/// </summary>
		public void setPaquete(int Paquete) { if (Paquete >= 0) iPaquete = Paquete; }
		
		public Dibujado Apariencia {
			get { return dDibujado; }
		}
	}
	
	// Clase que gestiona los casos de uso
	public class CasoUso : ElementoModelo
	{
		private int iPaquete;														// Paquete en que se encuentra el caso de uso
		private string sDocumentacion;												// Documentación del caso de uso
		private Dibujado dDibujado;					// Propiedades de dibujo del caso de uso
		
		// Constructor
		public CasoUso(int ID, string Nombre, int Paquete)
		{
			// As with Actor, the constructor bypasses the validation in the setters.
			iID = ID;
			sNombre = Nombre;
			iPaquete = Paquete;
			sDescripcion = "";
			sDocumentacion = "";
			dDibujado = new Dibujado();
		}
		
		// Métodos de acceso
		public int getPaquete() { return iPaquete; }
		public string getDocumentacion() { return sDocumentacion; }
		
		public void setPaquete(int Paquete) {if (Paquete >= 0) iPaquete = Paquete; }
		public void setDocumentacion(string Documentacion) { sDocumentacion = Documentacion; }
		
		public Dibujado Apariencia {
			get { return dDibujado; }
		}
	}
}
