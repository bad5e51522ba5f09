/*
 * Writes either a project's domain model or the use-case model of one subsystem to a file as XMI
 * 1.1 over the UML 1.3 metamodel, using one XmlTextWriter held in a field. Each public export
 * method opens the writer and emits the same header. It then calls private helpers that append UML
 * elements wherever the writer currently is, so the order of calls decides where each element
 * nests. Elements refer to each other by string ids built from a prefix and an index, such as
 * "CL.3" or "RLA.0", and that rule is repeated wherever a reference is written. Both exports
 * return true on success; any exception closes the writer and yields false.
 */
using System;
using System.Text ;
using System.Xml ;

namespace SET
{
    /// <summary>
    /// Holds the project and output path given at construction; an instance can run either export,
    /// and each run recreates the output file.
    /// </summary>
    public class XMI
    {
        /// <summary>
        /// Shared by every private helper, which appends to it in place; it is only open between
        /// its creation and Close inside an export method, so the helpers cannot be called on their
        /// own.
        /// </summary>
        private XmlTextWriter xml ;
        private Proyecto pProyecto ;
        /// <summary>
        /// Output path; the writer created in each export creates this file or overwrites an
        /// existing one.
        /// </summary>
        private string   sFichero ;

        //======================================================================

        public XMI(Proyecto _Proyecto, string _Fichero)
        {
            pProyecto = _Proyecto ;
            sFichero  = _Fichero ;
        }

        //======================================================================

        public bool ExportarModeloDominio()
        {
            try
            {
                // The parameterless UTF8Encoding writes no byte-order mark, and WriteStartDocument
                // names the encoding in the XML declaration.
                xml = new XmlTextWriter(sFichero,new UTF8Encoding()) ;

                xml.Formatting=Formatting.Indented ;
                xml.WriteStartDocument();

                // XMI HEADER ---------------------------

                xml.WriteStartElement("XMI") ;
                    // The file format version (1.1) is separate from the metamodel version (1.3)
                    // declared in XMI.metamodel below.
                    xml.WriteAttributeString("xmi.version","1.1") ;

                    xml.WriteStartElement("XMI.header") ;
                       xml.WriteStartElement("XMI.documentation") ;
                            xml.WriteStartElement("XMI.exporter") ;
                                xml.WriteString("Software Engineering Tutor") ;
                            xml.WriteEndElement() ;

                            xml.WriteStartElement("XMI.exporterversion") ;
                                xml.WriteString(Global.sVersion) ;
                            xml.WriteEndElement() ;
                        xml.WriteEndElement() ;

                       xml.WriteStartElement("XMI.metamodel") ;
                            xml.WriteAttributeString("xmi.name","UML") ;
                            xml.WriteAttributeString("xmi.version","1.3") ;
                        xml.WriteEndElement() ;
                    xml.WriteEndElement() ;

                    // XMI CONTENT ---------------------------

                    xml.WriteStartElement("XMI.content") ;
                        xml.WriteStartElement("UML:Model") ;
                            // "MD" is the id that ModeloClase writes as the namespace of every
                            // class, so the two must stay equal.
                            xml.WriteAttributeString("xmi.id","MD") ;
                            xml.WriteAttributeString("name",pProyecto.getNombre()+" [MD]") ;
                            xml.WriteAttributeString("visibility","public") ;

                            // Relations, classes and data types are all written as direct children
                            // of this single ownedElement.
                            xml.WriteStartElement("UML:Namespace.ownedElement") ;

                            {
                                // Relations come first; ModeloRelacionDominio skips
                                // generalizations and realizations, which ModeloClase writes as
                                // part of each class, and it writes association classes together
                                // with their attributes.
                                for (int i=0;i<pProyecto.Modelo_Dominio.getNumRelaciones();i++)
                                    ModeloRelacionDominio(i) ;

                                // ModeloClase returns early for classes tied to an association,
                                // since those were already written with their relation above.
                                for (int i=0;i<pProyecto.Modelo_Dominio.getNumClases();i++)
                                    ModeloClase(i) ;

                                // Data types are written last; they define the "AT." ids that
                                // attribute types and qualifiers refer to.
                                TiposAtributo() ;
                            }

                            xml.WriteEndElement() ;
                        xml.WriteEndElement() ;
                    xml.WriteEndElement() ;
                xml.WriteEndElement() ;

                xml.WriteEndDocument();

                // Close flushes the buffered output and releases the file; without it the XMI on
                // disk would be incomplete.
                xml.Close();
            }
            catch
            {
                // The writer is closed so the file is not left locked.
                try { if (xml != null) xml.Close() ; } catch { }
                // The file already created by the writer is not removed; the caller only learns of
                // the failure through false.
                return false ;
            }

            return true;
        }

        //======================================================================

