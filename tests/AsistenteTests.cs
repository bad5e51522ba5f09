using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SET.Tests.Campos;

namespace SET.Tests
{
	// Asistente de modelado, creado por frmPrincipal (CrearAsistente) sobre su proyecto
	public class AsistenteTests
	{
		// Abre el asistente del proyecto y avanza por el modelo elegido hasta el paso iPaso
		private static AsistenteModelado Abrir(frmPrincipal frm, Proyecto p, bool bDominio, int iPaso)
		{
			frm.Show();
			typeof(frmPrincipal).GetField("pProyecto", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, p);
			typeof(frmPrincipal).GetMethod("CrearAsistente", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
			AsistenteModelado a = Campo<AsistenteModelado>(frm, "astModelado");
			a.Show();
			Campo<RadioButton>(a, bDominio ? "rb_0_Dominio" : "rb_0_CasosUso").Checked = true;
			while (Campo<int>(a, "iPasoActual") != iPaso)
			{
				Campo<Button>(a, "btnSiguiente").PerformClick();
			}
			return a;
		}

		private static Proyecto CasosUso(params string[] sActores)
		{
			Proyecto p = new Proyecto("P", "", "1", "", "", "");
			ModeloCasosUso m = p.Modelo_CasosUso;
			m.PaqueteNuevo("Ventas");
			// "Nombre@1" pone el actor en el subsistema 1
			foreach (string s in sActores)
			{
				m.ActorNuevo(s.Split('@')[0], s.EndsWith("@1") ? 1 : 0);
			}
			return p;
		}

		// Con el método de Coad y Yourdon se recorren las seis categorías, cada una con su ejemplo
		[Fact]
		public void CategoriasCandidatasLlegaALaUltima()
		{
			frmPrincipal frm = new frmPrincipal();
			AsistenteModelado a = Abrir(frm, new Proyecto("P", "", "1", "", "", ""), true, 2);
			Campo<RadioButton>(a, "rb_1_1_MetodoB").Checked = true;
			Campo<Button>(a, "btnSiguiente").PerformClick();
			Button btn = Campo<Button>(a, "btn_1_1_2_Siguiente");
			while (btn.Enabled)
			{
				btn.PerformClick();
			}
			Assert.Equal("Unidades organizativas", Campo<ComboBox>(a, "cb_1_1_2_Categoria").Text);
			Assert.Equal("Compañía aérea", Campo<Label>(a, "lbl_1_1_2_Ejemplos").Text);
			frm.Dispose();
		}

		// Volver a la pareja anterior cuando las clases de delante son clases asociación
		[Fact]
		public void ParejaAnteriorSaltaClasesAsociacion()
		{
			Proyecto p = new Proyecto("P", "", "1", "", "", "");
			ModeloDominio md = p.Modelo_Dominio;
			md.ClaseNueva("A_B", 0);
			md.ClaseNueva("A", 0);
			md.ClaseNueva("B", 0);
			md.Clases[0].setAsociacion(md.RelacionNueva(1, 2, CTE.RL_CLASEASOCIACION, "", "1", "*"));
			frmPrincipal frm = new frmPrincipal();
			AsistenteModelado a = Abrir(frm, p, true, 7);
			Campo<Button>(a, "btn_1_2_2_SiguientePareja").PerformClick();
			Campo<Button>(a, "btn_1_2_2_AnteriorPareja").PerformClick();
			Assert.Equal(0, Campo<ComboBox>(a, "cb_1_2_2_ParejaA").SelectedIndex);
			frm.Dispose();
		}

		// El paso 2.2 se abre aunque ningún actor quede en el subsistema General
		[Fact]
		public void RelacionesEntreActoresSinActoresEnGeneral()
		{
			frmPrincipal frm = new frmPrincipal();
			AsistenteModelado a = Abrir(frm, CasosUso("Cliente@1"), false, 18);
			Assert.False(Campo<Button>(a, "btn_2_2_Establecer").Enabled);
			frm.Dispose();
		}

		// Con un solo actor no se puede pasar al siguiente
		[Fact]
		public void UnSoloActorNoTieneSiguiente()
		{
			frmPrincipal frm = new frmPrincipal();
			AsistenteModelado a = Abrir(frm, CasosUso("Cliente"), false, 21);
			Campo<Button>(a, "btn_2_3_SiguienteActor").PerformClick();
			Assert.Equal(0, Campo<ComboBox>(a, "cb_2_3_Actor").SelectedIndex);
			frm.Dispose();
		}

		// El caso de uso nuevo se asocia al actor elegido, no al primero con su nombre
		[Fact]
		public void CasoUsoNuevoSeAsociaAlActorElegido()
		{
			Proyecto p = CasosUso("Cliente", "Cliente@1");
			frmPrincipal frm = new frmPrincipal();
			AsistenteModelado a = Abrir(frm, p, false, 21);
			Campo<ComboBox>(a, "cb_2_3_Actor").SelectedIndex = 1;
			Campo<CheckBox>(a, "cb_2_3_Documentacion").Checked = false;
			Campo<TextBox>(a, "tb_2_3_CasoUso").Text = "Comprar";
			Campo<Button>(a, "btn_2_3_NuevoCasoUso").PerformClick();
			Assert.Equal(1, p.Modelo_CasosUso.Relaciones[0].getIDElementoA());
			frm.Dispose();
		}

		// "Gestionar X" se asocia al actor elegido aunque esté en otro subsistema
		[Fact]
		public void GestionSeAsociaAlActorDeOtroSubsistema()
		{
			Proyecto p = CasosUso("Admin", "Cliente@1");
			frmPrincipal frm = new frmPrincipal();
			AsistenteModelado a = Abrir(frm, p, false, 20);
			Campo<ComboBox>(a, "cb_2_3_Actores").SelectedIndex = 1;
			Campo<RadioButton>(a, "rb_2_3_CRUD").Checked = true;
			Campo<TextBox>(a, "tb_2_3_Gestionar").Text = "Pedidos";
			Campo<Button>(a, "btn_2_3_Gestion").PerformClick();
			Assert.Equal(1, p.Modelo_CasosUso.Relaciones[0].getIDElementoA());
			frm.Dispose();
		}

		// Al mover un caso de uso a un subsistema va con él su actor, no otro cuyo nombre empieza igual
		[Fact]
		public void MoverLlevaElActorDelCasoUso()
		{
			Proyecto p = CasosUso("Cliente", "Cli");
			ModeloCasosUso m = p.Modelo_CasosUso;
			m.RelacionNueva(Global.TIPO_ACTOR, 1, Global.TIPO_CASOUSO, m.CasoUsoNuevo("Comprar", 0), 0);
			frmPrincipal frm = new frmPrincipal();
			AsistenteModelado a = Abrir(frm, p, false, 25);
			Campo<ListView>(a, "lv_2_5_CasosUso").Items[0].Selected = true;
			Campo<ComboBox>(a, "cb_2_5_Subsistema").Text = "Compras";
			Campo<Button>(a, "btn_2_5_Mover").PerformClick();
			Assert.Equal(0, m.Actores[0].getPaquete());
			Assert.Equal(2, m.Actores[1].getPaquete());
			frm.Dispose();
		}
	}
}
