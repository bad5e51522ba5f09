/*
 * Builds a sample project with the same model calls the program makes and saves it through the
 * internal file classes, reached by reflection. It then reopens the file into an empty object and
 * compares text dumps of both, so a field written and read in a different order shows up as a
 * mismatch. Configuration and report-content objects get a distinct value in each public field for
 * the same check. Other tests cover XMI export, multiplicity parsing and model rules for n-ary
 * relations, association classes and accepted relation types. Global.iModeloActual is set to the
 * domain model before its elements are added, and to the use-case model before those elements.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace SET.Tests
{
    // Ficheros (proyecto, plantilla, configuración, modelo de informe), XMI y reglas del modelo
    public class ModeloTests
    {
        // Proyecto de ejemplo construido con las mismas llamadas que el programa
        internal static Proyecto ProyectoEjemplo()
        {
            // Selected before any domain element is added and changed only when the use-case part
            // starts, so every call up to then runs with the domain model current.
            Global.iModeloActual = CTE.MODELO_DOMINIO;
            Proyecto p = new Proyecto("Biblioteca", "Ana", "1.0", "13/12/2026", "Préstamos", "Enunciado");
            ModeloDominio md = p.Modelo_Dominio;
            // PaqueteNuevo returns the new package's index, which is used at once to reach it in
            // Paquetes; the other creation calls below return indices that are used the same way.
            md.Paquetes[md.PaqueteNuevo("Fondos")].setDescripcion("Libros y ejemplares");
            string[] sClases = { "Socio", "Libro", "Ejemplar" };
            // Boxes step 300 across and 150 down: i = 2 puts Ejemplar at (700, 400). The first
            // class goes to package 0 and the other two to package 1, and class indices follow
            // creation order: 0 Socio, 1 Libro, 2 Ejemplar.
            for (int i = 0; i < 3; i++)
                Caja(md.Clases[md.ClaseNueva(sClases[i], i == 0 ? 0 : 1)].Apariencia, 100 + 300 * i, 100 + 150 * i, 140, 100);
            md.Clases[0].AtributoNuevo("nombre", 1, 0);
            md.Clases[1].AtributoNuevo("isbn", 0, 1);
            md.Clases[1].Atributos[0].setDescripcion("Código");
            // Both flags are ORed into one int, which Volcado compares as a single number.
            md.Clases[1].setEspecializacion(CTE.ES_DISJOINT | CTE.ES_COMPLETE);
            md.Clases[2].setAbstracta(true);
            // Relation 0 joins Socio to Libro with multiplicities "1" and "0..*"; the XMI test
            // reads back its name and the 0 and -1 bounds of its second end.
            md.Relaciones[md.RelacionNueva(0, 1, 0, "presta", "1", "0..*")].setRoles("lector", "leido");
            // Relation 1 joins Ejemplar to Libro with type 1; the XMI test expects its first end
            // to carry aggregation "aggregate".
            md.RelacionNueva(2, 1, 1, "", "1..*", "1");
            // The n-ary relation gets its own position and size, which Volcado compares through D.
            int rn = md.RelacionNariaNueva("RN_0", "Reserva");
            md.RelacionesNarias[rn].Apariencia.setPos(400, 450);
            md.RelacionesNarias[rn].Apariencia.setTam(40, 40);
            // Adds relations 2 to 4, one per class, each ending at the n-ary relation; after
            // reopening, getN is expected to be 3, one per call here.
            for (int i = 0; i < 3; i++)
                md.RelacionNuevaConNaria(i, rn, "", "1", "*");
            // Called once for each relation, 0 to 4; the appearance it fills in is part of what
            // Volcado compares.
            for (int i = 0; i < md.getNumRelaciones(); i++)
                Diagrama.CalcularLineaRelacion(p, i);
            // Two classes, Socio and Libro, are added, so the dump records a count of 2 and index
            // 1 as the second class.
            int pi = md.PuntoInteresNuevo("Núcleo", "Clases clave");
            md.PuntosInteres[pi].AddClase(0);
            md.PuntosInteres[pi].AddClase(1);

            Global.iModeloActual = CTE.MODELO_CU;
            ModeloCasosUso mcu = p.Modelo_CasosUso;
            // Package 0 is positioned without being created here, so the use-case model of a new
            // project already holds it.
            mcu.Paquetes[0].Apariencia.setPos(180, 160);
            mcu.Paquetes[0].Apariencia.setTam(360, 700);
            mcu.Actores[mcu.ActorNuevo("Bibliotecario", 0)].Apariencia.setPos(60, 300);
            mcu.Actores[0].setDescripcion("Empleado");
            // Two use cases stacked 200 apart: i = 0 at (105, 80) and i = 1 at (105, 280), both
            // 150 by 60.
            for (int i = 0; i < 2; i++)
                Caja(mcu.CasosUso[mcu.CasoUsoNuevo(i == 0 ? "Prestar libro" : "Buscar libro", 0)].Apariencia, 105, 80 + 200 * i, 150, 60);
            // The RTF text is stored and dumped verbatim, so any change to its backslashes or
            // braces on saving would show.
            mcu.CasosUso[0].setDocumentacion("{\\rtf1 1. Acción}");
            // Actor 0 to use case 0 as an association, a pairing the type test shows is accepted;
            // inclusion between the same kinds returns -1.
            mcu.RelacionNueva(CTE.EM_ACTOR, 0, CTE.EM_CASOUSO, 0, CTE.RL_ASOCIACION);
            RelacionCasoUso rcu = mcu.Relaciones[mcu.RelacionNueva(CTE.EM_CASOUSO, 0, CTE.EM_CASOUSO, 1, CTE.RL_INCLUSION)];
            rcu.setDescripcion("incluye");
            rcu.setPuntoExtension("fin");
            // Sets inflection point 0 at (300, 300), which Volcado reads back with
            // getInflexionX(0) and getInflexionY(0).
            rcu.Apariencia.setInflexion(0, 300, 300);
            // Same call as in the domain loop; with Global.iModeloActual now on the use-case
            // model, index i refers to use-case relations 0 and 1.
            for (int i = 0; i < mcu.getNumRelaciones(); i++)
                Diagrama.CalcularLineaRelacion(p, i);
            // Canvas size and zoom are saved with the project and compared in the dump's first
            // line.
            p.setLienzo(1200, 900);
            p.setZoom(150);
            return p;
        }

        // Posición, tamaño y límites como al crear una clase o un caso de uso
        static void Caja(Dibujado d, int x, int y, int iAncho, int iAlto)
        {
            // Sizes used in this file fit these limits: widths 140 and 150 lie in 120 to 320, and
            // heights 100 and 60 lie in 60 to 200.
            d.setPos(x, y); d.setTam(iAncho, iAlto); d.setLimitesAncho(120, 320); d.setLimitesAlto(60, 200);
        }

        // Volcado de todo lo que guardan los ficheros, para comparar antes y después
        static string Volcado(Proyecto p)
        {
            // One line per element, with fields joined by "|", so a mismatch in the final
            // comparison shows which element and field differ.
            StringBuilder sb = new StringBuilder();
            void L(params object[] v) { sb.AppendLine(string.Join("|", v)); }
            // Flattens a drawn element into position, size and the four size limits, in the order
            // Caja sets them.
            string D(Dibujado d) { return string.Join(",", d.getPosX(), d.getPosY(), d.getTamX(), d.getTamY(), d.getLimiteMinAncho(), d.getLimiteMaxAncho(), d.getLimiteMinAlto(), d.getLimiteMaxAlto()); }
            ModeloDominio md = p.Modelo_Dominio;
            ModeloCasosUso mcu = p.Modelo_CasosUso;
            L(p.getNombre(), p.getAutor(), p.getVersion(), p.getFechaCreacion(), p.getDescripcion(), p.getEnunciado(), p.getLienzoX(), p.getLienzoY(), p.getZoom());
            // Each collection is cut with Take to the count the model reports, so only counted
            // elements are compared.
            foreach (Paquete k in md.Paquetes.Take(md.getNumPaquetes()))
                L("PD", k.getNombre(), k.getDescripcion());
            foreach (Clase c in md.Clases.Take(md.getNumClases()))
            {
                L("C", c.getNombre(), c.getPaquete(), c.getDescripcion(), c.getAbstracta(), c.getEspecializacion(), c.getAsociacion(), D(c.Apariencia));
                foreach (Atributo a in c.Atributos.Take(c.getNumAtributos()))
                    L("A", a.getNombre(), a.getVisibilidad(), a.getTipo(), a.getDescripcion());
            }
            foreach (RelacionClase r in md.Relaciones.Take(md.getNumRelaciones()))
                L("R", r.getIDClaseA(), r.getIDClaseB(), r.getTipoElementoB(), r.getTipo(), r.getDescripcion(), r.getMultiplicidadA(), r.getMultiplicidadB(), r.getUnidireccional(),
                    r.getCalificador(), r.getRolA(), r.getRolB(), r.getSubset(), D(r.Apariencia), r.Apariencia.getNumInflexiones(), r.Apariencia.getLadoOrigen(), r.Apariencia.getLadoDestino());
            foreach (RelacionClaseNaria r in md.RelacionesNarias.Take(md.getNumRelacionesNarias()))
                L("RN", r.getNombre(), r.getDescripcion(), r.getN(), r.getIDRelacion(2), D(r.Apariencia));
            foreach (PuntoInteres k in md.PuntosInteres.Take(md.getNumPuntosInteres()))
                L("PI", k.getNombre(), k.getDescripcion(), k.getNumClases(), k.getIDClase(1));
            foreach (Paquete k in mcu.Paquetes.Take(mcu.getNumPaquetes()))
                L("PCU", k.getNombre(), k.getDescripcion(), D(k.Apariencia));
            foreach (Actor a in mcu.Actores.Take(mcu.getNumActores()))
                L("AC", a.getNombre(), a.getPaquete(), a.getDescripcion(), D(a.Apariencia));
            foreach (CasoUso c in mcu.CasosUso.Take(mcu.getNumCasosUso()))
                L("CU", c.getNombre(), c.getPaquete(), c.getDescripcion(), c.getDocumentacion(), D(c.Apariencia));
            foreach (RelacionCasoUso r in mcu.Relaciones.Take(mcu.getNumRelaciones()))
                L("RCU", r.getTipoElementoA(), r.getIDElementoA(), r.getTipoElementoB(), r.getIDElementoB(), r.getTipo(), r.getDescripcion(), r.getPuntoExtension(),
                    D(r.Apariencia), r.Apariencia.getNumInflexiones(), r.Apariencia.getInflexionX(0), r.Apariencia.getInflexionY(0));
            return sb.ToString();
        }

        // Las clases Fichero* son internas: se crean por reflexión, con la consola asignada
        static object Fichero(string sClase, params object[] oArgs)
        {
            // Looks the type up by full name in the assembly that holds Proyecto; CreateInstance
            // picks the constructor matching oArgs, such as (path, model), (configuration), (path)
            // or none.
            Type t = typeof(Proyecto).Assembly.GetType("SET." + sClase);
            object f = Activator.CreateInstance(t, oArgs);
            // GetField finds public fields only, so each file class used here must expose
            // EscribirConsola publicly; whatever it writes ends up in the test output.
            t.GetField("EscribirConsola").SetValue(f, new dlgtEscribirConsola(delegate(string s) { Console.WriteLine(s); }));
            return f;
        }

        /// <summary>
        /// Invokes a public method with no parameters by name and returns its boxed result, which
        /// callers cast to bool for Guardar and Abrir.
        /// </summary>
        static object Llamar(object f, string sMetodo) => f.GetType().GetMethod(sMetodo).Invoke(f, null);

        // Da a cada campo un valor distinto, para que un desorden entre escritura y lectura se note
        static object Distintos(object o)
        {
            int i = 0;
            // Numbering follows GetFields order, so the k-th public field gets colour (k, 2k, 3k),
            // a font of size k, the int k, true when k is even, or otherwise the string "s" + k.
            foreach (FieldInfo c in o.GetType().GetFields())
            {
                i++;
                // Color.FromArgb takes 0 to 255 per component, so 3k limits this to 85 fields.
                if (c.FieldType == typeof(Color)) c.SetValue(o, Color.FromArgb(i, 2 * i, 3 * i));
                else if (c.FieldType == typeof(Font)) c.SetValue(o, new Font(FontFamily.GenericSansSerif, i));
                else if (c.FieldType == typeof(int)) c.SetValue(o, i);
                else if (c.FieldType == typeof(bool)) c.SetValue(o, i % 2 == 0);
                else c.SetValue(o, "s" + i);
            }
            return o;
        }

        // Campos en texto: colores como ARGB y fuentes como nombre y tamaño
        static string Campos(object o)
        {
            // Colours compare by ARGB value rather than by Color equality, and fonts by name plus
            // size, so a value rebuilt on reading matches the one set.
            return string.Join("|", o.GetType().GetFields().Select(c => c.GetValue(o)).Select(v =>
                v is Color ? ((Color)v).ToArgb().ToString() : v is Font ? ((Font)v).Name + ((Font)v).Size : v.ToString()));
        }

        [Fact]
        public void ProyectoGuardadoYAbiertoDaElMismoModelo()
        {
            // A Guid name keeps each run's file apart in the shared temp folder, and finally
            // deletes it even when an assertion fails.
            string sFichero = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".spr");
            try
            {
                Proyecto p = ProyectoEjemplo();
                // La segunda vez se guarda sobre el fichero que ya existe
                for (int i = 0; i < 2; i++)
                    Assert.True((bool)Llamar(Fichero("FicheroProyecto", sFichero, p), "Guardar"));
                // The empty project is filled only by Abrir, so the dump comparison covers every
                // value the file carries.
                Proyecto q = new Proyecto();
                Assert.True((bool)Llamar(Fichero("FicheroProyecto", sFichero, q), "Abrir"));
                Assert.Equal(Volcado(p), Volcado(q));
                // Equal dumps would also match if both had lost the count; this pins it to the
                // three relations joined in ProyectoEjemplo.
                Assert.Equal(3, q.Modelo_Dominio.RelacionesNarias[0].getN());
            }
            finally { File.Delete(sFichero); }
        }

        [Fact]
        public void PlantillaGuardadaYAbiertaDaLaMismaPlantilla()
        {
            string sFichero = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".stp");
            try
            {
                Proyecto p = ProyectoEjemplo();
                // The template is built from both models of the sample project and is passed to
                // Volcado where a Proyecto is expected.
                Plantilla t = new Plantilla(p.Modelo_Dominio, p.Modelo_CasosUso);
                t.setNombre("Biblioteca");
                t.setEstadoModeloDominio(Plantilla.EstadoModelo.Elaborado);
                t.setEstadoModeloCasosUso(Plantilla.EstadoModelo.Planteado);
                for (int i = 0; i < 2; i++)
                    Assert.True((bool)Llamar(Fichero("FicheroPlantilla", sFichero, t), "Guardar"));
                Plantilla u = new Plantilla();
                Assert.True((bool)Llamar(Fichero("FicheroPlantilla", sFichero, u), "Abrir"));
                Assert.Equal(Volcado(t), Volcado(u));
                // Both states are compared through their enum names, which Volcado does not
                // include.
                Assert.Equal("Elaborado Planteado", u.getEstadoModeloDominio() + " " + u.getEstadoModeloCasosUso());
            }
            finally { File.Delete(sFichero); }
        }

        [Fact]
        public void ConfiguracionGuardadaYAbiertaDaLaMismaConfiguracion()
        {
            // SET.cfg se escribe junto al ejecutable: se guarda una copia del que hubiera y se repone
            string sCfg = Path.Combine(Application.StartupPath, "SET.cfg");
            // null marks that no SET.cfg existed, so finally deletes the file written instead of
            // restoring one.
            byte[] bPrevio = File.Exists(sCfg) ? File.ReadAllBytes(sCfg) : null;
            try
            {
                Configuracion c = (Configuracion)Distintos(new Configuracion());
                // A known value replaces the generated one so the next check can search the file
                // for it.
                c.sRepositorioClave = "clave del repositorio";
                Assert.True((bool)Llamar(Fichero("FicheroConfiguracion", c), "Guardar"));
                // La contraseña no queda legible en el fichero
                Assert.DoesNotContain(c.sRepositorioClave, Encoding.UTF8.GetString(File.ReadAllBytes(sCfg)));
                // Created without arguments, this reader uses the same fixed SET.cfg path, so it
                // opens what was just written.
                object f = Fichero("FicheroConfiguracion");
                Assert.True((bool)Llamar(f, "Abrir"));
                // Every public field, including the replaced key, must read back as written and in
                // the same order.
                Assert.Equal(Campos(c), Campos(Llamar(f, "getConfiguracion")));
            }
            finally
            {
                if (bPrevio != null) File.WriteAllBytes(sCfg, bPrevio);
                else File.Delete(sCfg);
            }
        }

        // Si el fichero terminado no puede ocupar su sitio (aquí hay una carpeta con ese nombre), guardar falla y lo dice
        [Fact]
        public void GuardarDondeNoSePuedeColocarElFicheroFalla()
        {
            // A directory takes the name that the file classes are given as their path.
            string sCarpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(sCarpeta);
            // The form is shown so the buttons added to it are live controls that Avisos.Pulsar
            // can press.
            Form frm = new Form();
            frm.Show();
            try
            {
                Proyecto p = ProyectoEjemplo();
                object[] fFicheros = { Fichero("FicheroProyecto", sCarpeta, p), Fichero("FicheroPlantilla", sCarpeta, new Plantilla(p.Modelo_Dominio, p.Modelo_CasosUso)) };
                foreach (object f in fFicheros)
                {
                    // Starts true, so only a Guardar that actually runs and returns false passes
                    // the check below.
                    bool bGuardado = true;
                    Button btn = new Button();
                    frm.Controls.Add(btn);
                    // Guardar runs inside the click handler, so it executes while Avisos.Pulsar
                    // presses the button; the count of 1 is expected for each file class.
                    btn.Click += delegate { bGuardado = (bool)Llamar(f, "Guardar"); };
                    Assert.Equal(1, Avisos.Pulsar(btn));
                    Assert.False(bGuardado);
                }
            }
            finally
            {
                frm.Dispose();
                Directory.Delete(sCarpeta);
                // File.Delete does nothing when the file is absent, so this works whether or not
                // saving left sCarpeta.tmp behind.
                File.Delete(sCarpeta + ".tmp");
            }
        }

        // Las relaciones con una n-aria guardan en B el índice de la n-aria, no una clase: eliminar o intercambiar clases no lo cambia
        [Fact]
        public void EliminarEIntercambiarClasesNoCambianElIndiceDeLaNaria()
        {
            ModeloDominio md = new Proyecto("P", "", "1", "", "", "").Modelo_Dominio;
            foreach (string sClase in new[] { "A", "B", "C", "D" })
                md.ClaseNueva(sClase, 0);
            // RN_0 is created first so rn is 1, a value that is also a class index and would
            // change if it were shifted or swapped like one.
            md.RelacionNariaNueva("RN_0", "");
            int rn = md.RelacionNariaNueva("RN_1", "");
            for (int i = 1; i < 4; i++)
                md.RelacionNuevaConNaria(i, rn, "", "1", "*");
            // Removing A moves B, C and D to 0, 1 and 2; an adjustment meant for class indices
            // would turn the stored 1 into 0.
            md.ClaseEliminar(0);
            Assert.Equal(new[] { rn, rn, rn }, md.Relaciones.Take(3).Select(r => r.getIDClaseB()));
            // Swapping exchanges classes 0 and 1, but the n-ary index 1 must stay 1.
            md.IntercambiarClases(0, 1);
            Assert.Equal(new[] { rn, rn, rn }, md.Relaciones.Take(3).Select(r => r.getIDClaseB()));
            // C (ahora 0) y B (ahora 1) sólo se unen a través de la n-aria
            Assert.False(md.ExisteRelacion(0, 1));
        }

        // Eliminar la relación de una clase asociación (al eliminar el paquete de sus clases) la deja como clase normal,
        // no enlazada con la relación que ocupa su sitio
        [Fact]
        public void EliminarLaRelacionDeUnaClaseAsociacionLaDesliga()
        {
            ModeloDominio md = new Proyecto("P", "", "1", "", "", "").Modelo_Dominio;
            md.ClaseNueva("A", 0);
            md.ClaseNueva("B", 0);
            int r = md.RelacionNueva(0, 1, CTE.RL_CLASEASOCIACION, "", "1", "*");
            // A second relation exists so that, once r is deleted, another relation can take index
            // r, which is the link the check rules out.
            md.RelacionNueva(1, 0, CTE.RL_ASOCIACION, "", "1", "*");
            int c = md.ClaseNueva("A_B", 0);
            md.Clases[c].setAsociacion(r);
            md.RelacionEliminar(r);
            Assert.Equal(-1, md.Clases[c].getAsociacion());
        }

        [Fact]
        public void ModeloInformeGuardadoYAbiertoDaElMismoContenido()
        {
            string sFichero = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".srm");
            try
            {
                // Same pattern as the configuration test: a distinct value per field, then save,
                // reopen with the path alone, and compare.
                ContenidoInforme c = (ContenidoInforme)Distintos(new ContenidoInforme());
                Assert.True((bool)Llamar(Fichero("FicheroModeloInforme", sFichero, c), "Guardar"));
                object f = Fichero("FicheroModeloInforme", sFichero);
                Assert.True((bool)Llamar(f, "Abrir"));
                Assert.Equal(Campos(c), Campos(Llamar(f, "getContenidoInforme")));
            }
            finally { File.Delete(sFichero); }
        }

        [Fact]
        public void XmiDelModeloDeDominioContieneClasesAtributosYRelaciones()
        {
            string sFichero = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xmi");
            try
            {
                Proyecto p = ProyectoEjemplo();
                Assert.True(new XMI(p, sFichero).ExportarModeloDominio());
                // Los prefijos UML: no se declaran, así que se lee sin espacios de nombres
                XmlDocument x = new XmlDocument();
                using (XmlTextReader r = new XmlTextReader(sFichero))
                {
                    // With namespaces off, "UML:Class" is a plain element name that
                    // GetElementsByTagName matches literally.
                    r.Namespaces = false;
                    x.Load(r);
                }
                XmlNodeList nClases = x.GetElementsByTagName("UML:Class");
                Assert.Equal("Socio Libro Ejemplar", string.Join(" ", nClases.Cast<XmlElement>().Select(e => e.GetAttribute("name"))));
                Assert.Equal("isbn", ((XmlElement)((XmlElement)nClases[1]).GetElementsByTagName("UML:Attribute")[0]).GetAttribute("name"));
                XmlNodeList nRelaciones = x.GetElementsByTagName("UML:Association");
                // One association per domain relation, five here, including the three joined to
                // the n-ary relation.
                Assert.Equal(p.Modelo_Dominio.getNumRelaciones(), nRelaciones.Count);
                Assert.Equal("presta", ((XmlElement)nRelaciones[0]).GetAttribute("name"));
                // Extremos en orden: RLA.0.A, RLA.0.B, RLA.1.A, ...
                XmlNodeList nFines = x.GetElementsByTagName("UML:AssociationEnd");
                // The second end of relation 0 refers to Libro, class index 1.
                Assert.Equal("CL.1", ((XmlElement)nFines[1]).GetAttribute("type"));
                XmlElement nMult = (XmlElement)((XmlElement)nFines[1]).GetElementsByTagName("UML:MultiplicityRange")[0];
                // "0..*" is written as lower 0 and upper -1, the same -1 that Utiles.Multiplicidad
                // gives for "*".
                Assert.Equal("0 -1", nMult.GetAttribute("lower") + " " + nMult.GetAttribute("upper"));
                // The third end is the first end of relation 1, Ejemplar to Libro.
                Assert.Equal("aggregate", ((XmlElement)nFines[2]).GetAttribute("aggregation"));
            }
            finally { File.Delete(sFichero); }
        }

        [Fact]
        public void MultiplicidadDistingueNumeroAsteriscoIntervaloYTextoNoValido()
        {
            int iMin, iMax;
            // A single number gives equal bounds, "*" gives -1 for both, a range ending in "*"
            // gives -1 only for the upper bound, and an unfinished range such as "1.." gives 0 and
            // 0.
            Utiles.Multiplicidad("3", out iMin, out iMax);
            Assert.Equal(new[] { 3, 3 }, new[] { iMin, iMax });
            Utiles.Multiplicidad("*", out iMin, out iMax);
            Assert.Equal(new[] { -1, -1 }, new[] { iMin, iMax });
            Utiles.Multiplicidad("1..*", out iMin, out iMax);
            Assert.Equal(new[] { 1, -1 }, new[] { iMin, iMax });
            Utiles.Multiplicidad("1..", out iMin, out iMax);
            Assert.Equal(new[] { 0, 0 }, new[] { iMin, iMax });
            // A letter as lower bound is not valid, and an unbounded upper limit counts as greater
            // than an upper limit of 1.
            Assert.False(Utiles.MultiplicidadValida("a..3"));
            Assert.True(Utiles.MultiplicidadMayor("0..*", "0..1"));
        }

        [Fact]
        public void TiposDeRelacionNoAdmitidosSeRechazan()
        {
            // An empty model still accepts a relation between indices 0 and 1, with no classes
            // created.
            ModeloDominio md = new ModeloDominio();
            RelacionClase r = md.Relaciones[md.RelacionNueva(0, 1, CTE.RL_AGREGACION)];
            // Changing to class-association is ignored and the aggregation stays, while dependency
            // is accepted.
            r.setTipo(CTE.RL_CLASEASOCIACION);
            Assert.Equal(CTE.RL_AGREGACION, r.getTipo());
            r.setTipo(CTE.RL_DEPENDENCIA);
            Assert.Equal(CTE.RL_DEPENDENCIA, r.getTipo());
            ModeloCasosUso mcu = new ModeloCasosUso();
            // Inclusion from an actor, and association between two use cases, both return -1.
            Assert.Equal(-1, mcu.RelacionNueva(CTE.EM_ACTOR, 0, CTE.EM_CASOUSO, 0, CTE.RL_INCLUSION));
            Assert.Equal(-1, mcu.RelacionNueva(CTE.EM_CASOUSO, 0, CTE.EM_CASOUSO, 1, CTE.RL_ASOCIACION));
            // Extension is accepted and gets index 0, since the two rejected relations were not
            // stored.
            Assert.Equal(0, mcu.RelacionNueva(CTE.EM_CASOUSO, 0, CTE.EM_CASOUSO, 1, CTE.RL_EXTENSION));
        }
    }
}
