/*
 * Wizard steps for building the domain and use case models. Each step method reads the step's
 * controls and creates or updates classes, packages, actors, use cases or relations in pProyecto.
 * When a relation is added it usually asks Diagrama to compute its line, then calls
 * ActualizacionVistas. Combo boxes and list views are filled in model order, so a control's item
 * index is used directly as the ID of the class, actor or use case it shows. iSubsistema is the
 * package that receives new actors and use cases. i_2_1_Actual, i_2_3_Actor and i_2_3_Pregunta are
 * cursors for the question-and-answer steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SET
{
	/// <summary>
	/// Descripción breve de Asistente.
	/// </summary>
  public partial class AsistenteModelado : System.Windows.Forms.Form
  {
    #region Métodos relacionados con el paso 1-5

    /// <summary>
    /// Creates an aggregation or composition from the "whole" class to the "part" class chosen in
    /// the two combos, whose indices are the class IDs. It refuses association classes, and it
    /// offers to replace an existing relation between the pair before adding the new one.
    /// </summary>
    private void Paso_1_5_Establecer()
    {
      // comprobaciones previas
      int iIDClaseTodo = cb_1_5_Todo.SelectedIndex;
      int iIDClaseParte = cb_1_5_Partes.SelectedIndex;
      // getAsociacion returns -1 for an ordinary class, so any value of 0 or more marks an
      // association class, which may take neither role.
      if (pProyecto.Modelo_Dominio.Clases[iIDClaseTodo].getAsociacion() > -1)
      {
        MessageBox.Show("La clase '" + pProyecto.Modelo_Dominio.Clases[iIDClaseTodo].getNombre() + "' es una clase asociación, y por tanto no puede utilizarse como \"todo\" en una relación", "Relaciones todo-parte", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      if (pProyecto.Modelo_Dominio.Clases[iIDClaseParte].getAsociacion() > -1)
      {
        MessageBox.Show("La clase '" + pProyecto.Modelo_Dominio.Clases[iIDClaseParte].getNombre() + "' es una clase asociación, y por tanto no puede utilizarse como \"parte\" en una relación", "Relaciones todo-parte", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      int i, iIndexRelacion;
      // Only one relation is kept per class pair. The user must agree to delete the old one, and
      // answering No leaves the model unchanged.
      if (pProyecto.Modelo_Dominio.ExisteRelacion(iIDClaseTodo, iIDClaseParte))
      {
        if (MessageBox.Show("Ya existe una relación entre estas dos clases. ¿Sustituirla?", "Relaciones todo-parte", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          // buscar índice relación
          iIndexRelacion = -1;
          // A stored relation may have either class as A, so both orders are compared, and the
          // first match gives the index to delete.
          for (i=0; i<pProyecto.Modelo_Dominio.getNumRelaciones(); i++)
          { // comprobar en ambos sentidos
            if (pProyecto.Modelo_Dominio.Relaciones[i].getIDClaseA()==iIDClaseTodo && pProyecto.Modelo_Dominio.Relaciones[i].getIDClaseB()==iIDClaseParte ||
              pProyecto.Modelo_Dominio.Relaciones[i].getIDClaseA()==iIDClaseParte && pProyecto.Modelo_Dominio.Relaciones[i].getIDClaseB()==iIDClaseTodo)
            {
              iIndexRelacion = i;
              break;
            }
          }
          // eliminar relación
          pProyecto.Modelo_Dominio.RelacionEliminar(iIndexRelacion);
        }
        else
          return;
      }
      // The radio button picks the relation type. Aggregation is used only when its button is
      // checked, and composition otherwise.
      int iTipoRelacion;
      if (rb_1_5_Agregacion.Checked)
        iTipoRelacion = CTE.RL_AGREGACION;
      else
        iTipoRelacion = CTE.RL_COMPOSICION;
      // The new relation has an empty name, multiplicity "1" on the whole side and "1..*" on the
      // part side. Its returned index is then used to lay out the line.
      iIndexRelacion = pProyecto.Modelo_Dominio.RelacionNueva(iIDClaseTodo, iIDClaseParte, iTipoRelacion, "", "1", "1..*");
      // si es reflexiva, probablemente será mejor alinear los puntos de inicio y fin verticalmente para evitar cruces de líneas
      if (pProyecto.Modelo_Dominio.Relaciones[iIndexRelacion].getReflexiva())
        Diagrama.AlinearRelacionReflexiva(pProyecto, iIndexRelacion);
      // calcular la línea de la relación
      Diagrama.CalcularLineaRelacion(pProyecto, iIndexRelacion);
      // actualizar las vistas para mostrar el cambio
      ActualizacionVistas();
    }

    #endregion

    #region Métodos relacionados con el paso 1-6

    /// <summary>
    /// Rebuilds the class list as "Package::Class" entries with image 0, in class order, so item i
    /// is class i. It also reloads the package combo and selects the first package, which needs at
    /// least one package to exist.
    /// </summary>
    private void Paso_1_6_Actualizar()
    {
      // actualizar listado de clases
      lv_1_6_Clases.Items.Clear();
      for (int i=0; i<pProyecto.Modelo_Dominio.getNumClases(); i++)
      {
        // The class's package ID indexes Paquetes directly to get the prefix shown before "::".
        string s = pProyecto.Modelo_Dominio.Paquetes[pProyecto.Modelo_Dominio.Clases[i].getPaquete()].getNombre() + "::" + pProyecto.Modelo_Dominio.Clases[i].getNombre();
        lv_1_6_Clases.Items.Add(s, 0);
      }
      // actualizar combo de paquetes
      cb_1_6_Paquete.Items.Clear();
      for (int i=0; i<pProyecto.Modelo_Dominio.getNumPaquetes(); i++)
        cb_1_6_Paquete.Items.Add(pProyecto.Modelo_Dominio.Paquetes[i].getNombre());
      cb_1_6_Paquete.SelectedIndex = 0;
    }

    /// <summary>
    /// Runs when the package text changes. The text can be a name that is not in the combo, and
    /// Paso_1_6_Mover later offers to create that package.
    /// </summary>
    private void Paso_1_6_SeleccionPaquete()
    {
      if (cb_1_6_Paquete.Text=="")
      { // si no hay nada seleccionado no habilitar botón, y borrar descripción
        btn_1_6_Mover.Enabled = false;
        tb_1_6_Descripcion.Text = "";
        return;
      }
      else
        btn_1_6_Mover.Enabled = true;
      // en función de si el paquete ya existe o no, cargar su descripción o dejar en blanco
      int id = pProyecto.Modelo_Dominio.getPaqueteID(cb_1_6_Paquete.Text);
      // getPaqueteID gives -1 for an unknown name, so the description box is cleared rather than
      // read from a package that does not exist.
      if (id > -1)
        tb_1_6_Descripcion.Text = pProyecto.Modelo_Dominio.Paquetes[id].getDescripcion();
      else
        tb_1_6_Descripcion.Text = "";
    }

    /// <summary>
    /// Swaps each item's icon between 0 (unselected) and 1 (selected) to show the selection. The
    /// Move button is enabled only while at least one class is selected.
    /// </summary>
    private void Paso_1_6_SeleccionClases()
    {
      // alterar icono en función de si se ha seleccionado o no
      for (int i=0; i<lv_1_6_Clases.Items.Count; i++)
      {
        if (lv_1_6_Clases.Items[i].Selected==true)
          lv_1_6_Clases.Items[i].ImageIndex = 1;
        else
          lv_1_6_Clases.Items[i].ImageIndex = 0;
      }
      // habilitar o no el botón
      if (lv_1_6_Clases.SelectedItems.Count > 0)
        btn_1_6_Mover.Enabled = true;
      else
        btn_1_6_Mover.Enabled = false;
    }

    /// <summary>
    /// Moves the selected classes into the package named in the combo, creating it after
    /// confirmation if needed. The description box always overwrites the package description, even
    /// for an existing package. Afterwards the list and combo are rebuilt, which clears the
    /// selection.
    /// </summary>
    private void Paso_1_6_Mover()
    {
      // obtener/crear paquete
      int iIDPaquete = pProyecto.Modelo_Dominio.getPaqueteID(cb_1_6_Paquete.Text);
      // -1 from getPaqueteID means no package has that name. Declining creation aborts before any
      // class moves.
      if (iIDPaquete == -1)
      {
        if (MessageBox.Show("El paquete '"+cb_1_6_Paquete.Text+"' no existe en el modelo. ¿Crearlo?", "División en paquetes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          iIDPaquete = pProyecto.Modelo_Dominio.PaqueteNuevo(cb_1_6_Paquete.Text);
          ActualizarListaPaquetes();
        }
        else
          return;
      }
      // establecer descripción
      pProyecto.Modelo_Dominio.Paquetes[iIDPaquete].setDescripcion(tb_1_6_Descripcion.Text);
      // mover clases seleccionadas
      for (int i=0; i<lv_1_6_Clases.SelectedItems.Count; i++)
      {
        // The list was filled in class order, so the item's Index is the class ID.
        int iIDClase = lv_1_6_Clases.SelectedItems[i].Index;
        pProyecto.Modelo_Dominio.Clases[iIDClase].setPaquete(iIDPaquete);
      }
      // actualizar
      Paso_1_6_Actualizar();
      ActualizacionVistas();
    }
    #endregion

    #region Métodos relacionados con el paso 2

    /// <summary>
    /// Draws at full size and then shrinks to a thumbnail. The source is 735 x 1039 and the
    /// target is 210 x 297, a scale of about 1/3.5 on both axes.
    /// </summary>
    private void Paso_2_Actualizar()
    {
      // c(almacenamiento temporal)
      Graphics gc;
      // The diagram is drawn at 735 x 1039 pixels so that layout coordinates match the full-size
      // view.
      Bitmap bImagen = new Bitmap(735, 1039);
      gc = Graphics.FromImage(bImagen);
      // c(dibujar fondo)
      Diagrama.DibujarRejilla(gc, Global.cConfig.iCUTamRejilla, pProyecto);
      // dibujar
      Diagrama.DibujarCasosUso(gc, false, pProyecto, Global.iIDPaquete);
      // The full-size Graphics is released before a second one is opened on the thumbnail bitmap.
      gc.Dispose();
      // c(escalado/antialiasing )
      Bitmap bImagenA = new Bitmap(210, 297);
      gc = Graphics.FromImage(bImagenA);
      // Bicubic interpolation smooths the scale-down. Without it, thin lines and text would alias
      // badly.
      gc.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
      gc.DrawImage(bImagen, new Rectangle(0,0,210, 297), 0, 0, 735, 1039, GraphicsUnit.Pixel);
      gc.Dispose();
      // DrawImage has already copied the pixels into the thumbnail, so the large bitmap can be
      // freed.
      bImagen.Dispose();
      // la miniatura anterior se libera al mostrar la nueva
      if (pb_2_ModeloCasosUso.Image != null)
        pb_2_ModeloCasosUso.Image.Dispose();
      // The picture box now holds the thumbnail, and the next refresh disposes it.
      pb_2_ModeloCasosUso.Image = bImagenA;
    }

    /// <summary>
    /// Shows the current pair of prompting questions for actor identification. Anterior is disabled
    /// on the first question and Siguiente on the last, which keeps i_2_1_Actual inside the
    /// question arrays, because the move handlers change it without checking. The entry boxes are
    /// cleared each time.
    /// </summary>
    private void Paso_2_1_Actualizar()
    {
      lbl_2_1_Pregunta1.Text = s_2_1_Pregunta1[i_2_1_Actual];
      lbl_2_1_Pregunta2.Text = s_2_1_Pregunta2[i_2_1_Actual];
      btn_2_1_Anterior.Enabled = true;
      btn_2_1_Siguiente.Enabled = true;
      if (i_2_1_Actual==0)
        btn_2_1_Anterior.Enabled = false;
      else if (i_2_1_Actual==CTE_2_1_NUMPREGUNTAS-1)
        btn_2_1_Siguiente.Enabled = false;
      // borrar diálogo y preparar para entrada
      tb_2_1_Actor.Text = "";
      tb_2_1_Descripcion.Text = "";
      tb_2_1_Actor.Focus();
    }

    /// <summary>
    /// Steps back one question. This relies on the Anterior button being disabled at index 0.
    /// </summary>
    private void Paso_2_1_Anterior()
    {
      i_2_1_Actual--;
      Paso_2_1_Actualizar();
    }

    /// <summary>
    /// Steps forward one question. This relies on the Siguiente button being disabled at the last
    /// index.
    /// </summary>
    private void Paso_2_1_Siguiente()
    {
      i_2_1_Actual++;
      Paso_2_1_Actualizar();
    }

    /// <summary>
    /// The add-actor button stays enabled only while the actor name is not empty.
    /// </summary>
    private void Paso_2_1_Texto()
    {
      if (tb_2_1_Actor.Text == "")
        btn_2_1_Actor.Enabled = false;
      else
        btn_2_1_Actor.Enabled = true;
    }

    /// <summary>
    /// Adds an actor with the typed name and description to the current subsystem, placed where
    /// Diagrama suggests. It rejects a name already used by an actor in that subsystem.
    /// </summary>
    private void Paso_2_1_Actor()
    {
      // The name is normalised first, so the duplicate check, the stored actor and the console
      // message all use the same form.
      tb_2_1_Actor.Text = Utiles.Formatear(tb_2_1_Actor.Text);
      // ver si el actor está ya en el mismo paquete, y en ese caso alertar.
      int iIDActor = pProyecto.Modelo_CasosUso.getActorID(tb_2_1_Actor.Text, iSubsistema);
      // The lookup is scoped to iSubsistema. The same name in another package is not treated as a
      // duplicate.
      if (iIDActor > -1)
      {
        MessageBox.Show("El actor '" + tb_2_1_Actor.Text + "' ya existe en el subsistema actual", "Identificación de actores", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        tb_2_1_Actor.Focus();
        tb_2_1_Actor.SelectAll();
        return;
      }
      // calcular posición óptima del actor
      int iPosXSubs, iPosYSubs;
      // The position is computed from the subsystem's current contents before the new actor is
      // added.
      Diagrama.CalcularPosicionNuevoActor(pProyecto, iSubsistema, out iPosXSubs, out iPosYSubs);
      // establecer
      iIDActor = pProyecto.Modelo_CasosUso.ActorNuevo(tb_2_1_Actor.Text, iSubsistema);
      pProyecto.Modelo_CasosUso.Actores[iIDActor].setDescripcion(tb_2_1_Descripcion.Text);
      pProyecto.Modelo_CasosUso.Actores[iIDActor].Apariencia.setPos(iPosXSubs, iPosYSubs);
      // actualizar vista
      ActualizacionVistas();
      // añadir a consola
      EscribirConsola("[MCU] Nuevo actor: " + tb_2_1_Actor.Text);
      // después de añadir, se borra el texto, para añadir nuevos tipos
      tb_2_1_Actor.Text = "";
      tb_2_1_Descripcion.Text = "";
      tb_2_1_Actor.Focus();
    }

    /// <summary>
    /// Fills both actor combos with the actors of the current subsystem only, in model order, so
    /// combo indices are not actor IDs here. That is why Paso_2_2_Establecer looks actors up by
    /// name.
    /// </summary>
    private void Paso_2_2_Actualizar()
    {
      cb_2_2_Actor1.Items.Clear();
      cb_2_2_Actor2.Items.Clear();
      for (int i=0; i<pProyecto.Modelo_CasosUso.getNumActores(); i++)
      {
        if (pProyecto.Modelo_CasosUso.Actores[i].getPaquete()==iSubsistema)
        {
          cb_2_2_Actor1.Items.Add(pProyecto.Modelo_CasosUso.Actores[i].getNombre());
          cb_2_2_Actor2.Items.Add(pProyecto.Modelo_CasosUso.Actores[i].getNombre());
        }
      }
      // Index 0 needs at least one actor in the current subsystem; with none there is no pair
      // to relate.
      if (cb_2_2_Actor1.Items.Count > 0)
      {
        cb_2_2_Actor1.SelectedIndex = 0;
        cb_2_2_Actor2.SelectedIndex = 0;
      }
      else
        btn_2_2_Establecer.Enabled = false;
    }

    private void Paso_2_2_Seleccion()
    {
      // If both combos point at the same entry the button is disabled, and the label shows only
      // the general explanation.
      if (cb_2_2_Actor1.SelectedIndex==cb_2_2_Actor2.SelectedIndex)
      { // no se puede relacionar un actor consigo mismo
        btn_2_2_Establecer.Enabled = false;
        lbl_2_2_Mensaje.Text = "(El actor descendiente heredará los roles y relaciones del actor referencia)";
      }
      else
      {
        btn_2_2_Establecer.Enabled = true;
        lbl_2_2_Mensaje.Text = "(El actor '" + cb_2_2_Actor2.Text + "' heredará los roles y relaciones del actor '" + cb_2_2_Actor1.Text + "')";
      }
    }

    /// <summary>
    /// Adds a generalization between two actors of the current subsystem, looking up each actor's
    /// ID by the name shown in its combo. An existing relation between the pair blocks the
    /// addition.
    /// </summary>
    private void Paso_2_2_Establecer()
    {
      int iIDActor1 = pProyecto.Modelo_CasosUso.getActorID(cb_2_2_Actor1.Text, iSubsistema);
      int iIDActor2 = pProyecto.Modelo_CasosUso.getActorID(cb_2_2_Actor2.Text, iSubsistema);
      // ver si están ya relacionados
      if (pProyecto.Modelo_CasosUso.ExisteRelacion(CTE.EM_ACTOR, iIDActor1, CTE.EM_ACTOR, iIDActor2))
      {
        MessageBox.Show("Los actores '" + cb_2_2_Actor1.Text + "' y '" + cb_2_2_Actor2.Text + "' ya están relacionados", "Relaciones entre actores", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      else
      { // si no, establecer la relación y dibujarla
        // The relation goes from Actor2 to Actor1 with RL_GENERALIZACION, so Actor2 is the
        // descendant that inherits from Actor1, as the label in Paso_2_2_Seleccion says.
        int iIndexRelacion = pProyecto.Modelo_CasosUso.RelacionNueva(CTE.EM_ACTOR, iIDActor2, CTE.EM_ACTOR, iIDActor1, CTE.RL_GENERALIZACION);
        Diagrama.CalcularLineaRelacion(pProyecto, iIndexRelacion);
        // escribir en consola
        EscribirConsola("[MCU] Nueva relación: " + cb_2_2_Actor2.Text + " -> " + cb_2_2_Actor1.Text);
        // actualizar vistas
        ActualizacionVistas();
      }
    }

    /// <summary>
    /// Lists every actor in the model, not just the current subsystem, in model order. Selecting
    /// index 0 needs at least one actor to exist.
    /// </summary>
    private void Paso_2_3_b_Actualizar()
    {
      cb_2_3_Actores.Items.Clear();
      for (int i=0; i<pProyecto.Modelo_CasosUso.getNumActores(); i++)
        cb_2_3_Actores.Items.Add(pProyecto.Modelo_CasosUso.Actores[i].getNombre());
      cb_2_3_Actores.SelectedIndex = 0;
      tb_2_3_Gestionar.Text = "";
      tb_2_3_Gestionar.Focus();
    }

    private void Paso_2_3_b_ComprobarNombre()
    {
      if (tb_2_3_Gestionar.Text=="")
        btn_2_3_Gestion.Enabled = false;
      else
        btn_2_3_Gestion.Enabled = true;
    }

    /// <summary>
    /// Creates the use cases for managing the entity named in the text box. In subsystem mode it
    /// builds a new package with four cases and a new actor linked to all of them. Otherwise it
    /// adds a single "Gestionar" case in the current subsystem, linked to the selected existing
    /// actor.
    /// </summary>
    private void Paso_2_3_b_Gestion()
    {
      int i, iIDCaso1, iIDActor, iIndexRelacion, iIDPaquete;
      int iCUPosX, iCUPosY;
      // In subsystem mode the package is called "Gestión de X" and gets a fixed position and size
      // from CTE.
      if (rb_2_3_Subsistema.Checked)
      { // crear nuevo paquete, actor incluído
        iIDPaquete = pProyecto.Modelo_CasosUso.PaqueteNuevo("Gestión de " + tb_2_3_Gestionar.Text);
        pProyecto.Modelo_CasosUso.Paquetes[iIDPaquete].Apariencia.setPos(CTE.PS_SUBSISTEMA_X,CTE.PS_SUBSISTEMA_Y);
        pProyecto.Modelo_CasosUso.Paquetes[iIDPaquete].Apariencia.setTam(CTE.TM_SUBSISTEMA_X,CTE.TM_SUBSISTEMA_Y);
        // caso de uso primario
        iIDCaso1 = pProyecto.Modelo_CasosUso.CasoUsoNuevo("Alta " + tb_2_3_Gestionar.Text, iIDPaquete);
        pProyecto.Modelo_CasosUso.CasoUsoNuevo("Baja " + tb_2_3_Gestionar.Text, iIDPaquete);
        pProyecto.Modelo_CasosUso.CasoUsoNuevo("Buscar " + tb_2_3_Gestionar.Text, iIDPaquete);
        pProyecto.Modelo_CasosUso.CasoUsoNuevo("Modificar " + tb_2_3_Gestionar.Text, iIDPaquete);
        // actor
        iCUPosX = pProyecto.Modelo_CasosUso.Paquetes[iIDPaquete].Apariencia.getPosX()-100;
        iCUPosY = pProyecto.Modelo_CasosUso.Paquetes[iIDPaquete].Apariencia.getPosY()+300;
        iIDActor = pProyecto.Modelo_CasosUso.ActorNuevo(cb_2_3_Actores.Text, iIDPaquete);
        pProyecto.Modelo_CasosUso.Actores[iIDActor].Apariencia.setPos(iCUPosX, iCUPosY);
        // casos de uso
        iCUPosX = 105;
        iCUPosY = 80;
        // The loop assumes that the four CasoUsoNuevo calls returned consecutive IDs starting at
        // iIDCaso1, in the order Alta, Baja, Buscar, Modificar.
        for (i=iIDCaso1; i<iIDCaso1+4; i++)
        {
          pProyecto.Modelo_CasosUso.CasosUso[i].Apariencia.setPos(iCUPosX, iCUPosY);
          pProyecto.Modelo_CasosUso.CasosUso[i].Apariencia.setTam(CTE.TM_CU_X, CTE.TM_CU_Y);
          iCUPosY = iCUPosY + 100;
          // Each case gets an association from the new actor, and its line is computed straight
          // away.
          iIndexRelacion = pProyecto.Modelo_CasosUso.RelacionNueva(CTE.EM_ACTOR, iIDActor, CTE.EM_CASOUSO, i, CTE.RL_ASOCIACION);
          Diagrama.CalcularLineaRelacion(pProyecto, iIndexRelacion);
        }
        // establecer dependencias de uso entre los casos de uso
        iIndexRelacion = pProyecto.Modelo_CasosUso.RelacionNueva(CTE.EM_CASOUSO, iIDCaso1+3, CTE.EM_CASOUSO, iIDCaso1+2, CTE.RL_INCLUSION);
        Diagrama.CalcularLineaRelacion(pProyecto, iIndexRelacion);
        iIndexRelacion = pProyecto.Modelo_CasosUso.RelacionNueva(CTE.EM_CASOUSO, iIDCaso1+1, CTE.EM_CASOUSO, iIDCaso1+2, CTE.RL_INCLUSION);
        Diagrama.CalcularLineaRelacion(pProyecto, iIndexRelacion);
        // actualizar la combo de paquetes
        ActualizarListaPaquetes();
      }
      else
      {      // calcular posición óptima del caso
        // In the single-case branch, Paso_2_3_b_Actualizar filled the actor combo with all actors
        // in model order, so its SelectedIndex serves as the actor ID for the association.
        Diagrama.CalcularPosicionNuevoCasoUso(pProyecto, iSubsistema, out iCUPosX, out iCUPosY);
        // crear caso
        iIDCaso1 = pProyecto.Modelo_CasosUso.CasoUsoNuevo("Gestionar " + tb_2_3_Gestionar.Text, iSubsistema);
        pProyecto.Modelo_CasosUso.CasosUso[iIDCaso1].Apariencia.setPos(iCUPosX, iCUPosY);
        pProyecto.Modelo_CasosUso.CasosUso[iIDCaso1].Apariencia.setTam(CTE.TM_CU_X, CTE.TM_CU_Y);
        // obtener id del actor
        iIDActor = cb_2_3_Actores.SelectedIndex;
        // conectar el actor con el caso de uso
        iIndexRelacion = pProyecto.Modelo_CasosUso.RelacionNueva(CTE.EM_ACTOR, iIDActor, CTE.EM_CASOUSO, iIDCaso1, CTE.RL_ASOCIACION);
        Diagrama.CalcularLineaRelacion(pProyecto, iIndexRelacion);
      }
      // escribir en consola
      EscribirConsola("[MCU] Nuevo caso de uso: 'Gestionar " + tb_2_3_Gestionar.Text+"'");
      EscribirConsola("[MCU] Nueva relación: '" + cb_2_3_Actores.Text + "' -> 'Gestionar " + tb_2_3_Gestionar.Text+"'");
      // actualizar vistas
      ActualizacionVistas();
      // borrar diálogo
      tb_2_3_Gestionar.Text = "";
      tb_2_3_Gestionar.Focus();
    }

    /// <summary>
    /// Fills the actor combo with "Package::Actor" for every actor in model order, so index
    /// i_2_3_Actor is also the actor ID.
    /// </summary>
    private void Paso_2_3_c_RellenarCombo()
    {
      cb_2_3_Actor.Items.Clear();
      for (int i=0; i<pProyecto.Modelo_CasosUso.getNumActores(); i++)
      {
        Actor act = pProyecto.Modelo_CasosUso.Actores[i];
        string s = pProyecto.Modelo_CasosUso.Paquetes[act.getPaquete()].getNombre() + "::" + act.getNombre();
        cb_2_3_Actor.Items.Add(s);
      }
    }

    /// <summary>
    /// Syncs the combo and the question label with the two cursors, i_2_3_Actor and i_2_3_Pregunta.
    /// It also enables or disables the four navigation buttons so that neither cursor can leave its
    /// range.
    /// </summary>
    private void Paso_2_3_c_Actualizar()
    {
      cb_2_3_Actor.SelectedIndex = i_2_3_Actor;
      lbl_2_3_Cuestion.Text = s_2_3_Pregunta[i_2_3_Pregunta];
      btn_2_3_AnteriorActor.Enabled = true;
      btn_2_3_SiguienteActor.Enabled = true;
      // The actor checks are two separate ifs, so with a single actor both actor buttons are
      // disabled.
      if (i_2_3_Actor==0)
        btn_2_3_AnteriorActor.Enabled = false;
      if (i_2_3_Actor==pProyecto.Modelo_CasosUso.getNumActores()-1)
        btn_2_3_SiguienteActor.Enabled = false;
      btn_2_3_AnteriorCuestion.Enabled = true;
      btn_2_3_SiguienteCuestion.Enabled = true;
      if (i_2_3_Pregunta==0)
        btn_2_3_AnteriorCuestion.Enabled = false;
      else if (i_2_3_Pregunta==CTE_2_3_NUMPREGUNTAS-1)
        btn_2_3_SiguienteCuestion.Enabled = false;
      // borrar diálogo y preparar para entrada
      tb_2_3_CasoUso.Text = "";
      tb_2_3_CasoUso.Focus();
    }

    /// <summary>
    /// The four move handlers change one cursor and redraw. They rely on the buttons disabled in
    /// Paso_2_3_c_Actualizar to keep the cursor in range.
    /// </summary>
    private void Paso_2_3_c_AnteriorCuestion()
    {
      i_2_3_Pregunta--;
      Paso_2_3_c_Actualizar();
    }

    private void Paso_2_3_c_SiguienteCuestion()
    {
      i_2_3_Pregunta++;
      Paso_2_3_c_Actualizar();
    }

    private void Paso_2_3_c_AnteriorActor()
    {
      i_2_3_Actor--;
      Paso_2_3_c_Actualizar();
    }

    private void Paso_2_3_c_SiguienteActor()
    {
      i_2_3_Actor++;
      Paso_2_3_c_Actualizar();
    }

    /// <summary>
    /// Picking an actor directly in the combo moves the actor cursor to that index.
    /// </summary>
    private void Paso_2_3_c_Seleccion()
    {
      i_2_3_Actor = cb_2_3_Actor.SelectedIndex;
      Paso_2_3_c_Actualizar();
    }

    /// <summary>
    /// The new-use-case button is enabled only while a name has been typed.
    /// </summary>
    private void Paso_2_3_c_ComprobarCasoUso()
    {
      if (tb_2_3_CasoUso.Text == "")
        btn_2_3_NuevoCasoUso.Enabled = false;
      else
        btn_2_3_NuevoCasoUso.Enabled = true;
    }

    /// <summary>
    /// Links the current actor to a use case with the typed name. If the name is new, the case is
    /// created in iSubsistema with its description, position and size. If it already exists, the
    /// user is asked whether to reuse it. An optional documentation dialog then opens for the case.
    /// </summary>
    private void Paso_2_3_c_NuevoCasoUso()
    {
      // The name is normalised before the existence check, so the lookup and the stored name
      // agree.
      tb_2_3_CasoUso.Text = Utiles.Formatear(tb_2_3_CasoUso.Text);
      int iIDCaso, iIDActor = i_2_3_Actor;
      // ver si el caso de uso está ya en el modelo, y en ese caso ofrecer añadir asociación... si no, crearlo
      if (pProyecto.Modelo_CasosUso.ExisteCasoUso(tb_2_3_CasoUso.Text))
      {
        // The case is found by name alone, with no subsystem argument. Answering No leaves the
        // model unchanged and keeps the text for editing.
        iIDCaso = pProyecto.Modelo_CasosUso.getCasoUsoID(tb_2_3_CasoUso.Text);
        if (MessageBox.Show("El caso de uso '" + tb_2_3_CasoUso.Text + "' ya está en el modelo. ¿Establecer una asociación con el actor '" + pProyecto.Modelo_CasosUso.Actores[iIDActor].getNombre() + "'?", "Identificación de casos de uso", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
          tb_2_3_CasoUso.Focus();
          return;
        }
      }
      else
      {
        // calcular posición óptima del caso
        int iPosXSubs, iPosYSubs;
        // Only a newly created case gets a computed position, size and description. A reused case
        // keeps its own.
        Diagrama.CalcularPosicionNuevoCasoUso(pProyecto, iSubsistema, out iPosXSubs, out iPosYSubs);
        // crear caso
        iIDCaso = pProyecto.Modelo_CasosUso.CasoUsoNuevo(tb_2_3_CasoUso.Text, iSubsistema);
        pProyecto.Modelo_CasosUso.CasosUso[iIDCaso].setDescripcion(tb_2_3_Descripcion.Text);
        pProyecto.Modelo_CasosUso.CasosUso[iIDCaso].Apariencia.setPos(iPosXSubs, iPosYSubs);
        pProyecto.Modelo_CasosUso.CasosUso[iIDCaso].Apariencia.setTam(CTE.TM_CU_X, CTE.TM_CU_Y);
        // escribir en consola
        EscribirConsola("[MCU] Nuevo caso de uso: '" + tb_2_3_CasoUso.Text+"'");
      }
      // conectar el actor con el caso de uso
      int iIndexRelacion = pProyecto.Modelo_CasosUso.RelacionNueva(CTE.EM_ACTOR, iIDActor, CTE.EM_CASOUSO, iIDCaso, CTE.RL_ASOCIACION);
      // An association is added for the existing-case path as well as the new one, without
      // checking whether the actor and case are already linked.
      Diagrama.CalcularLineaRelacion(pProyecto, iIndexRelacion);
      // escribir en consola
      EscribirConsola("[MCU] Nueva relación: '" + pProyecto.Modelo_CasosUso.Actores[i_2_3_Actor].getNombre() + "' -> '" + tb_2_3_CasoUso.Text+"'");
      // actualizar vistas
      ActualizacionVistas();
      // abrir diálogo de documentación, si así se ha pedido
      if (cb_2_3_Documentacion.Checked==true)
      {
        // The documentation dialog is modal and is disposed as soon as it closes.
        DialogoCUDocumentacion DlgTmp = new DialogoCUDocumentacion(pProyecto.Modelo_CasosUso, iIDCaso);
        DlgTmp.ShowDialog();
        DlgTmp.Dispose();
      }
      // borrar diálogo
      tb_2_3_CasoUso.Text = "";
      tb_2_3_Descripcion.Text = "";
      tb_2_3_CasoUso.Focus();
    }

    /// <summary>
    /// Lists every use case in model order with image 4, so an item's Index is the use case ID.
    /// </summary>
    private void Paso_2_4_a_Actualizar()
    {
      lv_2_4_CasosUso.Items.Clear();
      for (int i=0; i<pProyecto.Modelo_CasosUso.getNumCasosUso(); i++)
      {
        lv_2_4_CasosUso.Items.Add(pProyecto.Modelo_CasosUso.CasosUso[i].getNombre());
        lv_2_4_CasosUso.Items[i].ImageIndex = 4;
      }
      tb_2_4_CasoUso.Text = "";
      lv_2_4_CasosUso.Focus();
    }

    /// <summary>
    /// Selected items show image 5 and others image 4. The Establish button needs both a selection
    /// and a general-case name.
    /// </summary>
    private void Paso_2_4_a_SeleccionLista()
    {
      // alterar icono en función de si se ha seleccionado o no
      for (int i=0; i<lv_2_4_CasosUso.Items.Count; i++)
      {
        if (lv_2_4_CasosUso.Items[i].Selected==true)
          lv_2_4_CasosUso.Items[i].ImageIndex = 5;
        else
          lv_2_4_CasosUso.Items[i].ImageIndex = 4;
      }
      // habilitar [establecer] si se cumplen las comprobaciones mínimas
      if (lv_2_4_CasosUso.SelectedItems.Count > 0 && tb_2_4_CasoUso.Text!="")
        btn_2_4_Establecer.Enabled = true;
      else
        btn_2_4_Establecer.Enabled = false;
    }

    /// <summary>
    /// Applies the same enabling rule as the selection handler when the name text changes, so the
    /// button state is the same whichever input changes last.
    /// </summary>
    private void Paso_2_4_a_General()
    {
      // habilitar [establecer] si se cumplen las comprobaciones mínimas
      if (tb_2_4_CasoUso.Text != "" && lv_2_4_CasosUso.SelectedItems.Count > 0 )
        btn_2_4_Establecer.Enabled = true;
      else
        btn_2_4_Establecer.Enabled = false;
    }

    /// <summary>
    /// Makes every selected use case a specialization of the general case named in the text box.
    /// That case is created in iSubsistema if no case has its name, or reused after confirmation.
    /// </summary>
    private void Paso_2_4_a_Establecer()
    {
      tb_2_4_CasoUso.Text = Utiles.Formatear(tb_2_4_CasoUso.Text);
      // ver si el caso de uso está ya en el modelo, y en ese caso ofrecer añadir asociación... si no, crearlo
      int iIDCaso, i, iIndexRelacion, iIDFinal;
      // When a new case is created, the list is not rebuilt. The selected items' indices stay
      // valid because the new case is added to the model, not to the list.
      if (!pProyecto.Modelo_CasosUso.ExisteCasoUso(tb_2_4_CasoUso.Text))
      { // crear caso
        // calcular posición óptima del caso
        int iPosXSubs, iPosYSubs;
        Diagrama.CalcularPosicionNuevoCasoUso(pProyecto, iSubsistema, out iPosXSubs, out iPosYSubs);
        iIDCaso = pProyecto.Modelo_CasosUso.CasoUsoNuevo(tb_2_4_CasoUso.Text, iSubsistema);
        pProyecto.Modelo_CasosUso.CasosUso[iIDCaso].Apariencia.setPos(iPosXSubs, iPosYSubs);
        pProyecto.Modelo_CasosUso.CasosUso[iIDCaso].Apariencia.setTam(CTE.TM_CU_X, CTE.TM_CU_Y);
      }
      else
      { // alertar si el caso de uso ya estaba en el modelo
        iIDCaso = pProyecto.Modelo_CasosUso.getCasoUsoID(tb_2_4_CasoUso.Text);
        if (MessageBox.Show("El caso de uso '" + tb_2_4_CasoUso.Text + "' ya existe en el modelo actual. ¿Utilizarlo como caso de uso general?", "Generalización", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
          tb_2_4_CasoUso.Focus();
          return;
        }
      }
      // conectar los casos seleccionados con el caso de uso general
      for (i=0; i<lv_2_4_CasosUso.SelectedItems.Count; i++)
      {
        // The list was filled in model order, so the item's Index is the use case ID.
        iIDFinal = lv_2_4_CasosUso.SelectedItems[i].Index;
        // The general case is skipped when it is among the selected items, so no case is made a
        // generalization of itself.
        if (iIDFinal!=iIDCaso)
        {
          // The relation goes from the specific case to the general one, with no check for an
          // existing relation.
          iIndexRelacion = pProyecto.Modelo_CasosUso.RelacionNueva(CTE.EM_CASOUSO, iIDFinal, CTE.EM_CASOUSO, iIDCaso, CTE.RL_GENERALIZACION);
          Diagrama.CalcularLineaRelacion(pProyecto, iIndexRelacion);
          // escribir en consola
          EscribirConsola("[MCU] Nueva relación: '" + pProyecto.Modelo_CasosUso.CasosUso[iIDFinal].getNombre() + "' -> '" + pProyecto.Modelo_CasosUso.CasosUso[iIDCaso].getNombre()+"'");
        }
      }
      tb_2_4_CasoUso.Text = "";
      lv_2_4_CasosUso.Focus();
      // actualizar vistas
      ActualizacionVistas();
    }

    /// <summary>
    /// Lists all use cases as extension bases in model order, so the combo index is the base case
    /// ID. Selecting index 0 needs at least one use case.
    /// </summary>
    private void Paso_2_4_b_Actualizar()
    {
      cb_2_4_CUBase.Items.Clear();
      for (int i=0; i<pProyecto.Modelo_CasosUso.getNumCasosUso(); i++)
        cb_2_4_CUBase.Items.Add(pProyecto.Modelo_CasosUso.CasosUso[i].getNombre());
      cb_2_4_CUBase.SelectedIndex = 0;
      tb_2_4_CUExtensor.Text = "";
      tb_2_4_PuntoExtension.Text = "";
      cb_2_4_CUBase.Focus();
    }

    private void Paso_2_4_b_ComprobarExtensor()
    {
      if (tb_2_4_CUExtensor.Text=="")
        btn_2_4_Extension.Enabled = false;
      else
        btn_2_4_Extension.Enabled = true;
    }

    /// <summary>
    /// Adds an extension from the extending case to the base case chosen in the combo, and stores
    /// the extension point text on the relation. The extending case is created if no case has its
    /// name.
    /// </summary>
    private void Paso_2_4_b_EstablecerExtension()
    {
      // The combo was filled in model order, so SelectedIndex is the base case's ID.
      int iIDBase = cb_2_4_CUBase.SelectedIndex;
      tb_2_4_CUExtensor.Text = Utiles.Formatear(tb_2_4_CUExtensor.Text);
      // ver si el caso de uso está ya en el modelo, y en ese caso ofrecer añadir asociación... si no, crearlo
      int iIDExtensor;
      // The name is normalised before the lookup, so the check matches how names are stored.
      if (!pProyecto.Modelo_CasosUso.ExisteCasoUso(tb_2_4_CUExtensor.Text))
      { // calcular posición óptima del caso
        int iPosXSubs, iPosYSubs;
        Diagrama.CalcularPosicionNuevoCasoUso(pProyecto, iSubsistema, out iPosXSubs, out iPosYSubs);
        // crear caso
        iIDExtensor = pProyecto.Modelo_CasosUso.CasoUsoNuevo(tb_2_4_CUExtensor.Text, iSubsistema);
        pProyecto.Modelo_CasosUso.CasosUso[iIDExtensor].Apariencia.setPos(iPosXSubs, iPosYSubs);
        pProyecto.Modelo_CasosUso.CasosUso[iIDExtensor].Apariencia.setTam(CTE.TM_CU_X, CTE.TM_CU_Y);
      }
      else
      { // alertar si el caso de uso ya estaba en el modelo
        iIDExtensor = pProyecto.Modelo_CasosUso.getCasoUsoID(tb_2_4_CUExtensor.Text);
        // An existing relation between the pair is checked only when the extending case already
        // exists, because a newly created case cannot be related yet.
        if (pProyecto.Modelo_CasosUso.ExisteRelacion(CTE.EM_CASOUSO, iIDBase, CTE.EM_CASOUSO, iIDExtensor))
        {
          MessageBox.Show("Los casos de uso '" + cb_2_4_CUBase.Text + "' y '" + tb_2_4_CUExtensor.Text + "' ya están relacionados", "Extensión", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          cb_2_4_CUBase.Focus();
          return;
        }
        // Declining reuse returns before any relation is added.
        if (MessageBox.Show("El caso de uso '" + tb_2_4_CUExtensor.Text + "' ya existe en el modelo actual. ¿Utilizarlo como caso de uso extensor?", "Extensión", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
          tb_2_4_CUExtensor.Focus();
          return;
        }
      }
      // conectar los casos
      int iIndexRelacion = pProyecto.Modelo_CasosUso.RelacionNueva(CTE.EM_CASOUSO, iIDExtensor, CTE.EM_CASOUSO, iIDBase, CTE.RL_EXTENSION);
      // The extension point text, which may be empty, is stored on the new relation before its
      // line is computed.
      pProyecto.Modelo_CasosUso.Relaciones[iIndexRelacion].setPuntoExtension(tb_2_4_PuntoExtension.Text);
      Diagrama.CalcularLineaRelacion(pProyecto, iIndexRelacion);
      // abrir diálogos de documentación, si así se ha pedido
      DialogoCUDocumentacion DlgTmp;
      // The documentation dialogs are optional and independent. The base case is documented first,
      // then the extending case.
      if (cb_2_4_DocumentarA.Checked==true)
      {
        DlgTmp = new DialogoCUDocumentacion(pProyecto.Modelo_CasosUso, iIDBase);
        DlgTmp.ShowDialog();
        DlgTmp.Dispose();
      }
      if (cb_2_4_DocumentarB.Checked==true)
      {
        DlgTmp = new DialogoCUDocumentacion(pProyecto.Modelo_CasosUso, iIDExtensor);
        DlgTmp.ShowDialog();
        DlgTmp.Dispose();
      }
      ActualizacionVistas();
      // borrar diálogo
      tb_2_4_CUExtensor.Text = "";
      tb_2_4_PuntoExtension.Text = "";
      cb_2_4_CUBase.Focus();
    }

    /// <summary>
    /// Fills both combos with all use cases in model order, so their indices are use case IDs, and
    /// selects the first in each. This needs at least one use case.
    /// </summary>
    private void Paso_2_4_c_Actualizar()
    {
      cb_2_4_CUBaseC.Items.Clear();
      cb_2_4_CUProveedor.Items.Clear();
      for (int i=0; i<pProyecto.Modelo_CasosUso.getNumCasosUso(); i++)
      {
        cb_2_4_CUBaseC.Items.Add(pProyecto.Modelo_CasosUso.CasosUso[i].getNombre());
        cb_2_4_CUProveedor.Items.Add(pProyecto.Modelo_CasosUso.CasosUso[i].getNombre());
      }
      cb_2_4_CUBaseC.SelectedIndex = 0;
      cb_2_4_CUProveedor.SelectedIndex = 0;
      cb_2_4_CUBaseC.Focus();
    }

    /// <summary>
    /// Adds an inclusion from the base case to the provider case, using the combo indices as IDs.
    /// It refuses a pair that is already related, and it can open documentation for the base case.
    /// </summary>
    private void Paso_2_4_c_EstablecerInclusion()
    {
      // ver si están ya relacionados
      if (pProyecto.Modelo_CasosUso.ExisteRelacion(CTE.EM_CASOUSO, cb_2_4_CUBaseC.SelectedIndex, CTE.EM_CASOUSO, cb_2_4_CUProveedor.SelectedIndex))
      {
        MessageBox.Show("Los casos de uso '" + cb_2_4_CUBaseC.Text + "' y '" + cb_2_4_CUProveedor.Text + "' ya están relacionados", "Inclusión", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        cb_2_4_CUBaseC.Focus();
        return;
      }
      else
      { // si no, establecer la relación
        // The base case is the source and the provider is the target, the same direction used for
        // the inclusions created in Paso_2_3_b_Gestion.
        int iIndexRelacion = pProyecto.Modelo_CasosUso.RelacionNueva(CTE.EM_CASOUSO, cb_2_4_CUBaseC.SelectedIndex, CTE.EM_CASOUSO, cb_2_4_CUProveedor.SelectedIndex, CTE.RL_INCLUSION);
        Diagrama.CalcularLineaRelacion(pProyecto, iIndexRelacion);
        // escribir en consola
        EscribirConsola("[MCU] Nueva relación: '" + cb_2_4_CUBaseC.Text + "' -> '" + cb_2_4_CUProveedor.Text+"'");
        // abrir diálogo de documentación del caso base, si así se ha pedido
        if (cb_2_4_DocumentacionC.Checked==true)
        {
          DialogoCUDocumentacion DlgTmp = new DialogoCUDocumentacion(pProyecto.Modelo_CasosUso, cb_2_4_CUBaseC.SelectedIndex);
          DlgTmp.ShowDialog();
          DlgTmp.Dispose();
        }
        // actualizar vistas
        ActualizacionVistas();
      }
      cb_2_4_CUBaseC.Focus();
    }

    /// <summary>
    /// The Establish button is disabled when both combos select the same case, so a case cannot
    /// include itself.
    /// </summary>
    private void Paso_2_4_c_ComprobarSeleccion()
    {
      if (cb_2_4_CUBaseC.SelectedIndex==cb_2_4_CUProveedor.SelectedIndex)
        btn_2_4_EstablecerC.Enabled = false;
      else
        btn_2_4_EstablecerC.Enabled = true;
    }
    #endregion
  }
}
