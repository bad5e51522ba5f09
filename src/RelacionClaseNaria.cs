/*
 * Holds an n-ary relationship element as an ordered list of up to 200 relationship IDs in a fixed
 * array, of which the first iN entries are valid, plus a Dibujado for drawing. Getters and setters
 * check positions against iN, so entries past it are never read.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text;
namespace SET { public class RelacionClaseNaria : ElementoModelo {
//Número de relaciones e identificadores de las mismas (máx. 200):
private int iN; private int[] iIDRelacion;
private Dibujado dDibujado;
public RelacionClaseNaria ( int ID ) {
iID = ID; iN = 0;
iIDRelacion = new int[200];
dDibujado = new Dibujado();
}
public RelacionClaseNaria ( int ID, string Nombre, string Descripcion ) {
iID = ID; iN = 0;
sNombre = Nombre; sDescripcion = Descripcion;
iIDRelacion = new int[200];
dDibujado = new Dibujado();
}
public void EstablecerRelacion ( int IDRelacion ) {
// Negative IDs and additions beyond 200 are ignored; duplicates are kept.
if ( IDRelacion < 0 || iN == 200 ) { return; }
iIDRelacion[iN] = IDRelacion;
iN++;
}
public void EliminarRelacion ( int IDRelacion ) {
if ( iN == 0 || IDRelacion < 0 ) { return; }
for ( int i = 0; i < iN; i++ ) {
if ( iIDRelacion[i] == IDRelacion ) {
// Only the first match is removed, and later entries shift left: removing 7 from [4, 7, 9] leaves
// [4, 9] with iN 2.
iN--;
//Desplazar el resto de relaciones:
for ( int j = i; j < iN; j++ ) { iIDRelacion[j] = iIDRelacion[j + 1]; }
return;
}
}
}
/// <summary>
/// Only the count is reset; stale IDs stay in the array but cannot be reached.
/// </summary>
public void EliminarRelaciones() { iN = 0; }
public void setIDRelacion ( int Posicion, int ID ) {
if ( Posicion >= 0 && Posicion < iN && ID >= 0 && Posicion < 200 ) { iIDRelacion[Posicion] = ID; }
}
public int getN() { return iN; }
public int getIDRelacion ( int Posicion ) {
if ( Posicion >= 0 && Posicion < iN ) { return iIDRelacion[Posicion]; }
return -1;
}
public int getPosicionRelacion ( int IDRelacion ) {
if ( iN == 0 || IDRelacion < 0 ) { return -1; }
for ( int i = 0; i < iN; i++ ) {
if ( iIDRelacion[i] == IDRelacion ) { return i; }
}
return -1;
}
//Miembro de acceso para edición del dibujado:
public Dibujado Apariencia { get { return dDibujado; } }
} } //namespace
