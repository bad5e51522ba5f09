using System;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SET
{	
	/// <summary>
	/// Clase ModeloDominio
	/// </summary>
	public class ModeloDominio:Modelo
	{		
		//matrices de los elementos del modelo
		private Clase[] cClases;
		private RelacionClase[] rRelaciones;
		private RelacionClaseNaria[] rRelacionesNarias;
		private PuntoInteres[] pPuntos;
		
		//numero de los elementos del modelo
		private int iNumClases;				
		private int iNumRelacionesNarias;				
		private int iNumPuntos;
		
		/// <summary>
		/// Constructor: Inicializa las estructuras de datos correspondientes
		/// </summary>
		public ModeloDominio():base()
		{
			//inicializo las estructuras de datos
			cClases=new Clase[CTE.MAX];			
			// Each kind of element has a fixed capacity of 200; the create methods return -1 once
			// it is full.
			rRelaciones=new RelacionClase[CTE.MAX];
			rRelacionesNarias=new RelacionClaseNaria[CTE.MAX];
			pPuntos=new PuntoInteres[CTE.MAX];
			
			iNumClases=0;
			iNumRelaciones=0;
			iNumRelacionesNarias=0;
			iNumPuntos=0;			
		}		

		/// <summary>
		/// MODELOS: Crea una nueva clase en el modelo
		/// </summary>
		public int ClaseNueva(string Nombre,int IDPaquete)
		{
			// The package ID must refer to an existing package.
			if(IDPaquete<0 || IDPaquete>=iNumPaquetes || iNumClases==CTE.MAX)
			{
				return -1;
			}
			else
			{				
				//si no, guardo los datos en el final de la matriz
				cClases[iNumClases]= new Clase(iNumClases,Nombre,IDPaquete);
				
				//aumento el numero de clases
				iNumClases++;

				return iNumClases-1;
			}			
		}
		
		/// <summary>
		/// Elimina una clase del modelo
		/// </summary>				
		public void ClaseEliminar(int ID)
		{
			if(ID<0 ||  ID>=iNumClases)
			{
				return;
			}
			
			//disminuyo el numero de clases
			iNumClases-=1;
			
			//corro todas las clases a partir de la posicion de la supresion
			//(pues he borrado una)
			for(int i=ID;i<iNumClases;i++)
			{
				cClases[i]=cClases[i+1];
				// ID stays equal to array index, so relations that pointed at the old index i+1
				// are moved to i in the same step. A B end that is an n-ary relation (type 7)
				// holds an n-ary index, not a class ID, and is left alone.
				cClases[i].setID(i);
				
				//corrijo las relaciones que tienen el ID de la clase que se ha borrado
				for(int j=0;j< iNumRelaciones;j++)
				{
					if(rRelaciones[j].getIDClaseA()==i+1)
					{
						rRelaciones[j].setIDClaseA(i);
					}
					if(rRelaciones[j].getTipoElementoB()!=CTE.EM_RELACIONNARIA && rRelaciones[j].getIDClaseB()==i+1)
					{
						rRelaciones[j].setIDClaseB(i);
					}	       				
				}
			}
			
			//corrijo las clases de los puntos de interes
			for(int i=0;i<iNumPuntos;i++)
			{								
				// Runs after the shift, comparing against the removed ID. Matches are removed from
				// the list, and higher IDs are decremented to follow the shift.
				for(int j=0;j<pPuntos[i].getNumClases();j++)
				{
					//si la clase es la que se ha eliminado, la quito de la lista de clases de interes
					if(pPuntos[i].getIDClase(j)==ID)
					{
						pPuntos[i].QuitarClase(j);
						// QuitarClase shifts the list down by one, so j is decremented to look at
						// the same position again.
						j--;
					}
					//si el ID de la clase es mayor que el que se ha eliminado, hay que decrementarlo
					else if (pPuntos[i].getIDClase(j)>ID)
					{
						pPuntos[i].DecrementarIDClase(j);
					}					
				}
			}
		}		

		/// <summary>
		/// MODELO: Crea una nueva relacion de clase en el modelo
		/// </summary>
		public int RelacionNueva(int IDClaseA,int IDClaseB,int Tipo)
		{
			if(iNumRelaciones==CTE.MAX)
			{
				return -1;
			}
			else
			{
				//guardo los datos en el final de la matriz
				rRelaciones[iNumRelaciones]= new RelacionClase(iNumRelaciones,IDClaseA,IDClaseB,Tipo);
				
				//aumento el numero de relaciones
				iNumRelaciones++;
				return iNumRelaciones-1;
			}			
		}		
		
		public int RelacionNueva(int IDClaseA,int IDClaseB,int Tipo,string Descripcion,string MultiplicidadA,string MultiplicidadB)
		{
			if(iNumRelaciones==CTE.MAX)
			{
				return -1;
			}
			else
			{
				//guardo los datos en el final de la matriz
				rRelaciones[iNumRelaciones]= new RelacionClase(iNumRelaciones,IDClaseA,IDClaseB,Tipo,Descripcion,MultiplicidadA,MultiplicidadB);			
				
				//aumento el numero de relaciones
				iNumRelaciones++;
				return iNumRelaciones-1;
			}			
		}
				
		/// <summary>
		/// Crea una relacion de clase con una clase de relacion narias
		/// </summary>
		public int RelacionNuevaConNaria(int IDClase,int IDRelacionNaria)
		{
			if(iNumRelaciones==CTE.MAX)
			{
				return -1;
			}
			else
			{
				//guardo los datos en el final de la matriz
				rRelaciones[iNumRelaciones]= new RelacionClase(iNumRelaciones,IDClase,IDRelacionNaria,CTE.EM_RELACIONNARIA,CTE.RL_ASOCIACION);			
				// Registers the new relation's index with the n-ary relation; it must be done
				// before iNumRelaciones grows, because that index is the new relation's ID.
				rRelacionesNarias[IDRelacionNaria].EstablecerRelacion(iNumRelaciones);
				
				//aumento el numero de relaciones
				iNumRelaciones++;
				return iNumRelaciones-1;
			}			
		}
		
		public int RelacionNuevaConNaria(int IDClase,int IDRelacionNaria,string Descripcion,string MultiplicidadA,string MultiplicidadB)
		{
			if(iNumRelaciones==CTE.MAX)
			{
				return -1;
			}
			else
			{
				//guardo los datos en el final de la matriz
				rRelaciones[iNumRelaciones]= new RelacionClase(iNumRelaciones,IDClase,IDRelacionNaria,CTE.EM_RELACIONNARIA,CTE.RL_ASOCIACION,Descripcion,MultiplicidadA,MultiplicidadB);			
				rRelacionesNarias[IDRelacionNaria].EstablecerRelacion(iNumRelaciones);
				
				//aumento el numero de relaciones
				iNumRelaciones++;
				return iNumRelaciones-1;
			}			
		}
		
		/// <summary>
		///  MODELO: Elimina una relacion de clase del modelo
		/// </summary>	
		public void RelacionEliminar(int ID)
		{
			if(ID<0 ||  ID>=iNumRelaciones)
			{
				return;
			}
			
			//si la relacion es de herencia y tiene subset, ha de actualizar tambien la clase hija
			if(rRelaciones[ID].getTipo()==CTE.RL_GENERALIZACION)
			{
				int iIDClase=rRelaciones[ID].getIDClaseB();
				if(getNumClasesDerivadas(iIDClase)<3)//si tiene menos de tres sub-clases
				{
					cClases[iIDClase].setEspecializacion(0);
				}
			}
			
			//disminuyo el numero de relaciones
			iNumRelaciones-=1;
			
			//corro todas las relaciones a partir de la posicion de la supresion
			//(pues he borrado una)
			for(int i=ID;i<iNumRelaciones;i++)
			{
				rRelaciones[i]=rRelaciones[i+1];
				// Shifts the following relations down so that ID stays equal to index. Lists held
				// by n-ary relations are not rebuilt here; RelacionNariaEliminar does that itself.
				rRelaciones[i].setID(i);
			}
			
			//corrijo el resto de relaciones que tienen subset
			for(int i=0;i<iNumClases;i++)
			{
				// Relation indices stored in the classes' asociación field are decremented when
				// they are above the removed index; a class linked to the removed relation itself
				// is no longer an association class.
				if(cClases[i].getAsociacion()==ID)
				{
					cClases[i].setAsociacion(-1);
				}
				else if(cClases[i].getAsociacion()>ID)
				{
					cClases[i].setAsociacion(cClases[i].getAsociacion()-1);
				}
			}						
		}
		
		/// <summary>
		/// Crea una nueva relacion N-aria
		/// </summary>
		public int RelacionNariaNueva()
		{
			if(iNumRelacionesNarias==CTE.MAX)
			{
				return -1;
			}
			else
			{
				//guardo los datos en el final de la matriz
				rRelacionesNarias[iNumRelacionesNarias]= new RelacionClaseNaria(iNumRelacionesNarias);
				
				//aumento el numero de relaciones
				iNumRelacionesNarias++;
				return iNumRelacionesNarias-1;
			}			
		}		
		
		public int RelacionNariaNueva(string Nombre,string Descripcion)
		{
			if(iNumRelacionesNarias==CTE.MAX)
			{
				return -1;
			}
			else
			{
				//guardo los datos en el final de la matriz
				rRelacionesNarias[iNumRelacionesNarias]= new RelacionClaseNaria(iNumRelacionesNarias,Nombre,Descripcion);			
				
				//aumento el numero de relaciones
				iNumRelacionesNarias++;
				return iNumRelacionesNarias-1;
			}			
		}
		/// <summary>
		/// Elimina una relaciones N-aria
		/// </summary>
		public void RelacionNariaEliminar(int ID)
		{
			if(ID<0 ||  ID>=iNumRelacionesNarias)
			{
				return;
			}
			
			//elimino todas las relaciones que pertenecen a la clase de rel narias
			int n=rRelacionesNarias[ID].getN();
			if(n>0)
			{
				int[] IDRelaciones=new int[n];
				  
				//copio los IDs de las relaciones
				for(int i=0;i<n;i++)
				{
					IDRelaciones[i]=rRelacionesNarias[ID].getIDRelacion(i);
				}
								
				//elimino las relaciones de mayor a menor
				for(int i=0;i<n;i++)
				{
					int max=-1;
					int maxind=0;
					
					for(int j=0;j<n;j++)
					{
						if(IDRelaciones[j]>max)
						{
							max=IDRelaciones[j];						
							maxind=j;
						}
					}
					
					// -1 marks the entry as done, so the next pass finds the next highest index.
					IDRelaciones[maxind]=-1;
					
					//la elimino
					RelacionEliminar(max);
				}  				
				
			}
			
			//disminuyo el numero de relaciones
			iNumRelacionesNarias-=1;			
			
			//corro todas las relaciones a partir de la posicion de la supresion
			//(pues he borrado una)
			for(int i=ID;i<iNumRelacionesNarias;i++)
			{
				rRelacionesNarias[i]=rRelacionesNarias[i+1];
				rRelacionesNarias[i].setID(i);
				// Shifted n-ary relations are renamed "RN_" plus their new index, which replaces
				// any name they had.
				rRelacionesNarias[i].setNombre("RN_"+i.ToString());
			}
			
			//corrijo las relaciones del modelo
			for(int i=0;i< iNumRelaciones;i++)
			{
				// Only relations whose B end is an n-ary relation (type 7) hold an n-ary index in
				// IDClaseB; the others hold class IDs and must not be touched.
				if(rRelaciones[i].getTipoElementoB()==CTE.EM_RELACIONNARIA) //si estoy tratando con relaciones de clase con rel. narias
				{
					if(rRelaciones[i].getIDClaseB()>ID) 
					{
						rRelaciones[i].setIDClaseB(rRelaciones[i].getIDClaseB()-1);
					}	      
				}			
			}
			
			//actualizo las relaciones N-arias
			for(int i=0;i<iNumRelacionesNarias;i++)
			{
				// Rebuilds every remaining n-ary relation's list, because removing relations above
				// changed relation indices.
				RelacionNariaActualizarListaRelaciones(i);
			}
		}
		
		/// <summary>
		/// Actualiza la lista de relaciones de la clase de rel.narias
		/// </summary>
		public void RelacionNariaActualizarListaRelaciones(int ID)
		{			
			if(ID<0 ||  ID>=iNumRelacionesNarias)
			{
				return;
			}
			
			// The list is cleared and then rebuilt from scratch by scanning all relations, so it
			// cannot keep stale indices.
			rRelacionesNarias[ID].EliminarRelaciones();
			
			//busco todas las relaciones asociadas a esta clase de rel.narias y se las aplico			
			for(int i=0;i<iNumRelaciones;i++)
			{				
				if(rRelaciones[i].getTipoElementoB()==CTE.EM_RELACIONNARIA && rRelaciones[i].getIDClaseB()==ID) 
				{
					rRelacionesNarias[ID].EstablecerRelacion(i);					
				}
			}
		}
		
			/// <summary>
		/// Crea un nuevo punto de interes en el modelo
		/// </summary>
		public int PuntoInteresNuevo(string Nombre,string Descripcion)
		{
			if(iNumPuntos==CTE.MAX)
			{
				return -1;
			}
			else
			{
				pPuntos[iNumPuntos]= new PuntoInteres(iNumPuntos,Nombre,Descripcion);
				iNumPuntos++;
				return iNumPuntos-1;
			}			
		}

		/// <summary>
		/// Elimina un punto de interes del modelo
		/// </summary>				
		public void PuntoInteresEliminar(int ID)
		{		
			if(ID<0 ||  ID>=iNumPuntos)
			{
				return;
			}
			
			//disminuyo el numero de puntos
			iNumPuntos-=1;
			
			//corro todos los puntos a partir de la posicion de la supresion
			for(int i=ID;i<iNumPuntos;i++)
			{
				pPuntos[i]=pPuntos[i+1];
				// Only the point IDs are renumbered; nothing else in the model refers to points by
				// index.
				pPuntos[i].setID(i);
			}
		}
		
		/// <summary>
		/// Indica si existe una clase con el nombre especificado
		/// </summary>
		public bool ExisteClase(string Nombre)
		{			
			if(getClaseID(Nombre)>=0)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Indica si existe una relacion entre dos clases dadas
		/// </summary>
		public bool ExisteRelacion(int IDClaseA,int IDClaseB)
		{
			for(int i=0;i<iNumRelaciones;i++)
			{
				// Checks both directions, and whatever the relation type, so A–B and B–A count as
				// the same relation. Relations to n-ary relations (type 7) join no second class.
				if(rRelaciones[i].getTipoElementoB()!=CTE.EM_RELACIONNARIA &&
				   (rRelaciones[i].getIDClaseA()==IDClaseA && rRelaciones[i].getIDClaseB()==IDClaseB ||
				   rRelaciones[i].getIDClaseA()==IDClaseB && rRelaciones[i].getIDClaseB()==IDClaseA))
				{
					return true;
				}
			}
			return false;
		}		
		
		/// <summary>
		/// Indica si una clase pertenece a un punto de interes
		/// </summary>
		public bool ClaseEnPunto(int IDPunto,int IDClase)
		{
			// IDPunto is not range-checked; an index outside the array throws, and an empty slot
			// throws NullReferenceException.
			for (int i=0;i<pPuntos[IDPunto].getNumClases();i++)
			{
				if(pPuntos[IDPunto].getIDClase(i)==IDClase)
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Devuelve el vector de clases
		/// </summary>
		public Clase[] Clases
		{
			// Returns the whole 200-slot array; only the first getNumClases() entries are valid.
			get{return cClases;}
		}
		
		/// <summary>
		/// Devuelve el array de relaciones de clase
		/// </summary>
		public RelacionClase[] Relaciones
		{	
			get{return rRelaciones;}
		}
		
		/// <summary>
		/// Devuelve en el array de relaciones de clases narias
		/// </summary>
		public RelacionClaseNaria[] RelacionesNarias
		{	
			get{return rRelacionesNarias;}
		}
		
		/// <summary>
		/// Devuelve los puntos de interes
		/// </summary>
		public PuntoInteres[] PuntosInteres
		{
			get{return pPuntos;}
		}
		
		/// <summary>
		/// Devuelve el identificador de la clase con el nombre especificado
		/// </summary>
		public int getClaseID(string Nombre)
		{
			for(int i=0;i<iNumClases;i++)
			{
				// Case-insensitive, like getPaqueteID.
				if( cClases[i].getNombre().ToLower() == Nombre.ToLower() )
				{
					return i;
				}
			}
			
			return -1;
		}
		
		/// <summary>
		/// Devuelve el numero de clases del modelo
		/// </summary>
		public int getNumClases()
		{
			return iNumClases;		
		}
				
		/// <summary>
		/// Devuelve el numero de relaciones de clase N-arias del vector
		/// </summary>
		public int getNumRelacionesNarias()
		{
			return iNumRelacionesNarias;
		}
				
		/// <summary>
		/// Devuelve el numero de puntos de interes del modelo
		/// </summary>
		public int getNumPuntosInteres()
		{
			return iNumPuntos;
		}	
	
		/// <summary>
		/// Devuelve el numero de relaciones asociadas a una clase dada
		/// </summary>
		public int getClaseNumRelaciones(int IDClase)
		{
			int iNum=0;
			// -1 means the class ID is invalid, which is not the same as a valid class with zero
			// relations.
			if(IDClase>=iNumClases || IDClase<0)
			{
				return -1;
			}
			
			for(int i=0;i<iNumRelaciones;i++)
			{
				// A relation pointing to the class itself is counted once. A B end that is an
				// n-ary relation (type 7) holds an n-ary index, not a class ID.
				if(Relaciones[i].getIDClaseA()==IDClase || (Relaciones[i].getTipoElementoB()!=CTE.EM_RELACIONNARIA && Relaciones[i].getIDClaseB()==IDClase))
				{
					iNum++;
				}							
			}
			
			return iNum;			
		}
		
		/// <summary>
		/// Devuelve el numero de clases derivadas de una clase dada
		/// </summary>
		public int getNumClasesDerivadas(int IDClase)
		{
			int i;
			int iClaseDerivada=0;
			
			for(i=0;i<iNumRelaciones;i++)
			{	
				if(rRelaciones[i].getTipo()==CTE.RL_GENERALIZACION && rRelaciones[i].getIDClaseB()==IDClase)
				{
					iClaseDerivada++;
				}
			}
			return iClaseDerivada;
		}
		
		/// <summary>
		/// Devuelve el numero de clases agregadas de una clase dada
		/// </summary>
		public int getNumClasesAgregadas(int IDClase)
		{
			int i;
			int iClaseAgregada=0;
			
			for(i=0;i<iNumRelaciones;i++)
			{	
				// Counts type 1 and type 2 relations where the class is at the A end.
				if(rRelaciones[i].getTipo()==CTE.RL_AGREGACION || rRelaciones[i].getTipo()==CTE.RL_COMPOSICION)
				{
					if(rRelaciones[i].getIDClaseA()==IDClase)
					{
						iClaseAgregada++;
					}
				}	
			}
			return iClaseAgregada;
		}
		
		/// <summary>
		/// Devuelve el ID de la relacion que une dos clases, o -1 si no se encuentra
		/// </summary>
		public int getIDRelacion(int IDClaseA, int IDClaseB)
		{
			for(int i=0;i<iNumRelaciones;i++)
			{
				// Only matches relations whose B end has element type 2; relations to n-ary
				// relations (type 7) are left out.
				if((rRelaciones[i].getIDClaseA()==IDClaseA && rRelaciones[i].getIDClaseB()==IDClaseB && rRelaciones[i].getTipoElementoB()==CTE.EM_CLASE)||
					(rRelaciones[i].getIDClaseA()==IDClaseB && rRelaciones[i].getIDClaseB()==IDClaseA && rRelaciones[i].getTipoElementoB()==CTE.EM_CLASE))
				{				
					return i;
				}
			}
			return -1;
		}
		
		/// <summary>
		/// Busca una relacion entre IDClaseA y IDClaseB a traves de una clase N-aria
		/// </summary>		
		public int getIDRelacionNaria(int IDClaseA, int IDClaseB)
		{
			int i,j;
			int IDRelacion;
			bool IDClaseAEncontrada=false,IDClaseBEncontrada=false;
			
			for(i=0;i<iNumRelacionesNarias;i++)
			{
				// The found flags are reset for each n-ary relation, so A and B must both belong
				// to the same one.
				IDClaseAEncontrada=false;
				IDClaseBEncontrada=false;
				
				for(j=0;j<RelacionesNarias[i].getN();j++)
				{
					IDRelacion=RelacionesNarias[i].getIDRelacion(j);
					
					
					if(Relaciones[IDRelacion].getIDClaseA()==IDClaseA)
					{
						IDClaseAEncontrada=true;
					}
					
					if(Relaciones[IDRelacion].getIDClaseA()==IDClaseB)
					{
						IDClaseBEncontrada=true;
					}	
					
					if(IDClaseAEncontrada && IDClaseBEncontrada)
					{
						return i;
					}
				}				
			}								
			
			return -1;
		}
		
		/// <summary>
		/// Busca la relacion subset de una que ya se ha encontrado
		/// </summary>
		public int getSubset(int IDRelacion)
		{
			for(int i=0;i<iNumRelaciones;i++)
			{
				// Returns the first relation whose subset is IDRelacion, or -1 if there is none.
				if(rRelaciones[i].getSubset()==IDRelacion)
				{
					return i;
				}
			}
			
			return -1;
		}
		
		/// <summary>
		/// Intercambia dos paquetes en el modelo
		/// </summary>
		public void IntercambiarPaquetes(int IDPaquete1,int IDPaquete2)
		{
			if(IDPaquete1<0 || IDPaquete1>=iNumPaquetes || IDPaquete2<0 || IDPaquete2>=iNumPaquetes)
			{
				return;
			}
			
			//intercambio los ID de cada paquete
			Paquetes[IDPaquete1].setID(IDPaquete2);
			Paquetes[IDPaquete2].setID(IDPaquete1);
			
			//intercambio los paquetes
			int i; 
			Paquete pAux=Paquetes[IDPaquete1];
			Paquetes[IDPaquete1]=Paquetes[IDPaquete2];
			Paquetes[IDPaquete2]=pAux;
			
			//reajusto las referencias a paquete en las clases
			for(i=0;i<iNumClases;i++)
			{
				// Uses else-if so that a class that has just been remapped is not remapped back in
				// the same pass.
				if(Clases[i].getPaquete()==IDPaquete1)
				{
					Clases[i].setPaquete(IDPaquete2);
				}
				else if(Clases[i].getPaquete()==IDPaquete2)
				{
					Clases[i].setPaquete(IDPaquete1);
				}
			}
		}
		
		/// <summary>
		/// Intercambia dos clases en el modelo
		/// </summary>
		public void IntercambiarClases(int IDClase1,int IDClase2)
		{
			if(IDClase1<0 || IDClase1>=iNumClases || IDClase2<0 || IDClase2>=iNumClases)
			{
				return;
			}
			
			//intercambio los ID de cada clase
			Clases[IDClase1].setID(IDClase2);
			Clases[IDClase2].setID(IDClase1);
			
			//intercambio las clases
			int i; 
			Clase cAux=Clases[IDClase1];
			Clases[IDClase1]=Clases[IDClase2];
			Clases[IDClase2]=cAux;
			
			//reajusto las referencias a clase en las relaciones
			for(i=0;i<iNumRelaciones;i++)
			{
				if(Relaciones[i].getIDClaseA()==IDClase1)
				{
					Relaciones[i].setIDClaseA(IDClase2);
				}
				else if(Relaciones[i].getIDClaseA()==IDClase2)
				{
					Relaciones[i].setIDClaseA(IDClase1);
				}
				
				// The A end and the B end are remapped separately, so a relation that joins the
				// two swapped classes ends up with both ends exchanged. A B end that is an n-ary
				// relation (type 7) holds an n-ary index and is not remapped.
				if(Relaciones[i].getTipoElementoB()!=CTE.EM_RELACIONNARIA && Relaciones[i].getIDClaseB()==IDClase1)
				{
					Relaciones[i].setIDClaseB(IDClase2);
				}
				else if(Relaciones[i].getTipoElementoB()!=CTE.EM_RELACIONNARIA && Relaciones[i].getIDClaseB()==IDClase2)
				{
					Relaciones[i].setIDClaseB(IDClase1);
				}
			}
			
			//reajusto las clases de los puntos de interes
			for(i=0;i<iNumPuntos;i++)
			{
				for(int j=0;j<pPuntos[i].getNumClases();j++)
				{
					if(pPuntos[i].getIDClase(j)==IDClase1)
					{
						pPuntos[i].setIDClase(j,IDClase2);
					}
					else if(pPuntos[i].getIDClase(j)==IDClase2)
					{
						pPuntos[i].setIDClase(j,IDClase1);
					}
				}
			}
		}
		
		/// <summary>
		/// Intercambia dos atributos de una clase
		/// </summary>
		public void IntercambiarAtributos(int IDClase,int IDAtributo1,int IDAtributo2)
		{
			if(IDClase<0 || IDClase>=iNumClases)
			{
				return;
			}
			
			if(IDAtributo1<0 || IDAtributo1>=Clases[IDClase].getNumAtributos() || IDAtributo2<0 || IDAtributo2>=Clases[IDClase].getNumAtributos())
			{
				return;
			}
			
			//intercambio los ID de cada atributo
			Clases[IDClase].Atributos[IDAtributo1].setID(IDAtributo2);
			// Only the attributes' IDs and positions are swapped; nothing else in the model is
			// remapped.
			Clases[IDClase].Atributos[IDAtributo2].setID(IDAtributo1);
			
			//intercambio los atributos
			Atributo aAux=Clases[IDClase].Atributos[IDAtributo1];
			Clases[IDClase].Atributos[IDAtributo1]=Clases[IDClase].Atributos[IDAtributo2];
			Clases[IDClase].Atributos[IDAtributo2]=aAux;
		}
	}
}
