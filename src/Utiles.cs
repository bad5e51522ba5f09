using System; using System.Collections.Generic; using System.Linq; using System.Text;
namespace SET { public static class Utiles {
/// <summary>
/// Trims the input and capitalises the first letter. Strings shorter than 2 characters after
/// trimming come back unchanged. A null input throws.
/// </summary>
public static string Formatear ( string sCadena ) {
sCadena = sCadena.Trim();
if ( sCadena.Length < 2 ) { return sCadena; }
return char.ToUpper ( sCadena[0] ) + sCadena.Substring ( 1 );
}
//Análisis de cadena de multiplicidad:
public static void Multiplicidad ( string sMultiplicidad, out int iMin, out int iMax ) {
// Both outputs are 0 for invalid input; -1 means unbounded.
iMin = 0; iMax = 0;
if ( !MultiplicidadValida ( sMultiplicidad ) ) { return; }
//Sustituir * por -1:
sMultiplicidad = sMultiplicidad.Replace ( "*", "-1" );
try {
// A single number, or "*", gives min == max; e.g. "3" gives 3..3 and "*" gives -1..-1.
iMin = int.Parse ( sMultiplicidad );
iMax = iMin;
} catch {
//Buscar e identificar el punto de separación:
int iPunto = sMultiplicidad.IndexOf ( '.' );
if ( iPunto == -1 ) { return; }
string sMin, sMax;
try {
sMin = sMultiplicidad.Substring ( 0, iPunto );
// Skips the two-character "..", e.g. "0..-1" gives sMin "0" and sMax "-1".
sMax = sMultiplicidad.Substring ( iPunto + 2, sMultiplicidad.Length - ( iPunto + 2 ) );
iMin = int.Parse ( sMin );
iMax = int.Parse ( sMax );
} catch { }
}
}
//Comprobar número válido en cadena de multiplicidad:
public static bool MultiplicidadValida ( string sMultiplicidad ) {
//Quitar espacios en blanco:
sMultiplicidad = sMultiplicidad.Trim();
//Es multiplicidad infinita?:
if ( sMultiplicidad == "*" ) { return true; }
//Es un número?:
try {
int.Parse ( sMultiplicidad );
return true;
} catch { }
//Buscar separador:
int iPunto = sMultiplicidad.IndexOf ( '.' );
if ( iPunto == -1 ) { return false; }
//Extraer parte izquierda y parte derecha:
string sMin = "", sMax = "";
try {
sMin = sMultiplicidad.Substring ( 0, iPunto );
int.Parse ( sMin );
} catch { if ( sMin != "*" ) { return false; } }
try {
// The text after the first dot plus one character is taken as the upper bound; "1..5" gives "5".
sMax = sMultiplicidad.Substring ( iPunto + 2, sMultiplicidad.Length - ( iPunto + 2 ) );
int.Parse ( sMax );
} catch { if ( sMax != "*" ) { return false; } }
return true;
}
public static bool MultiplicidadMayor ( string sMultiplicidad1, string sMultiplicidad2 ) {
int iMin1, iMax1, iMin2, iMax2;
Multiplicidad ( sMultiplicidad1, out iMin1, out iMax1 );
Multiplicidad ( sMultiplicidad2, out iMin2, out iMax2 );
//Decodificar ocurrencias ilimitadas como enteros máximos:
if ( iMin1 == -1 ) { iMin1 = int.MaxValue; }
if ( iMax1 == -1 ) { iMax1 = int.MaxValue; }
if ( iMin2 == -1 ) { iMin2 = int.MaxValue; }
if ( iMax2 == -1 ) { iMax2 = int.MaxValue; }
//Establecer precedencia:
if ( iMin1 > iMin2 || iMax1 > iMax2 ) { return true; }
return false;
}
} } //namespace
