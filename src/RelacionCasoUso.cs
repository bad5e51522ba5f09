/*
 * Holds a relationship between two use-case diagram elements, each end given by an element type
 * and an ID, plus an extension point text and a DibujadoRelacion for drawing. setTipo accepts only
 * types that fit the current pair of end types, while the constructor stores its Tipo unchecked.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text;
namespace SET { public class RelacionCasoUso : Relacion {
//Extremos de la relación:
private int iIDElementoA, iTipoElementoA;
private int iIDElementoB, iTipoElementoB;
private string sPuntoExtension;
public RelacionCasoUso ( int ID, int TipoElementoA, int IDElementoA, int TipoElementoB, int IDElementoB, int Tipo ) {
iID = ID;
iTipoElementoA = TipoElementoA; iIDElementoA = IDElementoA;
iTipoElementoB = TipoElementoB; iIDElementoB = IDElementoB;
iTipo = Tipo; sDescripcion = ""; sPuntoExtension = "";
dDibujado = new DibujadoRelacion();
}
public int getIDElementoA() { return iIDElementoA; }
public int getTipoElementoA() { return iTipoElementoA; }
public int getIDElementoB() { return iIDElementoB; }
public int getTipoElementoB() { return iTipoElementoB; }
public string getPuntoExtension() { return sPuntoExtension; }
public void setIDElementoA ( int ID ) { if ( ID >= 0 ) { iIDElementoA = ID; } }
/// <summary>
/// A negative ID is ignored, and the type is then left unchanged too; changing an end does not
/// recheck the stored relationship type.
/// </summary>
public void setElementoA ( int Tipo, int ID ) { if ( ID >= 0 ) { iIDElementoA = ID; iTipoElementoA = Tipo; } }
public void setIDElementoB ( int ID ) { if ( ID >= 0 ) { iIDElementoB = ID; } }
public void setElementoB ( int Tipo, int ID ) { if ( ID >= 0 ) { iIDElementoB = ID; iTipoElementoB = Tipo; } }
public void setPuntoExtension ( string PuntoExtension ) { sPuntoExtension = PuntoExtension; }
//Sólo se admiten los tipos válidos según los elementos relacionados:
public override void setTipo ( int Tipo ) {
// Rejected types leave the current type unchanged. Actor and use case, in either order, allow only
// association; two actors allow only generalization; two use cases allow generalization, extension
// or inclusion; any other pair of ends accepts any type.
if ( ( ( iTipoElementoA == CTE.EM_ACTOR && iTipoElementoB == CTE.EM_CASOUSO ) || ( iTipoElementoA == CTE.EM_CASOUSO && iTipoElementoB == CTE.EM_ACTOR ) ) && Tipo != CTE.RL_ASOCIACION ) { return; }
if ( iTipoElementoA == CTE.EM_ACTOR && iTipoElementoB == CTE.EM_ACTOR && Tipo != CTE.RL_GENERALIZACION ) { return; }
if ( iTipoElementoA == CTE.EM_CASOUSO && iTipoElementoB == CTE.EM_CASOUSO && Tipo != CTE.RL_GENERALIZACION && Tipo != CTE.RL_EXTENSION && Tipo != CTE.RL_INCLUSION ) { return; }
iTipo = Tipo;
}
} } //namespace
