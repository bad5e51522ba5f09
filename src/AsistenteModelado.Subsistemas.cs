/*
 * Groups use cases, and the actors linked to them, into a named subsystem package of the use case
 * model. The refresh method fills three controls: the use case list, an actor list without repeats
 * whose Tag holds each actor's model index, and the subsystem combo box. When the use case
 * selection changes, linked actors get icon 3, and the move button is enabled only with a
 * selection and a typed name. The move step finds or creates the package, then assigns it to the
 * selected use cases by row position and to icon-3 actors through their Tag.
 */
using System.Windows.Forms;

namespace SET
{
    public partial class AsistenteModelado : System.Windows.Forms.Form
    {
        private void Paso_2_5_Actualizar()
        {
            // Every use case is added in model order with none skipped, so row i is model index i;
            // the selection and move steps rely on this.
            lv_2_5_CasosUso.Items.Clear();
            int i = 0;
            for (i = 0; i < pProyecto.Modelo_CasosUso.getNumCasosUso(); i++)
            {
                lv_2_5_CasosUso.Items.Add(pProyecto.Modelo_CasosUso.CasosUso[i].getNombre());
                lv_2_5_CasosUso.Items[i].ImageIndex = 4;
            }
            lv_2_5_Actores.Items.Clear();
            int iFila = 0;
            for (i = 0; i < pProyecto.Modelo_CasosUso.getNumActores(); i++)
            {
                if (pProyecto.Modelo_CasosUso.ActorRepetido(i) == false)
                {
                    lv_2_5_Actores.Items.Add(pProyecto.Modelo_CasosUso.Actores[i].getNombre());
                    // iFila counts only the rows actually added, because repeated actors are skipped,
                    // so list position and model index can differ.
                    lv_2_5_Actores.Items[iFila].ImageIndex = 2;
                    lv_2_5_Actores.Items[iFila].Tag = i;
                    iFila++;
                }
            }
            cb_2_5_Subsistema.Items.Clear();
            for (i = 0; i < pProyecto.Modelo_CasosUso.getNumPaquetes(); i++)
            {
                cb_2_5_Subsistema.Items.Add(pProyecto.Modelo_CasosUso.Paquetes[i].getNombre());
            }
            tb_2_5_Descripcion.Text = "";
            lv_2_5_CasosUso.Focus();
        }
        private void Paso_2_5_SeleccionCasosUso()
        {

            // All actors are first reset to icon 2, so an actor stays marked only while some
            // currently selected use case relates to it.
            for (int z = 0; z < lv_2_5_Actores.Items.Count; z++)
            {
                lv_2_5_Actores.Items[z].ImageIndex = 2;
            }
            for (int i = 0; i < lv_2_5_CasosUso.Items.Count; i++)
            {
                if (lv_2_5_CasosUso.Items[i].Selected == true)
                {
                    lv_2_5_CasosUso.Items[i].ImageIndex = 5;
                    for (int k = 0; k < pProyecto.Modelo_CasosUso.getNumActores(); k++)
                    {
                        // The row index i is passed as the use case index, which holds because use
                        // case rows mirror the model order.
                        if (pProyecto.Modelo_CasosUso.ExisteRelacion(CTE.EM_ACTOR, k, CTE.EM_CASOUSO, i) == true)
                        {
                            // Icon 3 marks an actor linked to a selected use case, and the move
                            // step picks actors by this icon. The lookup matches the whole name and
                            // returns the first matching row, so repeated actors all mark that row.
                            lv_2_5_Actores.FindItemWithText(pProyecto.Modelo_CasosUso.Actores[k].getNombre(), false, 0, false).ImageIndex = 3;
                        }
                    }
                }
                else
                {
                    lv_2_5_CasosUso.Items[i].ImageIndex = 4;
                }
            }
            if ((lv_2_5_CasosUso.SelectedItems.Count > 0) && (cb_2_5_Subsistema.Text != ""))
            {
                btn_2_5_Mover.Enabled = true;
            }
            else
            {
                btn_2_5_Mover.Enabled = false;
            }
        }
        private void Paso_2_5_ActoresSoloLectura()
        {
            // Clearing the first selected row keeps the actor list from holding a user selection;
            // which actors move is decided only by the icons.
            if (lv_2_5_Actores.SelectedItems.Count > 0)
            {
                lv_2_5_Actores.SelectedItems[0].Selected = false;
            }
        }
        private void Paso_2_5_ComprobarSubsistema()
        {
            if ((cb_2_5_Subsistema.Text != "") && (lv_2_5_CasosUso.SelectedItems.Count > 0))
            {
                btn_2_5_Mover.Enabled = true;
            }
            else
            {
                btn_2_5_Mover.Enabled = false;
            }
            // A name with no matching package gives -1 here, which clears the description rather
            // than indexing Paquetes.
            int ID = pProyecto.Modelo_CasosUso.getPaqueteID(cb_2_5_Subsistema.Text);
            if (ID > -1)
            {
                tb_2_5_Descripcion.Text = pProyecto.Modelo_CasosUso.Paquetes[ID].getDescripcion();
            }
            else
            {
                tb_2_5_Descripcion.Text = "";
            }
        }
        private void Paso_2_5_Mover()
        {
            // The typed name is replaced by its Utiles.Formatear result before lookup, so the
            // existence check, the ID lookup and the creation all use the same text.
            cb_2_5_Subsistema.Text = Utiles.Formatear(cb_2_5_Subsistema.Text);
            int i, ID;
            if (pProyecto.Modelo_CasosUso.ExistePaquete(cb_2_5_Subsistema.Text))
            {
                ID = pProyecto.Modelo_CasosUso.getPaqueteID(cb_2_5_Subsistema.Text);
            }
            else
            {
                // A newly created package gets the default subsystem position and size, then the
                // package list is refreshed.
                ID = pProyecto.Modelo_CasosUso.PaqueteNuevo(cb_2_5_Subsistema.Text);
                pProyecto.Modelo_CasosUso.Paquetes[ID].Apariencia.setPos(CTE.PS_SUBSISTEMA_X, CTE.PS_SUBSISTEMA_Y);
                pProyecto.Modelo_CasosUso.Paquetes[ID].Apariencia.setTam(CTE.TM_SUBSISTEMA_X, CTE.TM_SUBSISTEMA_Y);
                ActualizarListaPaquetes();
            }
            // An empty description box leaves the package's current description as it is rather
            // than blanking it.
            if (tb_2_5_Descripcion.Text != "")
            {
                pProyecto.Modelo_CasosUso.Paquetes[ID].setDescripcion(tb_2_5_Descripcion.Text);
            }
            //Casos de uso
            for (i = 0; i < lv_2_5_CasosUso.Items.Count; i++)
            {
                if (lv_2_5_CasosUso.Items[i].Selected == true)
                {
                    pProyecto.Modelo_CasosUso.CasosUso[i].setPaquete(ID);
                }
            }
            //Actores
            for (i = 0; i < lv_2_5_Actores.Items.Count; i++)
            {
                // The Tag maps the row back to the model index, because repeated actors were
                // skipped and rows can be fewer than actors.
                if (lv_2_5_Actores.Items[i].ImageIndex == 3)
                {
                    pProyecto.Modelo_CasosUso.Actores[(int)lv_2_5_Actores.Items[i].Tag].setPaquete(ID);
                }
            }
            ActualizacionVistas();
            tb_2_5_Descripcion.Text = "";
            lv_2_5_CasosUso.Focus();
        }
    }
}