        public bool ExportarModeloCasosUso(int iIDSubsistema)
        {
            // iIDSubsistema both indexes Paquetes for the inner model's name and is compared with
            // each actor's and use case's package number; an index outside Paquetes throws, which
            // ends here with false.
            try
            {
                xml = new XmlTextWriter(sFichero,new UTF8Encoding()) ;

                xml.Formatting=Formatting.Indented ;
                xml.WriteStartDocument();

                // XMI HEADER ---------------------------

                xml.WriteStartElement("XMI") ;
                    xml.WriteAttributeString("xmi.version","1.1") ;

                    xml.WriteStartElement("XMI.header") ;
                       xml.WriteStartElement("XMI.documentation") ;
                            xml.WriteStartElement("XMI.exporter") ;
                                xml.WriteString("Software Engineering Tutor") ;
                            xml.WriteEndElement() ;

                            xml.WriteStartElement("XMI.exporterversion") ;
                                xml.WriteString(Global.sVersion) ;
                            xml.WriteEndElement() ;
                        xml.WriteEndElement() ;

                       xml.WriteStartElement("XMI.metamodel") ;
                            xml.WriteAttributeString("xmi.name","UML") ;
                            xml.WriteAttributeString("xmi.version","1.3") ;
                        xml.WriteEndElement() ;
                    xml.WriteEndElement() ;

                    // XMI CONTENT ---------------------------

                    xml.WriteStartElement("XMI.content") ;
                        xml.WriteStartElement("UML:Model") ;
                            // "MCU" is the outer model; the subsystem's own model below gets
                            // "MCU." plus the subsystem number.
                            xml.WriteAttributeString("xmi.id","MCU") ;
                            xml.WriteAttributeString("name",pProyecto.getNombre()+" [MCU]") ;
                            xml.WriteAttributeString("visibility","public") ;

                            xml.WriteStartElement("UML:Namespace.ownedElement") ;

                            {
                                // Relations go in the outer namespace, ahead of the subsystem's
                                // model; ModeloRelacionCasosUso writes only those whose two ends
                                // both lie in this subsystem and skips generalizations.
                                for (int i=0;i<pProyecto.Modelo_CasosUso.getNumRelaciones();i++)
                                    ModeloRelacionCasosUso(iIDSubsistema, i) ;

                                // Nested model that holds the actors and use cases; their
                                // namespace attribute points to this id.
                                xml.WriteStartElement("UML:Model") ;
                                    xml.WriteAttributeString("xmi.id","MCU."+iIDSubsistema) ;
                                    xml.WriteAttributeString("name",pProyecto.Modelo_CasosUso.Paquetes[iIDSubsistema].getNombre()) ;
                                    xml.WriteAttributeString("visibility","public") ;

                                    xml.WriteStartElement("UML:Namespace.ownedElement") ;

                                        // Exportar los estereotipos del subsistema como paquetes de UML.

                                        // [1]  Estereotipo que indica que el modelo es un modelo de casos de uso.
                                        xml.WriteStartElement("UML:Stereotype") ;
                                            // The stereotype id and its extendedElement both use
                                            // the subsystem number; for subsystem 2 this gives
                                            // "SS.2" extending "MCU.2".
                                            xml.WriteAttributeString("xmi.id","SS."+iIDSubsistema) ;
                                            xml.WriteAttributeString("name","useCaseModel") ;
                                            xml.WriteAttributeString("visibility","public") ;
                                            xml.WriteAttributeString("baseClass","Model") ;
                                            xml.WriteAttributeString("extendedElement","MCU."+iIDSubsistema) ;
                                        xml.WriteEndElement() ;

                                        // Every actor and use case in the project is passed in;
                                        // ModeloActor and ModeloCasoUso return without writing for
                                        // those whose package is another one.
                                        for (int i=0;i<pProyecto.Modelo_CasosUso.getNumActores();i++)
                                            ModeloActor(iIDSubsistema, i) ;

                                        for (int i=0;i<pProyecto.Modelo_CasosUso.getNumCasosUso();i++)
                                            ModeloCasoUso(iIDSubsistema, i) ;
                                    xml.WriteEndElement() ;
                                xml.WriteEndElement() ;
                            }

                            xml.WriteEndElement() ;
                        xml.WriteEndElement() ;
                    xml.WriteEndElement() ;
                xml.WriteEndElement() ;

                xml.WriteEndDocument();

                // Close flushes and releases the file, as in the domain export.
                xml.Close();
            }
            catch
            {
                // The writer is closed so the file is not left locked.
                try { if (xml != null) xml.Close() ; } catch { }
                return false ;
            }

            return true;
        }

        //======================================================================

