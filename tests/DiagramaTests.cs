using System;
using System.Diagnostics;
using System.Drawing;
using Xunit;

namespace SET.Tests
{
    // Trazado de líneas de relación y dibujo de los diagramas
    public class DiagramaTests
    {
        // Distancia del punto al contorno del rectángulo
        static double DistanciaContorno(Dibujado d, int x, int y)
        {
            int x0 = d.getPosX(), y0 = d.getPosY(), x1 = x0 + d.getTamX(), y1 = y0 + d.getTamY();
            double dx = Math.Max(Math.Max(x0 - x, x - x1), 0), dy = Math.Max(Math.Max(y0 - y, y - y1), 0);
            if (dx > 0 || dy > 0) return Math.Sqrt(dx * dx + dy * dy);
            return Math.Min(Math.Min(x - x0, x1 - x), Math.Min(y - y0, y1 - y));
        }

        [Fact]
        public void LineasDeRelacionTerminanEnElContornoDeCajasYElipse()
        {
            Proyecto p = ModeloTests.ProyectoEjemplo();
            ModeloDominio md = p.Modelo_Dominio;
            Global.iModeloActual = CTE.MODELO_DOMINIO;
            Diagrama.CalcularLineaRelacion(p, 0);
            DibujadoRelacion r = md.Relaciones[0].Apariencia;
            Assert.InRange(DistanciaContorno(md.Clases[0].Apariencia, r.getPosX(), r.getPosY()), 0, 2);
            Assert.InRange(DistanciaContorno(md.Clases[1].Apariencia, r.getTamX(), r.getTamY()), 0, 2);
            // Socio (100,100) queda arriba a la izquierda de Libro (400,250)
            Assert.True(r.getPosX() > 100 && r.getTamX() < 400 + 70);

            // Actor - caso de uso: el caso de uso es relativo a su subsistema (180,160)
            Global.iModeloActual = CTE.MODELO_CU;
            Diagrama.CalcularLineaRelacion(p, 0);
            r = p.Modelo_CasosUso.Relaciones[0].Apariencia;
            Dibujado c = p.Modelo_CasosUso.CasosUso[0].Apariencia;
            double a = c.getTamX() / 2.0, b = c.getTamY() / 2.0;
            double dx = (r.getTamX() - (180 + c.getPosX() + a)) / a, dy = (r.getTamY() - (160 + c.getPosY() + b)) / b;
            Assert.InRange(Math.Abs(Math.Sqrt(dx * dx + dy * dy) - 1) * b, 0, 2);
            // El origen se separa 30 del actor (60,300) hacia el caso de uso
            Assert.InRange(Math.Sqrt(Math.Pow(r.getPosX() - 60, 2) + Math.Pow(r.getPosY() - 300, 2)), 29, 31);
        }

        [Fact]
        public void DibujarAmbosDiagramasEnUnBitmap()
        {
            Type t = typeof(Proyecto).Assembly.GetType("SET.FicheroConfiguracion");
            object f = Activator.CreateInstance(t);
            Global.cConfig = (Configuracion)t.GetMethod("getConfiguracion").Invoke(f, null);
            Diagrama.setZoom(1f);
            Global.iIDPaquete = 0;
            Proyecto p = ModeloTests.ProyectoEjemplo();
            using (Bitmap bmp = new Bitmap(1200, 1100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Dominio: la caja de Ejemplar (700,400; 140x100) queda rellena
                Global.iModeloActual = CTE.MODELO_DOMINIO;
                g.Clear(Color.White);
                Diagrama.Dibujar(g, true, p);
                Assert.Equal(Global.cConfig.cDClaseRelleno.ToArgb(), bmp.GetPixel(705, 495).ToArgb());
                // Casos de uso: el caso de uso 0 se rellena dentro del subsistema (180,160)
                Global.iModeloActual = CTE.MODELO_CU;
                g.ResetTransform();
                g.Clear(Color.White);
                Diagrama.Dibujar(g, true, p);
                Dibujado c = p.Modelo_CasosUso.CasosUso[0].Apariencia;
                Assert.Equal(Global.cConfig.cCUCasoUsoRelleno.ToArgb(),
                    bmp.GetPixel(181 + c.getPosX() + 10, 161 + c.getPosY() + c.getTamY() / 2).ToArgb());
            }
        }

        // Cada repintado del diagrama de casos de uso hace un bitmap del interior del subsistema (360 x 700)
        [Fact]
        public void RepintarCasosUsoNoAcumulaMemoria()
        {
            Type t = typeof(Proyecto).Assembly.GetType("SET.FicheroConfiguracion");
            Global.cConfig = (Configuracion)t.GetMethod("getConfiguracion").Invoke(Activator.CreateInstance(t), null);
            Diagrama.setZoom(1f);
            Global.iIDPaquete = 0;
            Global.iModeloActual = CTE.MODELO_CU;
            Proyecto p = ModeloTests.ProyectoEjemplo();
            using (Bitmap bmp = new Bitmap(1200, 1100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Diagrama.Dibujar(g, true, p);
                Process pr = Process.GetCurrentProcess();
                long lAntes = pr.PrivateMemorySize64;
                for (int i = 0; i < 300; i++)
                {
                    g.ResetTransform();
                    Diagrama.Dibujar(g, true, p);
                }
                pr.Refresh();
                // Sin liberar los bitmaps pasan de 500 MB
                Assert.InRange(pr.PrivateMemorySize64 - lAntes, long.MinValue, 100L << 20);
            }
        }
    }
}
