/*
 * Holds a class-diagram relationship from class A to an end B, which is a class or an n-ary
 * relationship, with multiplicities, roles, a qualifier, a direction flag and a subset value. The
 * three shorter constructors pass to the full one, using EM_CLASE for B's type and empty texts
 * where these are not given.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text;
namespace SET { public class RelacionClase : Relacion {
//Extremos de la relación:
private int iIDClaseA, iIDClaseB; private int iTipoElementoB;
private string sMultiplicidadA, sMultiplicidadB;
private bool bUnidireccional; private string sCalificador;
private string sRolA, sRolB; private int iSubset;
public RelacionClase ( int ID, int IDClaseA, int IDClaseB, int Tipo )
: this ( ID, IDClaseA, IDClaseB, CTE.EM_CLASE, Tipo, "", "", "" ) { }
public RelacionClase ( int ID, int IDClaseA, int IDClaseB, int TipoElementoB, int Tipo )
: this ( ID, IDClaseA, IDClaseB, TipoElementoB, Tipo, "", "", "" ) { }
public RelacionClase ( int ID, int IDClaseA, int IDClaseB, int Tipo, string Descripcion, string MultiplicidadA, string MultiplicidadB )
: this ( ID, IDClaseA, IDClaseB, CTE.EM_CLASE, Tipo, Descripcion, MultiplicidadA, MultiplicidadB ) { }
public RelacionClase ( int ID, int IDClaseA, int IDClaseB, int TipoElementoB, int Tipo, string Descripcion, string MultiplicidadA, string MultiplicidadB ) {
iID = ID; iIDClaseA = IDClaseA; iIDClaseB = IDClaseB; iTipoElementoB = TipoElementoB;
iTipo = Tipo; sDescripcion = Descripcion;
// Every type other than association starts unidirectional; setTipo does not update this flag
// later.
bUnidireccional = ( Tipo != CTE.RL_ASOCIACION );
sCalificador = "";
sMultiplicidadA = MultiplicidadA; sMultiplicidadB = MultiplicidadB;
// Roles and qualifier start empty, and the subset starts at -1, the lowest value setSubset
// accepts.
sRolA = ""; sRolB = ""; iSubset = -1;
dDibujado = new DibujadoRelacion();
}
/// <summary>
/// Negative IDs are ignored and keep the previous end.
/// </summary>
public void setIDClaseA ( int ID ) { if ( ID >= 0 ) { iIDClaseA = ID; } }
public void setIDClaseB ( int ID ) { if ( ID >= 0 ) { iIDClaseB = ID; } }
/// <summary>
/// Other element types are ignored, though the constructors store TipoElementoB unchecked.
/// </summary>
public void setTipoElementoB ( int Tipo ) { if ( Tipo == CTE.EM_CLASE || Tipo == CTE.EM_RELACIONNARIA ) { iTipoElementoB = Tipo; } }
/// <summary>
/// Multiplicities are stored as given; Utiles.MultiplicidadValida is not applied here.
/// </summary>
public void setMultiplicidad ( string MultiplicidadA, string MultiplicidadB ) { sMultiplicidadA = MultiplicidadA; sMultiplicidadB = MultiplicidadB; }
public void setCalificador ( string Calificador ) { sCalificador = Calificador; }
public void setUnidireccional ( bool Unidireccional ) { bUnidireccional = Unidireccional; }
public override void setTipo ( int Tipo ) {
// Only association, aggregation, composition, generalization and dependency are accepted; any
// other value leaves the type unchanged.
if ( Tipo == CTE.RL_ASOCIACION || Tipo == CTE.RL_AGREGACION || Tipo == CTE.RL_COMPOSICION || Tipo == CTE.RL_GENERALIZACION || Tipo == CTE.RL_DEPENDENCIA ) { iTipo = Tipo; }
}
public void setRoles ( string RolA, string RolB ) { sRolA = RolA; sRolB = RolB; }
public void setSubset ( int Subset ) { if ( Subset >= -1 ) { iSubset = Subset; } }
public int getIDClaseA() { return iIDClaseA; }
public int getIDClaseB() { return iIDClaseB; }
public int getTipoElementoB() { return iTipoElementoB; }
public string getMultiplicidadA() { return sMultiplicidadA; }
public string getMultiplicidadB() { return sMultiplicidadB; }
public bool getUnidireccional() { return bUnidireccional; }
public string getCalificador() { return sCalificador; }
public string getRolA() { return sRolA; }
public string getRolB() { return sRolB; }
public int getSubset() { return iSubset; }
//Relación de una clase consigo misma:
public bool getReflexiva() { return iIDClaseA == iIDClaseB; }
} } //namespace