        private void ModeloClase(int iIDClase)
        {
            // Writes one UML:Class with its generalization and dependency references, an optional
            // nested Generalization and its attributes, then an optional Dependency after the
            // class. All references come from one scan of the domain relations, where end A is the
            // child or client and end B the parent or supplier.
            int a;
            Clase pClase;
            RelacionClase pRelacion;

            int iIDGeneralizacion, iIDDependencia;
            int iIDClasePadre, iIDClaseProveedor;
            string sIDsGeneralizacion, sIDsDependencias;

            // -1 means no relation of that kind was found with this class on end A; the ids held
            // here are relation indexes and class indexes.
            iIDGeneralizacion = -1;
            iIDDependencia    = -1;
            iIDClasePadre     = -1;
            iIDClaseProveedor = -1;
            sIDsGeneralizacion = "";
            sIDsDependencias   = "";

            // iIDClase is both the index into Clases and the number in this class's "CL." id,
            // which relations use as their end types.
            pClase = pProyecto.Modelo_Dominio.Clases[iIDClase];

            // Si la clase es una clase asociación, la instrucción se ignora:
            // la clase asociación se tiene en cuenta en la relacion asociada.
            if ( pClase.getAsociacion() > -1 )
                return;

            // The XML comment carrying the class name is written before the element it labels.
            xml.WriteComment(" [CLASE: "+pClase.getNombre()+"] ") ;

            xml.WriteStartElement("UML:Class") ;
                xml.WriteAttributeString("xmi.id","CL."+iIDClase) ;
                xml.WriteAttributeString("name",pClase.getNombre()) ;
                xml.WriteAttributeString("visibility","public") ;
                xml.WriteAttributeString("isAbstract", pClase.getAbstracta() ? "true" : "false") ;
                // Must match the xmi.id given to the domain model in ExportarModeloDominio.
                xml.WriteAttributeString("namespace","MD") ;
                // XmlTextWriter only accepts attributes while the start tag is still open and
                // throws once content is written, so every relation is scanned here to build the
                // attribute lists before any child element.
                for (a=0;a<pProyecto.Modelo_Dominio.getNumRelaciones();a++)
                {
                    pRelacion = pProyecto.Modelo_Dominio.Relaciones[a];

                    // Relations not touching this class, and any relation type other than
                    // generalization or realization, are ignored here.
                    if (pRelacion.getIDClaseA()==iIDClase || pRelacion.getIDClaseB()==iIDClase)
                    {
                        if (pRelacion.getTipo()==CTE.RL_GENERALIZACION)
                        {// Relación de generalización:
                            if (pRelacion.getIDClaseA()==iIDClase)
                            {// Clase cliente:
                                // Each match overwrites the index and parent, so the nested
                                // Generalization written below uses the last matching relation in
                                // index order.
                                iIDGeneralizacion = a ;
                                iIDClasePadre    = pRelacion.getIDClaseB() ;

                                // Ids are joined with a leading space and trimmed later; a child
                                // in relations 1 and 4 builds " RLG.1 RLG.4", which is written as
                                // "RLG.1 RLG.4".
                                sIDsGeneralizacion+=" RLG."+a;
                            }
                            else
                            if (pRelacion.getIDClaseB()==iIDClase)
                            {// Clase proveedor:
                                // When this class is the parent, the id goes to the second list,
                                // which feeds either specialization or supplierDependency.
                                sIDsDependencias+=" RLG."+a;
                            }
                        }
                        else
                        if (pRelacion.getTipo()==CTE.RL_DEPENDENCIA)
                        {// Relación de realización (equivalente a generalización en UML):
                            if (pRelacion.getIDClaseA()==iIDClase)
                            {// Clase cliente:
                                iIDDependencia     = a ;
                                iIDClaseProveedor  = pRelacion.getIDClaseB() ;

                                // Realizations where this class is the client share the first
                                // list, under the "RLD." prefix.
                                sIDsGeneralizacion+=" RLD."+a;
                            }
                            else
                            if (pRelacion.getIDClaseB()==iIDClase)
                            {// Clase proveedor:
                                sIDsDependencias+=" RLD."+a;
                            }
                        }
                    }
                }
                // The attribute name depends on the kind of relation found: with at least one
                // generalization as child, the whole list, including any "RLD." ids, becomes
                // generalization; with only realizations, for example "RLD.2", it becomes
                // clientDependency="RLD.2".
                if (sIDsGeneralizacion!="")
                {
                    sIDsGeneralizacion=sIDsGeneralizacion.Trim();
                    if (iIDGeneralizacion>-1)
                        xml.WriteAttributeString("generalization",sIDsGeneralizacion) ;
                    else
                    if (iIDDependencia>-1)
                        xml.WriteAttributeString("clientDependency",sIDsGeneralizacion) ;
                }
                // A class that is a child in some generalization gets specialization; otherwise
                // the list becomes supplierDependency, so a class that is only the parent of
                // relation 3 gets supplierDependency="RLG.3".
                if (sIDsDependencias!="")
                {
                    sIDsDependencias=sIDsDependencias.Trim();
                    if (iIDGeneralizacion>-1)
                        xml.WriteAttributeString("specialization",sIDsDependencias) ;
                    else
                        xml.WriteAttributeString("supplierDependency",sIDsDependencias) ;
                }

                // The generalization is written inside the class, reusing the "RLG." id listed in
                // the generalization attribute above.
                if (iIDGeneralizacion>-1)
                {
                    xml.WriteStartElement("UML:Namespace.ownedElement") ;

                        xml.WriteStartElement("UML:Generalization") ;

                            xml.WriteAttributeString("xmi.id","RLG."+iIDGeneralizacion) ;
                            xml.WriteAttributeString("visibility","public") ;

                            xml.WriteAttributeString("child","CL."+iIDClase) ;
                            xml.WriteAttributeString("parent","CL."+iIDClasePadre) ;

                        xml.WriteEndElement() ;

                    xml.WriteEndElement() ;
                }

                // Attributes go after the nested Generalization and before the class element is
                // closed.
                ModeloAtributos(iIDClase) ;

            xml.WriteEndElement() ;

            // The Dependency is written as a sibling after the class, inside the model's
            // namespace, with the same "RLD." id listed in clientDependency.
            if (iIDDependencia>-1)
            {
                xml.WriteStartElement("UML:Dependency") ;

                    xml.WriteAttributeString("xmi.id","RLD."+iIDDependencia) ;
                    xml.WriteAttributeString("visibility","public") ;

                    xml.WriteAttributeString("client","CL."+iIDClase) ;
                    xml.WriteAttributeString("supplier","CL."+iIDClaseProveedor) ;

                xml.WriteEndElement() ;

            }
        }

