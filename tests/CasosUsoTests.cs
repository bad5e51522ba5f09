using Xunit;

namespace SET.Tests
{
    // Modelo de casos de uso: hojas de propiedades
    public class CasosUsoTests
    {
        // La descripción de una relación editada en la hoja se guarda, como hace PropiedadCambiada
        [Fact]
        public void DescripcionRelacionSeGuarda()
        {
            ModeloCasosUso m = new ModeloCasosUso();
            int iA = m.ActorNuevo("Cliente", 0);
            int iC = m.CasoUsoNuevo("Comprar", 0);
            int iR = m.RelacionNueva(Global.TIPO_ACTOR, iA, Global.TIPO_CASOUSO, iC, 0);
            propRelacionCasoUso pc = new propRelacionCasoUso();
            pc.CargarDatos(m.Relaciones[iR]);

            pc.Descripción = "inicia";
            pc.GuardarDatos(m.Relaciones[iR]);

            Assert.Equal("inicia", m.Relaciones[iR].getDescripcion());
        }
    }
}
