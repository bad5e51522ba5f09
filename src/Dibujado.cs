/*
 * Stores a rectangle's position and size for drawing. Size passes through setTamX and setTamY,
 * which clamp it to width and height limits that start at 0 to int.MaxValue, while position moves
 * freely with no limits.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text;
namespace SET { public class Dibujado {
protected int px, py, tx , ty; protected int iMinAncho, iMaxAncho, iMinAlto, iMaxAlto;
public Dibujado() { ResetLimites(); }
/// <summary>
/// Sizes given here are stored as is, without clamping.
/// </summary>
public Dibujado ( int Pos_X, int Pos_Y, int Tam_X, int Tam_Y ) {
px = Pos_X; py = Pos_Y; tx = Tam_X; ty = Tam_Y;
ResetLimites();
}
public void ResetLimites() {
iMinAncho = 0; iMaxAncho = int.MaxValue;
iMinAlto = 0; iMaxAlto = int.MaxValue;
}
public void Mover ( int Desp_X, int Desp_Y ) { px += Desp_X; py += Desp_Y; }
public void setPosX ( int Pos_X ) { px = Pos_X; }
public void setPosY ( int Pos_Y ) { py = Pos_Y; }
public void setPos ( int Pos_X, int Pos_Y ) { px = Pos_X; py = Pos_Y; }
public void setTamX ( int Tam_X ) {
tx = Tam_X;
// Clamps to the limits: with limits 10 to 50, 5 becomes 10 and 80 becomes 50.
if ( tx < iMinAncho ) { tx = iMinAncho; }
if ( tx > iMaxAncho ) { tx = iMaxAncho; }
}
public void setTamY ( int Tam_Y ) {
ty = Tam_Y;
if ( ty < iMinAlto ) { ty = iMinAlto; }
if ( ty > iMaxAlto ) { ty = iMaxAlto; }
}
public void setTam ( int Tam_X, int Tam_Y ) { setTamX ( Tam_X ); setTamY ( Tam_Y ); }
/// <summary>
/// Changed limits take effect only from the next size call; the current size is not clamped again.
/// </summary>
public void setLimitesAncho ( int LimiteMin, int LimiteMax ) {
if ( iMinAncho >= 0 ) { iMinAncho = LimiteMin; }
if ( iMaxAncho > 0 ) { iMaxAncho = LimiteMax; }
}
public void setLimitesAlto ( int LimiteMin, int LimiteMax ) {
if ( iMinAlto >= 0 ) { iMinAlto = LimiteMin; }
if ( iMaxAlto > 0 ) { iMaxAlto = LimiteMax; }
}
public int getPosX() { return px; }
public int getPosY() { return py; }
public int getTamX() { return tx; }
public int getTamY() { return ty; }
public int getLimiteMinAncho() { return iMinAncho; }
public int getLimiteMaxAncho() { return iMaxAncho; }
public int getLimiteMinAlto() { return iMinAlto; }
public int getLimiteMaxAlto() { return iMaxAlto; }
} } //namespace
