/*
 * Holds a project's descriptive text, its canvas zoom and size, and one domain model and one
 * use-case model. Both constructors set zoom to 100 and the canvas to CTE.DIAGRAMA_X by
 * CTE.DIAGRAMA_Y, then create empty models, so both model properties are non-null after
 * construction. The Reset methods null a model, and its property then returns null until
 * NuevoModelo or Actualizar runs. Getters and setters read and write the fields with no checks.
 */
using System;


namespace SET
{
	public class Proyecto
	{
		//Atributos
		protected string sNombre;
		protected string sAutor;
		protected string sVersion;
		protected string sFechaCreacion;
		protected string sDescripcion;
		protected string sEnunciado;
		protected int iZoom;
		protected int iLienzoX; //ancho del lienzo de la tabla.
		protected int iLienzoY; //alto del lienzo de la tabla.

		protected ModeloDominio mModeloDominio;
		protected ModeloCasosUso mModeloCasosUso;

		public Proyecto()
		{
			sNombre		   = "";
			sAutor		   = "";
			sVersion	   = "";
			sFechaCreacion = "";
			sDescripcion   = "";
			sEnunciado	   = "";
			iZoom		   = 100;
			iLienzoX       = CTE.DIAGRAMA_X;
			iLienzoY	   = CTE.DIAGRAMA_Y;

			NuevoModeloDominio();
			NuevoModeloCasosUso();
		}

		/// <summary>
		/// Arguments are stored as given, null included; zoom and canvas get the same defaults as
		/// the parameterless constructor.
		/// </summary>
		public Proyecto(	string Nombre, string Autor, string Version, string FechaCreacion, 
							string Descripcion, string Enunciado)
		{
			sNombre = Nombre;
			sAutor = Autor;
			sVersion = Version;
			sFechaCreacion = FechaCreacion;
			sDescripcion = Descripcion;
			sEnunciado = Enunciado;
			iZoom = 100;
			iLienzoX = CTE.DIAGRAMA_X;
			iLienzoY = CTE.DIAGRAMA_Y;

			NuevoModeloDominio();
			NuevoModeloCasosUso();
		}

		#region Modelos

		public ModeloDominio Modelo_Dominio
		{
			get
			{
				return mModeloDominio;
			}
		}

		public ModeloCasosUso Modelo_CasosUso
		{
			get
			{
				return mModeloCasosUso;
			}
		}

		/// <summary>
		/// Stores the given model without checks, so passing null has the same effect as
		/// ResetModeloDominio.
		/// </summary>
		public void ActualizarModeloDominio(ModeloDominio NuevoModelo)
		{
			mModeloDominio = NuevoModelo;
		}

		public void ActualizarModeloCasosUso(ModeloCasosUso NuevoModelo)
		{
			mModeloCasosUso = NuevoModelo;
		}
		public void NuevoModeloDominio()
		{
			mModeloDominio = new ModeloDominio();
		}

		public void NuevoModeloCasosUso()
		{
			mModeloCasosUso = new ModeloCasosUso();
		}

		/// <summary>
		/// Modelo_Dominio returns null after this until NuevoModeloDominio or
		/// ActualizarModeloDominio is called.
		/// </summary>
		public void ResetModeloDominio()
		{
			mModeloDominio = null;
		}

		public void ResetModeloCasosUso()
		{
			mModeloCasosUso = null;
		}

		#endregion

		#region Getters

		public string getNombre()
		{
			return sNombre;
		}

		public string getAutor()
		{
			return sAutor;
		}

		public string getVersion()
		{
			return sVersion;
		}
		
		public string getFechaCreacion()
		{
			return sFechaCreacion;
		}

		public string getDescripcion()
		{
			return sDescripcion;
		}

		public string getEnunciado()
		{
			return sEnunciado;
		}

		public int getZoom()
		{
			return iZoom;
		}

		public int getLienzoX()
		{
			return iLienzoX;
		}

		public int getLienzoY()
		{
			return iLienzoY;
		}

		#endregion

		#region Setters

		public void setNombre(string Nombre)
		{
			sNombre = Nombre;
		}

		public void setAutor(string Autor)
		{
			sAutor = Autor;
		}

		public void setVersion(string Version)
		{
			sVersion = Version;
		}

		public void setFechaCreacion(string Fecha)
		{
			sFechaCreacion = Fecha;
		}

		public void setDescripcion(string Descripcion)
		{
			sDescripcion = Descripcion;
		}

		public void setEnunciado(string Enunciado)
		{
			sEnunciado = Enunciado;
		}

		/// <summary>
		/// Not range-checked; the constructors start it at 100.
		/// </summary>
		public void setZoom(int Zoom)
		{
			iZoom = Zoom;
		}

		/// <summary>
		/// Both canvas dimensions are set together, width then height, without validation.
		/// </summary>
		public void setLienzo(int TamX, int TamY)
		{
			iLienzoX = TamX;
			iLienzoY = TamY;
		}

		#endregion
	}
}
