using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;

namespace SET
{
	/// <summary>
	/// Propiedades de una Relacion entre Casos de Uso
	/// </summary>
	[TypeConverter(typeof(PropertySorter))]
	[DefaultProperty("Descripción")]
	public class propRelacionCasoUso:propElementoModelo
	{
		/// <summary>
		/// The underlying int values are what CargarDatos casts from getTipo, so they must keep
		/// matching the numbers stored in the relation.
		/// </summary>
		public enum TiposRelacion:int
		{
			Asociación=0, 
			Inclusión=1, 
			Extensión=2, 
			Generalización=3
		};
		
		private string sPuntoExtension;
		private TiposRelacion trTipo;

		private DibujadoRelacion dDibujado;

		//constructor
		public propRelacionCasoUso()
		{
		}
		
		/// <summary>
		/// Carga los datos de la relacion que aparecen en el cuadro de propiedades
		/// </summary>
		public void CargarDatos(RelacionCasoUso rRelacion)
		{
			// Copies every field shown in the grid; Tipo and ID are read-only here, so
			// GuardarDatos never writes them back.
			iID=rRelacion.getID();
			trTipo=(TiposRelacion)rRelacion.getTipo();						
			sDescripcion=rRelacion.getDescripcion();
			sPuntoExtension=rRelacion.getPuntoExtension();
			
			// Kept only as a reference to the relation's appearance; this class does not change
			// it.
			dDibujado=rRelacion.Apariencia;
		}
			
		/// <summary>
		/// Guarda los datos de la relacion segun lo que aparece en el cuadro de propiedades
		/// </summary>
		public void GuardarDatos(RelacionCasoUso rRelacion)
		{			
			// The description is always written back; the extension point only for Extensión
			// relations.
			rRelacion.setDescripcion(sDescripcion);
			if(trTipo==TiposRelacion.Extensión)//si es de extension, la modificacion del punto de extension si esta permitida
			{
				rRelacion.setPuntoExtension(sPuntoExtension);
			}			
		}
	
		[Category("1. Información"),Description("Identificador de la relación"), PropertyOrder(10)]
		public int ID
		{
			get{return iID;}
		}
	
		[Category("1. Información"),Description("Tipo de relación"), PropertyOrder(11)]
		public TiposRelacion Tipo
		{
			get{return trTipo;}
		}
	
		[Category("1. Información"),Description("Descripción de la relación"), PropertyOrder(12)]
		public string Descripción
		{
			get{return sDescripcion;}
			set{sDescripcion=value;}
		}
	
		[Category("1. Información"),Description("Punto de extensión (sólo en relaciones de extensión)"), PropertyOrder(13)]
		public string Punto
		{
			get
			{
				if(trTipo==TiposRelacion.Extensión)
				{
					return sPuntoExtension;
				}
				else
				{
					// Non-extension relations show this placeholder, and the setter ignores edits,
					// so it never reaches sPuntoExtension.
					return "(sólo extensión)";
				}
			}
			set
			{
				if(trTipo==TiposRelacion.Extensión)
				{
					sPuntoExtension=value;
				}
			}
		}
	}
}
