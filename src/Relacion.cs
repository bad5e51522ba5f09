using System; using System.Collections.Generic; using System.Linq; using System.Text;
namespace SET { public abstract class Relacion : ElementoModelo {
/// <summary>
/// The meaning of the type code depends on the subclass. Each setTipo override filters which codes
/// are allowed.
/// </summary>
protected int iTipo; //Tipo de relación (los tipos posibles varían según el diagrama, p.ej.: Asociación, Generalización, Inclusión, Dependencia, ...)
//Dibujado de la relación en el diagrama:
protected DibujadoRelacion dDibujado;
/// <summary>
/// Subclasses may ignore codes they reject, leaving iTipo unchanged.
/// </summary>
public abstract void setTipo ( int Tipo );
public int getTipo() { return iTipo; }
//Miembro de acceso para edición del dibujado:
public DibujadoRelacion Apariencia { get { return dDibujado; } }
} } //namespace
