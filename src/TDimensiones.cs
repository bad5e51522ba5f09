/*
 * Holds a width and height that the setters clamp into per-axis limits, and lets the property grid
 * edit them as text. _TDimensiones turns an instance into "width; height" and parses such text
 * back into a new instance.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace SET
{
	/// <summary>
	/// Dimensiones de un objeto, llamada desde el cuadro de propiedades
	/// </summary>
	[TypeConverter(typeof(_TDimensiones))]
	public class TDimensiones
	{
		private int iAncho;
		private int iAlto;
		private int iMinAncho;
		private int iMaxAncho;
		private int iMinAlto;
		private int iMaxAlto;		
		
		//constructora por defecto
		public TDimensiones()
		{
			iAncho=0;
			iAlto=0;
			ResetLimites();
		}
		
		//constructor
		public TDimensiones(int _Ancho,int _Alto)
		{
			iAncho=_Ancho;
			iAlto=_Alto;
			// The constructors write the fields directly, so their arguments are not clamped.
			ResetLimites();
		}
		
		public int Ancho
		{
			get{return iAncho;}
			set
			{
				iAncho=value;
				// Clamps against the limits in force at assignment: with limits 10..200, setting
				// 250 stores 200 and setting 5 stores 10. Changing the limits later does not
				// re-clamp a stored value.
				if(value<iMinAncho)
				{
					iAncho=iMinAncho;
				}
				if(value>iMaxAncho)
				{
					iAncho=iMaxAncho;
				}
			}
		}
		
		public int Alto
		{
			get{return iAlto;}
			set
			{
				iAlto=value;
				if(value<iMinAlto)
				{
					iAlto=iMinAlto;
				}
				if(value>iMaxAlto)
				{
					iAlto=iMaxAlto;
				}
			}
		}
		
		public void setLimitesAncho(int LimiteMin,int LimiteMax)
		{
			// A negative minimum or a maximum of zero or less is ignored, so that bound keeps its
			// previous value.
			if(LimiteMin>=0)
			{
				iMinAncho=LimiteMin;
			}
			if(LimiteMax>0)
			{
				iMaxAncho=LimiteMax;
			}
		}
		
		public void setLimitesAlto(int LimiteMin,int LimiteMax)
		{
			if(LimiteMin>=0)
			{
				iMinAlto=LimiteMin;
			}
			if(LimiteMax>0)
			{
				iMaxAlto=LimiteMax;
			}
		}
		
		public void ResetLimites()
		{
			iMinAncho=0;
			iMaxAncho=int.MaxValue;
			
			iMinAlto=0;
			iMaxAlto=int.MaxValue;
		}
	}
	
	/// <summary>
	/// Clase de conversion en cuadro de propiedades
	/// </summary>
	class _TDimensiones : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type t)
		{
			if (t == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, t);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value)
		{
			if (value is string)
			{
				try
				{
					string s = (string)value;
					int i = s.IndexOf(';');

					if (i != -1)
					{
						string s1=s.Substring(0, i);
						string s2=s.Substring(i + 1, s.Length - i - 1);

						// Has the default limits 0..int.MaxValue, so "120; -5" gives width 120 and
						// height 0. int.Parse accepts the space after the semicolon that ConvertTo
						// writes.
						TDimensiones t = new TDimensiones();
						t.Ancho=int.Parse(s1);
						t.Alto=int.Parse(s2);		
						return t;
					}
				}
				catch
				{
				}
			}
			// Returned when there is no semicolon or a part fails to parse, since the catch
			// swallows the exception.
			return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			if (destType == typeof(string) && value is TDimensiones)
			{
				TDimensiones t = (TDimensiones)value;
				return t.Ancho.ToString() + "; " + t.Alto.ToString();
			}
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}
