using System; using System.Collections.Generic; using System.Linq; using System.Text;
namespace SET { public class DibujadoRelacion : Dibujado { public enum Lado { Arriba = 0, Abajo = 1, Izquierda = 2, Derecha = 3 };
//Posiciones X, Y de las inflexiones (máx. 10):
private int[] ix, iy;
//Ubicación aproximada de los extremos de la relación:
private Lado lOrigen, lDestino;
/// <summary>
/// Ten inflection slots. A slot holding int.MinValue counts as empty.
/// </summary>
public DibujadoRelacion() {
ix = new int[CTE.MAX_INFLEXIONES]; iy = new int[CTE.MAX_INFLEXIONES];
//Borrar lista de inflexiones:
ResetInflexiones();
}
public DibujadoRelacion ( int Origen_X, int Origen_Y, int Destino_X, int Destino_Y ) {
// Here tx and ty hold the destination point, not a size. They are assigned directly, so the width
// and height limits are not applied.
px = Origen_X; py = Origen_Y; tx = Destino_X; ty = Destino_Y;
ix = new int[CTE.MAX_INFLEXIONES]; iy = new int[CTE.MAX_INFLEXIONES];
//Borrar lista de inflexiones:
ResetInflexiones();
}
//Borrar lista de inflexiones:
public void ResetInflexiones() {
// int.MinValue marks an empty slot; getNumInflexiones stops at the first one.
for ( int i = 0; i < CTE.MAX_INFLEXIONES; i++ ) { ix[i] = int.MinValue; iy[i] = int.MinValue; }
}
//Borrar inflexión de la lista:
public void ResetInflexion ( int Punto ) {
// An index outside 0..9 is ignored silently, so callers get no error.
if ( Punto >= CTE.MAX_INFLEXIONES || Punto < 0 ) { return; }
ix[Punto] = int.MinValue; iy[Punto] = int.MinValue;
}
public void MoverInflexion ( int Punto, int Desp_X, int Desp_Y ) {
if ( Punto >= CTE.MAX_INFLEXIONES || Punto < 0 ) { return; }
// Moving an empty slot adds to int.MinValue, so it no longer reads as empty.
ix[Punto] += Desp_X; iy[Punto] += Desp_Y;
}
/// <summary>
/// Points are not packed: writing slot 3 while slot 1 is empty leaves slot 3 out of the count.
/// </summary>
public void setInflexion ( int Punto, int Inf_X, int Inf_Y ) {
if ( Punto >= CTE.MAX_INFLEXIONES || Punto < 0 ) { return; }
ix[Punto] = Inf_X; iy[Punto] = Inf_Y;
}
public void setLadoOrigen ( Lado LadoOrigen ) { lOrigen = LadoOrigen; }
public void setLadoDestino ( Lado LadoDestino ) { lDestino = LadoDestino; }
//Obtener posición de inflexión indicada:
public int getInflexionX ( int Punto ) {
// An index outside 0..9 returns the same int.MinValue value used for an empty slot.
if ( Punto >= CTE.MAX_INFLEXIONES || Punto < 0 ) { return int.MinValue; }
return ix[Punto];
}
public int getInflexionY ( int Punto ) {
if ( Punto >= CTE.MAX_INFLEXIONES || Punto < 0 ) { return int.MinValue; }
return iy[Punto];
}
//Contar número de inflexiones válidas:
public int getNumInflexiones() {
// Counts only the leading run of set slots. Slots after the first empty one are ignored, e.g. set
// slots 0, 1, 3 give 2.
int i = 0;
while ( i < CTE.MAX_INFLEXIONES && ix[i] > int.MinValue ) { i++; }
return i;
}
public Lado getLadoOrigen() { return lOrigen; }
public Lado getLadoDestino() { return lDestino; }
} } //namespace
