using System.IO;
using System.Xml;
using Xunit;

namespace SET.Tests
{
    public class ExportacionTests
    {
        // Exporta el modelo de dominio a un fichero temporal y lo lee
        private static XmlDocument ExportarDominio(Proyecto p)
        {
            string sFichero = Path.Combine(Path.GetTempPath(), "set_exportacion_" + System.Guid.NewGuid().ToString("N") + ".xmi");
            try {
                Assert.True(new XMI(p, sFichero).ExportarModeloDominio());
                // Los prefijos UML: no se declaran: leer sin espacios de nombres
                XmlDocument xd = new XmlDocument();
                using (XmlTextReader xr = new XmlTextReader(sFichero)) {
                    xr.Namespaces = false;
                    xd.Load(xr);
                }
                return xd;
            }
            finally {
                File.Delete(sFichero);
            }
        }

        // Exportar XMI: la visibilidad del atributo (0 público, 1 privado, 2 protegido) llega tal cual al fichero
        [Fact]
        public void XmiEscribeLaVisibilidadDelAtributo()
        {
            Proyecto p = new Proyecto("Tienda", "Ana", "1", "01/02/2026", "", "");
            int c = p.Modelo_Dominio.ClaseNueva("Pedido", 0);
            p.Modelo_Dominio.Clases[c].AtributoNuevo("total", CTE.VS_PRIVADO, CTE.AT_INTEGER);
            p.Modelo_Dominio.Clases[c].AtributoNuevo("fecha", CTE.VS_PROTEGIDO, CTE.AT_DATE);
            XmlNodeList nl = ExportarDominio(p).GetElementsByTagName("UML:Attribute");
            Assert.Equal("private", nl[0].Attributes["visibility"].Value);
            Assert.Equal("protected", nl[1].Attributes["visibility"].Value);
        }

        // Una clase que generaliza una clase y realiza otra: cada elemento apunta a la suya
        [Fact]
        public void XmiGeneralizacionYDependenciaApuntanCadaUnaASuClase()
        {
            Proyecto p = new Proyecto("Tienda", "Ana", "1", "01/02/2026", "", "");
            ModeloDominio md = p.Modelo_Dominio;
            md.ClaseNueva("Persona", 0);
            md.ClaseNueva("Pagador", 0);
            md.ClaseNueva("Cliente", 0);
            md.RelacionNueva(2, 0, CTE.RL_GENERALIZACION);
            md.RelacionNueva(2, 1, CTE.RL_DEPENDENCIA);
            XmlDocument xd = ExportarDominio(p);
            Assert.Equal("CL.0", ((XmlElement)xd.GetElementsByTagName("UML:Generalization")[0]).GetAttribute("parent"));
            Assert.Equal("CL.1", ((XmlElement)xd.GetElementsByTagName("UML:Dependency")[0]).GetAttribute("supplier"));
        }
    }
}
