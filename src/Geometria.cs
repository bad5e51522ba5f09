using System;

namespace SET
{
	// Recta que pasa por dos puntos (coordenadas de pantalla: la Y crece hacia abajo)
	public class Recta
	{
		private int iX1, iY1, iX2, iY2;

		// Constructor
		public Recta(int x1, int y1, int x2, int y2)
		{
			iX1 = x1; iY1 = y1; iX2 = x2; iY2 = y2;
		}

		// Ángulo (radianes) de la dirección que va del primer punto al segundo
		public double getAngulo() { return Math.Atan2(iY2 - iY1, iX2 - iX1); }

		// Y de la recta en la X dada (int.MinValue si la recta es vertical)
		public int PuntoY(int x)
		{
			if (iX1 == iX2) return int.MinValue;
			return iY1 + (int)((long)(x - iX1) * (iY2 - iY1) / (iX2 - iX1));
		}

		// X de la recta en la Y dada (int.MinValue si la recta es horizontal)
		public int PuntoX(int y)
		{
			if (iY1 == iY2) return int.MinValue;
			return iX1 + (int)((long)(y - iY1) * (iX2 - iX1) / (iY2 - iY1));
		}

		// Distancia perpendicular del punto a la recta
		public double getDistancia(int x, int y)
		{
			double dX = iX2 - iX1, dY = iY2 - iY1;
			double dLongitud = Math.Sqrt(dX * dX + dY * dY);
			if (dLongitud == 0) return Math.Sqrt((double)(x - iX1) * (x - iX1) + (double)(y - iY1) * (y - iY1));
			return Math.Abs(dY * x - dX * y + (double)iX2 * iY1 - (double)iY2 * iX1) / dLongitud;
		}
	}

	// Elipse inscrita en el rectángulo dado
	public class Elipse
	{
		private double dCentroX, dCentroY, dA, dB;

		// Constructor
		public Elipse(int x, int y, int ancho, int alto)
		{
			dA = ancho / 2.0; dB = alto / 2.0;
			dCentroX = x + dA; dCentroY = y + dB;
		}

		// Falso si el punto está estrictamente dentro de la elipse; verdadero sobre el contorno o fuera
		public bool PuntoFuera(int x, int y)
		{
			if (dA <= 0 || dB <= 0) return true;
			double dX = (x - dCentroX) / dA, dY = (y - dCentroY) / dB;
			return dX * dX + dY * dY >= 1;
		}
	}
}