        //======================================================================

        private void ModeloAtributos(int iIDClase)
        {
            // Writes a Classifier.feature block with one UML:Attribute per attribute of the given
            // class. ModeloClase calls it inside a class, and ModeloRelacionDominio calls it
            // inside an association class, so the output lands in whichever element is open.
            Clase pClase;
            Atributo pAtributo;
            // Indexed by getVisibilidad: 0 public, 1 private, 2 protected; any other value throws
            // IndexOutOfRangeException, which ends the export with false.
            string[] sVisibilidad = { "public", "private", "protected" };

            pClase=pProyecto.Modelo_Dominio.Clases[iIDClase];

            // A class without attributes gets no empty Classifier.feature element.
            if (pClase.getNumAtributos()==0)
                return ;

            xml.WriteStartElement("UML:Classifier.feature") ;

            for (int a=0;a<pClase.getNumAtributos();a++)
            {
                pAtributo=pProyecto.Modelo_Dominio.Clases[iIDClase].Atributos[a];

                xml.WriteStartElement("UML:Attribute") ;
                    // The id joins the class's getID with the attribute's getID; a class ID of 3
                    // and an attribute ID of 1 give "CL.3.1".
                    xml.WriteAttributeString("xmi.id","CL."+pClase.getID()+"."+pAtributo.getID());
                    xml.WriteAttributeString("name",pAtributo.getNombre());
                    xml.WriteAttributeString("visibility",sVisibilidad[pAtributo.getVisibilidad()]);

                    // "AT." plus the type number must match one of the DataType ids written by
                    // TiposAtributo for the reference to resolve.
                    xml.WriteAttributeString("type","AT."+pAtributo.getTipo());

                xml.WriteEndElement() ;
            }

            xml.WriteEndElement() ;
        }

        //======================================================================

