using System.IO;
using System.Xml;
using Xunit;

namespace SET.Tests
{
    public class ExportacionTests
    {
        // Exportar XMI: la visibilidad del atributo (0 público, 1 privado, 2 protegido) llega tal cual al fichero
        [Fact]
        public void XmiEscribeLaVisibilidadDelAtributo()
        {
            Proyecto p = new Proyecto("Tienda", "Ana", "1", "01/02/2026", "", "");
            int c = p.Modelo_Dominio.ClaseNueva("Pedido", 0);
            p.Modelo_Dominio.Clases[c].AtributoNuevo("total", CTE.VS_PRIVADO, CTE.AT_INTEGER);
            p.Modelo_Dominio.Clases[c].AtributoNuevo("fecha", CTE.VS_PROTEGIDO, CTE.AT_DATE);
            string sFichero = Path.Combine(Path.GetTempPath(), "set_exportacion_" + System.Guid.NewGuid().ToString("N") + ".xmi");
            try {
                Assert.True(new XMI(p, sFichero).ExportarModeloDominio());
                // Los prefijos UML: no se declaran: leer sin espacios de nombres
                XmlDocument xd = new XmlDocument();
                using (XmlTextReader xr = new XmlTextReader(sFichero)) {
                    xr.Namespaces = false;
                    xd.Load(xr);
                }
                XmlNodeList nl = xd.GetElementsByTagName("UML:Attribute");
                Assert.Equal("private", nl[0].Attributes["visibility"].Value);
                Assert.Equal("protected", nl[1].Attributes["visibility"].Value);
            }
            finally {
                File.Delete(sFichero);
            }
        }
    }
}
