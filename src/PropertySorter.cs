using System;
using System.Collections;
using System.ComponentModel;


namespace SET
{
	//-----------------------
	//ORDENADO DE PROPIEDADES
	//-----------------------
	
	/// <summary>
	/// Clase de ordenacion de propiedades
	/// </summary>
	public class PropertySorter : ExpandableObjectConverter 
	{
		/// <summary>
		/// Returning true makes the grid call GetProperties, which is where the order is applied.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Takes the type's normal property descriptors; this converter changes only their
			// order.
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
        	PropertyOrderAttribute poa;
		    
		    //guardo en "compare" los pares (nombre,orden) de cada propiedad
			ArrayList compare = new ArrayList();	        
		    foreach (PropertyDescriptor pd in pdc) 
		    {
				Attribute a = pd.Attributes[typeof(PropertyOrderAttribute)];					
				if (a != null) 
				{
					poa = (PropertyOrderAttribute)a;	            
					compare.Add(new PropertyOrderPair(pd.Name, poa.Orden));
				} 
				else 
				{
				    // Properties without PropertyOrder get order 0, so they come before every
				    // property with a positive order.
				    compare.Add(new PropertyOrderPair(pd.Name, 0));
				}
			}
		    
		    //ordeno comparando segun la comparacion en PropertyOrderPair
		    compare.Sort();
		    
		    //guardo los nombres y los uso para ordenar pdc
		    ArrayList sortOrder = new ArrayList();
		    
		    foreach (PropertyOrderPair pop in compare)
		    {
			    sortOrder.Add(pop.Nombre);
			}
		    
		    //ordena pdc segun "sortOrder"
		    return pdc.Sort((string[])sortOrder.ToArray(typeof(string)));
		}
	}

	/// <summary>
	/// Atributo que indica el orden del atributo indicado
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyOrderAttribute : Attribute 
	{
		//orden de la propiedad
		private int iOrden;

		//contructora de PropertyOrderAttribute
		public PropertyOrderAttribute(int _Orden) 
		{
			iOrden = _Orden;
		}

		public int Orden 
		{
			get { return iOrden; }		
		}
	}

	
	/// <summary>
	/// Clase que contiene los pares (nombre,orden) para cada propiedad de un objeto
	/// </summary>
	public class PropertyOrderPair:IComparable 
	{
		private int iOrden;
		private string iNombre;
		
		public string Nombre 
		{
			get{return iNombre;}
		}
		
		//constructora de PropertyOrderPair
		public PropertyOrderPair(string _Nombre, int _Orden) 
		{			
			iOrden = _Orden;
			iNombre=_Nombre;
		}
		
		//sobreescritura de la funcion CompareTo
		public int CompareTo(object obj) 
		{
			// Casts without checking, so obj must be a PropertyOrderPair; anything else throws
			// InvalidCastException.
			int nPropOrden = ((PropertyOrderPair)obj).iOrden;
			
			if (nPropOrden == iOrden) 
			{
				// String.Compare uses the current culture, so ties between names can sort
				// differently on another locale.
				string nNom = ((PropertyOrderPair)obj).iNombre;
			    //si tienen el mismo orden, devuelvo la comparacion de strings
			    return String.Compare(iNombre, nNom);
			} 
			else if (nPropOrden > iOrden) 
			{	//si tiene menos orden, este es mayor
				return -1;
			} 
			else 
			{	//si tiene mas orden, este es menor
			    return 1;
			}
		}
	}
}
