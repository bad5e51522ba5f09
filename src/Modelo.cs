using System;

namespace SET
{	
	/// <summary>
	/// Clase base de modelo de un proyecto
	/// </summary>
	public class Modelo
	{	
		//matriz de paquetes del modelo
		protected Paquete[] pPaquetes;
		
		//numero de paquetes del modelo
		protected int iNumPaquetes;
		
		//nunmero de relaciones del modelo
		protected int iNumRelaciones;
		
		/// <summary>
		/// The model has a fixed capacity of 200 packages. Package 0, "General", always exists.
		/// </summary>
		public Modelo()
		{
			//inicializo los paquetes
			pPaquetes=new Paquete[CTE.MAX];
			pPaquetes[0]=new Paquete(0,"General");
			iNumPaquetes=1;
		}
			
		/// <summary>
		/// Crea un nuevo paquete
		/// </summary>
		public int PaqueteNuevo(string Nombre)
		{		
			//si se llego al maximo, error
			if(iNumPaquetes==CTE.MAX)
			{
				// -1 means the 200 slots are full; callers must check for it.
				return -1;
			}
			else
			{
				//si no, guardo los datos en el final de la matriz
				pPaquetes[iNumPaquetes]= new Paquete(iNumPaquetes,Nombre);
				
				//aumento el numero de paquetes
				iNumPaquetes++;

				// The new package's ID is its index in the array.
				return iNumPaquetes-1;
			}
		}
		
		/// <summary>
		/// Elimina un paquete del modelo
		/// </summary>
		public void PaqueteEliminar(int ID)
		{		
			//en caso de error, retorno
			if(iNumPaquetes<2 || ID<0 || ID>=iNumPaquetes)
			{
				return;
			}
			
			//disminuyo el numero de paquetes
			iNumPaquetes-=1;
			
			//corro todos los paquetes a partir de la posicion de la supresion
			for(int i=ID;i<iNumPaquetes;i++)
			{
				pPaquetes[i]=pPaquetes[i+1];
				// Each shifted package has its ID set to its new index, keeping ID equal to
				// position. References to packages held by classes are not updated here.
				pPaquetes[i].setID(i);
			}
		}

		/// <summary>
		/// Indica si existe un paquete con el nombre dado
		/// </summary>
		public bool ExistePaquete(string Nombre)
		{			
			if(getPaqueteID(Nombre)>=0)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Devuelve el vector de paquetes
		/// </summary>
		public Paquete[] Paquetes
		{
			get{return pPaquetes;}
		}
		
		/// <summary>
		/// Devuelve el numero de paquetes del modelo
		/// </summary>
		public int getNumPaquetes()
		{
			return iNumPaquetes;		
		}
				
		/// <summary>
		/// Devuelve el identificador del paquete con el nombre especificado
		/// </summary>
		public int getPaqueteID(string Nombre)
		{
			for(int i=0;i<iNumPaquetes;i++)
			{
				// The name match is case-insensitive, so "General" and "general" are the same
				// package. A null Nombre throws.
				if( pPaquetes[i].getNombre().ToLower() == Nombre.ToLower() )
				{
					return i;
				}
			}
			
			return -1;
		}

		/// <summary>
		/// Devuelve el numero de relaciones del modelo
		/// </summary>
		public int getNumRelaciones()
		{
			return iNumRelaciones;
		}
		
	}
}
