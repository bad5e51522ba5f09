/*
 * Checks a vertical line at x = 10: PuntoY gives int.MinValue, PuntoX gives 10 and
 * getDistancia(15, 100) gives 5.
 */
using Xunit;

namespace SET.Tests
{
    public class GeometriaTests
    {
        [Fact]
        public void RectaVertical()
        {
            Recta r = new Recta(10, 0, 10, 50);
            Assert.Equal(int.MinValue, r.PuntoY(10));
            Assert.Equal(10, r.PuntoX(25));
            Assert.Equal(5.0, r.getDistancia(15, 100), 6);
        }
    }
}
