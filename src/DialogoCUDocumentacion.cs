/*
 * Edits a use case's numbered step list, which lives in the use case as RTF. The constructor loads
 * that RTF into rtbDoc, and Cargar parses it into the pPasos array, counted by iNumPasos. The
 * operation radios (add, insert, edit, delete) run SeleccionAccion, which fills cbPaso; the type
 * radios run SeleccionTipo, which sets up the text boxes. btnAccion runs Accion, which changes the
 * array and then calls ActualizarSecuencia to rebuild and colour the whole text. Only Guardar
 * writes the RTF back to the use case.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SET
{
	public partial class DialogoCUDocumentacion:Form
	{
		/// <summary>
		/// One step. For conditions and loops, sDescripcion holds both parts as "condition\n
		/// -&gt; action"; Cargar and SeleccionPaso split it on that separator.
		/// </summary>
		struct Paso
		{
			public string sDescripcion;
			public TipoPaso tpTipo;
		}
		enum TipoPaso
		{
			Accion=0,
			Condicion=1,
			BucleMientras=2,
			BuclePara=3
		}

		/// <summary>
		/// The use case being edited; it is read in the constructor and written only by Guardar.
		/// </summary>
		private CasoUso cuCasoUso;

		/// <summary>
		/// Fixed capacity of 200. Only the first iNumPasos entries hold steps, and Accion refuses
		/// to add or insert once the count reaches 200.
		/// </summary>
		private Paso[] pPasos;
		private int iNumPasos;
		
		/// <summary>
		/// The order of steps matters. rtbDoc must hold the RTF before Cargar parses its text.
		/// Checking rbNuevo comes last, so the CheckedChanged handler runs SeleccionAccion with the
		/// parsed step count already known.
		/// </summary>
		public DialogoCUDocumentacion(ModeloCasosUso mModelo,int iIDCasoUso)
		{
			InitializeComponent();
			 
			cuCasoUso=mModelo.CasosUso[iIDCasoUso];
			
			Text="Caso de uso '"+cuCasoUso.getNombre()+"' - Documentación";

			rtbDoc.Rtf=cuCasoUso.getDocumentacion();
			
			pPasos=new Paso[200];
			Cargar();
			
			rbNuevo.Checked=true;
		}

		void btnGuardar_Click(object sender, EventArgs e)
		{
			Guardar();
		}

		void btnCancelar_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Shared by all four operation radios. CheckedChanged fires for the radio being cleared as
		/// well as the one being set, so SeleccionAccion runs twice on each switch.
		/// </summary>
		void rbNuevo_CheckedChanged(object sender, EventArgs e)
		{
			SeleccionAccion();
		}
		/// <summary>
		/// Also fires when SeleccionAccion or SeleccionPaso set a type radio from code.
		/// </summary>
		void rbAccion_CheckedChanged(object sender, EventArgs e)
		{
			SeleccionTipo();
		}
		void cbPaso_SelectedIndexChanged(object sender, EventArgs e)
		{
			SeleccionPaso();
		}
		void btnAccion_Click(object sender, EventArgs e)
		{
			Accion();
		}
		
		void Guardar()
		{
			cuCasoUso.setDocumentacion(rtbDoc.Rtf);
		}
		/// <summary>
		/// Looks for "1.", "2.", and so on, in order. Each step runs from its own number up to one
		/// character before the next step's number. The last step runs to the end of the text.
		/// </summary>
		void Cargar()
		{
			iNumPasos=0;

			// An empty document leaves zero steps.
			if(rtbDoc.Text=="")
				return;
			
			bool bSalirDelBucle=false;
			int iPosInicio,iPosFin;
			string sStrPaso;
			
			while(!bSalirDelBucle)
			{
				// iNumPasos is raised before the search, so the early return below takes it back to
				// the steps actually parsed.
				iNumPasos++;
				
				iPosInicio=rtbDoc.Find(iNumPasos.ToString()+".");
				if(iPosInicio==-1)
				{
					iNumPasos--;
					return;
				}
				iPosFin=rtbDoc.Find((iNumPasos+1).ToString()+".");
				if(iPosFin==-1)
				{
					iPosFin=rtbDoc.Text.Length;
					bSalirDelBucle=true;
				}
				// For example, with text "\n1. A\n\n2. B\n", "1." is at 1 and "2." at 7.
				// Substring(1,5) gives "1. A\n", which becomes "A" once the prefix and newline are
				// removed. The last step takes Substring(7,4), giving "2. B".
				sStrPaso=rtbDoc.Text.Substring(iPosInicio,iPosFin-iPosInicio-1);
				// Skips the step's own "N. " however many digits N has.
				sStrPaso=sStrPaso.Substring(sStrPaso.IndexOf(".")+2);
				// Drops the newline left over from the blank line that ActualizarSecuencia puts
				// between steps.
				if(sStrPaso.Length>0 && sStrPaso[sStrPaso.Length-1]=='\n')
					sStrPaso=sStrPaso.Substring(0,sStrPaso.Length-1);

				pPasos[iNumPasos-1].sDescripcion=sStrPaso;
				
				// The type is taken from the leading keyword; only conditions and loops hold the
				// newline that joins their two parts, so an action whose text starts with "Si "
				// stays an action.
				if(sStrPaso.IndexOf("\n      -> ")==-1)
				{
					pPasos[iNumPasos-1].tpTipo=TipoPaso.Accion;
				}
				else if(sStrPaso.IndexOf("Si ")==0)
				{
					pPasos[iNumPasos-1].tpTipo=TipoPaso.Condicion;
				}
				else if(sStrPaso.IndexOf("Mientras ")==0)
				{
					pPasos[iNumPasos-1].tpTipo=TipoPaso.BucleMientras;
				}
				else if(sStrPaso.IndexOf("Para cada ")==0)
				{
					pPasos[iNumPasos-1].tpTipo=TipoPaso.BuclePara;
				}
				else
				{
					pPasos[iNumPasos-1].tpTipo=TipoPaso.Accion;
				}				
			}
			// Find selects each match it finds, so the selection is cleared here.
			rtbDoc.Select(0,0);
		}

		/// <summary>
		/// Rebuilds cbPaso for the chosen operation. Add offers only slot iNumPasos+1 and locks the
		/// combo. The other operations list 1 to iNumPasos, so with no steps the combo and button
		/// are disabled. Setting SelectedIndex raises cbPaso_SelectedIndexChanged, which for edit
		/// and delete loads the chosen step into the text boxes.
		/// </summary>
		void SeleccionAccion()
		{
			int i;

			cbPaso.Items.Clear();
			
			cbPaso.Enabled=true;
			pnlEdicion.Enabled=true;
			rbAccion.Checked=true;
			tbPaso1.Enabled=true;
			tbPaso2.Enabled=true;
			
			if(rbNuevo.Checked)
			{
				btnAccion.Text="Añadir paso";
				cbPaso.Items.Add(iNumPasos+1);
				cbPaso.Enabled=false;
				tbPaso1.Text="";
			}
			else if(rbInsertar.Checked)
			{
				btnAccion.Text="Insertar paso";
				for(i=1;i<=iNumPasos;i++)
					cbPaso.Items.Add(i);
				tbPaso1.Text="";
			}
			else if(rbEditar.Checked)
			{
				btnAccion.Text="Editar paso";
				for(i=1;i<=iNumPasos;i++)
					cbPaso.Items.Add(i);
				if(cbPaso.Items.Count>0)
					cbPaso.SelectedIndex=0;
			}
			else
			{
				btnAccion.Text="Suprimir paso";
				pnlEdicion.Enabled=false;
				tbPaso1.Enabled=false;
				tbPaso2.Enabled=false;
				for(i=1;i<=iNumPasos;i++)
					cbPaso.Items.Add(i);
				if(cbPaso.Items.Count>0)
					cbPaso.SelectedIndex=0;
			}

			if(cbPaso.Items.Count>0)
			{
				cbPaso.SelectedIndex=0;
				btnAccion.Enabled=true;
			}
			else
			{
				cbPaso.Enabled=false;
				btnAccion.Enabled=false;
			}
				
			// Edit and delete have just shown the chosen step, which SeleccionTipo would overwrite
			// with the placeholder text.
			if(!rbEditar.Checked && !rbSuprimir.Checked)
				SeleccionTipo();
		}

		/// <summary>
		/// Sets the labels and pre-fills the keyword followed by "...", selecting the dots so
		/// typing replaces them. For example, "Si ..." has length 6, so Select(3,3) covers "...".
		/// </summary>
		void SeleccionTipo()
		{
			if(rbAccion.Checked)
			{
				lblPaso1.Text="Descripción";
				lblPaso2.Visible=false;
				tbPaso2.Visible=false;
				// With no steps yet, the field offers an opening sentence for the first step.
				if(iNumPasos==0)
				{
					tbPaso1.Text="El caso de uso comienza cuando ...";
					tbPaso1.Select(tbPaso1.Text.Length-3,3);
				}
				else if(tbPaso1.Text=="Si ..." || tbPaso1.Text=="Mientras ..." || tbPaso1.Text=="Para cada ...")
					tbPaso1.Text="";
			}
			else if(rbCondicion.Checked)
			{
				lblPaso1.Text="Condición";
				tbPaso1.Text="Si ...";
				tbPaso1.Select(tbPaso1.Text.Length-3,3);
				lblPaso2.Text="Acción";
				tbPaso2.Text="";
				lblPaso2.Visible=true;
				tbPaso2.Visible=true;
			}
			else if(rbMientras.Checked)
			{
				lblPaso1.Text="Condición";
				tbPaso1.Text="Mientras ...";
				tbPaso1.Select(tbPaso1.Text.Length-3,3);
				lblPaso2.Text="Acción";
				tbPaso2.Text="";
				lblPaso2.Visible=true;
				tbPaso2.Visible=true;
			}
			else
			{
				lblPaso1.Text="Condición";
				tbPaso1.Text="Para cada ...";
				tbPaso1.Select(tbPaso1.Text.Length-3,3);
				lblPaso2.Text="Acción";
				tbPaso2.Text="";
				lblPaso2.Visible=true;
				tbPaso2.Visible=true;
			}
			
			tbPaso1.Focus();
		}

		/// <summary>
		/// Only acts in edit or delete mode. It splits a condition or loop into its two parts: "Si
		/// x\n      -&gt; y" gives "Si x" and "y".
		/// </summary>
		void SeleccionPaso()
		{
			if(!rbEditar.Checked && !rbSuprimir.Checked)
				return;
			if(cbPaso.Items.Count==0)
				return;
			
			int iPaso;
			// cbPaso lists 1-based numbers; subtracting 1 gives the array index.
			iPaso=int.Parse(cbPaso.Text)-1;
			
			string sStrPaso1;
			string sStrPaso2;

			if(pPasos[iPaso].tpTipo!=TipoPaso.Accion)
			{
				sStrPaso1=pPasos[iPaso].sDescripcion;
				
				sStrPaso2=sStrPaso1;
				
				sStrPaso1=sStrPaso1.Substring(0,sStrPaso1.IndexOf("\n"));
				sStrPaso2=sStrPaso2.Substring(sStrPaso2.IndexOf("-> ")+3);
			}
			else
			{
				sStrPaso1=pPasos[iPaso].sDescripcion;
				sStrPaso2="";
			}
			
			// The type radio is set before the text boxes are filled. Its change runs
			// SeleccionTipo, which writes placeholders that the two assignments below then
			// overwrite.
			switch(pPasos[iPaso].tpTipo)
			{
				case TipoPaso.Accion:
					rbAccion.Checked=true;
					break;
				case TipoPaso.Condicion:
					rbCondicion.Checked=true;
					break;
				case TipoPaso.BucleMientras:
					rbMientras.Checked=true;
					break;
				case TipoPaso.BuclePara:
					rbPara.Checked=true;
					break;
			}
			tbPaso1.Text=sStrPaso1;
			tbPaso2.Text=sStrPaso2;
		}

		/// <summary>
		/// Reads the target index from cbPaso and passes both texts through Utiles.Formatear. It
		/// then changes the array, refreshes the operation controls with the new count and redraws
		/// the text.
		/// </summary>
		void Accion()
		{
			int i;
			int iNumPaso;
			
			iNumPaso=int.Parse(cbPaso.Text)-1;

			tbPaso1.Text=Utiles.Formatear(tbPaso1.Text);
			tbPaso2.Text=Utiles.Formatear(tbPaso2.Text);
			
			if(rbNuevo.Checked)
			{
				// 200 is the length of pPasos.
				if(iNumPasos==200)
				{
					MessageBox.Show("Se ha alcanzado el número máximo de pasos soportado","Documentación de casos de uso",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}
			
				// In add mode the combo holds iNumPasos+1, so the new step lands at index
				// iNumPasos.
				AsignarValorPaso(iNumPaso);
				
				iNumPasos++;
			}
			else if(rbInsertar.Checked)
			{
				if(iNumPasos==200)
				{
					MessageBox.Show("Se ha alcanzado el número máximo de pasos soportado","Documentación de casos de uso",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}
				
				// Shifts from the end downward so no entry is overwritten before it is copied. For
				// example, with 3 steps and an insert at step 2, pPasos[3]=pPasos[2], then
				// pPasos[2]=pPasos[1], then index 1 is written.
				for(i=iNumPasos;i>iNumPaso;i--)
					pPasos[i]=pPasos[i-1];
				
				AsignarValorPaso(iNumPaso);
				
				iNumPasos++;
			}
			else if(rbEditar.Checked)
			{
				AsignarValorPaso(iNumPaso);
			}
			else
			{
				// Closes the gap by moving each later step down one place.
				for(i=iNumPaso;i<iNumPasos-1;i++)
					pPasos[i]=pPasos[i+1];
				iNumPasos--;
			}
			
			SeleccionAccion();

			ActualizarSecuencia();
			tbPaso1.Focus();
		}
		
		/// <summary>
		/// Writes the form into a step. It joins the two parts with the "\n      -&gt; " separator
		/// that Cargar and SeleccionPaso depend on.
		/// </summary>
		void AsignarValorPaso(int iPaso)
		{
			if(rbAccion.Checked)
			{
				pPasos[iPaso].sDescripcion=tbPaso1.Text;
				pPasos[iPaso].tpTipo=TipoPaso.Accion;
			}
			else if(rbCondicion.Checked)
			{
				pPasos[iPaso].sDescripcion=tbPaso1.Text+"\n      -> "+tbPaso2.Text;
				pPasos[iPaso].tpTipo=TipoPaso.Condicion;
			}
			else if(rbMientras.Checked)
			{
				pPasos[iPaso].sDescripcion=tbPaso1.Text+"\n      -> "+tbPaso2.Text;
				pPasos[iPaso].tpTipo=TipoPaso.BucleMientras;
			}
			else
			{
				pPasos[iPaso].sDescripcion=tbPaso1.Text+"\n      -> "+tbPaso2.Text;
				pPasos[iPaso].tpTipo=TipoPaso.BuclePara;
			}
		}

		/// <summary>
		/// Rewrites the whole text from pPasos, one "\nN. description\n" block per step. It then
		/// formats the step numbers, the quoted text and the keywords in place.
		/// </summary>
		void ActualizarSecuencia()
		{
			int i;
			string sNumPaso;
			int iPosCar=0;
			int iPosPal;
			bool bContinuar;
			
			Font fuTexto=new Font("Microsoft Sans Serif",10,FontStyle.Regular);
			Font fuNumeroPaso=new Font("Microsoft Sans Serif",10,FontStyle.Bold);
			Font fuPalabraClave=new Font("Microsoft Sans Serif",10,FontStyle.Bold);
			
			Color coTexto=Color.Black;
			Color coNumeroPaso=Color.Blue;
			Color coPalabraClave=Color.Red;
			
			rtbDoc.Clear();

			rtbDoc.Font=fuTexto;
			
			for(i=0;i<iNumPasos;i++)
			{
				rtbDoc.Text+="\n";
				
				// "##" prints i+1 as plain digits, e.g. 7 or 12.
				sNumPaso=(i+1).ToString("##")+". ";
				rtbDoc.Text+=sNumPaso;
				rtbDoc.Text+=pPasos[i].sDescripcion;
				
				rtbDoc.Text+="\n";
			}
			
			// Keywords and quotes are swapped for & and \u0001 markers in the plain text so they can
			// be found and formatted one at a time below; a typed % is not taken for a quote.
			rtbDoc.Text=rtbDoc.Text.Replace(" Si ","&Si&");
			rtbDoc.Text=rtbDoc.Text.Replace(" Mientras ","&Mientras&");
			rtbDoc.Text=rtbDoc.Text.Replace(" Para cada ","&Para cada&");
			rtbDoc.Text=rtbDoc.Text.Replace("'","\u0001");
			
			for(i=0;i<iNumPasos;i++)
			{
				sNumPaso=(i+1).ToString("##")+".";
				rtbDoc.SelectionStart=rtbDoc.Find(sNumPaso);
				rtbDoc.SelectionLength=sNumPaso.Length;
				rtbDoc.SelectionFont=fuNumeroPaso;
				rtbDoc.SelectionColor=coNumeroPaso;
			}
			
			// Each pass formats at most one quote pair and one of each keyword marker. Passes
			// repeat until one finds nothing left. Each marker is replaced by text of the same
			// length, e.g. "&Si&" by " Si ", so earlier positions stay valid.
			do
			{
				bContinuar=false;
				iPosCar=rtbDoc.Find("\u0001");
				if(iPosCar>-1)
				{
					bContinuar=true;
					
					rtbDoc.SelectionStart=iPosCar;
					rtbDoc.SelectionLength=1;
					// The opening marker is turned back into a quote before searching for the
					// closing one, so the next Find skips it.
					rtbDoc.SelectedText="'";
					
					int iPosFin=rtbDoc.Find("\u0001");
					// An opening quote with no match has already been restored and stays plain.
					// bContinuar is already true, so the loop runs again.
					if(iPosFin==-1)
					{
						rtbDoc.SelectionLength=0;
						continue;
					}
					
					rtbDoc.SelectionStart=iPosCar;
					// Covers both quotes: an opening quote at 10 and a closing one at 15 give
					// length 6.
					rtbDoc.SelectionLength=iPosFin-iPosCar+1;
						
					rtbDoc.SelectionFont=fuPalabraClave;
					rtbDoc.SelectionColor=coTexto;
					// Replaces only the closing marker and keeps bold on the quoted text between.
					rtbDoc.SelectedText=rtbDoc.SelectedText.Substring(0,rtbDoc.SelectedText.Length-1)+"'";
				}
				iPosPal=rtbDoc.Find("&Si&");
				if(iPosPal>-1)
				{
					bContinuar=true;
					rtbDoc.SelectionStart=iPosPal;
					rtbDoc.SelectionLength=4;
					rtbDoc.SelectionFont=fuPalabraClave;
					rtbDoc.SelectionColor=coPalabraClave;
					rtbDoc.SelectedText=" Si ";
				}
				iPosPal=rtbDoc.Find("&Mientras&");
				if(iPosPal>-1)
				{
					bContinuar=true;
					rtbDoc.SelectionStart=iPosPal;
					rtbDoc.SelectionLength=10;
					rtbDoc.SelectionFont=fuPalabraClave;
					rtbDoc.SelectionColor=coPalabraClave;
					rtbDoc.SelectedText=" Mientras ";
				}
				iPosPal=rtbDoc.Find("&Para cada&");
				if(iPosPal>-1)
				{
					bContinuar=true;
					rtbDoc.SelectionStart=iPosPal;
					rtbDoc.SelectionLength=11;
					rtbDoc.SelectionFont=fuPalabraClave;
					rtbDoc.SelectionColor=coPalabraClave;
					rtbDoc.SelectedText=" Para cada ";
				}
			}while(bContinuar);
			
			// Moves the caret to the end and scrolls so the last step is visible.
			rtbDoc.SelectionStart=rtbDoc.Text.Length;
			rtbDoc.ScrollToCaret();
		}
	}
}