        private void ModeloRelacionDominio(int iIDRelacion)
        {
            // Writes one non-inheritance domain relation as an Association, or as an
            // AssociationClass when a class is tied to it. The element has two ends with
            // aggregation, navigability, multiplicity and an optional qualifier, followed by the
            // tied class's attributes. Ends point to classes by "CL." plus the class index.
            RelacionClase pRelacion;
            int iIDAsociacion;
            int iMin, iMax;
            string sTipo;

            pRelacion = pProyecto.Modelo_Dominio.Relaciones[iIDRelacion];

            // Si se trata de una relación de generalización o realización, ignoramos
            // la relación: se trata en UML como una propiedad de la clase.
            if ( pRelacion.getTipo()==CTE.RL_GENERALIZACION || pRelacion.getTipo()==CTE.RL_DEPENDENCIA )
                return ;

            // Buscar posible clase asociación.
            iIDAsociacion = -1 ;
            // Only association-class relations are searched, and the first class whose
            // getAsociacion equals this relation index is used; if none is found, a plain
            // Association named by the relation's description is written.
            if ( pRelacion.getTipo()==CTE.RL_CLASEASOCIACION )
                for (int a=0;a<pProyecto.Modelo_Dominio.getNumClases();a++)
                    if (pProyecto.Modelo_Dominio.Clases[a].getAsociacion() == iIDRelacion)
                    {
                        iIDAsociacion = a ;
                        break ;
                    }

            xml.WriteStartElement( iIDAsociacion==-1 ? "UML:Association" : "UML:AssociationClass" ) ;
                xml.WriteAttributeString("xmi.id","RLA."+iIDRelacion) ;
                xml.WriteAttributeString("name",iIDAsociacion==-1 ? pRelacion.getDescripcion () : pProyecto.Modelo_Dominio.Clases[iIDAsociacion].getNombre() ) ;
                xml.WriteAttributeString("visibility","public") ;

                xml.WriteStartElement("UML:Association.connection") ;
                    // The aggregation kind is set only on end A, and end B is always "none", so
                    // end A is the whole in aggregations and compositions; every other type maps
                    // to "none".
                    switch (pRelacion.getTipo())
                    {
                        case CTE.RL_AGREGACION:
                            sTipo="aggregate" ;
                            break;
                        case CTE.RL_COMPOSICION:
                            sTipo="composite" ;
                            break;
                        default:
                            sTipo="none" ;
                            break;
                    }

                    xml.WriteStartElement("UML:AssociationEnd") ;
                        xml.WriteAttributeString("xmi.id","RLA."+iIDRelacion+".A") ;
                        xml.WriteAttributeString("name",pRelacion.getRolA()) ;
                        xml.WriteAttributeString("visibility","public") ;
                        // End A is never navigable.
                        xml.WriteAttributeString("isNavigable","false") ;
                        xml.WriteAttributeString("aggregation",sTipo) ;

                        xml.WriteAttributeString("type","CL."+pRelacion.getIDClaseA()) ;

                        // Utiles.Multiplicidad splits the stored multiplicity into the two bounds
                        // written as lower and upper.
                        Utiles.Multiplicidad(pRelacion.getMultiplicidadA(), out iMin, out iMax) ;

                        xml.WriteStartElement("UML:AssociationEnd.multiplicity") ;
                            xml.WriteStartElement("UML:Multiplicity") ;
                                xml.WriteStartElement("UML:Multiplicity.range") ;
                                    xml.WriteStartElement("UML:MultiplicityRange") ;
                                        xml.WriteAttributeString("xmi.id","RLA." + iIDRelacion + ".A.M") ;
                                        xml.WriteAttributeString("lower", iMin.ToString()) ;
                                        xml.WriteAttributeString("upper", iMax.ToString()) ;
                                    xml.WriteEndElement() ;
                                xml.WriteEndElement() ;
                            xml.WriteEndElement() ;
                        xml.WriteEndElement() ;
                    xml.WriteEndElement() ;

                    xml.WriteStartElement("UML:AssociationEnd") ;
                        xml.WriteAttributeString("xmi.id","RLA."+iIDRelacion+".B") ;
                        xml.WriteAttributeString("name",pRelacion.getRolB()) ;
                        xml.WriteAttributeString("visibility","public") ;

                        // End B is navigable only for plain associations marked unidirectional;
                        // every other type writes false.
                        if (pRelacion.getTipo() == CTE.RL_ASOCIACION)
                            xml.WriteAttributeString("isNavigable",pRelacion.getUnidireccional() ? "true" : "false") ;
                        else
                            xml.WriteAttributeString("isNavigable","false") ;

                        xml.WriteAttributeString("aggregation","none");

                        xml.WriteAttributeString("type","CL."+pRelacion.getIDClaseB()) ;

                        Utiles.Multiplicidad(pRelacion.getMultiplicidadB(), out iMin, out iMax) ;

                        xml.WriteStartElement("UML:AssociationEnd.multiplicity");
                            xml.WriteStartElement("UML:Multiplicity") ;
                                xml.WriteStartElement("UML:Multiplicity.range") ;
                                    xml.WriteStartElement("UML:MultiplicityRange") ;
                                        xml.WriteAttributeString("xmi.id","RLA."+iIDRelacion+".B.M") ;
                                        xml.WriteAttributeString("lower",iMin.ToString()) ;
                                        xml.WriteAttributeString("upper",iMax.ToString()) ;
                                    xml.WriteEndElement() ;
                                xml.WriteEndElement();
                            xml.WriteEndElement();
                        xml.WriteEndElement();

                    // The qualifier is written inside end B, before that end is closed below, and
                    // its type "AT.CLF" is defined by TiposAtributo.
                    if (pRelacion.getCalificador() != "")
                    {// Exportación del calificador de relaciones, si lo hay.
                        xml.WriteStartElement("UML:AssociationEnd.qualifier") ;
                            xml.WriteStartElement("UML:Attribute") ;
                                xml.WriteAttributeString("xmi.id","RLA."+iIDRelacion+".CLF") ;
                                xml.WriteAttributeString("name",pRelacion.getCalificador()) ;
                                xml.WriteAttributeString("visibility","private") ;

                                xml.WriteAttributeString("type","AT.CLF") ;

                            xml.WriteEndElement() ;
                        xml.WriteEndElement() ;
                    }
                // Closes end B; the next end tag closes the connection.
                xml.WriteEndElement() ;

            xml.WriteEndElement() ;

            // The attributes are placed inside the association element, after its connection.
            if (iIDAsociacion>-1)
            {// Si se trata de una clase asociación,
                // exportar sus atributos como parte de la clase principal UML con
                // la que está asociada.
                ModeloAtributos(iIDAsociacion) ;
            }

            xml.WriteEndElement() ;
        }

