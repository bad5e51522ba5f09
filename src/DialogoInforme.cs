/*
 * Builds a dialog that chooses which parts of a project go into a printed report, saves or loads
 * those choices as .srm model files, and prints or previews the report through the pdInforme
 * PrintDocument. The check boxes and text fields are copied to and from a ContenidoInforme by
 * MostrarContenido and LeerContenido. When printing starts, BeginPrint takes a snapshot of the
 * controls and PrepararBloques turns the project into a flat list of BloqueInforme. Each PrintPage
 * call then draws blocks from iBloque onward until the page is full. The block index and the
 * unfinished paragraph text live in fields between calls, so one page resumes where the last one
 * stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoInforme : Form
    {
        // Tipos de bloque en que se descompone el informe antes de imprimirlo
        private const int BQ_PORTADA = 0;
        private const int BQ_DIAGRAMA_DOMINIO = 1;
        private const int BQ_DIAGRAMA_CASOSUSO = 2;
        private const int BQ_TITULO = 3;
        private const int BQ_SUBTITULO = 4;
        private const int BQ_CAMPO = 5;
        private const int BQ_TEXTO = 6;
        private const int BQ_CLASE = 7;
        private const int BQ_PUNTO = 8;
        private const int BQ_ACTOR = 9;
        private const int BQ_CASOUSO = 10;

        // Posición del primer renglón de cada página, bajo la cabecera
        private const int INICIO_PAGINA = 30;

        /// <summary>
        /// One piece of the report. Text blocks hold one paragraph each; the first block of a
        /// section starts a new page.
        /// </summary>
        private struct BloqueInforme
        {
            /// <summary>
            /// Section the block was built under. It is copied from iSeccionBloques, indexes
            /// sSecciones for the page header, and is compared with CTE.INF_PORTADA to suppress the
            /// header and footer on the cover.
            /// </summary>
            public int iSeccion;
            public int iTipo;
            /// <summary>
            /// Index into the model list that matches the block type: Clases, PuntosInteres,
            /// Actores or CasosUso. For BQ_DIAGRAMA_CASOSUSO it is the package number. Every other
            /// block type uses 0.
            /// </summary>
            public int iID;
            public string sTitulo;
            public string sTexto;
            /// <summary>
            /// Left indent handed to the drawing calls: 0 for top-level items, 20 for text under an
            /// element, 40 for attribute descriptions.
            /// </summary>
            public int iMargen;
            /// <summary>
            /// True only on the first block added after NuevaSeccion. PrintPage treats it as a
            /// forced page break unless the page is still empty.
            /// </summary>
            public bool bNuevaPagina;
        }

        /// <summary>
        /// Indexed by the CTE.INF_* section numbers, through NuevaSeccion and the page header. Each
        /// entry's position therefore has to equal the value of its constant.
        /// </summary>
        private static readonly string[] sSecciones = { "Portada", "Datos del proyecto", "Modelo de dominio",
                                                        "Diccionario de datos", "Puntos de interés",
                                                        "Modelo de casos de uso", "Actores y casos de uso" };

        private Proyecto pProyecto;
        private Configuracion cConfig;
        /// <summary>
        /// Snapshot of the options taken in BeginPrint. Portada and PrepararBloques read this
        /// snapshot rather than the controls, so the options stay fixed while the pages are drawn.
        /// </summary>
        private ContenidoInforme ciInforme;

        // Estado de la impresión; BeginPrint lo reinicia, de modo que imprimir desde la vista
        // previa empieza de nuevo por la portada
        private List<BloqueInforme> lBloques;
        /// <summary>
        /// Next block to draw. It advances only after a block is fully drawn, so a paragraph cut at
        /// the page limit is still the current block on the next page.
        /// </summary>
        private int iBloque;
        /// <summary>
        /// Section of the first block still to be drawn when a page starts. It becomes
        /// CTE.INF_FINAL once no blocks remain.
        /// </summary>
        private int iSeccion;
        /// <summary>
        /// Counts every page, the cover included. With a cover, the first page that shows a footer
        /// reads "Página 2".
        /// </summary>
        private int iPagina;
        /// <summary>
        /// Text of the current paragraph that did not fit on the previous page, or null when there
        /// is none. While it is set, BQ_TEXTO and BQ_CAMPO draw it instead of the block's own text.
        /// </summary>
        private string sPendiente;
        /// <summary>
        /// Used only while building the list: set by NuevaSeccion and cleared by the next
        /// AgregarBloque.
        /// </summary>
        private bool bNuevaPagina;
        /// <summary>
        /// Section stamped on every block that AgregarBloque creates until the next NuevaSeccion.
        /// </summary>
        private int iSeccionBloques;

        /// <summary>
        /// Besides drawing, the Height of these fonts measures block heights in AltoBloque and sets
        /// the gap left after each block.
        /// </summary>
        private Font fSistema = new Font("Arial", CTE.TL_SISTEMA, FontStyle.Bold);
        private Font fTitulo = new Font("Arial", CTE.TL_TITULO, FontStyle.Bold);
        private Font fTexto = new Font("Arial", CTE.TL_TEXTO);
        private Font fSecundario = new Font("Arial", CTE.TL_SECUNDARIO);

        /// <summary>
        /// Fills the controls with defaults first, then replaces them with the configured report
        /// model when one is named. If that model fails to open, the defaults stay on screen.
        /// </summary>
        public DialogoInforme(Proyecto _Proyecto, Configuracion _Configuracion)
        {
            InitializeComponent();
            pProyecto = _Proyecto;
            cConfig = _Configuracion;
            // The project name becomes the document name shown while the job is spooled.
            pdInforme.DocumentName = pProyecto.getNombre();
            // Impresion dibuja desde (0,0) y cuenta con un área de al menos 735 x 1084
            pdInforme.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);

            // Valores por defecto, sustituidos por el modelo de informe de la configuración si lo hay
            MostrarContenido(new FicheroModeloInforme("").getContenidoInforme());
            if (cConfig.sModeloInforme != "")
            {
                AbrirModelo(cConfig.sModeloInforme);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The print dialog edits pdInforme's printer settings directly, so the chosen printer
            // carries over to later previews.
            PrintDialog dlgImprimir = new PrintDialog();
            dlgImprimir.Document = pdInforme;
            dlgImprimir.UseEXDialog = true;
            // Cancelling leaves the report dialog open. On OK, Print() runs BeginPrint and then
            // PrintPage until HasMorePages is false, before DialogResult is set and the form
            // returns OK to its caller.
            if (dlgImprimir.ShowDialog() == DialogResult.OK)
            {
                // La vista previa de Mono deja su propio controlador en el documento
                pdInforme.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
                pdInforme.Print();
                this.DialogResult = DialogResult.OK;
            }
            dlgImprimir.Dispose();
        }

        private void btnVistaPrevia_Click(object sender, EventArgs e)
        {
            // The preview dialog runs the full BeginPrint and PrintPage cycle itself, so it shows
            // the current state of the controls each time it opens.
            PrintPreviewDialog dlgVistaPrevia = new PrintPreviewDialog();
            dlgVistaPrevia.Text = "Vista previa";
            dlgVistaPrevia.Document = pdInforme;
            dlgVistaPrevia.ShowDialog();
            dlgVistaPrevia.Dispose();
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            // Cancelling the file dialog leaves the current options untouched. A chosen file is
            // loaded through AbrirModelo and only replaces the controls if it opens correctly.
            OpenFileDialog dlgAbrir = new OpenFileDialog();
            dlgAbrir.DefaultExt = "srm";
            dlgAbrir.Filter = "Modelos de informe de SET (*.srm)|*.srm";
            dlgAbrir.InitialDirectory = cConfig.sDirInformes;
            if (dlgAbrir.ShowDialog() == DialogResult.OK)
            {
                AbrirModelo(dlgAbrir.FileName);
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Saves whatever is on screen through LeerContenido, including the checked state and
            // text of sub-options that are currently disabled.
            SaveFileDialog dlgGuardar = new SaveFileDialog();
            dlgGuardar.DefaultExt = "srm";
            dlgGuardar.Filter = "Modelos de informe de SET (*.srm)|*.srm";
            dlgGuardar.InitialDirectory = cConfig.sDirInformes;
            if (dlgGuardar.ShowDialog() == DialogResult.OK)
            {
                GuardarModelo(dlgGuardar.FileName);
            }
        }

        private void btnPortadaImagen_Click(object sender, EventArgs e)
        {
            // Only the path is stored. It goes into sPortadaImagen and is passed to ImagenCentrada
            // when the cover is drawn.
            OpenFileDialog dlgImagen = new OpenFileDialog();
            dlgImagen.Filter = "Imágenes (*.bmp;*.gif;*.jpg;*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png";
            if (dlgImagen.ShowDialog() == DialogResult.OK)
            {
                tbPortadaImagen.Text = dlgImagen.FileName;
            }
        }

        /// <summary>
        /// Recomputes which sub-options are enabled whenever a check box wired to this handler
        /// changes.
        /// </summary>
        private void cbOpcion_CheckedChanged(object sender, EventArgs e)
        {
            ActualizarControles();
        }

        private void DialogoInforme_Shown(object sender, EventArgs e)
        {
            btnVistaPrevia.Focus();
        }

        // Los errores de FicheroModeloInforme ya muestran su propio mensaje; el diálogo no tiene consola
        private void LineaConsola(string sLinea)
        {
            System.Diagnostics.Trace.WriteLine(sLinea);
        }

        /// <summary>
        /// Shared by the constructor, for the configured model, and by the Open button. Messages
        /// from FicheroModeloInforme are routed to LineaConsola.
        /// </summary>
        private void AbrirModelo(string sFichero)
        {
            FicheroModeloInforme fModelo = new FicheroModeloInforme(sFichero);
            fModelo.EscribirConsola = new dlgtEscribirConsola(LineaConsola);
            // Si falla, el contenido leído puede estar a medias: se dejan los controles como estaban
            if (fModelo.Abrir())
            {
                MostrarContenido(fModelo.getContenidoInforme());
            }
        }

        private void GuardarModelo(string sFichero)
        {
            // The ContenidoInforme to write is built from the controls at the moment of saving.
            FicheroModeloInforme fModelo = new FicheroModeloInforme(sFichero, LeerContenido());
            fModelo.EscribirConsola = new dlgtEscribirConsola(LineaConsola);
            fModelo.Guardar();
        }

        /// <summary>
        /// Sub-options are enabled only while their group (and, for the cover fields, their own
        /// check box) is ticked.
        /// </summary>
        private void ActualizarControles()
        {
            // The four cover sub-option check boxes depend only on the Cover box, while each text
            // box also needs its own check box ticked.
            bool b = cbPortada.Checked;
            cbPortadaSubtitulo1.Enabled = b;
            tbPortadaSubtitulo1.Enabled = b && cbPortadaSubtitulo1.Checked;
            cbPortadaSubtitulo2.Enabled = b;
            tbPortadaSubtitulo2.Enabled = b && cbPortadaSubtitulo2.Checked;
            cbPortadaFecha.Enabled = b;
            tbPortadaFecha.Enabled = b && cbPortadaFecha.Checked;
            cbPortadaImagen.Enabled = b;
            // The image path, browse button and size fields need both the Cover box and the Image
            // box ticked, so b is narrowed here rather than recomputed.
            b = b && cbPortadaImagen.Checked;
            tbPortadaImagen.Enabled = b;
            btnPortadaImagen.Enabled = b;
            nudPortadaImagenAncho.Enabled = b;
            nudPortadaImagenAlto.Enabled = b;

            // The project data sub-options depend only on the data group box. The domain and use
            // case options are never disabled here.
            b = cbDatos.Checked;
            cbDatosAutor.Enabled = b;
            cbDatosVersion.Enabled = b;
            cbDatosFecha.Enabled = b;
            cbDatosDescripcion.Enabled = b;
            cbDatosEnunciado.Enabled = b;
        }

        /// <summary>
        /// Copies every field of the model into the controls. Setting Checked can raise
        /// CheckedChanged along the way, but the final ActualizarControles call also covers the
        /// case where no value changed.
        /// </summary>
        private void MostrarContenido(ContenidoInforme ci)
        {
            cbPortada.Checked = ci.bPortada;
            cbPortadaSubtitulo1.Checked = ci.bPortadaSubtitulo1;
            tbPortadaSubtitulo1.Text = ci.sPortadaSubtitulo1;
            cbPortadaSubtitulo2.Checked = ci.bPortadaSubtitulo2;
            tbPortadaSubtitulo2.Text = ci.sPortadaSubtitulo2;
            cbPortadaFecha.Checked = ci.bPortadaFecha;
            tbPortadaFecha.Text = ci.sPortadaFecha;
            cbPortadaImagen.Checked = ci.bPortadaImagen;
            tbPortadaImagen.Text = ci.sPortadaImagen;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the value lies outside
            // the control's Minimum and Maximum.
            nudPortadaImagenAncho.Value = ci.iPortadaImagenAncho;
            nudPortadaImagenAlto.Value = ci.iPortadaImagenAlto;
            cbDatos.Checked = ci.bDatos;
            cbDatosAutor.Checked = ci.bDatosAutor;
            cbDatosVersion.Checked = ci.bDatosVersion;
            cbDatosFecha.Checked = ci.bDatosFecha;
            cbDatosDescripcion.Checked = ci.bDatosDescripcion;
            cbDatosEnunciado.Checked = ci.bDatosEnunciado;
            cbDDiagrama.Checked = ci.bDDiagrama;
            cbDDescripcion.Checked = ci.bDDescripcion;
            cbDAtributos.Checked = ci.bDAtributos;
            cbDPuntosInteres.Checked = ci.bDPuntosInteres;
            cbCUDiagrama.Checked = ci.bCUDiagrama;
            cbCUDescripcion.Checked = ci.bCUDescripcion;
            cbCUDocumentacion.Checked = ci.bCUDocumentacion;
            ActualizarControles();
        }

        /// <summary>
        /// Field-for-field mirror of MostrarContenido, so a saved and reloaded model restores the
        /// same control state. Disabled controls are read like any others.
        /// </summary>
        private ContenidoInforme LeerContenido()
        {
            ContenidoInforme ci = new ContenidoInforme();
            ci.bPortada = cbPortada.Checked;
            ci.bPortadaSubtitulo1 = cbPortadaSubtitulo1.Checked;
            ci.sPortadaSubtitulo1 = tbPortadaSubtitulo1.Text;
            ci.bPortadaSubtitulo2 = cbPortadaSubtitulo2.Checked;
            ci.sPortadaSubtitulo2 = tbPortadaSubtitulo2.Text;
            ci.bPortadaFecha = cbPortadaFecha.Checked;
            ci.sPortadaFecha = tbPortadaFecha.Text;
            ci.bPortadaImagen = cbPortadaImagen.Checked;
            ci.sPortadaImagen = tbPortadaImagen.Text;
            // NumericUpDown.Value is a decimal and the cast to int drops any fractional part.
            ci.iPortadaImagenAncho = (int)nudPortadaImagenAncho.Value;
            ci.iPortadaImagenAlto = (int)nudPortadaImagenAlto.Value;
            ci.bDatos = cbDatos.Checked;
            ci.bDatosAutor = cbDatosAutor.Checked;
            ci.bDatosVersion = cbDatosVersion.Checked;
            ci.bDatosFecha = cbDatosFecha.Checked;
            ci.bDatosDescripcion = cbDatosDescripcion.Checked;
            ci.bDatosEnunciado = cbDatosEnunciado.Checked;
            ci.bDDiagrama = cbDDiagrama.Checked;
            ci.bDDescripcion = cbDDescripcion.Checked;
            ci.bDAtributos = cbDAtributos.Checked;
            ci.bDPuntosInteres = cbDPuntosInteres.Checked;
            ci.bCUDiagrama = cbCUDiagrama.Checked;
            ci.bCUDescripcion = cbCUDescripcion.Checked;
            ci.bCUDocumentacion = cbCUDocumentacion.Checked;
            return ci;
        }

        //==============================================================
        // Impresión
        //==============================================================

        private void pdInforme_BeginPrint(object sender, PrintEventArgs e)
        {
            // The options and the block list are rebuilt at the start of every print or preview
            // run, so changes made in the dialog and in the project since the last run are picked
            // up.
            ciInforme = LeerContenido();
            PrepararBloques();
            iBloque = 0;
            iPagina = 0;
            // Clearing this keeps a paragraph remainder left by an interrupted run from appearing
            // at the top of the next run's first page.
            sPendiente = null;
            iSeccion = CTE.INF_PORTADA;
        }

        /// <summary>
        /// Draws one page: blocks are taken in order until a block that starts a section, one that
        /// no longer fits above CTE.LIMITE_PAGINA, or a whole-page block (cover, diagram). A
        /// paragraph cut at the limit goes on at the top of the next page.
        /// </summary>
        private void pdInforme_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A new Impresion is made for each page because the Graphics object in e belongs to
            // this page only.
            Impresion imp = new Impresion(pProyecto, e);
            BloqueInforme b;
            // The first block of a page is always drawn, even when it is taller than the space
            // left or marked bNuevaPagina. Without this, a block higher than a whole page would
            // never be placed and printing would never end.
            bool bPaginaVacia = true;
            bool bFinPagina = false;
            int iCursor = INICIO_PAGINA;
            string sResto;

            iPagina++;
            // When a paragraph is being continued, iBloque still points at its block, so the
            // header repeats that block's section.
            iSeccion = (iBloque < lBloques.Count) ? lBloques[iBloque].iSeccion : CTE.INF_FINAL;
            // Cabecera y pie antes que nada: los diagramas cambian la transformación y no la restauran
            if (iSeccion != CTE.INF_PORTADA && iSeccion != CTE.INF_FINAL)
            {
                imp.TextoCentradoCabeza(pProyecto.getNombre() + " - " + sSecciones[iSeccion], fSecundario);
                imp.TextoCentradoPie("Página " + iPagina, fSecundario);
            }

            while (iBloque < lBloques.Count && !bFinPagina)
            {
                b = lBloques[iBloque];
                // Leaving the loop here keeps iBloque on this block so it opens the next page. For
                // example, if the limit were 1000, a cursor at 900 and a block height of 150 give
                // 1050, which breaks the page.
                if (!bPaginaVacia && (b.bNuevaPagina || iCursor + AltoBloque(b) > CTE.LIMITE_PAGINA))
                {
                    break;
                }
                bPaginaVacia = false;
                switch (b.iTipo)
                {
                    case BQ_PORTADA:
                        Portada(imp);
                        // Cover and diagram pages hold nothing else. Setting bFinPagina ends the
                        // loop right after iBloque++.
                        bFinPagina = true;
                        break;
                    case BQ_DIAGRAMA_DOMINIO:
                        imp.DiagramaDominio();
                        bFinPagina = true;
                        break;
                    case BQ_DIAGRAMA_CASOSUSO:
                        imp.DiagramaCasosUso(b.iID);
                        bFinPagina = true;
                        break;
                    case BQ_TITULO:
                        imp.TextoCentrado(b.sTitulo, fSistema, iCursor);
                        // After a section title, one extra text line of space is left before the
                        // next block.
                        iCursor = imp.getCursor() + fTexto.Height;
                        break;
                    case BQ_SUBTITULO:
                        imp.TextoIzquierda(b.sTitulo, fTitulo, b.iMargen, iCursor);
                        iCursor = imp.getCursor();
                        break;
                    case BQ_CAMPO:
                        // Lo que no cabe sigue en la página siguiente como un BQ_TEXTO, sin el título
                        if (sPendiente != null)
                            goto case BQ_TEXTO;
                        // The return value is the part of the text that did not fit below the
                        // limit. An empty string means the whole field was drawn.
                        sResto = imp.TextoJustificadoConTitulo(b.sTitulo, b.sTexto, fTitulo, fTexto, 0, b.iMargen, iCursor);
                        iCursor = imp.getCursor() + fTexto.Height;
                        if (sResto != "")
                        {
                            sPendiente = sResto;
                            // Returning before iBloque++ keeps the same block current. The next
                            // page then enters this case with sPendiente set and jumps to
                            // BQ_TEXTO. The return also skips the HasMorePages assignment at the
                            // end of the loop.
                            e.HasMorePages = true;
                            return;
                        }
                        break;
                    case BQ_TEXTO:
                        // TextoJustificado no cuenta el último renglón y devuelve lo que no cabe
                        imp.setCursor(iCursor);
                        // A continued paragraph prints only its remainder. The block's own text
                        // was already partly drawn on the earlier page.
                        sResto = imp.TextoJustificado((sPendiente != null) ? sPendiente : b.sTexto, fTexto, b.iMargen, iCursor);
                        iCursor = imp.getCursor() + fTexto.Height;
                        if (sResto != "")
                        {
                            sPendiente = sResto;
                            e.HasMorePages = true;
                            return;
                        }
                        // Cleared only once the remainder fits completely, so a very long
                        // paragraph can span several pages.
                        sPendiente = null;
                        break;
                    case BQ_CLASE:
                        imp.Dominio_ClaseCentrada(b.iID, iCursor);
                        iCursor = imp.getCursor() + fTexto.Height;
                        break;
                    case BQ_PUNTO:
                        imp.Dominio_PuntoInteres(b.iID, iCursor);
                        iCursor = imp.getCursor() + fTexto.Height;
                        break;
                    case BQ_ACTOR:
                        // El actor se dibuja centrado en su posición: cabeza 20 por encima
                        imp.CasosUso_ActorCentrado(b.iID, iCursor + 20);
                        // No extra gap is added here, unlike the other element blocks. The fixed
                        // height AltoBloque gives actors already includes the figure's spacing.
                        iCursor = imp.getCursor();
                        break;
                    case BQ_CASOUSO:
                        imp.CasosUso_CasoUsoCentrado(b.iID, iCursor);
                        iCursor = imp.getCursor() + fTexto.Height;
                        break;
                }
                iBloque++;
            }
            // Pages continue while unread blocks remain. A page that ends on a whole-page block
            // still reports more pages if any block follows.
            e.HasMorePages = (iBloque < lBloques.Count);
        }

        /// <summary>
        /// Estimated height used only for the fit check in PrintPage. Text blocks count as one
        /// line, so a paragraph starts whenever one line fits and relies on the remainder split for
        /// the rest. Cover and diagram blocks also fall to the default, but they are marked
        /// bNuevaPagina and so always start a fresh page.
        /// </summary>
        private int AltoBloque(BloqueInforme b)
        {
            switch (b.iTipo)
            {
                case BQ_TITULO:
                    return fSistema.Height + 2 * fTexto.Height;
                case BQ_SUBTITULO:
                    return fTitulo.Height + 2 * fTexto.Height;
                case BQ_CAMPO:
                    return 2 * fTitulo.Height;
                case BQ_CLASE:
                    // Class and use case boxes are measured by their drawn size in the model,
                    // taken from their Apariencia.
                    return pProyecto.Modelo_Dominio.Clases[b.iID].Apariencia.getTamY();
                case BQ_PUNTO:
                    return AltoPunto(b.iID);
                case BQ_ACTOR:
                    return 120;
                case BQ_CASOUSO:
                    return pProyecto.Modelo_CasosUso.CasosUso[b.iID].Apariencia.getTamY();
                default:
                    return fTexto.Height;
            }
        }

        // Alto del grupo de clases de un punto de interés, como lo mide Dominio_PuntoInteres
        private int AltoPunto(int iPunto)
        {
            // Precondition: the point has at least one class. PrepararBloques only adds BQ_PUNTO
            // blocks in that case. For example, classes at Y 100 with height 50 and at Y 300 with
            // height 80 give a minimum of 100 and a maximum of 380, so the height is 280.
            PuntoInteres p = pProyecto.Modelo_Dominio.PuntosInteres[iPunto];
            int iMinY = int.MaxValue, iMaxY = int.MinValue;
            for (int i = 0; i < p.getNumClases(); i++)
            {
                Dibujado d = pProyecto.Modelo_Dominio.Clases[p.getIDClase(i)].Apariencia;
                iMinY = Math.Min(iMinY, d.getPosY());
                iMaxY = Math.Max(iMaxY, d.getPosY() + d.getTamY());
            }
            return iMaxY - iMinY;
        }

        private void Portada(Impresion imp)
        {
            // The project name sits at a fixed height of 300. Each following item is placed below
            // the cursor left by the one before it, so unticked items leave no gap.
            imp.TextoCentrado(pProyecto.getNombre(), fSistema, 300);
            int iCursor = imp.getCursor() + fTitulo.Height;
            if (ciInforme.bPortadaSubtitulo1)
            {
                imp.TextoCentrado(ciInforme.sPortadaSubtitulo1, fTitulo, iCursor);
                iCursor = imp.getCursor();
            }
            if (ciInforme.bPortadaSubtitulo2)
            {
                imp.TextoCentrado(ciInforme.sPortadaSubtitulo2, fTitulo, iCursor);
                iCursor = imp.getCursor();
            }
            if (ciInforme.bPortadaImagen)
            {
                // The image and the date each sit 40 units below the previous item, using the
                // width and height chosen in the dialog.
                imp.ImagenCentrada(ciInforme.sPortadaImagen, ciInforme.iPortadaImagenAncho, ciInforme.iPortadaImagenAlto, iCursor + 40);
                iCursor = imp.getCursor();
            }
            if (ciInforme.bPortadaFecha)
            {
                imp.TextoCentrado(ciInforme.sPortadaFecha, fTexto, iCursor + 40);
            }
        }

        /// <summary>
        /// Turns the project into the list of blocks, section by section in CTE.INF_* order. A
        /// section whose flag is off or whose model has nothing for it adds no block.
        /// </summary>
        private void PrepararBloques()
        {
            ModeloDominio md = pProyecto.Modelo_Dominio;
            ModeloCasosUso mcu = pProyecto.Modelo_CasosUso;
            // Both use case sections are skipped when the model has neither actors nor use cases.
            bool bCasosUso = mcu.getNumActores() + mcu.getNumCasosUso() > 0;
            int i, j;

            lBloques = new List<BloqueInforme>();
            if (ciInforme.bPortada)
            {
                NuevaSeccion(CTE.INF_PORTADA, false);
                // The cover block is added without a title block and with empty text. Portada
                // draws it entirely from ciInforme.
                AgregarBloque(BQ_PORTADA, 0, "", "", 0);
            }
            if (ciInforme.bDatos)
            {
                NuevaSeccion(CTE.INF_DATOS, true);
                if (ciInforme.bDatosAutor)
                    AgregarBloque(BQ_CAMPO, 0, "Autor/es", pProyecto.getAutor().Replace("\r\n", ", "), 0);
                if (ciInforme.bDatosVersion)
                    AgregarBloque(BQ_CAMPO, 0, "Versión", pProyecto.getVersion(), 0);
                if (ciInforme.bDatosFecha)
                    AgregarBloque(BQ_CAMPO, 0, "Fecha de creación", pProyecto.getFechaCreacion(), 0);
                if (ciInforme.bDatosDescripcion)
                {
                    AgregarBloque(BQ_SUBTITULO, 0, "Descripción", "", 0);
                    AgregarTexto(pProyecto.getDescripcion(), 0);
                }
                if (ciInforme.bDatosEnunciado)
                {
                    AgregarBloque(BQ_SUBTITULO, 0, "Enunciado", "", 0);
                    AgregarTexto(pProyecto.getEnunciado(), 0);
                }
            }
            if (ciInforme.bDDiagrama && md.getNumClases() > 0)
            {
                NuevaSeccion(CTE.INF_D_DIAGRAMA, false);
                AgregarBloque(BQ_DIAGRAMA_DOMINIO, 0, "", "", 0);
            }
            // One elements section serves both options. Each class block is followed by its
            // description at indent 20 and its attributes at 20, with each attribute's description
            // at 40.
            if ((ciInforme.bDDescripcion || ciInforme.bDAtributos) && md.getNumClases() > 0)
            {
                NuevaSeccion(CTE.INF_D_ELEMENTOS, true);
                for (i = 0; i < md.getNumClases(); i++)
                {
                    Clase c = md.Clases[i];
                    AgregarBloque(BQ_CLASE, i, "", "", 0);
                    if (ciInforme.bDDescripcion)
                        AgregarTexto(c.getDescripcion(), 20);
                    if (ciInforme.bDAtributos)
                    {
                        for (j = 0; j < c.getNumAtributos(); j++)
                        {
                            Atributo a = c.Atributos[j];
                            // Visibility and type are stored as integers and printed as the names
                            // of the matching propAtributo enum values, for example "Visibility,
                            // Type".
                            AgregarBloque(BQ_CAMPO, 0, a.getNombre(),
                                          ((propAtributo.VisibilidadAtributo)a.getVisibilidad()).ToString() + ", " +
                                          ((propAtributo.TiposAtributo)a.getTipo()).ToString(), 20);
                            if (a.getDescripcion() != "")
                                AgregarTexto(a.getDescripcion(), 40);
                        }
                    }
                }
            }
            if (ciInforme.bDPuntosInteres && md.getNumPuntosInteres() > 0)
            {
                NuevaSeccion(CTE.INF_D_INTERES, true);
                for (i = 0; i < md.getNumPuntosInteres(); i++)
                {
                    AgregarBloque(BQ_SUBTITULO, 0, md.PuntosInteres[i].getNombre(), "", 0);
                    // Un punto sin clases no tiene dibujo (Dominio_PuntoInteres no lo acota)
                    if (md.PuntosInteres[i].getNumClases() > 0)
                        AgregarBloque(BQ_PUNTO, i, "", "", 0);
                    AgregarTexto(md.PuntosInteres[i].getDescripcion(), 20);
                }
            }
            if (ciInforme.bCUDiagrama && bCasosUso)
            {
                // Each package gets its own section start, so every package diagram begins a new
                // page. With actors or use cases but no packages, no diagram page is added.
                for (i = 0; i < mcu.getNumPaquetes(); i++)
                {
                    NuevaSeccion(CTE.INF_CU_DIAGRAMA, false);
                    AgregarBloque(BQ_DIAGRAMA_CASOSUSO, i, "", "", 0);
                }
            }
            if ((ciInforme.bCUDescripcion || ciInforme.bCUDocumentacion) && bCasosUso)
            {
                NuevaSeccion(CTE.INF_CU_ELEMENTOS, true);
                // The actor loop adds only descriptions. Documentation applies to use cases alone.
                for (i = 0; i < mcu.getNumActores(); i++)
                {
                    // Los actores se repiten en cada subsistema en que participan
                    if (mcu.ActorRepetido(i))
                        continue;
                    AgregarBloque(BQ_ACTOR, i, "", "", 0);
                    if (ciInforme.bCUDescripcion)
                        AgregarTexto(mcu.Actores[i].getDescripcion(), 20);
                }
                for (i = 0; i < mcu.getNumCasosUso(); i++)
                {
                    CasoUso cu = mcu.CasosUso[i];
                    AgregarBloque(BQ_CASOUSO, i, "", "", 0);
                    if (ciInforme.bCUDescripcion)
                        AgregarTexto(cu.getDescripcion(), 20);
                    if (ciInforme.bCUDocumentacion && cu.getDocumentacion() != "")
                    {
                        AgregarBloque(BQ_SUBTITULO, 0, "Documentación", "", 20);
                        // Documentation is converted from RTF to plain text before being split
                        // into paragraphs.
                        AgregarTexto(TextoRtf(cu.getDocumentacion()), 20);
                    }
                }
            }
        }

        /// <summary>
        /// The flag makes the next block added, whether the title or the section's first content
        /// block, start a new page.
        /// </summary>
        private void NuevaSeccion(int iNuevaSeccion, bool bTitulo)
        {
            iSeccionBloques = iNuevaSeccion;
            bNuevaPagina = true;
            if (bTitulo)
                AgregarBloque(BQ_TITULO, 0, sSecciones[iNuevaSeccion], "", 0);
        }

        private void AgregarBloque(int iTipo, int iID, string sTitulo, string sTexto, int iMargen)
        {
            BloqueInforme b = new BloqueInforme();
            // Section and page-break flag come from the builder state rather than from parameters.
            // The flag is cleared right after use, so only the first block of a section carries
            // it.
            b.iSeccion = iSeccionBloques;
            b.iTipo = iTipo;
            b.iID = iID;
            b.sTitulo = sTitulo;
            b.sTexto = sTexto;
            b.iMargen = iMargen;
            b.bNuevaPagina = bNuevaPagina;
            bNuevaPagina = false;
            lBloques.Add(b);
        }

        // Un bloque por párrafo: TextoJustificado no sigue los saltos de línea dentro de un renglón
        private void AgregarTexto(string sTexto, int iMargen)
        {
            // An empty text adds no block at all, so an element with no description leaves no
            // blank line.
            if (sTexto == "")
                return;
            // Line breaks are normalised to '\n' before splitting. Blank lines become empty
            // BQ_TEXTO blocks that still take one text line of height, so "a\r\n\r\nb" gives three
            // blocks: "a", "" and "b".
            string[] sParrafos = sTexto.Replace("\r", "").Split('\n');
            foreach (string sParrafo in sParrafos)
            {
                AgregarBloque(BQ_TEXTO, 0, "", sParrafo.Trim(), iMargen);
            }
        }

        // La documentación de los casos de uso se guarda en RTF (DialogoCUDocumentacion)
        private string TextoRtf(string sRtf)
        {
            try
            {
                // The RichTextBox Rtf setter throws ArgumentException for text that is not valid
                // RTF. In that case the text is returned exactly as stored.
                rtbConversor.Rtf = sRtf;
            }
            catch (ArgumentException)
            {
                return sRtf;
            }
            return rtbConversor.Text;
        }
    }
}
