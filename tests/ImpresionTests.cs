using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using Xunit;

namespace SET.Tests
{
    // Maquetación del texto del informe, sobre un Graphics de un Bitmap como el de la vista previa
    public class ImpresionTests
    {
        private static readonly Font fLetra = new Font("Arial", 20);

        // Página del tamaño del bitmap, con un área útil de iAncho de ancho desde (0,0)
        private static Impresion Pagina(Bitmap bmp, int iAncho)
        {
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);
            return new Impresion(null, new PrintPageEventArgs(g, new Rectangle(0, 0, iAncho, 1100),
                                                              new Rectangle(0, 0, bmp.Width, bmp.Height), null));
        }

        // Palabras dibujadas: tramos de columnas con tinta en cada renglón de fLetra.Height
        private static int Palabras(Bitmap bmp)
        {
            int iPalabras = 0;
            for (int y0 = 0; y0 + fLetra.Height <= bmp.Height; y0 += fLetra.Height)
            {
                bool bAnterior = false;
                for (int x = 0; x < bmp.Width; x++)
                {
                    bool bTinta = false;
                    for (int y = y0; y < y0 + fLetra.Height && !bTinta; y++)
                        bTinta = bmp.GetPixel(x, y).R < 128;
                    if (bTinta && !bAnterior)
                        iPalabras++;
                    bAnterior = bTinta;
                }
            }
            return iPalabras;
        }

        [Fact]
        public void TextoEnVariosRenglonesDibujaTodasLasPalabras()
        {
            string sTexto = "M M M M M M M M M M M M M M M M";
            using (Bitmap bmp = new Bitmap(400, 200))
            {
                Pagina(bmp, 200).TextoIzquierda(sTexto, fLetra, 0, 0);
                Assert.Equal(16, Palabras(bmp));
            }
            using (Bitmap bmp = new Bitmap(400, 200))
            {
                Pagina(bmp, 200).TextoCentrado(sTexto, fLetra, 0);
                Assert.Equal(16, Palabras(bmp));
            }
        }

        // Si fAccion termina en 10 s; en un hilo aparte, para que un bucle sin fin no cuelgue las pruebas
        private static bool Termina(Action fAccion)
        {
            Thread th = new Thread(() => fAccion());
            th.IsBackground = true;
            th.Start();
            return th.Join(10000);
        }

        // Un renglón sin espacios que ensanchar: una palabra sola, o ninguna tras el título
        [Fact]
        public void TextoJustificadoConRenglonSinEspaciosTermina()
        {
            using (Bitmap bmp = new Bitmap(400, 200))
            {
                Impresion imp = Pagina(bmp, 200);
                string sResto = null;
                Assert.True(Termina(() => sResto = imp.TextoJustificado("Administración Implementación", fLetra, 0, 0)));
                Assert.Equal("", sResto);
                Assert.True(Termina(() => imp.TextoJustificadoConTitulo("Administración", "Implementación corta", fLetra, fLetra, 0, 0, 0)));
            }
        }

        [Fact]
        public void TextoConTituloDevuelveLoQueNoCabeEnLaPagina()
        {
            using (Bitmap bmp = new Bitmap(400, 1100))
            {
                string sTexto = "uno dos tres cuatro cinco seis siete ocho nueve diez once doce trece catorce";
                string sResto = Pagina(bmp, 400).TextoJustificadoConTitulo("Autores", sTexto, fLetra, fLetra, 0, 0, 1000);
                Assert.NotEqual("", sResto);
                Assert.NotEqual(sTexto, sResto);
                Assert.EndsWith(sResto, sTexto);
            }
        }
    }
}