        //======================================================================

        private void ModeloActor(int iIDSubsistema, int iIDActor)
        {
            // Writes one actor of the given subsystem, with namespace "MCU." plus the subsystem
            // number. It scans all use-case relations for generalizations that have this actor at
            // either end, and builds the generalization and specialization attributes and an
            // optional nested Generalization. Other relation types are written separately by
            // ModeloRelacionCasosUso.
            Actor pActor;
            RelacionCasoUso pRelacion;
            string sIDsGeneralizacion, sIDsEspecializacion;
            int iIDGeneralizacion, iIDActorPadre;

            iIDGeneralizacion = -1;
            iIDActorPadre = -1;
            sIDsGeneralizacion = "";

            sIDsEspecializacion = "";

            pActor = pProyecto.Modelo_CasosUso.Actores[iIDActor];

            // Actors of other packages are skipped, so each subsystem export contains only its own
            // actors.
            if (pActor.getPaquete() != iIDSubsistema)
                return;

            xml.WriteComment(" [ACTOR: " + pActor.getNombre() + "] ");

            xml.WriteStartElement("UML:Actor");
            xml.WriteAttributeString("xmi.id", "AC." + iIDActor);
            xml.WriteAttributeString("name", pActor.getNombre());
            xml.WriteAttributeString("visibility", "public");
            xml.WriteAttributeString("namespace", "MCU." + iIDSubsistema);

            for (int a = 0; a < pProyecto.Modelo_CasosUso.getNumRelaciones(); a++)
            {
                pRelacion = pProyecto.Modelo_CasosUso.Relaciones[a];

                // Both the element type and the id are checked because actors and use cases are
                // numbered separately, so an id alone could match a use case with the same index.
                if ((pRelacion.getTipoElementoA() == CTE.EM_ACTOR && pRelacion.getIDElementoA() == iIDActor) || (pRelacion.getTipoElementoB() == CTE.EM_ACTOR && pRelacion.getIDElementoB() == iIDActor))
                {
                    if (pRelacion.getTipo() == CTE.RL_GENERALIZACION)
                    {// Relación de generalización:
                        if (pRelacion.getTipoElementoA() == CTE.EM_ACTOR && pRelacion.getIDElementoA() == iIDActor)
                        {// Clase cliente:
                            // Each match overwrites the index and parent, so only the last
                            // generalization in index order becomes the nested element.
                            iIDGeneralizacion = a;
                            iIDActorPadre = pRelacion.getIDElementoB();

                            sIDsGeneralizacion += " RLG." + a;
                        }
                        else if (pRelacion.getTipoElementoB() == CTE.EM_ACTOR && pRelacion.getIDElementoB() == iIDActor)
                        {// Clase proveedor:
                            sIDsEspecializacion += " RLG." + a;
                        }
                    }
                }
            }

            // Attributes are added here, before the nested element, because the writer rejects
            // attributes once child content exists.
            if (sIDsGeneralizacion != "")
            {
                sIDsGeneralizacion = sIDsGeneralizacion.Trim();
                xml.WriteAttributeString("generalization", sIDsGeneralizacion);
            }

            if (sIDsEspecializacion != "")
            {
                sIDsEspecializacion = sIDsEspecializacion.Trim();
                xml.WriteAttributeString("specialization", sIDsEspecializacion);
            }

            if (iIDGeneralizacion > -1)
            {
                xml.WriteStartElement("UML:Namespace.ownedElement");

                xml.WriteStartElement("UML:Generalization");

                xml.WriteAttributeString("xmi.id", "RLG." + iIDGeneralizacion);
                xml.WriteAttributeString("visibility", "public");

                xml.WriteAttributeString("child", "AC." + iIDActor);
                // The parent id takes the "AC." prefix with element B's id.
                xml.WriteAttributeString("parent", "AC." + iIDActorPadre);

                xml.WriteEndElement();

                xml.WriteEndElement();
            }

            xml.WriteEndElement();
        }

        //======================================================================

