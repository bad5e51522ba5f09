namespace SET
{
	/// <summary>
	/// Clase que almacena la informacion de un paquete
	/// </summary>
	public class Paquete:ElementoModelo
	{
		//propiedades
		private Dibujado dDibujado;
			
		//constructor
		public Paquete(int ID,string Nombre)
		{
			// ID must be the package's index in Modelo.pPaquetes, because the model uses positions
			// as IDs.
			iID=ID;		
			sNombre=Nombre;	
			sDescripcion="";
			dDibujado=new Dibujado(); 
		}
	
		public Dibujado Apariencia
		{
			get{return dDibujado;}
		}
	
	}
}
