/*
 * Drives the domain-model steps of the modelling wizard. It collects candidate classes and tags
 * each with property flags, walks class pairs to add associations or association classes, adds
 * attributes and classes, builds generalization hierarchies, and browses aggregation cases. Each
 * step keeps its position in index fields. Every navigation method changes that index and then
 * calls the step's Actualizar method, which redraws labels and enables or disables buttons from
 * it. Model changes go into pProyecto.Modelo_Dominio, are laid out through Diagrama, and are
 * followed by ActualizacionVistas.Invoke so the other views refresh. Combos and lists are filled
 * in class order, so a SelectedIndex or item Index is used directly as an index into Clases.
 */
using System;
using System.Windows.Forms;

namespace SET
{
	public partial class AsistenteModelado : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds the typed name as a candidate. The name is normalized with Utiles.Formatear first,
		/// so the duplicate check compares normalized text. Items are added with the name as their
		/// key, and Items.Find searches by that key. In both branches the text box is cleared and
		/// refocused for the next entry.
		/// </summary>
		private void Paso_1_1_2_AddClase()
		{
			tb_1_1_2_Clase.Text = Utiles.Formatear(tb_1_1_2_Clase.Text);
			ListViewItem[] items = lv_1_1_2_Candidatas.Items.Find(tb_1_1_2_Clase.Text, false);
			if(items.Length > 0)
			{
				MessageBox.Show("La clase candidata '" + tb_1_1_2_Clase.Text + "' ya está en la lista", "Añadir a la lista", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tb_1_1_2_Clase.Text = "";
				tb_1_1_2_Clase.Focus();
			}
			else
			{
				lv_1_1_2_Candidatas.Items.Add(tb_1_1_2_Clase.Text, tb_1_1_2_Clase.Text, 0);
				btn_1_1_2_Quitar.Enabled = true;
				tb_1_1_2_Clase.Text = "";
				tb_1_1_2_Clase.Focus();
			}
		}

		/// <summary>
		/// Removes only the first selected candidate. The remove button stays disabled once the
		/// list is empty and is re-enabled by Paso_1_1_2_AddClase.
		/// </summary>
		private void Paso_1_1_2_QuitarClase()
		{
			if(lv_1_1_2_Candidatas.SelectedItems.Count > 0)
			{
				lv_1_1_2_Candidatas.SelectedItems[0].Remove();
			}
			if(lv_1_1_2_Candidatas.Items.Count == 0)
			{
				btn_1_1_2_Quitar.Enabled = false;
			}
			tb_1_1_2_Clase.Focus();
		}

		/// <summary>
		/// Shows category i_1_1_2_Actual and its examples. The index must lie in
		/// 0..CTE_1_1_2_NUMCATEGORIAS-1. The button that would leave that range is disabled, so the
		/// arrow handlers can move the index without checking it.
		/// </summary>
		private void Paso_1_1_2_a_Actualizar()
		{
			cb_1_1_2_Categoria.SelectedIndex = i_1_1_2_Actual;
			lbl_1_1_2_Ejemplos.Text = s_1_1_2_Ejemplos[i_1_1_2_Actual];
			btn_1_1_2_Anterior.Enabled = true;
			btn_1_1_2_Siguiente.Enabled = true;
			if(i_1_1_2_Actual == 0)
			{
				btn_1_1_2_Anterior.Enabled = false;
			}
			else if(i_1_1_2_Actual == CTE_1_1_2_NUMCATEGORIAS - 1)
			{
				btn_1_1_2_Siguiente.Enabled = false;
			}
			tb_1_1_2_Clase.Text = "";
			tb_1_1_2_Clase.Focus();
		}

		/// <summary>
		/// Shows candidate i_1_1_2_Candidata with its position as "(k/n)". On the last candidate
		/// the button caption becomes "Finalizar", and Paso_1_1_2_SiguienteCandidato branches on
		/// that caption.
		/// </summary>
		private void Paso_1_1_2_b_Actualizar()
		{
			lbl_1_1_2_Candidata.Text = lv_1_1_2_Candidatas.Items[i_1_1_2_Candidata].Text;
			lbl_1_1_2_Orden.Text = "(" + (i_1_1_2_Candidata + 1) + "/" + lv_1_1_2_Candidatas.Items.Count + ")";
			btn_1_1_2_AntCandidato.Enabled = true;
			if(i_1_1_2_Candidata == 0)
			{
				btn_1_1_2_AntCandidato.Enabled = false;
			}
			if(i_1_1_2_Candidata == lv_1_1_2_Candidatas.Items.Count - 1)
			{
				btn_1_1_2_SigCandidato.Text = "Finalizar";
			}
			else
			{
				btn_1_1_2_SigCandidato.Text = "Siguiente candidato";
			}
			// The six check boxes mirror bits 0–5 of the candidate's flag byte. For a byte of 5
			// (binary 101), boxes 0 and 2 are checked and the rest are cleared. Selection is also
			// cleared so no box looks highlighted.
			for(int i=0; i<6; i++)
			{
				clb_1_1_2_Propiedades.SetItemChecked(i, (b_1_1_2_Propiedades[i_1_1_2_Candidata] & (int)Math.Pow(2, i)) == (int)Math.Pow(2, i));
				clb_1_1_2_Propiedades.SetSelected(i, false);
			}
		}

		/// <summary>
		/// Stores the current boxes first, so a candidate's flags are kept whichever way the user
		/// moves.
		/// </summary>
		private void Paso_1_1_2_SiguienteCandidato()
		{
			Paso_1_1_2_ActualizarFlags();
			// The caption set in Paso_1_1_2_b_Actualizar tells whether this is the last candidate.
			if(btn_1_1_2_SigCandidato.Text != "Finalizar")
			{
				i_1_1_2_Candidata++;
				Paso_1_1_2_b_Actualizar();
			}
			else
			{
				// On finishing, only candidates with at least one flag set (byte > 0) become
				// classes. Names already in the model are skipped. b_1_1_2_Propiedades is indexed
				// by list position, so it must hold an entry for every candidate.
				for(int i=0; i<lv_1_1_2_Candidatas.Items.Count; i++)
				{
					if(b_1_1_2_Propiedades[i] > 0 && !pProyecto.Modelo_Dominio.ExisteClase(lv_1_1_2_Candidatas.Items[i].Text))
					{
						int clID = pProyecto.Modelo_Dominio.ClaseNueva(lv_1_1_2_Candidatas.Items[i].Text, 0);
						// A new class gets the default size, is fitted to its content when the
						// bDAjustar setting is on, and then is given a free position by Diagrama.
						pProyecto.Modelo_Dominio.Clases[clID].Apariencia.setTam(CTE.TM_X, CTE.TM_Y);
						if(Global.cConfig.bDAjustar)
						{
							Diagrama.AjustarTamClase(pProyecto, clID);
						}
						int x, y;
						Diagrama.CalcularPosicionNuevaClase(pProyecto, out x, out y);
						pProyecto.Modelo_Dominio.Clases[clID].Apariencia.setPos(x, y);
					}
				}
				// Refreshes the other views and then moves the wizard to its next step.
				ActualizacionVistas.Invoke();
				BotonSiguiente();
			}
		}

		/// <summary>
		/// Saves the flags before stepping back. The index cannot go below 0 because the back
		/// button is disabled on the first candidate.
		/// </summary>
		private void Paso_1_1_2_AnteriorCandidato()
		{
			Paso_1_1_2_ActualizarFlags();
			i_1_1_2_Candidata--;
			Paso_1_1_2_b_Actualizar();
		}

		/// <summary>
		/// Writes the six boxes into the current candidate's byte. A checked box ORs in bit 2^i. An
		/// unchecked box ANDs with 0xFF minus that bit. For example, byte 7 with box 1 unchecked
		/// gives 7 &amp; 0xFD = 5. Bits 6 and 7 are never touched.
		/// </summary>
		private void Paso_1_1_2_ActualizarFlags()
		{
			for(int i=0; i<6; i++)
			{
				if(clb_1_1_2_Propiedades.GetItemChecked(i))
				{
					b_1_1_2_Propiedades[i_1_1_2_Candidata] = (byte)(b_1_1_2_Propiedades[i_1_1_2_Candidata] | (int)Math.Pow(2, i));
				}
				else
				{
					b_1_1_2_Propiedades[i_1_1_2_Candidata] = (byte)(b_1_1_2_Propiedades[i_1_1_2_Candidata] & (0xFF - (int)Math.Pow(2, i)));
				}
			}
		}

		/// <summary>
		/// Both combos list every class in index order, so their SelectedIndex values are class
		/// indexes.
		/// </summary>
		private void Paso_1_2_RellenarCombos()
		{
			cb_1_2_2_ParejaA.Items.Clear();
			cb_1_2_2_ParejaB.Items.Clear();
			int n = pProyecto.Modelo_Dominio.getNumClases();
			for(int i=0; i<n; i++)
			{
				cb_1_2_2_ParejaA.Items.Add(pProyecto.Modelo_Dominio.Clases[i].getNombre());
				cb_1_2_2_ParejaB.Items.Add(pProyecto.Modelo_Dominio.Clases[i].getNombre());
			}
		}

		private void Paso_1_2_Actualizar()
		{
			int n = pProyecto.Modelo_Dominio.getNumClases();
			// The pair indexes can be left over from a larger class list, or A can step back past
			// the first class, so they are reset to 0 when they fall outside the current count.
			if(i_1_2_ClaseA >= n || i_1_2_ClaseA < 0)
			{
				i_1_2_ClaseA = 0;
			}
			// B is only checked against the upper bound. Paso_1_2_AnteriorPareja always sets B to
			// n-1 before it could go negative.
			if(i_1_2_ClaseB >= n)
			{
				i_1_2_ClaseB = 0;
			}
			cb_1_2_2_ParejaA.SelectedIndex = i_1_2_ClaseA;
			cb_1_2_2_ParejaB.SelectedIndex = i_1_2_ClaseB;
			// Builds the sentence as class A's name, the association phrase for type i_1_2_Actual,
			// and class B's name.
			lbl_1_2_2_Asociacion.Text = pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseA].getNombre() + " " + s_1_2_Asociaciones[i_1_2_Actual] + " " + pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseB].getNombre();
			lbl_1_2_2_Ejemplo.Text = "(Ejemplo: " + s_1_2_Ejemplos[i_1_2_Actual] + ")";
			// Each refresh resets the association-class box and replaces the description with the
			// trimmed phrase. Any edits are lost when the type or pair changes.
			cb_1_2_ClaseAsociacion.Checked = false;
			tb_1_2_2_Descripcion.Text = s_1_2_Asociaciones[i_1_2_Actual].Trim();
			btn_1_2_2_AnteriorTipo.Enabled = true;
			btn_1_2_2_SiguienteTipo.Enabled = true;
			if(i_1_2_Actual == 0)
			{
				btn_1_2_2_AnteriorTipo.Enabled = false;
			}
			if(i_1_2_Actual == CTE_1_2_NUMASOCIACIONES - 1)
			{
				btn_1_2_2_SiguienteTipo.Enabled = false;
			}
			// (0,0) is the first pair and (n-1,n-1) is the last, so the pair buttons are disabled
			// there.
			if(i_1_2_ClaseA == 0 && i_1_2_ClaseB == 0)
			{
				btn_1_2_2_AnteriorPareja.Enabled = false;
			}
			else
			{
				btn_1_2_2_AnteriorPareja.Enabled = true;
			}
			if(i_1_2_ClaseA == n - 1 && i_1_2_ClaseB == i_1_2_ClaseA)
			{
				btn_1_2_2_SiguientePareja.Enabled = false;
			}
			else
			{
				btn_1_2_2_SiguientePareja.Enabled = true;
			}
			// A pair of a class with itself cannot be swapped, so inversion is disabled.
			if(i_1_2_ClaseA == i_1_2_ClaseB)
			{
				btn_1_2_2_InvertirPareja.Enabled = false;
			}
			else
			{
				btn_1_2_2_InvertirPareja.Enabled = true;
			}
		}

		/// <summary>
		/// The type index relies on Paso_1_2_Actualizar disabling the arrow at each end to stay
		/// within 0..CTE_1_2_NUMASOCIACIONES-1.
		/// </summary>
		private void Paso_1_2_AnteriorTipo()
		{
			i_1_2_Actual--;
			Paso_1_2_Actualizar();
		}

		private void Paso_1_2_SiguienteTipo()
		{
			i_1_2_Actual++;
			Paso_1_2_Actualizar();
		}

		/// <summary>
		/// The combo index is taken as the class index because of the fill order in
		/// Paso_1_2_RellenarCombos.
		/// </summary>
		private void Paso_1_2_SeleccionParejaA()
		{
			i_1_2_ClaseA = cb_1_2_2_ParejaA.SelectedIndex;
			Paso_1_2_Actualizar();
		}

		private void Paso_1_2_SeleccionParejaB()
		{
			i_1_2_ClaseB = cb_1_2_2_ParejaB.SelectedIndex;
			Paso_1_2_Actualizar();
		}

		/// <summary>
		/// Adds a relation from class A to class B using the current type, description,
		/// multiplicities and direction.
		/// </summary>
		private void Paso_1_2_EstablecerAsociacion()
		{
			int reID, clID, tipo;
			int x1, y1, x2, y2;
			bool subset = false;
			int yaHayAsoc = pProyecto.Modelo_Dominio.getIDRelacion(i_1_2_ClaseA, i_1_2_ClaseB);
			// A second relation between the same classes is refused if the first is already a
			// subset, is not a plain association, or if an association class is requested.
			// Refusing moves on to the next pair. Otherwise the user chooses: Cancel aborts, Yes
			// makes the new relation a subset of the existing one, and No adds an independent
			// association.
			if(yaHayAsoc > -1)
			{
				if(pProyecto.Modelo_Dominio.getSubset(yaHayAsoc) > -1 || cb_1_2_ClaseAsociacion.Checked ||
					pProyecto.Modelo_Dominio.Relaciones[yaHayAsoc].getTipo() != CTE.RL_ASOCIACION)
				{
					MessageBox.Show("Las clases '" + pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseA].getNombre() + "' y '" + pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseB].getNombre() +
						"' ya están relacionadas. Las características de la relación pueden ser modificadas desde la vista Propiedades", "Identificar asociaciones", MessageBoxButtons.OK, MessageBoxIcon.Information);
					Paso_1_2_SiguientePareja();
					return;
				}
				else
				{
					DialogResult rq = MessageBox.Show("Las clases '" + pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseA].getNombre() + "' y '" + pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseB].getNombre() +
						"' ya están relacionadas. ¿La nueva relación será un subset de la primera?", "Identificar asociaciones", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if(rq == DialogResult.Cancel)
					{
						return;
					}
					if(rq == DialogResult.Yes)
					{
						subset = true;
					}
				}
			}
			// Both multiplicity texts are validated before anything is created. A failure focuses
			// the bad field and leaves the model unchanged.
			if(!Utiles.MultiplicidadValida(cb_1_2_2_MultA.Text))
			{
				MessageBox.Show("El valor de la multiplicidad en el lado origen no es válido", "Identificación de asociaciones", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cb_1_2_2_MultA.Focus();
				return;
			}
			if(!Utiles.MultiplicidadValida(cb_1_2_2_MultB.Text))
			{
				MessageBox.Show("El valor de la multiplicidad en el lado destino no es válido", "Identificación de asociaciones", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cb_1_2_2_MultB.Focus();
				return;
			}
			tipo = CTE.RL_ASOCIACION;
			if(cb_1_2_ClaseAsociacion.Checked)
			{
				tipo = CTE.RL_CLASEASOCIACION;
			}
			reID = pProyecto.Modelo_Dominio.RelacionNueva(i_1_2_ClaseA, i_1_2_ClaseB, tipo, tb_1_2_2_Descripcion.Text, cb_1_2_2_MultA.Text, cb_1_2_2_MultB.Text);
			pProyecto.Modelo_Dominio.Relaciones[reID].setUnidireccional(cb_1_2_2_Unidireccional.Checked);
			// The relation's appearance gets the full int range for width and height. The
			// association class created below gets the TM_* minimum and maximum instead.
			pProyecto.Modelo_Dominio.Relaciones[reID].Apariencia.setLimitesAncho(int.MinValue, int.MaxValue);
			pProyecto.Modelo_Dominio.Relaciones[reID].Apariencia.setLimitesAlto(int.MinValue, int.MaxValue);
			if(pProyecto.Modelo_Dominio.Relaciones[reID].getReflexiva())
			{
				Diagrama.AlinearRelacionReflexiva(pProyecto, reID);
			}
			// A subset takes its multiplicities and direction from the existing relation and has
			// an empty description. This overrides the values just passed to RelacionNueva and the
			// Unidireccional box.
			if(subset)
			{
				pProyecto.Modelo_Dominio.Relaciones[reID].setSubset(yaHayAsoc);
				pProyecto.Modelo_Dominio.Relaciones[reID].setDescripcion("");
				pProyecto.Modelo_Dominio.Relaciones[reID].setMultiplicidad(pProyecto.Modelo_Dominio.Relaciones[yaHayAsoc].getMultiplicidadA(),
					pProyecto.Modelo_Dominio.Relaciones[yaHayAsoc].getMultiplicidadB());
				pProyecto.Modelo_Dominio.Relaciones[reID].setUnidireccional(pProyecto.Modelo_Dominio.Relaciones[yaHayAsoc].getUnidireccional());
			}
			// Places the association class at the midpoint of A and B, shifted 150 across the main
			// direction of the line. For A at (100,100) and B at (500,200), the midpoint is
			// (300,150). dx=400 is greater than dy=100, so y becomes 300.
			if(tipo == CTE.RL_CLASEASOCIACION)
			{
				x1 = (pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseA].Apariencia.getPosX() + pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseB].Apariencia.getPosX()) / 2;
				y1 = (pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseA].Apariencia.getPosY() + pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseB].Apariencia.getPosY()) / 2;
				x2 = pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseB].Apariencia.getPosX() - pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseA].Apariencia.getPosX();
				y2 = pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseB].Apariencia.getPosY() - pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseA].Apariencia.getPosY();
				if(Math.Abs(x2) > Math.Abs(y2))
				{
					y1 += 150;
				}
				else
				{
					x1 += 150;
				}
				// The class is named "A_B" from the two class names. setAsociacion links it to the
				// relation, and getAsociacion() > -1 elsewhere marks it as an association class.
				clID = pProyecto.Modelo_Dominio.ClaseNueva(pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseA].getNombre() + "_" + pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseB].getNombre(), 0);
				pProyecto.Modelo_Dominio.Clases[clID].setAsociacion(reID);
				pProyecto.Modelo_Dominio.Clases[clID].Apariencia.setPos(x1, y1);
				pProyecto.Modelo_Dominio.Clases[clID].Apariencia.setTam(CTE.TM_X, CTE.TM_Y);
				if(Global.cConfig.bDAjustar)
				{
					Diagrama.AjustarTamClase(pProyecto, clID);
				}
				pProyecto.Modelo_Dominio.Clases[clID].Apariencia.setLimitesAncho(CTE.TM_X_MINIMO, CTE.TM_X_MAXIMO);
				pProyecto.Modelo_Dominio.Clases[clID].Apariencia.setLimitesAlto(CTE.TM_Y_MINIMO, CTE.TM_Y_MAXIMO);
			}
			// The relation line is computed last, after any association class has been placed.
			Diagrama.CalcularLineaRelacion(pProyecto, reID);
			ActualizacionVistas.Invoke();
		}

		/// <summary>
		/// Advances B, skipping association classes. When B runs past the last class, A advances
		/// the same way and B restarts at 0. For example, with n=3, A=0 and B=2, the result is A=1
		/// and B=0. If A passes the end, Paso_1_2_Actualizar wraps it to 0. The type list restarts
		/// at its first entry.
		/// </summary>
		private void Paso_1_2_SiguientePareja()
		{
			int n = pProyecto.Modelo_Dominio.getNumClases();
			do
			{
				i_1_2_ClaseB++;
			}
			while(i_1_2_ClaseB < n && pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseB].getAsociacion() > -1);
			if(i_1_2_ClaseB == n)
			{
				do
				{
					i_1_2_ClaseA++;
				}
				while(i_1_2_ClaseA < n && pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseA].getAsociacion() > -1);
				i_1_2_ClaseB = 0;
			}
			i_1_2_Actual = 0;
			Paso_1_2_Actualizar();
		}

		/// <summary>
		/// Mirror of Paso_1_2_SiguientePareja. With n=3, A=1 and B=0, B drops below 0, so A becomes
		/// 0 and B becomes 2.
		/// </summary>
		private void Paso_1_2_AnteriorPareja()
		{
			int n = pProyecto.Modelo_Dominio.getNumClases();
			do
			{
				i_1_2_ClaseB--;
			}
			while(i_1_2_ClaseB >= 0 && pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseB].getAsociacion() > -1);
			if(i_1_2_ClaseB < 0)
			{
				do
				{
					i_1_2_ClaseA--;
				}
				while(i_1_2_ClaseA >= 0 && pProyecto.Modelo_Dominio.Clases[i_1_2_ClaseA].getAsociacion() > -1);
				i_1_2_ClaseB = n - 1;
			}
			i_1_2_Actual = 0;
			Paso_1_2_Actualizar();
		}

		/// <summary>
		/// Swaps the two ends so the relation's source and target are reversed.
		/// </summary>
		private void Paso_1_2_InvertirPareja()
		{
			int aux = i_1_2_ClaseA;
			i_1_2_ClaseA = i_1_2_ClaseB;
			i_1_2_ClaseB = aux;
			Paso_1_2_Actualizar();
		}

		/// <summary>
		/// Class names are added in index order so the combo index is a class index.
		/// </summary>
		private void Paso_1_3_RellenarCombo()
		{
			int n = pProyecto.Modelo_Dominio.getNumClases();
			cb_1_3_Clase.Items.Clear();
			for(int i=0; i<n; i++)
			{
				cb_1_3_Clase.Items.Add(pProyecto.Modelo_Dominio.Clases[i].getNombre());
			}
		}

		/// <summary>
		/// The same text box feeds both the attribute and the class button, so both need non-empty
		/// text.
		/// </summary>
		private void Paso_1_3_CambioTexto()
		{
			if(tb_1_3_Atributo.Text == "")
			{
				btn_1_3_Atributo.Enabled = false;
				btn_1_3_Clase.Enabled = false;
			}
			else
			{
				btn_1_3_Atributo.Enabled = true;
				btn_1_3_Clase.Enabled = true;
			}
		}

		/// <summary>
		/// Adds the attribute to class i_1_3_Clase using the chosen visibility and type indexes. An
		/// existing name is ignored without a message. The class is refitted when bDAjustar is on.
		/// </summary>
		private void Paso_1_3_AddAtributo()
		{
			tb_1_3_Atributo.Text = Utiles.Formatear(tb_1_3_Atributo.Text);
			if(!pProyecto.Modelo_Dominio.Clases[i_1_3_Clase].ExisteAtributo(tb_1_3_Atributo.Text))
			{
				pProyecto.Modelo_Dominio.Clases[i_1_3_Clase].AtributoNuevo(tb_1_3_Atributo.Text, cb_1_3_Visibilidad.SelectedIndex, cb_1_3_Tipo.SelectedIndex);
				if(Global.cConfig.bDAjustar)
				{
					Diagrama.AjustarTamClase(pProyecto, i_1_3_Clase);
				}
				ActualizacionVistas.Invoke();
			}
			tb_1_3_Atributo.Text = "";
			tb_1_3_Atributo.Focus();
		}

		/// <summary>
		/// Creates a class from the same text box, with default size and a free position. An
		/// existing name is ignored without a message.
		/// </summary>
		private void Paso_1_3_AddClase()
		{
			tb_1_3_Atributo.Text = Utiles.Formatear(tb_1_3_Atributo.Text);
			if(!pProyecto.Modelo_Dominio.ExisteClase(tb_1_3_Atributo.Text))
			{
				int clID = pProyecto.Modelo_Dominio.ClaseNueva(tb_1_3_Atributo.Text, 0);
				pProyecto.Modelo_Dominio.Clases[clID].Apariencia.setTam(CTE.TM_X, CTE.TM_Y);
				if(Global.cConfig.bDAjustar)
				{
					Diagrama.AjustarTamClase(pProyecto, clID);
				}
				int x, y;
				Diagrama.CalcularPosicionNuevaClase(pProyecto, out x, out y);
				pProyecto.Modelo_Dominio.Clases[clID].Apariencia.setPos(x, y);
				ActualizacionVistas.Invoke();
			}
			tb_1_3_Atributo.Text = "";
			tb_1_3_Atributo.Focus();
		}

		private void Paso_1_3_Anterior()
		{
			i_1_3_Clase--;
			Paso_1_3_Actualizar();
		}

		private void Paso_1_3_Siguiente()
		{
			i_1_3_Clase++;
			Paso_1_3_Actualizar();
		}

		private void Paso_1_3_Seleccion()
		{
			i_1_3_Clase = cb_1_3_Clase.SelectedIndex;
			Paso_1_3_Actualizar();
		}

		/// <summary>
		/// Wraps the class index to 0 when it is past the end. Type index 0 and visibility index 1
		/// are restored as defaults for each class. The arrows are enabled by position.
		/// </summary>
		private void Paso_1_3_Actualizar()
		{
			if(i_1_3_Clase >= pProyecto.Modelo_Dominio.getNumClases())
			{
				i_1_3_Clase = 0;
			}
			cb_1_3_Clase.SelectedIndex = i_1_3_Clase;
			cb_1_3_Tipo.SelectedIndex = 0;
			cb_1_3_Visibilidad.SelectedIndex = 1;
			if(i_1_3_Clase > 0)
			{
				btn_1_3_Anterior.Enabled = true;
			}
			else
			{
				btn_1_3_Anterior.Enabled = false;
			}
			if(i_1_3_Clase < pProyecto.Modelo_Dominio.getNumClases() - 1)
			{
				btn_1_3_Siguiente.Enabled = true;
			}
			else
			{
				btn_1_3_Siguiente.Enabled = false;
			}
		}

		/// <summary>
		/// Creates a new subclass of the class chosen in the superclass combo. Association classes
		/// cannot be specialized. The relation runs from subclass to superclass. The combos are
		/// then refilled so the new class can be chosen.
		/// </summary>
		private void Paso_1_4_Nueva()
		{
			int clS = cb_1_4_Superclase.SelectedIndex;
			if(pProyecto.Modelo_Dominio.Clases[clS].getAsociacion() > -1)
			{
				MessageBox.Show("La clase '" + cb_1_4_Superclase.Text + "' no se puede especializar, pues es una clase asociación", "Especialización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if(!pProyecto.Modelo_Dominio.ExisteClase(tb_1_4_Subclase.Text))
			{
				int clSub = pProyecto.Modelo_Dominio.ClaseNueva(tb_1_4_Subclase.Text, 0);
				pProyecto.Modelo_Dominio.Clases[clSub].Apariencia.setTam(CTE.TM_X, CTE.TM_Y);
				if(Global.cConfig.bDAjustar)
				{
					Diagrama.AjustarTamClase(pProyecto, clSub);
				}
				int x, y;
				Diagrama.CalcularPosicionNuevaClase(pProyecto, out x, out y);
				pProyecto.Modelo_Dominio.Clases[clSub].Apariencia.setPos(x, y);
				int reID = pProyecto.Modelo_Dominio.RelacionNueva(clSub, clS, CTE.RL_GENERALIZACION);
				Diagrama.CalcularLineaRelacion(pProyecto, reID);
				ActualizacionVistas.Invoke();
				Paso_1_4_b_Actualizar();
			}
			else
			{
				MessageBox.Show("La clase '" + tb_1_4_Subclase.Text + "' ya existe en el modelo actual. En ese caso puede utilizarse la opción 'Existente', seleccionando previamente la clase deseada", "Especialización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Links two existing classes chosen by combo index. Either side being an association
		/// class, or both being the same class, is refused with a warning.
		/// </summary>
		private void Paso_1_4_Existente()
		{
			int clS = cb_1_4_Superclase.SelectedIndex;
			if(pProyecto.Modelo_Dominio.Clases[clS].getAsociacion() > -1)
			{
				MessageBox.Show("La clase '" + cb_1_4_Superclase.Text + "' no se puede especializar, pues es una clase asociación", "Especialización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int clSub = cb_1_4_Subclase.SelectedIndex;
			if(pProyecto.Modelo_Dominio.Clases[clSub].getAsociacion() > -1)
			{
				MessageBox.Show("La clase '" + cb_1_4_Subclase.Text + "' no se puede generalizar, pues es una clase asociación", "Especialización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if ( clS==clSub )
			{
				MessageBox.Show("No es posible establecer una relación reflexiva de generalización/especialización", "Especialización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int reID = pProyecto.Modelo_Dominio.RelacionNueva(clSub, clS, CTE.RL_GENERALIZACION);
			Diagrama.CalcularLineaRelacion(pProyecto, reID);
			ActualizacionVistas.Invoke();
		}

		/// <summary>
		/// The new-subclass button needs a name.
		/// </summary>
		private void Paso_1_4_CambioTextoSubclase()
		{
			if(tb_1_4_Subclase.Text == "")
			{
				btn_1_4_Nueva.Enabled = false;
			}
			else
			{
				btn_1_4_Nueva.Enabled = true;
			}
		}

		/// <summary>
		/// The hierarchy button needs a superclass name.
		/// </summary>
		private void Paso_1_4_CambioTextoSuperclase()
		{
			if(tb_1_4_Superclase.Text == "")
			{
				btn_1_4_Establecer.Enabled = false;
			}
			else
			{
				btn_1_4_Establecer.Enabled = true;
			}
		}

		/// <summary>
		/// Image 1 marks selected subclasses and image 0 marks the rest, so the icons follow the
		/// selection.
		/// </summary>
		private void Paso_1_4_SeleccionSubclase()
		{
			for(int i=0; i<lv_1_4_Subclases.Items.Count; i++)
			{
				if(lv_1_4_Subclases.Items[i].Selected)
				{
					lv_1_4_Subclases.Items[i].ImageIndex = 1;
				}
				else
				{
					lv_1_4_Subclases.Items[i].ImageIndex = 0;
				}
			}
		}

		/// <summary>
		/// Uses or creates the superclass named in the text box, then links each selected list item
		/// to it as a subclass.
		/// </summary>
		private void Paso_1_4_EstablecerJerarquia()
		{
			int clS, clSub, reID;
			if(!pProyecto.Modelo_Dominio.ExisteClase(tb_1_4_Superclase.Text))
			{
				clS = pProyecto.Modelo_Dominio.ClaseNueva(tb_1_4_Superclase.Text, 0);
				pProyecto.Modelo_Dominio.Clases[clS].Apariencia.setTam(CTE.TM_X, CTE.TM_Y);
				if(Global.cConfig.bDAjustar)
				{
					Diagrama.AjustarTamClase(pProyecto, clS);
				}
				int x, y;
				Diagrama.CalcularPosicionNuevaClase(pProyecto, out x, out y);
				pProyecto.Modelo_Dominio.Clases[clS].Apariencia.setPos(x, y);
			}
			else
			{
				clS = pProyecto.Modelo_Dominio.getClaseID(tb_1_4_Superclase.Text);
				// An existing class is reused only after confirmation. Answering No keeps the
				// input and returns focus.
				if(MessageBox.Show("La clase '" + pProyecto.Modelo_Dominio.Clases[clS].getNombre() + "' ya existe en el modelo actual. ¿Utilizarla como superclase?", "Generalización",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					tb_1_4_Superclase.Focus();
					return;
				}
			}
			// The abstract flag is only ever set here, never cleared.
			if(cb_1_4_Abstracta.Checked)
			{
				pProyecto.Modelo_Dominio.Clases[clS].setAbstracta(true);
			}
			for(int i=0; i<lv_1_4_Subclases.SelectedItems.Count; i++)
			{
				// The item Index is used as the class index because Paso_1_4_c_Actualizar fills
				// the list in class order. The superclass itself is skipped, and association
				// classes are skipped with a warning.
				clSub = lv_1_4_Subclases.SelectedItems[i].Index;
				if(clSub != clS)
				{
					if(pProyecto.Modelo_Dominio.Clases[clSub].getAsociacion() > -1)
					{
						MessageBox.Show("La clase '" + lv_1_4_Subclases.SelectedItems[i].Text + "' es una clase asociación, y por tanto no podrá participar en la generalización",
							"Generalización", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{
						reID = pProyecto.Modelo_Dominio.RelacionNueva(clSub, clS, CTE.RL_GENERALIZACION);
						Diagrama.CalcularLineaRelacion(pProyecto, reID);
					}
				}
			}
			tb_1_4_Superclase.Text = "";
			cb_1_4_Abstracta.Checked = false;
			ActualizacionVistas.Invoke();
		}

		/// <summary>
		/// Refills both combos from the model and selects the first class in each.
		/// </summary>
		private void Paso_1_4_b_Actualizar()
		{
			cb_1_4_Superclase.Items.Clear();
			cb_1_4_Subclase.Items.Clear();
			for(int i=0; i<pProyecto.Modelo_Dominio.getNumClases(); i++)
			{
				cb_1_4_Superclase.Items.Add(pProyecto.Modelo_Dominio.Clases[i].getNombre());
				cb_1_4_Subclase.Items.Add(pProyecto.Modelo_Dominio.Clases[i].getNombre());
			}
			cb_1_4_Superclase.SelectedIndex = 0;
			cb_1_4_Subclase.SelectedIndex = 0;
			tb_1_4_Subclase.Text = "";
			cb_1_4_Superclase.Focus();
		}

		/// <summary>
		/// Rebuilds the subclass list in class order with every item shown as unselected (image 0).
		/// </summary>
		private void Paso_1_4_c_Actualizar()
		{
			lv_1_4_Subclases.Items.Clear();
			for(int i=0; i<pProyecto.Modelo_Dominio.getNumClases(); i++)
			{
				lv_1_4_Subclases.Items.Add(pProyecto.Modelo_Dominio.Clases[i].getNombre());
				lv_1_4_Subclases.Items[i].ImageIndex = 0;
			}
			tb_1_4_Superclase.Focus();
		}

		/// <summary>
		/// Fills the whole and part combos, selects the first class in each, and starts at case 0.
		/// </summary>
		private void Paso_1_5_Inicializar()
		{
			cb_1_5_Todo.Items.Clear();
			cb_1_5_Partes.Items.Clear();
			for(int i=0; i<pProyecto.Modelo_Dominio.getNumClases(); i++)
			{
				cb_1_5_Todo.Items.Add(pProyecto.Modelo_Dominio.Clases[i].getNombre());
				cb_1_5_Partes.Items.Add(pProyecto.Modelo_Dominio.Clases[i].getNombre());
			}
			cb_1_5_Todo.SelectedIndex = 0;
			cb_1_5_Partes.SelectedIndex = 0;
			i_1_5_Actual = 0;
			Paso_1_5_Actualizar();
		}

		/// <summary>
		/// Shows the description and example for case i_1_5_Actual. The arrows are disabled at each
		/// end. Aggregation is re-selected for every case.
		/// </summary>
		private void Paso_1_5_Actualizar()
		{
			cb_1_5_Caso.SelectedIndex = i_1_5_Actual;
			lbl_1_5_Descripcion.Text = s_1_5_Descripciones[i_1_5_Actual];
			lbl_1_5_Ejemplo.Text = "Ejemplo: " + s_1_5_Ejemplos[i_1_5_Actual];
			if(i_1_5_Actual == CTE_1_5_NUMCASOS - 1)
			{
				btn_1_5_Siguiente.Enabled = false;
			}
			else
			{
				btn_1_5_Siguiente.Enabled = true;
			}
			if(i_1_5_Actual == 0)
			{
				btn_1_5_Anterior.Enabled = false;
			}
			else
			{
				btn_1_5_Anterior.Enabled = true;
			}
			rb_1_5_Agregacion.Checked = true;
		}

		private void Paso_1_5_Seleccion()
		{
			// The case combo's index is the case index.
			i_1_5_Actual = cb_1_5_Caso.SelectedIndex;
			Paso_1_5_Actualizar();
		}

		private void Paso_1_5_SiguienteCaso()
		{
			// Stays in range because the next arrow is disabled on the last case.
			i_1_5_Actual++;
			Paso_1_5_Actualizar();
		}

		private void Paso_1_5_AnteriorCaso()
		{
			// Stays in range because the back arrow is disabled on case 0.
			i_1_5_Actual--;
			Paso_1_5_Actualizar();
		}
	}
}