        private void ModeloCasoUso(int iIDSubsistema, int iIDCasoUso)
        {
            // Same pattern as ModeloActor, applied to use cases: it writes the use case only if it
            // belongs to the subsystem, with "CU." ids and generalizations taken from the use-case
            // relations.
            CasoUso pCasoUso;
            RelacionCasoUso pRelacion;
            string sIDsGeneralizacion, sIDsEspecializacion;
            int iIDGeneralizacion, iIDCasoUsoPadre;
            int a ;

            iIDGeneralizacion = -1;
            iIDCasoUsoPadre = -1;
            sIDsGeneralizacion = "";

            sIDsEspecializacion = "";

            pCasoUso = pProyecto.Modelo_CasosUso.CasosUso[iIDCasoUso];

            if (pCasoUso.getPaquete() != iIDSubsistema)
                return;

            xml.WriteComment(" [CASO DE USO: " + pCasoUso.getNombre() + "] ");

            xml.WriteStartElement("UML:UseCase");
            xml.WriteAttributeString("xmi.id", "CU." + iIDCasoUso);
            xml.WriteAttributeString("name", pCasoUso.getNombre());
            xml.WriteAttributeString("visibility", "public");
            xml.WriteAttributeString("namespace", "MCU." + iIDSubsistema);

            for (a = 0; a < pProyecto.Modelo_CasosUso.getNumRelaciones(); a++)
            {
                pRelacion = pProyecto.Modelo_CasosUso.Relaciones[a];

                // Type and id are both checked, as actors and use cases have separate numbering.
                if ((pRelacion.getTipoElementoA() == CTE.EM_CASOUSO && pRelacion.getIDElementoA() == iIDCasoUso) || (pRelacion.getTipoElementoB() == CTE.EM_CASOUSO && pRelacion.getIDElementoB() == iIDCasoUso))
                {
                    if (pRelacion.getTipo() == CTE.RL_GENERALIZACION)
                    {// Relación de generalización:
                        if (pRelacion.getTipoElementoA() == CTE.EM_CASOUSO && pRelacion.getIDElementoA() == iIDCasoUso)
                        {// Clase cliente:
                            // The last matching generalization in index order wins for the nested
                            // element.
                            iIDGeneralizacion = a;
                            iIDCasoUsoPadre = pRelacion.getIDElementoB();

                            sIDsGeneralizacion += " RLG." + a;
                        }
                        else if (pRelacion.getTipoElementoB() == CTE.EM_CASOUSO && pRelacion.getIDElementoB() == iIDCasoUso)
                        {// Clase proveedor:
                            sIDsEspecializacion += " RLG." + a;
                        }
                    }
                }
            }

            if (sIDsGeneralizacion != "")
            {
                sIDsGeneralizacion = sIDsGeneralizacion.Trim();
                xml.WriteAttributeString("generalization", sIDsGeneralizacion);
            }

            if (sIDsEspecializacion != "")
            {
                sIDsEspecializacion = sIDsEspecializacion.Trim();
                xml.WriteAttributeString("specialization", sIDsEspecializacion);
            }

            if (iIDGeneralizacion > -1)
            {
                xml.WriteStartElement("UML:Namespace.ownedElement");

                xml.WriteStartElement("UML:Generalization");

                xml.WriteAttributeString("xmi.id", "RLG." + iIDGeneralizacion);

                xml.WriteAttributeString("visibility", "public");

                xml.WriteAttributeString("child", "CU." + iIDCasoUso);
                // The parent id takes the "CU." prefix with element B's id.
                xml.WriteAttributeString("parent", "CU." + iIDCasoUsoPadre);

                xml.WriteEndElement();

                xml.WriteEndElement();
            }

            xml.WriteEndElement();
        }

        //======================================================================

        private void ModeloRelacionCasosUso(int iIDSubsistema, int iIDRelacion)
        {
            // Writes one non-generalization use-case relation as a two-ended Association. It
            // writes nothing unless both ends belong to the subsystem, and it adds an include or
            // extend stereotype when the relation has one of those types.
            RelacionCasoUso pRelacion;
            string sIDElementoClienteXMI;
            string sIDElementoSuministradorXMI;

            pRelacion = pProyecto.Modelo_CasosUso.Relaciones[iIDRelacion];

            // Si se trata de una relación de generalización, ignoramos
            // la relación: se trata en UML como una propiedad del caso de uso.
            if ( pRelacion.getTipo()==CTE.RL_GENERALIZACION )
                return ;

            // The first else belongs to the inner if, and the second to the outer one; an element
            // A that is not an actor is treated as a use case, and the method returns when it lies
            // outside the subsystem.
            if (pRelacion.getTipoElementoA() == CTE.EM_ACTOR)
                if (pProyecto.Modelo_CasosUso.Actores[pRelacion.getIDElementoA()].getPaquete() != iIDSubsistema)
                    return;
                else
                    sIDElementoClienteXMI = "AC."+pRelacion.getIDElementoA().ToString() ;
            else
                if (pProyecto.Modelo_CasosUso.CasosUso[pRelacion.getIDElementoA()].getPaquete() != iIDSubsistema)
                    return;
                else
                    sIDElementoClienteXMI = "CU."+pRelacion.getIDElementoA().ToString() ;

            // End B is resolved the same way, and the method returns as soon as either end lies
            // outside the subsystem.
            if (pRelacion.getTipoElementoB() == CTE.EM_ACTOR)
                if (pProyecto.Modelo_CasosUso.Actores[pRelacion.getIDElementoB()].getPaquete() != iIDSubsistema)
                    return;
                else
                    sIDElementoSuministradorXMI = "AC."+pRelacion.getIDElementoB().ToString() ;
            else
                if (pProyecto.Modelo_CasosUso.CasosUso[pRelacion.getIDElementoB()].getPaquete() != iIDSubsistema)
                    return;
                else
                    sIDElementoSuministradorXMI = "CU."+pRelacion.getIDElementoB().ToString() ;

            xml.WriteStartElement("UML:Association");
            xml.WriteAttributeString("xmi.id", "RLA." + iIDRelacion);
            xml.WriteAttributeString("visibility", "public");

            xml.WriteStartElement("UML:Association.connection");

            xml.WriteStartElement("UML:AssociationEnd");
            xml.WriteAttributeString("xmi.id", "RLA." + iIDRelacion + ".A");
            xml.WriteAttributeString("visibility", "public");
            // End A is never navigable; end B is navigable only for inclusion and extension.
            xml.WriteAttributeString("isNavigable", "false");

            xml.WriteAttributeString("type", sIDElementoClienteXMI );

            xml.WriteEndElement();

            xml.WriteStartElement("UML:AssociationEnd");
            xml.WriteAttributeString("xmi.id", "RLA." + iIDRelacion + ".B");
            xml.WriteAttributeString("visibility", "public");
            xml.WriteAttributeString("isNavigable", pRelacion.getTipo() == CTE.RL_INCLUSION || pRelacion.getTipo()==CTE.RL_EXTENSION ? "true" : "false");

            xml.WriteAttributeString("type", sIDElementoSuministradorXMI );

            xml.WriteEndElement();

            xml.WriteEndElement();

            xml.WriteEndElement();

            // The stereotype is written after the association closes, as its sibling, and points
            // back to it through extendedElement; its id ends in ".INCLUDE" for both include and
            // extend.
            if (pRelacion.getTipo() == CTE.RL_INCLUSION || pRelacion.getTipo()==CTE.RL_EXTENSION)
            {
                xml.WriteStartElement("UML:Stereotype");
                    xml.WriteAttributeString("xmi.id", "RLA." + iIDRelacion + ".INCLUDE");
                    xml.WriteAttributeString("name", pRelacion.getTipo() == CTE.RL_INCLUSION ? "include" : "extend");
                    xml.WriteAttributeString("visibility", "public");
                    xml.WriteAttributeString("baseClass", "Association");
                    xml.WriteAttributeString("extendedElement", "RLA." + iIDRelacion);
                xml.WriteEndElement();
            }
        }

        //======================================================================

        private void TiposAtributo()
        {
            // Declares six data types; the first five use "AT." plus the CTE type constants that
            // attribute types are written with, so an attribute type without a matching constant
            // here would reference an id that does not exist.
            xml.WriteStartElement("UML:DataType");
            xml.WriteAttributeString("xmi.id", "AT." + CTE.AT_STRING);
            xml.WriteAttributeString("name", "String");
            xml.WriteAttributeString("visibility", "public");
            xml.WriteEndElement();

            xml.WriteStartElement("UML:DataType");
            xml.WriteAttributeString("xmi.id", "AT." + CTE.AT_INTEGER);
            xml.WriteAttributeString("name", "Integer");
            xml.WriteAttributeString("visibility", "public");
            xml.WriteEndElement();

            xml.WriteStartElement("UML:DataType");
            xml.WriteAttributeString("xmi.id", "AT." + CTE.AT_FLOAT);
            xml.WriteAttributeString("name", "Double");
            xml.WriteAttributeString("visibility", "public");
            xml.WriteEndElement();

            xml.WriteStartElement("UML:DataType");
            xml.WriteAttributeString("xmi.id", "AT." + CTE.AT_DATE);
            xml.WriteAttributeString("name", "Date");
            xml.WriteAttributeString("visibility", "public");
            xml.WriteEndElement();

            xml.WriteStartElement("UML:DataType");
            xml.WriteAttributeString("xmi.id", "AT." + CTE.AT_BOOLEAN);
            xml.WriteAttributeString("name", "Boolean");
            xml.WriteAttributeString("visibility", "public");
            xml.WriteEndElement();

            xml.WriteStartElement("UML:DataType");
            // Placeholder type used only by association qualifiers, referenced as "AT.CLF" in
            // ModeloRelacionDominio.
            xml.WriteAttributeString("xmi.id", "AT.CLF");
            xml.WriteAttributeString("name", "(calificador)");
            xml.WriteAttributeString("visibility", "public");
            xml.WriteEndElement();
        }
    }
}
