/*
 * Renders a Proyecto's domain class diagram, or the use-case diagram of one package, onto a GDI+
 * Graphics, and computes the relation geometry those drawings read back. The Calcular methods
 * store each relation's start with setPos, its end with setTam and, for domain relations, the box
 * side at each end. The Dibujar methods only read these values, so relations must be recalculated
 * after their elements move or resize. Each group drawing method fills the shared udDiagrama
 * through AsignarUtensilios, draws its elements, then disposes them with LiberarUtensilios, so the
 * per-element methods work only between those two calls. Selection highlighting reads the Global
 * selection fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace SET
{
    public static class Diagrama
    {
        /// <summary>
        /// Current pen and brush set shared by every per-element drawing method. It holds only what
        /// the last AsignarUtensilios call stored, and LiberarUtensilios disposes those objects, so
        /// its contents are usable only inside one group method's drawing loop.
        /// </summary>
        public static UtensiliosDibujo udDiagrama;
        /// <summary>
        /// Scale that Dibujar applies to both axes. It starts at zero and setZoom ignores values
        /// that are not positive, so setZoom has to be called with a positive value before the
        /// first Dibujar.
        /// </summary>
        private static float fZoom;
        
        /// <summary>
        /// Entry point for one repaint or printed page. It prepends the zoom scale so every later
        /// coordinate is in diagram units, then draws either the domain model or the use-case
        /// package named by Global.iIDPaquete, depending on Global.iModeloActual. bPantalla is true
        /// for screen output, which adds the grid and clips package contents through a bitmap.
        /// </summary>
        public static void Dibujar(Graphics dc, bool bPantalla, Proyecto pProyecto)
        {
            dc.ScaleTransform(fZoom, fZoom, MatrixOrder.Prepend);
            if (Global.iModeloActual == (int) Global.TipoModelo.DOMINIO)
                Diagrama.DibujarDominio(dc, bPantalla, pProyecto);
            else
                Diagrama.DibujarCasosUso(dc, bPantalla, pProyecto, Global.iIDPaquete);
        }

        /// <summary>
        /// Draws light grey lines every iTamRejilla units, starting one step in from the edge, so
        /// no line falls on row or column 0. The domain canvas size comes from the project; the
        /// use-case page is fixed at 735 by 1039. Example: with step 20 on the use-case page,
        /// vertical lines sit at 20 … 720 (36 lines) and horizontal ones at 20 … 1020 (51 lines).
        /// The step must be positive, because the loops advance only by adding it.
        /// </summary>
        public static void DibujarRejilla(Graphics dc, int iTamRejilla, Proyecto pProyecto)
        {
            int i, iMaxX, iMaxY;
            iMaxX = (Global.iModeloActual == (int)Global.TipoModelo.DOMINIO) ? pProyecto.getLienzoX() : 735;
            iMaxY = (Global.iModeloActual == (int)Global.TipoModelo.DOMINIO) ? pProyecto.getLienzoY() : 1039;
            for (i = iTamRejilla; i < iMaxX; i += iTamRejilla)
                dc.DrawLine(Pens.Gainsboro, i, 0, i, iMaxY - 1);
            for (i = iTamRejilla; i < iMaxY; i += iTamRejilla)
                dc.DrawLine(Pens.Gainsboro, 0, i, iMaxX - 1, i);
        }

        /// <summary>
        /// Order matters here. The grid goes under everything, then relations and n-ary diamonds.
        /// Classes come last, so their filled boxes cover the line ends that reach into them,
        /// including the dashed association-class line aimed at the box centre.
        /// </summary>
        public static void DibujarDominio(Graphics dc, bool bPantalla, Proyecto pProyecto)
        {
            if (bPantalla && Global.cConfig.bDMostrarRejilla)
                DibujarRejilla(dc, Global.cConfig.iDTamRejilla, pProyecto);
            DibujarDominio_Relaciones(dc, pProyecto);
            DibujarDominio_RelacionesNarias(dc, pProyecto);
            DibujarDominio_Clases(dc, pProyecto);
        }

        /// <summary>
        /// Actors, the package frame and actor relations go straight onto dc in diagram
        /// coordinates. Use cases and the relations between them are stored relative to the package
        /// interior. On screen they are drawn into a bitmap one unit smaller than the package and
        /// copied to the package position plus one, which both offsets and clips them. When
        /// printing, a translation gives the same offset without clipping.
        /// </summary>
        public static void DibujarCasosUso(Graphics dc, bool bPantalla, Proyecto pProyecto, int iPaquete)
        {
            if (bPantalla && Global.cConfig.bCUMostrarRejilla)
                DibujarRejilla(dc, Global.cConfig.iCUTamRejilla, pProyecto);
            Dibujado dPaquete = pProyecto.Modelo_CasosUso.Paquetes[iPaquete].Apariencia;
            DibujarCasosUso_Actores(dc, pProyecto, iPaquete);
            DibujarCasosUso_Paquete(dc, pProyecto, iPaquete);
            DibujarCasosUso_RelacionesExterior(dc, pProyecto, iPaquete);
            if (bPantalla)
            {
                // The bitmap is the package size minus one, so the copy lands just inside the
                // one-unit border drawn by DibujarCasosUso_Paquete. The bitmap and its Graphics
                // are disposed right after the copy.
                Image imgBuffer = new Bitmap(dPaquete.getTamX() - 1, dPaquete.getTamY() - 1);
                Graphics dcBuffer = Graphics.FromImage(imgBuffer);
                //Las relaciones son independientes del buffer del subsistema
                DibujarCasosUso_RelacionesSubsistema(dcBuffer, pProyecto, iPaquete);
                DibujarCasosUso_CasosUso(dcBuffer, pProyecto, iPaquete);
                // The source rectangle equals the bitmap size, so the copy is one to one apart
                // from the zoom already set on dc.
                dc.DrawImage(imgBuffer,
                    new Rectangle(dPaquete.getPosX() + 1, dPaquete.getPosY() + 1, dPaquete.getTamX() - 1, dPaquete.getTamY() - 1),
                    0, 0, dPaquete.getTamX() - 1, dPaquete.getTamY() - 1, GraphicsUnit.Pixel);
                dcBuffer.Dispose();
                imgBuffer.Dispose();
            }
            else
            {
                // The translation stays on dc after this method returns, so anything drawn
                // afterwards on the same Graphics is shifted as well.
                dc.TranslateTransform(dPaquete.getPosX() + 1, dPaquete.getPosY() + 1);
                //Las relaciones son independientes del buffer del subsistema
                DibujarCasosUso_RelacionesSubsistema(dc, pProyecto, iPaquete);
                DibujarCasosUso_CasosUso(dc, pProyecto, iPaquete);
            }
        }


        /********************************/
        /* Diagrama de clases de dominio*/
        /********************************/
        public static void DibujarDominio_Clases(Graphics dc, Proyecto pProyecto)
        {
            // Class boxes use a one-unit pen in both states. The selection-colour brush is used
            // only for a selected attribute row. The fifth argument is the box fill.
            AsignarUtensilios(new Pen(Global.cConfig.cDClaseNormal, 1),
                new Pen(Global.cConfig.cDClaseSeleccion, 1),
                new SolidBrush(Global.cConfig.cDTexto),
                new SolidBrush(Global.cConfig.cDClaseSeleccion),
                new SolidBrush(Global.cConfig.cDClaseRelleno));
            // Reverse order means lower-index classes are painted later, so they end up on top
            // where boxes overlap.
            for (int i = pProyecto.Modelo_Dominio.getNumClases() - 1; i >= 0; i--)
                DibujarDominio_Clase(dc, pProyecto, i);
            LiberarUtensilios();
        }

        /// <summary>
        /// Draws one class box: an optional dashed link to its association, the filled and outlined
        /// box, a title separator, the name centred on top (italic if abstract), and one row per
        /// attribute until the box runs out of room. It reads udDiagrama, so it must run between
        /// the AsignarUtensilios and LiberarUtensilios calls made by DibujarDominio_Clases.
        /// </summary>
        public static void DibujarDominio_Clase(Graphics dc, Proyecto pProyecto, int iID)
        {
            int i;
            Clase cClase;
            Dibujado dClase;
            DibujadoRelacion dRelacion;
            Point pNomClase = new Point(), pNomAtributo = new Point(),
                pPosAgr = new Point(), pPosAsociacion = new Point();
            Pen pLinea;
            Brush bTexto;
            Font fTitulo = Global.cConfig.fDTitulo, fTexto = Global.cConfig.fDTexto,
                fTituloItalica = new Font(Global.cConfig.fDTitulo.FontFamily, Global.cConfig.fDTitulo.Size, FontStyle.Italic);
            string S;
            int iAsociacion;

            cClase = pProyecto.Modelo_Dominio.Clases[iID];
            dClase = cClase.Apariencia;
            pLinea = udDiagrama.pNormal;
            // The selection pen applies only to the outline and separator; the class name is
            // always drawn with bNormal.
            if (Global.iTipoSeleccionado == (int)Global.TipoElemento.CLASE_DOMINIO &&
                Global.iIDSeleccionado == iID)
                pLinea = udDiagrama.pSeleccion;
            //Calculamos la posición de la clase-asociación respecto a la asociación
            iAsociacion = cClase.getAsociacion();
            // A non-negative index means this class is the class part of an association class. The
            // dashed line runs from the midpoint of that relation to this box's centre.
            if (iAsociacion > -1)
            {
                // For relations, getPos is the start point and getTam is the end point written by
                // the Calcular methods, not a size.
                dRelacion = pProyecto.Modelo_Dominio.Relaciones[iAsociacion].Apariencia;
                if (pProyecto.Modelo_Dominio.Relaciones[iAsociacion].getIDClaseA() != pProyecto.Modelo_Dominio.Relaciones[iAsociacion].getIDClaseB())
                {
                    // The midpoint of a straight relation is the average of its start and end.
                    // Example: start (100,50) and end (300,150) give (200,100).
                    if (dRelacion.getNumInflexiones() == 0)
                    {
                        pPosAgr.X = (dRelacion.getPosX() + dRelacion.getTamX()) / 2;
                        pPosAgr.Y = (dRelacion.getPosY() + dRelacion.getTamY()) / 2;
                    }
                    else if (dRelacion.getNumInflexiones() % 2 == 0) //par
                    {
                        // With an even bend count the middle falls between two bends. For 4 bends
                        // this averages bends 1 and 2.
                        pPosAgr.X = (dRelacion.getInflexionX(dRelacion.getNumInflexiones() / 2) + dRelacion.getInflexionX(dRelacion.getNumInflexiones() / 2 - 1)) / 2;
                        pPosAgr.Y = (dRelacion.getInflexionY(dRelacion.getNumInflexiones() / 2) + dRelacion.getInflexionY(dRelacion.getNumInflexiones() / 2 - 1)) / 2;
                    }
                    else  //impar
                    {
                        // With an odd bend count a bend sits in the middle. For 3 bends that is
                        // bend 1.
                        pPosAgr.X = dRelacion.getInflexionX(dRelacion.getNumInflexiones() / 2);
                        pPosAgr.Y = dRelacion.getInflexionY(dRelacion.getNumInflexiones() / 2);
                    }
                }
                else
                {
                    // A reflexive relation uses the midpoint of its first two bends. With the
                    // layout from AlinearRelacionReflexiva, that is the horizontal segment below
                    // the class.
                    pPosAgr.X = (dRelacion.getInflexionX(0) + dRelacion.getInflexionX(1)) / 2;
                    pPosAgr.Y = (dRelacion.getInflexionY(0) + dRelacion.getInflexionY(1)) / 2;
                }

                pPosAsociacion.X = cClase.Apariencia.getPosX() + cClase.Apariencia.getTamX() / 2;
                pPosAsociacion.Y = cClase.Apariencia.getPosY() + cClase.Apariencia.getTamY() / 2;
                // The dash is set on the shared class pen and switched back to solid right after,
                // because the same pen outlines this box and every later class box. The line
                // reaches this box's centre, and the fill drawn next covers its inner part.
                udDiagrama.pNormal.DashStyle = DashStyle.Dash;
                udDiagrama.pNormal.DashPattern = new float[2] { 6, 6 };
                dc.DrawLine(udDiagrama.pNormal, pPosAgr, pPosAsociacion);
                udDiagrama.pNormal.DashStyle = DashStyle.Solid;
            }
            //Dibujamos el cuadro de la clase
            dc.FillRectangle(udDiagrama.bRelleno, dClase.getPosX(), dClase.getPosY(), dClase.getTamX(), dClase.getTamY());
            dc.DrawRectangle(pLinea, dClase.getPosX(), dClase.getPosY(), dClase.getTamX(), dClase.getTamY());
            // The separator sits at the title height plus 8 below the box top. The name is drawn
            // at top plus 4, which leaves a gap of 4 between the name and the line.
            dc.DrawLine(pLinea, dClase.getPosX(), dClase.getPosY() + fTitulo.Height + 8, dClase.getPosX() + dClase.getTamX(), dClase.getPosY() + fTitulo.Height + 8);

            //Si está activado el flag, anteponemos el nombre del contenedor
            if (Global.cConfig.bDMostrarContenedor)
                S = pProyecto.Modelo_Dominio.Paquetes[cClase.getPaquete()].getNombre() + "::" + cClase.getNombre();
            else
                S = cClase.getNombre();

            //Si el nombre sobrepasa el ancho de la clase, lo acortamos
            // Names too wide for the box are cut to their first 10 characters plus "...", which
            // expects the name to have at least 10 characters.
            if (dc.MeasureString(S, fTitulo).Width >= dClase.getTamX())
                S = S.Substring(0, 10) + "...";
            
            //Para centrar el nombre
            pNomClase.Y = dClase.getPosY() + 4;
            // Centring starts from the box's horizontal middle and moves left by half the measured
            // width of the name, shortened or not.
            pNomClase.X = dClase.getPosX() + dClase.getTamX() / 2;
            pNomClase.X -= (int)dc.MeasureString(S, fTitulo).Width / 2;
            if (cClase.getAbstracta())
                dc.DrawString(S, fTituloItalica, udDiagrama.bNormal, pNomClase);
            else
                dc.DrawString(S, fTitulo, udDiagrama.bNormal, pNomClase);

            // Attribute rows start 12 below the title height, just under the separator, and 3 in
            // from the left edge. Each row moves down one text-font height.
            pNomAtributo.X = dClase.getPosX() + 3;
            pNomAtributo.Y = dClase.getPosY() + fTitulo.Height + 12;
            // A row is drawn only while its top lies above the box bottom minus one text height
            // minus 8. With the height AjustarTamClase sets (title + rows × text + 21), the last
            // row clears that limit by one unit, so every attribute shows if that height is kept.
            // Example: title 15, text 13 and 3 attributes give height 75, limit 54, and rows at
            // 27, 40 and 53.
            for (i = 0; i < cClase.getNumAtributos(); i++)
            {
                //Si nos salimos comprobamos que esté lleno el cuadro antes de
                //ponemos los puntos
                if (pNomAtributo.Y >= dClase.getPosY() + dClase.getTamY() - fTexto.Height - 8)
                {
                    dc.DrawString("...", fTexto, udDiagrama.bNormal, pNomAtributo);
                    break;
                }

                //Creamos la cadena con la visibilidad, el nombre y el tipo del atributo
                if (cClase.Atributos[i].getVisibilidad() == (int) Global.OpcionesVisibilidad.PUBLICO)
                    S = "+";
                else if (cClase.Atributos[i].getVisibilidad() == (int) Global.OpcionesVisibilidad.PRIVADO)
                    S = "-";
                else S = "#";
                // The prefix is + for public, - for private and # for any other visibility value.
                S += cClase.Atributos[i].getNombre();
                // A type outside the five listed adds no suffix, leaving just the visibility and
                // the name.
                switch (cClase.Atributos[i].getTipo())
                {
                    case (int) Global.OpcionesTipo.STRING: S += ":string"; break;
                    case (int) Global.OpcionesTipo.INTEGER: S += ":integer"; break;
                    case (int) Global.OpcionesTipo.FLOAT: S += ":float"; break;
                    case (int) Global.OpcionesTipo.DATE: S += ":date"; break;
                    case (int) Global.OpcionesTipo.BOOLEAN: S += ":boolean"; break;
                }

                // An attribute is highlighted only when the selection type is ATRIBUTO,
                // Global.iIDClase is this class and the selected index equals the row position i.
                bTexto = udDiagrama.bNormal;
                if (Global.iTipoSeleccionado == (int)Global.TipoElemento.ATRIBUTO &&
                    Global.iIDClase == iID && Global.iIDSeleccionado == i)
                    bTexto = udDiagrama.bSeleccion;

                // Attributes get the same 10-character shortening as the class name, measured
                // against the full box width.
                if (dc.MeasureString(S, fTexto).Width >= dClase.getTamX())
                    S = S.Substring(0, 10) + "...";
                dc.DrawString(S, fTexto, bTexto, pNomAtributo);
                pNomAtributo.Y += fTexto.Height;
            }
            // The font is disposed after the loop, so it is released even when the loop breaks
            // early on a full box.
            fTituloItalica.Dispose();
        }


        /***********/
        /* General */
        /***********/
        public static void DibujarDominio_Relaciones(Graphics dc, Proyecto pProyecto)
        {
            // Relations use a one-unit pen normally and a two-unit pen when selected. No fill
            // brush is passed here.
            AsignarUtensilios(new Pen(Global.cConfig.cDRelacionNormal, 1),
                new Pen(Global.cConfig.cDRelacionSeleccion, 2),
                new SolidBrush(Global.cConfig.cDTexto),
                new SolidBrush(Global.cConfig.cDRelacionSeleccion));
            // Forward order, so later relations paint over earlier ones where lines cross.
            for (int i = 0; i < pProyecto.Modelo_Dominio.getNumRelaciones(); i++)
                DibujarDominio_Relacion(dc, pProyecto, i);
            LiberarUtensilios();
        }

        /// <summary>
        /// Draws one domain relation from its stored start (getPos), bends and end (getTam). It
        /// adds the end decoration for its type and the line itself. For every type except
        /// generalisation and dependency it then adds the qualifier box, the subset arrow and the
        /// name, multiplicity and role labels. The decorations move pOrigen and pDestino, so the
        /// line meets the diamond or triangle instead of running through it.
        /// </summary>
        public static void DibujarDominio_Relacion(Graphics dc, Proyecto pProyecto, int iID)
        {
            int i;
            RelacionClase cRelacion;
            DibujadoRelacion dRelacion;
            Point pOrigen = new Point(), pDestino = new Point(), pNombre = new Point(), 
                pMultiplicidadA, pMultiplicidadB, pRolA, pRolB;
            Point[] pA, pB;
            Pen pLinea;
            Brush bTexto;
            Font fTexto = Global.cConfig.fDTexto;
            int iInflexiones;
            string S;
            Recta rRecta;
            double dAngulo;
            DibujadoRelacion.Lado lLado;

            cRelacion = pProyecto.Modelo_Dominio.Relaciones[iID];
            dRelacion = cRelacion.Apariencia;
            iInflexiones = dRelacion.getNumInflexiones();
            pLinea = udDiagrama.pNormal;
            bTexto = udDiagrama.bNormal;
            // A selected relation switches both the pen and the text brush. Further down, bTexto
            // being the selection brush is what tells the bend-marker code that this relation is
            // selected.
            if (Global.iTipoSeleccionado == (int)Global.TipoElemento.RELACION_DOMINIO &&
                Global.iIDSeleccionado == iID)
            {
                pLinea = udDiagrama.pSeleccion;
                bTexto = udDiagrama.bSeleccion;
            }
            //Dependiendo del tipo de relación dibujamos un tipo u otro de línea
            //o del origen y destino
            switch (cRelacion.getTipo())
            {
                // These types are plain lines, running straight from the stored start to the
                // stored end.
                case (int) Global.TipoRelacionDominio.ASOCIACION:
                case (int)Global.TipoRelacionDominio.CLASE_ASOCIACION:
                case (int)Global.TipoRelacionDominio.DEPENDENCIA:
                    pOrigen.X = dRelacion.getPosX();
                    pOrigen.Y = dRelacion.getPosY();
                    pDestino.X = dRelacion.getTamX();
                    pDestino.Y = dRelacion.getTamY();
                    break;
                // The diamond sits at the start, on the side the layout code chose, with its far
                // tip on the stored start point; the line begins 20 units further out. Example for
                // Arriba with start (200,100): the line starts at (200,80) and the diamond corners
                // are (200,80), (190,90), (200,100) and (210,90).
                case (int) Global.TipoRelacionDominio.AGREGACION:
                case (int) Global.TipoRelacionDominio.COMPOSICION:
                    pA = new Point[4];
                    lLado = cRelacion.Apariencia.getLadoOrigen();
                    switch (lLado)
                    {
                        case DibujadoRelacion.Lado.Arriba:
                            pOrigen.X = dRelacion.getPosX();
                            pOrigen.Y = dRelacion.getPosY() - 20;
                            pA[0] = new Point(pOrigen.X, pOrigen.Y);
                            pA[1] = new Point(pOrigen.X - 10, pOrigen.Y + 10);
                            pA[2] = new Point(pOrigen.X, pOrigen.Y + 20);
                            pA[3] = new Point(pOrigen.X + 10, pOrigen.Y + 10);
                            break;
                        case DibujadoRelacion.Lado.Abajo:
                            pOrigen.X = dRelacion.getPosX();
                            pOrigen.Y = dRelacion.getPosY() + 20;
                            pA[0] = new Point(pOrigen.X, pOrigen.Y);
                            pA[1] = new Point(pOrigen.X + 10, pOrigen.Y - 10);
                            pA[2] = new Point(pOrigen.X, pOrigen.Y - 20);
                            pA[3] = new Point(pOrigen.X - 10, pOrigen.Y - 10);
                            break;
                        case DibujadoRelacion.Lado.Izquierda:
                            pOrigen.X = dRelacion.getPosX() - 20;
                            pOrigen.Y = dRelacion.getPosY();
                            pA[0] = new Point(pOrigen.X, pOrigen.Y);
                            pA[1] = new Point(pOrigen.X + 10, pOrigen.Y + 10);
                            pA[2] = new Point(pOrigen.X + 20, pOrigen.Y);
                            pA[3] = new Point(pOrigen.X + 10, pOrigen.Y - 10);
                            break;
                        case DibujadoRelacion.Lado.Derecha:
                            pOrigen.X = dRelacion.getPosX() + 20;
                            pOrigen.Y = dRelacion.getPosY();
                            pA[0] = new Point(pOrigen.X, pOrigen.Y);
                            pA[1] = new Point(pOrigen.X - 10, pOrigen.Y - 10);
                            pA[2] = new Point(pOrigen.X - 20, pOrigen.Y);
                            pA[3] = new Point(pOrigen.X - 10, pOrigen.Y + 10);
                            break;
                    }
                    pDestino.X = dRelacion.getTamX();
                    pDestino.Y = dRelacion.getTamY();
                    // Composition fills the diamond with the text brush, which is the selection
                    // colour when the relation is selected. Aggregation fills it white. Both get
                    // an outline.
                    if (cRelacion.getTipo() == (int) Global.TipoRelacionDominio.COMPOSICION)
                        dc.FillPolygon(bTexto, pA);
                    else
                        dc.FillPolygon(Brushes.White, pA);
                    dc.DrawPolygon(pLinea, pA);
                    break;
                // Generalisation puts a hollow triangle at the end. Its direction comes from the
                // last straight segment: from the last bend, or from the start when there are no
                // bends, toward the end point.
                case (int) Global.TipoRelacionDominio.GENERALIZACION:
                    pA = new Point[4];
                    if (iInflexiones == 0)
                    {
                        pOrigen.X = dRelacion.getPosX();
                        pOrigen.Y = dRelacion.getPosY();
                    }
                    else
                    {
                        pOrigen.X = dRelacion.getInflexionX(iInflexiones - 1);
                        pOrigen.Y = dRelacion.getInflexionY(iInflexiones - 1);
                    }
                    pDestino.X = dRelacion.getTamX();
                    pDestino.Y = dRelacion.getTamY();
                    rRecta = new Recta(pOrigen.X, pOrigen.Y, pDestino.X, pDestino.Y);
                    dAngulo = rRecta.getAngulo();
                    // The start is restored after the angle is taken, because the line itself
                    // still begins at the stored start.
                    pOrigen.X = dRelacion.getPosX();
                    pOrigen.Y = dRelacion.getPosY();
                    // Triangle in local coordinates pointing along +X with its tip at the origin:
                    // base midpoint (-20,0), base corners (-20,±10) and tip (0,0).
                    pA[0] = new Point(-20, 0);
                    pA[1] = new Point(-20, -10);
                    pA[2] = new Point(0, 0);
                    pA[3] = new Point(-20, 10);

                    pB = new Point[4];
                    // Rotates each local point by dAngulo and moves it to the end point. Example:
                    // angle 0 and end (300,100) give base midpoint (280,100), corners (280,90) and
                    // (280,110), and tip (300,100).
                    for (i = 0; i < 4; i++)
                    {
                        pB[i].X =
                            (int)(pA[i].X * Math.Cos(dAngulo) - pA[i].Y * Math.Sin(dAngulo)) +
                            pDestino.X;
                        pB[i].Y =
                            (int)(pA[i].X * Math.Sin(dAngulo) + pA[i].Y * Math.Cos(dAngulo)) +
                            pDestino.Y;
                    }
                    dc.FillPolygon(Brushes.White, pB);
                    dc.DrawPolygon(pLinea, pB);
                    // The line now stops at the triangle's base midpoint instead of its tip.
                    pDestino.X = pB[0].X;
                    pDestino.Y = pB[0].Y;

                    //Si la clase padre pertenece a una especialización y no es la primera dibujamos
                    //el texto de la partición.
                    int IDClaseDestino = cRelacion.getIDClaseB();
                    // Ultimo is set only when no relation with a higher index has the same class
                    // B. The constraint text therefore appears once per parent, next to the
                    // triangle of the highest-index relation. The loop compares class B only, not
                    // the relation type.
                    bool Ultimo = false;
                    //Comprobamos que sea la última y que la clase tenga una especialización
                    if (pProyecto.Modelo_Dominio.getNumClasesDerivadas(IDClaseDestino) > 1 && pProyecto.Modelo_Dominio.Clases[IDClaseDestino].getEspecializacion() > 0)
                    {
                        //Comprobamos que sea la última
                        for (i = pProyecto.Modelo_Dominio.getNumRelaciones() - 1; i >= 0; i--)
                        {
                            //Si tiene el mismo padre que la actual pero el indice es mayor es que no es la última
                            if (pProyecto.Modelo_Dominio.Relaciones[i].getIDClaseB() == IDClaseDestino && i > iID)
                                break;
                            else if (i <= iID)
                            {
                                Ultimo = true;
                                break;
                            }
                        }
                        //Si no es la última no dibujamos
                        if (Ultimo)
                        {
                            // Flags are written in the order disjoint, overlapping, complete,
                            // incomplete, separated by commas. Example: a value with the disjoint
                            // and complete bits set gives "{disjoint, complete}".
                            byte bEspecializacion = pProyecto.Modelo_Dominio.Clases[IDClaseDestino].getEspecializacion();
                            S = "{";
                            bool Primero = false;
                            if ((bEspecializacion & (byte) Global.OpcionesEspecializacionDominio.DISJOINT) == (byte) Global.OpcionesEspecializacionDominio.DISJOINT)
                            {
                                S += "disjoint";
                                Primero = true;
                            }
                            if ((bEspecializacion & (byte)Global.OpcionesEspecializacionDominio.OVERLAPPING) == (byte)Global.OpcionesEspecializacionDominio.OVERLAPPING)
                            {
                                if (Primero)
                                    S += ", ";
                                S += "overlapping";
                                Primero = true;
                            }
                            if ((bEspecializacion & (byte)Global.OpcionesEspecializacionDominio.COMPLETE) == (byte)Global.OpcionesEspecializacionDominio.COMPLETE)
                            {
                                if (Primero)
                                    S += ", ";
                                S += "complete";
                                Primero = true;
                            }
                            if ((bEspecializacion & (byte)Global.OpcionesEspecializacionDominio.INCOMPLETE) == (byte)Global.OpcionesEspecializacionDominio.INCOMPLETE)
                            {
                                if (Primero)
                                    S += ", ";
                                S += "incomplete";
                            }
                            S += "}";
                            // The text is placed 4 units right of and below the triangle's base
                            // midpoint.
                            dc.DrawString(S, fTexto, bTexto, new PointF(pDestino.X + 4, pDestino.Y + 4));
                        }
                    }
                    break;
            }

            //Para dibujar la relación punteada tenemos que cambiar el modo de dibujar temporalmente
            if (cRelacion.getTipo() == (int)Global.TipoRelacionDominio.DEPENDENCIA)
            {
                // The dash goes on the shared pen and is reset to solid straight after the line is
                // drawn, before any other relation reuses the pen.
                pLinea.DashStyle = DashStyle.Dash;
                pLinea.DashPattern = new float[2] { 6, 6 };
            }

            //Dibujamos las líneas de la relación
            if (iInflexiones == 0)
                dc.DrawLine(pLinea, pOrigen, pDestino);
            else
            {
                // With bends, the line runs start → bend 0 → … → last bend → end, one segment
                // each.
                dc.DrawLine(pLinea, pOrigen.X, pOrigen.Y, dRelacion.getInflexionX(0), dRelacion.getInflexionY(0));
                for (i = 1; i < iInflexiones; i++)
                    dc.DrawLine(pLinea, dRelacion.getInflexionX(i - 1), dRelacion.getInflexionY(i - 1), dRelacion.getInflexionX(i), dRelacion.getInflexionY(i));
                dc.DrawLine(pLinea, dRelacion.getInflexionX(iInflexiones - 1), dRelacion.getInflexionY(iInflexiones - 1), pDestino.X, pDestino.Y);
                //Si la inflexión es seleccionada la pintamos llena
                if (Global.iIDInflexion > -1 && bTexto == udDiagrama.bSeleccion)
                    dc.FillEllipse(bTexto, dRelacion.getInflexionX(Global.iIDInflexion) - 4, dRelacion.getInflexionY(Global.iIDInflexion) - 4, 8, 8);
            }
            // This reset also removes the dependency dash, so the arrowhead and the labels below
            // are drawn solid.
            pLinea.DashStyle = DashStyle.Solid;

            //Dibujamos la flecha de navegabilidad (asociacion y dependencia)
            if (cRelacion.getTipo() == (int) Global.TipoRelacionDominio.ASOCIACION || cRelacion.getTipo() == (int)Global.TipoRelacionDominio.DEPENDENCIA)
            {
                // Unidirectional associations and dependencies get an open arrowhead at the end:
                // two 10-unit strokes spreading 5 to each side, following the direction of the
                // last segment.
                if (cRelacion.getUnidireccional())
                {
                    pA = new Point[3];
                    pB = new Point[3];
                    pA[0] = new Point(0, 0);
                    pA[1] = new Point(-10, -5);
                    pA[2] = new Point(-10, 5);
                    pB[0] = pDestino;
                    if (iInflexiones == 0)
                        rRecta = new Recta(pOrigen.X, pOrigen.Y, pDestino.X, pDestino.Y);
                    else
                        rRecta = new Recta(cRelacion.Apariencia.getInflexionX(iInflexiones - 1), cRelacion.Apariencia.getInflexionY(iInflexiones - 1), pDestino.X, pDestino.Y);
                    dAngulo = rRecta.getAngulo();
                    // Index 0 is the tip, already set to the end point, so only the two barb
                    // points are rotated.
                    for (i = 1; i < 3; i++)
                    {
                        pB[i].X =
                            (int)(pA[i].X * Math.Cos(dAngulo) - pA[i].Y * Math.Sin(dAngulo)) +
                            pDestino.X;
                        pB[i].Y =
                            (int) (pA[i].X * Math.Sin(dAngulo) + pA[i].Y * Math.Cos(dAngulo)) +
                            pDestino.Y;
                    }
                    dc.DrawLine(pLinea, pB[0], pB[1]);
                    dc.DrawLine(pLinea, pB[0], pB[2]);
                }
            }
            //Si es una generalización o dependencia nos vamos
            if (cRelacion.getTipo() == (int) Global.TipoRelacionDominio.GENERALIZACION ||
                cRelacion.getTipo() == (int) Global.TipoRelacionDominio.DEPENDENCIA)
                return;

            //Si tiene texto lo dibujamos
            if (cRelacion.getCalificador() != "")
            {
                // The qualifier box is the text width plus 8 wide and two text lines tall. It sits
                // between the line's start and the class border, because
                // CalcularLineaRelacionDominio_Lado pushed the start out by exactly this size.
                S = cRelacion.getCalificador();
                int iAnchoR = (int)dc.MeasureString(S, fTexto).Width + 8;
                int iAltoR = fTexto.Height * 2;

                pNombre.X = dRelacion.getPosX();
                pNombre.Y = dRelacion.getPosY();
                lLado = cRelacion.Apariencia.getLadoOrigen();
                switch (lLado)
                {
                    case DibujadoRelacion.Lado.Arriba:
                        // Example for Arriba with start (200,60) and text 40 wide and 13 high: the
                        // box is 48 by 26 at (176,61), and the text is drawn at (180,68).
                        dc.DrawRectangle(Pens.Gray, pNombre.X - iAnchoR / 2, pNombre.Y + 1, iAnchoR, iAltoR);
                        dc.DrawString(S, fTexto, Brushes.Gray, pNombre.X - iAnchoR / 2 + 4, pNombre.Y + iAltoR / 4 + 2);
                        break;
                    case DibujadoRelacion.Lado.Abajo:
                        dc.DrawRectangle(Pens.Gray, pNombre.X - iAnchoR / 2, pNombre.Y  - iAltoR - 1, iAnchoR, iAltoR);
                        dc.DrawString(S, fTexto, Brushes.Gray, pNombre.X - iAnchoR / 2 + 4, pNombre.Y  - (3 * iAltoR / 4) - 2);
                        break;
                    case DibujadoRelacion.Lado.Izquierda:
                        dc.DrawRectangle(Pens.Gray, pNombre.X + 1, pNombre.Y - iAltoR / 2, iAnchoR, iAltoR);
                        dc.DrawString(S, fTexto, Brushes.Gray, pNombre.X + 4, pNombre.Y - iAltoR / 4);
                        break;
                    case DibujadoRelacion.Lado.Derecha:
                        dc.DrawRectangle(Pens.Gray, pNombre.X - iAnchoR - 1, pNombre.Y - iAltoR / 2, iAnchoR, iAltoR);
                        dc.DrawString(S, fTexto, Brushes.Gray, pNombre.X - iAnchoR + 4, pNombre.Y - iAltoR / 4);
                        break;
                }
            }
            //Si está derivada por subconjunto dibujamos la flecha hacia la relación contenedora
            if (cRelacion.getSubset() > -1)
            {
                // A subset relation gets a dashed arrow from the midpoint of this relation to the
                // midpoint of the relation it is a subset of. Both midpoints use the same even/odd
                // bend rule as association classes.
                if (dRelacion.getNumInflexiones() == 0)
                {
                    pOrigen.X = (dRelacion.getTamX() + dRelacion.getPosX()) / 2;
                    pOrigen.Y = (dRelacion.getTamY() + dRelacion.getPosY()) / 2;
                }
                else
                {
                    // k is the middle bend index. 5 bends give bend 2; 4 bends average bends 1 and
                    // 2.
                    int k = dRelacion.getNumInflexiones() / 2;
                    if (dRelacion.getNumInflexiones() % 2 == 0)
                    {
                        pOrigen.X = (dRelacion.getInflexionX(k - 1) + dRelacion.getInflexionX(k)) / 2;
                        pOrigen.Y = (dRelacion.getInflexionY(k - 1) + dRelacion.getInflexionY(k)) / 2;
                    }
                    else
                    {
                        pOrigen.X = dRelacion.getInflexionX(k);
                        pOrigen.Y = dRelacion.getInflexionY(k);
                    }
                }

                // dRelacion points at the other relation only to find its midpoint and is set back
                // right after, because the label code below reads this relation's appearance.
                dRelacion = pProyecto.Modelo_Dominio.Relaciones[cRelacion.getSubset()].Apariencia;
                if (dRelacion.getNumInflexiones() == 0)
                {
                    pDestino.X = (dRelacion.getTamX() + dRelacion.getPosX()) / 2;
                    pDestino.Y = (dRelacion.getTamY() + dRelacion.getPosY()) / 2;
                }
                else
                {
                    int k = dRelacion.getNumInflexiones() / 2;
                    if (dRelacion.getNumInflexiones() % 2 == 0)
                    {
                        pDestino.X = (dRelacion.getInflexionX(k - 1) + dRelacion.getInflexionX(k)) / 2;
                        pDestino.Y = (dRelacion.getInflexionY(k - 1) + dRelacion.getInflexionY(k)) / 2;
                    }
                    else
                    {
                        pDestino.X = dRelacion.getInflexionX(k);
                        pDestino.Y = dRelacion.getInflexionY(k);
                    }
                }

                dRelacion = cRelacion.Apariencia;
                // The dash on the shared pen applies only to the connector and is reset before the
                // arrowhead strokes.
                pLinea.DashStyle = DashStyle.Dash;
                pLinea.DashPattern = new float[2] { 6, 6 };

                dc.DrawLine(pLinea, pOrigen, pDestino);
                pLinea.DashStyle = DashStyle.Solid;
                rRecta = new Recta(pOrigen.X, pOrigen.Y, pDestino.X, pDestino.Y);
                dAngulo = rRecta.getAngulo();
                // Same open arrowhead shape as the navigability arrow, pointing at the other
                // relation's midpoint.
                pB = new Point[3];
                pB[0] = new Point(0, 0);
                pB[1] = new Point(-10, -5);
                pB[2] = new Point(-10, 5);

                pA = new Point[3];
                for (i = 0; i < 3; i++)
                {
                    pA[i].X =
                        (int)(pB[i].X * Math.Cos(dAngulo) - pB[i].Y * Math.Sin(dAngulo)) +
                        pDestino.X;
                    pA[i].Y =
                        (int)(pB[i].X * Math.Sin(dAngulo) + pB[i].Y * Math.Cos(dAngulo)) +
                        pDestino.Y;
                }

                dc.DrawLine(pLinea, pA[0], pA[1]);
                dc.DrawLine(pLinea, pA[0], pA[2]);

                pNombre = new Point();
                pNombre.X = (pOrigen.X + pDestino.X) / 2;
                pNombre.Y = (pOrigen.Y + pDestino.Y) / 2;

                // A mostly vertical connector gets the label to its right, centred vertically. A
                // mostly horizontal one gets it centred above, one text height plus 8 up. Example:
                // from (100,100) to (110,300) is vertical, so the label starts at X 107, half a
                // line above Y 200.
                if (Math.Abs(pDestino.X - pOrigen.X) < Math.Abs(pDestino.Y - pOrigen.Y))
                {
                    pNombre.X += 2;
                    pNombre.Y -= fTexto.Height / 2;
                }
                else
                {
                    pNombre.X -= (int)dc.MeasureString("{subset}", fTexto).Width / 2;
                    pNombre.Y -= (fTexto.Height + 8);
                }
                dc.DrawString("{subset}", fTexto, bTexto, pNombre);
            }

            //Calculamos la posición de los textos
            pNombre = new Point();
            pMultiplicidadA = new Point();
            pMultiplicidadB = new Point();
            pRolA = new Point();
            pRolB = new Point();
            // The name anchor is the relation's midpoint. For a straight line that is the average
            // of start and end; otherwise it is the middle bend or the middle of the two middle
            // bends, moved 4 right and one line plus 4 up so the text sits beside the segment. A
            // reflexive relation uses bends 1 and 2, which in the AlinearRelacionReflexiva layout
            // form the vertical segment right of the class.
            if (iInflexiones == 0)
            {
                pNombre.X = (dRelacion.getPosX() + dRelacion.getTamX()) / 2;
                pNombre.Y = (dRelacion.getPosY() + dRelacion.getTamY()) / 2;
            }
            else if (cRelacion.getIDClaseA() == cRelacion.getIDClaseB())
            {
                pNombre.X = (cRelacion.Apariencia.getInflexionX(1) + cRelacion.Apariencia.getInflexionX(2)) / 2 + 4;
                // MeasureString of a single space supplies the line height used for the upward
                // shift.
                pNombre.Y = (cRelacion.Apariencia.getInflexionY(1) + cRelacion.Apariencia.getInflexionY(2)) / 2 - 4 - (int)dc.MeasureString(" ", fTexto).Height;
            }
            else if (iInflexiones % 2 == 0) //Número de puntos de inflexión par
            {
                pNombre.X = (cRelacion.Apariencia.getInflexionX(iInflexiones / 2 - 1) + cRelacion.Apariencia.getInflexionX(iInflexiones / 2)) / 2 + 4;
                pNombre.Y = (cRelacion.Apariencia.getInflexionY(iInflexiones / 2 - 1) + cRelacion.Apariencia.getInflexionY(iInflexiones / 2)) / 2 - 4 - (int)dc.MeasureString(" ", fTexto).Height;
            }
            else                    //Número de puntos de inflexión impar
            {
                pNombre.X = cRelacion.Apariencia.getInflexionX(iInflexiones / 2) + 4;
                pNombre.Y = cRelacion.Apariencia.getInflexionY(iInflexiones / 2) - 4 - (int)dc.MeasureString(" ", fTexto).Height;
            }

            //Como el lado A es siempre el padre/asociacion miramos el del destino lo
            //primero para el otro
            lLado = cRelacion.Apariencia.getLadoOrigen();
            // Multiplicity and role for end A are placed 5 units from the start point, on either
            // side of the line, according to the side the start leaves from. Aggregation and
            // composition move them 15 and 10 further out to clear the 20-unit diamond.
            switch (lLado)
            {
                case DibujadoRelacion.Lado.Arriba:
                    // For a start on the top or bottom side, a straight line's name is moved 10
                    // right and centred vertically on the midpoint. For the left or right side it
                    // is centred horizontally and raised 18.
                    if (iInflexiones == 0)
                    {
                        pNombre.X += 10;
                        pNombre.Y -= (int)dc.MeasureString(cRelacion.getDescripcion(), fTexto).Height / 2;
                    }
                    // Example for Arriba with start (200,100) and a multiplicity 10 high: the
                    // multiplicity goes at (205,85), and the role ends 5 left of the start at the
                    // same height.
                    pMultiplicidadA.X = dRelacion.getPosX() + 5;
                    pMultiplicidadA.Y = dRelacion.getPosY() - 5 - (int)dc.MeasureString(cRelacion.getMultiplicidadA(), fTexto).Height;
                    pRolA.X = dRelacion.getPosX() - 5 - (int)dc.MeasureString(cRelacion.getRolA(), fTexto).Width;
                    pRolA.Y = dRelacion.getPosY() - 5 - (int)dc.MeasureString(cRelacion.getRolA(), fTexto).Height;
                    if (cRelacion.getTipo() == (int)Global.TipoRelacionDominio.AGREGACION || cRelacion.getTipo() == (int)Global.TipoRelacionDominio.COMPOSICION)
                    {
                        pMultiplicidadA.Y -= 15;
                        pRolA.Y -= 10;
                    }
                    break;
                case DibujadoRelacion.Lado.Abajo:
                    if (iInflexiones == 0)
                    {
                        pNombre.X += 10;
                        pNombre.Y -= (int)dc.MeasureString(cRelacion.getDescripcion(), fTexto).Height / 2;
                    }
                    pMultiplicidadA.X = dRelacion.getPosX() + 5;
                    pMultiplicidadA.Y = dRelacion.getPosY() + 5;
                    pRolA.X = dRelacion.getPosX() - 5 - (int)dc.MeasureString(cRelacion.getRolA(), fTexto).Width;
                    pRolA.Y = dRelacion.getPosY() + 5;
                    if (cRelacion.getTipo() == (int)Global.TipoRelacionDominio.AGREGACION || cRelacion.getTipo() == (int)Global.TipoRelacionDominio.COMPOSICION)
                    {
                        pMultiplicidadA.Y += 15;
                        pRolA.Y += 10;
                    }
                    break;
                case DibujadoRelacion.Lado.Izquierda:
                    if (iInflexiones == 0)
                    {
                        pNombre.X -= (int)dc.MeasureString(cRelacion.getDescripcion(), fTexto).Width / 2;
                        pNombre.Y -= 18;
                    }
                    pMultiplicidadA.X = dRelacion.getPosX() - 5 - (int)dc.MeasureString(cRelacion.getMultiplicidadA(), fTexto).Width;
                    pMultiplicidadA.Y = dRelacion.getPosY() - 5 - (int)dc.MeasureString(cRelacion.getMultiplicidadA(), fTexto).Height;
                    pRolA.X = dRelacion.getPosX() - 5 - (int)dc.MeasureString(cRelacion.getRolA(), fTexto).Width;
                    pRolA.Y = dRelacion.getPosY() + 5;
                    if (cRelacion.getTipo() == (int)Global.TipoRelacionDominio.AGREGACION || cRelacion.getTipo() == (int)Global.TipoRelacionDominio.COMPOSICION)
                    {
                        pMultiplicidadA.X -= 15;
                        pRolA.X -= 10;
                    }
                    break;
                case DibujadoRelacion.Lado.Derecha:
                    if (iInflexiones == 0)
                    {
                        pNombre.X -= (int)dc.MeasureString(cRelacion.getDescripcion(), fTexto).Width / 2;
                        pNombre.Y -= 18;
                    }
                    pMultiplicidadA.X = dRelacion.getPosX() + 5;
                    pMultiplicidadA.Y = dRelacion.getPosY() - 5 - (int)dc.MeasureString(cRelacion.getMultiplicidadA(), fTexto).Height;
                    pRolA.X = dRelacion.getPosX() + 5;
                    pRolA.Y = dRelacion.getPosY() + 5;
                    if (cRelacion.getTipo() == (int)Global.TipoRelacionDominio.AGREGACION || cRelacion.getTipo() == (int)Global.TipoRelacionDominio.COMPOSICION)
                    {
                        pMultiplicidadA.X += 15;
                        pRolA.X += 10;
                    }
                    break;
            }
            // End B follows the same rule around the stored end point and its side. There is no
            // diamond adjustment, because diamonds only appear at the start.
            switch (cRelacion.Apariencia.getLadoDestino())
            {
                case DibujadoRelacion.Lado.Arriba:
                    pMultiplicidadB.X = dRelacion.getTamX() + 5;
                    pMultiplicidadB.Y = dRelacion.getTamY() - 5 - (int)dc.MeasureString(cRelacion.getMultiplicidadB(), fTexto).Height;
                    pRolB.X = dRelacion.getTamX() - 5 - (int)dc.MeasureString(cRelacion.getRolB(), fTexto).Width;
                    pRolB.Y = dRelacion.getTamY() - 5 - (int)dc.MeasureString(cRelacion.getRolB(), fTexto).Height;
                    break;
                case DibujadoRelacion.Lado.Abajo:
                    pMultiplicidadB.X = dRelacion.getTamX() + 5;
                    pMultiplicidadB.Y = dRelacion.getTamY() + 5;
                    pRolB.X = dRelacion.getTamX() - 5 - (int)dc.MeasureString(cRelacion.getRolB(), fTexto).Width;
                    pRolB.Y = dRelacion.getTamY() + 5;
                    break;
                case DibujadoRelacion.Lado.Izquierda:
                    pMultiplicidadB.X = dRelacion.getTamX() - 5 - (int)dc.MeasureString(cRelacion.getMultiplicidadB(), fTexto).Width;
                    pMultiplicidadB.Y = dRelacion.getTamY() - 5 - (int)dc.MeasureString(cRelacion.getMultiplicidadB(), fTexto).Height;
                    pRolB.X = dRelacion.getTamX() - 5 - (int)dc.MeasureString(cRelacion.getRolB(), fTexto).Width;
                    pRolB.Y = dRelacion.getTamY() + 5;
                    break;
                case DibujadoRelacion.Lado.Derecha:
                    pMultiplicidadB.X = dRelacion.getTamX() + 5;
                    pMultiplicidadB.Y = dRelacion.getTamY() - 5 - (int)dc.MeasureString(cRelacion.getMultiplicidadB(), fTexto).Height;
                    pRolB.X = dRelacion.getTamX() + 5;
                    pRolB.Y = dRelacion.getTamY() + 5;
                    break;
            }
            //Dibujamos los textos
            if (cRelacion.getTipo() != (int)Global.TipoRelacionDominio.CLASE_ASOCIACION)
                dc.DrawString(cRelacion.getDescripcion(), fTexto, bTexto, pNombre);
            // The name is left out for association-class relations. Multiplicities and roles are
            // drawn for every type that gets this far.
            dc.DrawString(cRelacion.getMultiplicidadA(), fTexto, bTexto, pMultiplicidadA);
            dc.DrawString(cRelacion.getMultiplicidadB(), fTexto, bTexto, pMultiplicidadB);
            dc.DrawString(cRelacion.getRolA(), fTexto, bTexto, pRolA);
            dc.DrawString(cRelacion.getRolB(), fTexto, bTexto, pRolB);
        }
        /// <summary>
        /// Drawn in reverse index order, so lower indices end on top. The fifth brush is the
        /// diamond's background.
        /// </summary>
        public static void DibujarDominio_RelacionesNarias(Graphics dc, Proyecto pProyecto)
        {
            AsignarUtensilios(new Pen(Global.cConfig.cDRelacionNariaNormal, 1.0f),
                new Pen(Global.cConfig.cDRelacionNariaSeleccion, 1.0f),
                new SolidBrush(Global.cConfig.cDTexto),
                new SolidBrush(Global.cConfig.cDRelacionNariaSeleccion),
                new SolidBrush(Global.cConfig.cDRelacionNariaRelleno));
            for (int i = pProyecto.Modelo_Dominio.getNumRelacionesNarias() - 1; i >= 0; i--)
                DibujarDominio_RelacionNaria(dc, pProyecto, i);
            LiberarUtensilios();
        }
        /// <summary>
        /// Each n-ary relation is a 40-by-40 diamond whose bounding box starts at its stored
        /// position, with its description centred one unit below the bottom tip. Example: position
        /// (300,200) gives corners (320,200), (340,220), (320,240) and (300,220), with the text top
        /// at Y 241.
        /// </summary>
        public static void DibujarDominio_RelacionNaria(Graphics dc, Proyecto pProyecto, int iID)
        {
            RelacionClaseNaria cRelacion;
            Dibujado dRelacion;
            Pen pLinea;
            Brush bFondo, bTexto;
            Font fTexto = Global.cConfig.fDTexto;
            Point[] pVertices;
            
            cRelacion = pProyecto.Modelo_Dominio.RelacionesNarias[iID];
            dRelacion = cRelacion.Apariencia;
            pLinea = udDiagrama.pNormal;
            bFondo = udDiagrama.bRelleno;
            bTexto = udDiagrama.bNormal;
            if (Global.iTipoSeleccionado == (int)Global.TipoElemento.RELACION_NARIA_DOMINIO &&
                Global.iIDSeleccionado == iID)
            {
                pLinea = udDiagrama.pSeleccion;
                bTexto = udDiagrama.bSeleccion;
            }

            //Dibujamos la cruz romboidal
            pVertices = new Point[4];
            pVertices[0] = new Point(dRelacion.getPosX() + 20, dRelacion.getPosY());
            pVertices[1] = new Point(dRelacion.getPosX() + 40, dRelacion.getPosY() + 20);
            pVertices[2] = new Point(dRelacion.getPosX() + 20, dRelacion.getPosY() + 40);
            pVertices[3] = new Point(dRelacion.getPosX(), dRelacion.getPosY() + 20);
            dc.FillPolygon(bFondo, pVertices);
            dc.DrawPolygon(pLinea, pVertices);

            //Pintamos la descripción debajo
            Point pA;
            string sDescripcion = pProyecto.Modelo_Dominio.RelacionesNarias[iID].getDescripcion();
            pA = new Point(dRelacion.getPosX() + 20, dRelacion.getPosY() + 40 + 1);
            pA.X -= (int) dc.MeasureString(sDescripcion, fTexto).Width / 2;
            dc.DrawString(sDescripcion, fTexto, bTexto, pA);
        }
        /**********************/
        /* Casos de uso       */
        /**********************/
        public static void DibujarCasosUso_Paquete(Graphics dc, Proyecto pProyecto, int iPaquete)
        {
            // Draws the package as a filled rectangle with a bold title, using its own pens and
            // brushes through AsignarUtensilios and LiberarUtensilios.
            Paquete cPaquete;
            Pen pLinea;
            Brush bTexto;

            // The subsystem title uses a bold copy of the configured font, disposed once drawn.
            Font fTextoSub = new Font(Global.cConfig.fCUSubsistema.FontFamily, Global.cConfig.fCUSubsistema.Size, FontStyle.Bold);
            // A selected package gets a two-unit outline.
            AsignarUtensilios(new Pen(Global.cConfig.cCUPaqueteNormal, 1),
                new Pen(Global.cConfig.cCUPaqueteSeleccion, 2),
                new SolidBrush(Global.cConfig.cCUTexto),
                new SolidBrush(Global.cConfig.cCUPaqueteSeleccion),
                new SolidBrush(Global.cConfig.cCUPaqueteRelleno));
            if (Global.iTipoSeleccionado == (int)Global.TipoElemento.PAQUETE && Global.iIDSeleccionado == iPaquete)
            {
                pLinea = udDiagrama.pSeleccion;
                bTexto = udDiagrama.bSeleccion;
            }
            else
            {
                pLinea = udDiagrama.pNormal;
                bTexto = udDiagrama.bNormal;
            }

            cPaquete = pProyecto.Modelo_CasosUso.Paquetes[iPaquete];
            dc.FillRectangle(udDiagrama.bRelleno, cPaquete.Apariencia.getPosX(), cPaquete.Apariencia.getPosY(), cPaquete.Apariencia.getTamX(), cPaquete.Apariencia.getTamY());
            dc.DrawRectangle(pLinea, cPaquete.Apariencia.getPosX(), cPaquete.Apariencia.getPosY(), cPaquete.Apariencia.getTamX(), cPaquete.Apariencia.getTamY());
            int iCentroX, iCentroY;
            // The title's top edge is 16 below the frame top. Its left edge is the frame's middle
            // minus half the measured title width.
            iCentroY = cPaquete.Apariencia.getPosY() + 16;
            iCentroX = cPaquete.Apariencia.getPosX() + cPaquete.Apariencia.getTamX() / 2;
            iCentroX -= (int)dc.MeasureString(cPaquete.getNombre(), fTextoSub).Width / 2;
            dc.DrawString(cPaquete.getNombre(), fTextoSub, bTexto, iCentroX, iCentroY);
            fTextoSub.Dispose();
            LiberarUtensilios();
        }
        /// <summary>
        /// Only actors whose package equals iPaquete are drawn, in index order.
        /// </summary>
        public static void DibujarCasosUso_Actores(Graphics dc, Proyecto pProyecto, int iPaquete)
        {
            AsignarUtensilios(new Pen(Global.cConfig.cCUActorNormal, 1),
                new Pen(Global.cConfig.cCUActorSeleccion, 1),
                new SolidBrush(Global.cConfig.cCUTexto),
                new SolidBrush(Global.cConfig.cCUActorSeleccion),
                new SolidBrush(Global.cConfig.cCUActorRelleno));
            for (int i = 0; i < pProyecto.Modelo_CasosUso.getNumActores(); i++)
                if (pProyecto.Modelo_CasosUso.Actores[i].getPaquete() == iPaquete)
                    DibujarCasosUso_Actor(dc, pProyecto, i);
            LiberarUtensilios();
        }
        public static void DibujarCasosUso_Actor(Graphics dc, Proyecto pProyecto, int iID)
        {
            Actor cActor;
            int iCentroX, iCentroY;
            Pen pLinea;
            Brush bTexto;
            Font fTexto = Global.cConfig.fCUTexto;

            cActor = pProyecto.Modelo_CasosUso.Actores[iID];
            if (Global.iTipoSeleccionado == (int)Global.TipoElemento.ACTOR && Global.iIDSeleccionado == iID)
            {
                pLinea = udDiagrama.pSeleccion;
                bTexto = udDiagrama.bSeleccion;
            }
            else
            {
                pLinea = udDiagrama.pNormal;
                bTexto = udDiagrama.bNormal;
            }
            iCentroX = cActor.Apariencia.getPosX();
            iCentroY = cActor.Apariencia.getPosY();
            dc.FillEllipse(udDiagrama.bRelleno, iCentroX - 5, iCentroY - 20, 10, 10);
            dc.DrawEllipse(pLinea, iCentroX - 5, iCentroY - 20, 10, 10);
            dc.DrawLine(pLinea, iCentroX, iCentroY - 10, iCentroX, iCentroY + 10);
            dc.DrawLine(pLinea, iCentroX - 10, iCentroY - 5, iCentroX + 10, iCentroY - 5);
            dc.DrawLine(pLinea, iCentroX, iCentroY + 10, iCentroX - 10, iCentroY + 20);
            dc.DrawLine(pLinea, iCentroX, iCentroY + 10, iCentroX + 10, iCentroY + 20);

            iCentroX -= (int)dc.MeasureString(cActor.getNombre(), fTexto).Width / 2;
            iCentroY += 25;
            dc.DrawString(cActor.getNombre(), fTexto, bTexto, iCentroX, iCentroY);
        }

        /// <summary>
        /// Called with the package buffer or the translated Graphics, so the stored use-case
        /// positions count from the package interior.
        /// </summary>
        public static void DibujarCasosUso_CasosUso(Graphics dc, Proyecto pProyecto, int iPaquete)
        {
            AsignarUtensilios(new Pen(Global.cConfig.cCUCasoUsoNormal, 1),
                new Pen(Global.cConfig.cCUCasoUsoSeleccion, 1),
                new SolidBrush(Global.cConfig.cCUTexto),
                new SolidBrush(Global.cConfig.cCUCasoUsoSeleccion),
                new SolidBrush(Global.cConfig.cCUCasoUsoRelleno));
            for (int i = 0; i < pProyecto.Modelo_CasosUso.getNumCasosUso(); i++)
                if (pProyecto.Modelo_CasosUso.CasosUso[i].getPaquete() == iPaquete)
                    DibujarCasosUso_CasoUso(dc, pProyecto, i);
            LiberarUtensilios();
        }
        /// <summary>
        /// Draws one use case as a filled ellipse with its name centred inside, either wrapped onto
        /// two lines or cut short when it is too wide. When an EXTEND relation targets it, the name
        /// moves to the upper half, and the lower half lists the non-empty extension points of
        /// those relations under a heading.
        /// </summary>
        public static void DibujarCasosUso_CasoUso(Graphics dc, Proyecto pProyecto, int iID)
        {
            int i;
            CasoUso cCU;
            Point pPos;
            Size szTam;
            Pen pLinea;
            Brush bTexto;
            Font fTexto = Global.cConfig.fCUTexto;

            pPos = new Point();
            szTam = new Size();
            cCU = pProyecto.Modelo_CasosUso.CasosUso[iID];
            pPos.X = cCU.Apariencia.getPosX();
            pPos.Y = cCU.Apariencia.getPosY();
            szTam.Width = cCU.Apariencia.getTamX();
            szTam.Height = cCU.Apariencia.getTamY();

            if (Global.iTipoSeleccionado == (int)Global.TipoElemento.CASO_USO && Global.iIDSeleccionado == iID)
            {
                pLinea = udDiagrama.pSeleccion;
                bTexto = udDiagrama.bSeleccion;
            }
            else
            {
                pLinea = udDiagrama.pNormal;
                bTexto = udDiagrama.bNormal;
            }

            dc.FillEllipse(udDiagrama.bRelleno, pPos.X, pPos.Y, szTam.Width, szTam.Height);
            dc.DrawEllipse(pLinea, pPos.X, pPos.Y, szTam.Width, szTam.Height);
            //Si tiene ptos. ext. lo dividimos por la mitad
            string S, S2;
            int iPosX, iPosY;
            Font fTexto2;
            bool bTieneExtend = false;
            // The scan stops at the first EXTEND relation whose element B is this use case.
            for (i = 0; i < pProyecto.Modelo_CasosUso.getNumRelaciones(); i++)
                if (pProyecto.Modelo_CasosUso.Relaciones[i].getTipo() == (int) Global.TipoRel.EXTEND && pProyecto.Modelo_CasosUso.Relaciones[i].getIDElementoB() == iID)
                {
                    bTieneExtend = true;
                    break;
                }
            //Dibujamos el nombre, dependiendo de la espacio que gaste
            //dividimos entre varias líneas o ponemos los puntos suspensivos
            S = cCU.getNombre();
            // The line count is the text width divided by the ellipse width minus a 40-unit
            // margin, rounded up. Example: a 180-wide name in a 150-wide ellipse gives 180/110,
            // which rounds up to 2 lines.
            int NumLineas = (int)Math.Ceiling ( dc.MeasureString(S, fTexto).Width / (szTam.Width - 40));
            int Utilizado = 0;
            S2 = "";
            if(NumLineas > 1)
            {
                // The split point starts at the length divided by the line count and walks back to
                // the nearest space. The first line is the text before that space and the second
                // line is the rest after it. With no space before that point, the name is cut to
                // 10 characters plus "..." on one line. Example: "Register new customer" (21
                // characters) with 2 lines starts at 10, walks back to the space at 8, and gives
                // "Register" and "new customer".
                Utilizado = S.Length / NumLineas;
                while (Utilizado > 0 && S[Utilizado] != ' ')
                    Utilizado--;
                if (Utilizado == 0)
                {
                    S = S.Substring(0, 10) + "...";
                    NumLineas = 1;
                }
                else
                {
                    S2 = S.Substring(Utilizado + 1, S.Length - Utilizado - 1);
                    S = S.Substring(0, Utilizado);
                }
            }
            // Three or more lines are not drawn. Only the first piece is kept, with "..."
            // appended, on a single line.
            if (NumLineas > 2)
            {
                S = S.Substring(0, Utilizado) + "...";
                NumLineas = 1;
            }
            iPosX = pPos.X + szTam.Width / 2;
            iPosX -= (int)(dc.MeasureString(S, fTexto).Width / 2);
            // The text block is centred vertically on the ellipse's middle, or on its upper
            // quarter line when extension points take the lower half. The first line starts half a
            // line height per line above that point.
            iPosY = pPos.Y + szTam.Height / (bTieneExtend?4:2);
            iPosY -= (int)((dc.MeasureString(" ", fTexto).Height / 2) * NumLineas);
            dc.DrawString(S, fTexto, bTexto, iPosX, iPosY);
            if (NumLineas > 1)
            {
                iPosX = pPos.X + szTam.Width / 2;
                iPosX -= (int)(dc.MeasureString(S2, fTexto).Width / 2);
                iPosY += (int)dc.MeasureString(" ", fTexto).Height;
                dc.DrawString(S2, fTexto, bTexto, iPosX, iPosY);
            }

            //Dibujamos los ptos. ext., si tiene
            if (bTieneExtend)
            {
                // The divider runs across the ellipse's middle, from one side of its bounding box
                // to the other.
                dc.DrawLine(pLinea, pPos.X, pPos.Y + szTam.Height / 2, pPos.X + szTam.Width, pPos.Y + szTam.Height / 2);
                // Extension points use a font one point smaller, disposed once drawn.
                fTexto2 = new Font(fTexto.FontFamily, fTexto.Size - 1);
                iPosX = pPos.X + szTam.Width / 2;
                iPosX -= (int)(dc.MeasureString("Puntos extensión", fTexto2).Width / 2);
                iPosY = pPos.Y + szTam.Height / 2;
                iPosY += (int)(dc.MeasureString(" ", fTexto2).Height / 4);
                dc.DrawString("Puntos extensión", fTexto2, bTexto, iPosX, iPosY);

                //Ptos. ext.
                S = "";
                // Extension points are joined with ", " in relation order, skipping empty ones. If
                // the list is wider than the ellipse minus 40, it is replaced by "[...]". With no
                // non-empty points the list stays an empty string.
                bool bPrimero = true;
                for (i = 0; i < pProyecto.Modelo_CasosUso.getNumRelaciones(); i++)
                    if (pProyecto.Modelo_CasosUso.Relaciones[i].getTipo() == (int)Global.TipoRel.EXTEND && pProyecto.Modelo_CasosUso.Relaciones[i].getIDElementoB() == iID)
                        if (pProyecto.Modelo_CasosUso.Relaciones[i].getPuntoExtension() != "")
                        {
                            if (bPrimero)
                            {
                                S = pProyecto.Modelo_CasosUso.Relaciones[i].getPuntoExtension();
                                bPrimero = false;
                            }
                            else
                                S += ", " + pProyecto.Modelo_CasosUso.Relaciones[i].getPuntoExtension();
                        }
                if (dc.MeasureString(S, fTexto2).Width >= szTam.Width - 40)
                    S = "[...]";
                iPosX = pPos.X + szTam.Width / 2;
                iPosX -= (int)(dc.MeasureString(S, fTexto2).Width / 2);
                iPosY += (int)dc.MeasureString(" ", fTexto2).Height;
                dc.DrawString(S, fTexto2, bTexto, iPosX, iPosY);
                fTexto2.Dispose();
            }
        }
        /// <summary>
        /// Exterior relations are those whose element A is an actor in this package. They are drawn
        /// on dc in diagram coordinates, outside the package buffer.
        /// </summary>
        public static void DibujarCasosUso_RelacionesExterior(Graphics dc, Proyecto pProyecto, int iPaquete)
        {
            AsignarUtensilios(new Pen(Global.cConfig.cCURelacionNormal, 1),
                new Pen(Global.cConfig.cCURelacionSeleccion, 2),
                new SolidBrush(Global.cConfig.cCUTexto),
                new SolidBrush(Global.cConfig.cCURelacionSeleccion));
            for (int i = 0; i < pProyecto.Modelo_CasosUso.getNumRelaciones(); i++)
                if (pProyecto.Modelo_CasosUso.Relaciones[i].getTipoElementoA() == (int)Global.TipoElem.ACTOR &&
                    pProyecto.Modelo_CasosUso.Actores[pProyecto.Modelo_CasosUso.Relaciones[i].getIDElementoA()].getPaquete() == iPaquete)
                    DibujarCasosUso_RelacionExterior(dc, pProyecto, i);
            LiberarUtensilios();
        }

        /// <summary>
        /// Draws an actor relation as a straight line from the stored start to the stored end.
        /// Inheritance adds an outline-only triangle at the end and stops the line at its base, as
        /// the domain generalisation does.
        /// </summary>
        public static void DibujarCasosUso_RelacionExterior(Graphics dc, Proyecto pProyecto, int iID)
        {
            int i;
            RelacionCasoUso cRelacion;
            DibujadoRelacion dRelacion;
            Point pOrigen, pDestino;
            Pen pLinea;
            Brush bTexto;

            cRelacion = pProyecto.Modelo_CasosUso.Relaciones[iID];
            dRelacion = cRelacion.Apariencia;
            pOrigen = new Point(dRelacion.getPosX(), dRelacion.getPosY());
            pDestino = new Point(dRelacion.getTamX(), dRelacion.getTamY());

            pLinea = udDiagrama.pNormal;
            bTexto = udDiagrama.bNormal;
            if (Global.iTipoSeleccionado == (int)Global.TipoElemento.RELACION_CASOS_USO && Global.iIDSeleccionado == iID)
            {
                pLinea = udDiagrama.pSeleccion;
                bTexto = udDiagrama.bSeleccion;
            }

            if (cRelacion.getTipo() == (int)Global.TipoRel.INHERITANCE)
            {
                Point[] pA, pB;
                pA = new Point[4];
                pB = new Point[4];
                pA[0] = new Point(-20, 0);
                pA[1] = new Point(-20, -10);
                pA[2] = new Point(0, 0);
                pA[3] = new Point(-20, 10);
                // The direction is taken from the whole line from start to end, since these
                // relations carry no bends.
                Recta rRecta = new Recta(pOrigen.X, pOrigen.Y, pDestino.X, pDestino.Y);
                double dAngulo = rRecta.getAngulo();
                for (i = 0; i < 4; i++)
                {
                    pB[i].X =
                        (int)(pA[i].X * Math.Cos(dAngulo) - pA[i].Y * Math.Sin(dAngulo)) +
                        pDestino.X;
                    pB[i].Y =
                        (int)(pA[i].X * Math.Sin(dAngulo) + pA[i].Y * Math.Cos(dAngulo)) +
                        pDestino.Y;
                }
                dc.DrawPolygon(pLinea, pB);
                pDestino = pB[0];

            }
            dc.DrawLine(pLinea, pOrigen, pDestino);
        }
        /// <summary>
        /// Covers relations whose element A is a use case in this package. DibujarCasosUso calls it
        /// with the buffer or the translated Graphics, so these coordinates are package-relative.
        /// </summary>
        public static void DibujarCasosUso_RelacionesSubsistema(Graphics dc, Proyecto pProyecto, int iPaquete)
        {
            AsignarUtensilios(new Pen(Global.cConfig.cCURelacionNormal, 1),
                new Pen(Global.cConfig.cCURelacionSeleccion, 2),
                new SolidBrush(Global.cConfig.cCUTexto),
                new SolidBrush(Global.cConfig.cCURelacionSeleccion));
            for (int i = 0; i < pProyecto.Modelo_CasosUso.getNumRelaciones(); i++)
                if (pProyecto.Modelo_CasosUso.Relaciones[i].getTipoElementoA() == (int)Global.TipoElem.CASO_USO &&
                    pProyecto.Modelo_CasosUso.CasosUso[pProyecto.Modelo_CasosUso.Relaciones[i].getIDElementoA()].getPaquete() == iPaquete)
                    DibujarCasosUso_RelacionSubsistema(dc, pProyecto, i);
            LiberarUtensilios();
        }
        /// <summary>
        /// Inheritance gets a hollow triangle, as for actors. Extend and include get an open
        /// arrowhead (15 back, 10 to each side), a stereotype label and a dashed line. Any other
        /// type is a plain solid line.
        /// </summary>
        public static void DibujarCasosUso_RelacionSubsistema(Graphics dc, Proyecto pProyecto, int iID)
        {
            int i;
            RelacionCasoUso cRelacion;
            DibujadoRelacion dRelacion;
            Point pOrigen, pDestino;
            Pen pLinea;
            Brush bTexto;
            Font fTexto = Global.cConfig.fCUTexto;
            Point[] pA, pB;
            Recta rRecta;
            double dAngulo;

            cRelacion = pProyecto.Modelo_CasosUso.Relaciones[iID];
            dRelacion = cRelacion.Apariencia;
            pOrigen = new Point(dRelacion.getPosX(), dRelacion.getPosY());
            pDestino = new Point(dRelacion.getTamX(), dRelacion.getTamY());

            pLinea = udDiagrama.pNormal;
            bTexto = udDiagrama.bNormal;
            if (Global.iTipoSeleccionado == (int)Global.TipoElemento.RELACION_CASOS_USO && Global.iIDSeleccionado == iID)
            {
                pLinea = udDiagrama.pSeleccion;
                bTexto = udDiagrama.bSeleccion;
            }

            string sTexto;
            Point pPos;
            switch (cRelacion.getTipo())
            {
                case (int)Global.TipoRel.INHERITANCE:
                    pA = new Point[4];
                    pB = new Point[4];
                    pA[0] = new Point(-20, 0);
                    pA[1] = new Point(-20, -10);
                    pA[2] = new Point(0, 0);
                    pA[3] = new Point(-20, 10);
                    rRecta = new Recta(pOrigen.X, pOrigen.Y, pDestino.X, pDestino.Y);
                    dAngulo = rRecta.getAngulo();
                    for (i = 0; i < 4; i++)
                    {
                        pB[i].X =
                            (int)(pA[i].X * Math.Cos(dAngulo) - pA[i].Y * Math.Sin(dAngulo)) +
                            pDestino.X;
                        pB[i].Y =
                            (int)(pA[i].X * Math.Sin(dAngulo) + pA[i].Y * Math.Cos(dAngulo)) +
                            pDestino.Y;
                    }
                    dc.DrawPolygon(pLinea, pB);
                    pDestino = pB[0];
                    break;
                case (int)Global.TipoRel.EXTEND:
                case (int)Global.TipoRel.INCLUDE:
                    pA = new Point[3];
                    pB = new Point[3];
                    pA[0] = new Point(0, 0);
                    pA[1] = new Point(-15, -10);
                    pA[2] = new Point(-15, 10);
                    pB[0] = pDestino;
                    rRecta = new Recta(pOrigen.X, pOrigen.Y, pDestino.X, pDestino.Y);
                    dAngulo = rRecta.getAngulo();
                    for (i = 1; i < 3; i++)
                    {
                        pB[i].X =
                            (int)(pA[i].X * Math.Cos(dAngulo) - pA[i].Y * Math.Sin(dAngulo)) +
                            pDestino.X;
                        pB[i].Y =
                            (int)(pA[i].X * Math.Sin(dAngulo) + pA[i].Y * Math.Cos(dAngulo)) +
                            pDestino.Y;
                    }
                    dc.DrawLine(pLinea, pB[0], pB[1]);
                    dc.DrawLine(pLinea, pB[0], pB[2]);

                    //Dibujamos el texto
                    if (cRelacion.getTipo() == (int)Global.TipoRel.EXTEND)
                        sTexto = "<<extend>>";
                    else
                        sTexto = "<<include>>";
                    // The label starts 5 right of the line's midpoint and is centred on it
                    // vertically. Example: start (0,0) and end (200,100) give midpoint (100,50),
                    // so the label's left edge is at 105.
                    pPos = new Point((cRelacion.Apariencia.getPosX() + cRelacion.Apariencia.getTamX()) / 2, (cRelacion.Apariencia.getPosY() + cRelacion.Apariencia.getTamY()) / 2);
                    pPos.X += 5;
                    pPos.Y -= (int) dc.MeasureString(sTexto, fTexto).Height / 2;
                    dc.DrawString(sTexto, fTexto, bTexto, pPos);
                    // This dash applies to the final line only and is removed right after it,
                    // before the shared pen is used again.
                    pLinea.DashStyle = DashStyle.Dash;
                    pLinea.DashPattern = new float[2] { 6, 6 };
                    break;
            }
            dc.DrawLine(pLinea, pOrigen, pDestino);
            pLinea.DashStyle = DashStyle.Solid;
        }


        /******************************/
        /* Gestión de pinceles        */
        /******************************/
        public static void AsignarUtensilios(Pen pNormal, Pen pSeleccion, Brush bNormal, Brush bSeleccion)
        {
            // Stores the four drawing objects in the shared udDiagrama. This overload does not
            // change bRelleno.
            udDiagrama.pNormal = pNormal;
            udDiagrama.pSeleccion = pSeleccion;
            udDiagrama.bNormal = bNormal;
            udDiagrama.bSeleccion = bSeleccion;
        }
        /// <summary>
        /// Same as the four-argument form, plus the fill brush used for class boxes, n-ary
        /// diamonds, packages, actors and use cases.
        /// </summary>
        public static void AsignarUtensilios(Pen pNormal, Pen pSeleccion, Brush bNormal, Brush bSeleccion, Brush bRelleno)
        {
            AsignarUtensilios(pNormal, pSeleccion, bNormal, bSeleccion);
            udDiagrama.bRelleno = bRelleno;
        }
        /// <summary>
        /// Disposes the objects udDiagrama holds. Each AsignarUtensilios call creates new ones, so
        /// every group method pairs the two calls around its drawing loop. bRelleno is disposed
        /// only when it is not null.
        /// </summary>
        public static void LiberarUtensilios()
        {
            udDiagrama.pNormal.Dispose();
            udDiagrama.pSeleccion.Dispose();
            udDiagrama.bNormal.Dispose();
            udDiagrama.bSeleccion.Dispose();
            if (udDiagrama.bRelleno != null)
                udDiagrama.bRelleno.Dispose();
        }

        /// <summary>
        /// Zero and negative values are ignored, and the previous zoom is kept.
        /// </summary>
        public static void setZoom(float Zoom)
        {
            if (Zoom > 0)
                fZoom = Zoom;
        }
        public static float getZoom()
        {
            return fZoom;
        }


        //CALCULO DE LINEAS DE RELACION
        //Método abstracto para calcular lineas de relacion
        public static void CalcularLineaRelacion(Proyecto pProyecto, int iIDRelacion)
        {
            // Chooses the layout for one relation in the current model. Qualified associations,
            // aggregations, compositions and any relation ending on an n-ary diamond use
            // CalcularLineaRelacionDominio_Lado; the other domain relations are aimed at box
            // centres by CalcularLineaRelacionDominio_Centro. In the use-case model the id goes to
            // CalcularLineaRelacionCasosUso.
            if (Global.iModeloActual == (int)Global.TipoModelo.DOMINIO)
            {
                if ((pProyecto.Modelo_Dominio.Relaciones[iIDRelacion].getTipo() == (int)Global.TipoRelacionDominio.ASOCIACION &&
                    pProyecto.Modelo_Dominio.Relaciones[iIDRelacion].getCalificador() != "") ||
                    pProyecto.Modelo_Dominio.Relaciones[iIDRelacion].getTipo() == (int)Global.TipoRelacionDominio.AGREGACION ||
                    pProyecto.Modelo_Dominio.Relaciones[iIDRelacion].getTipo() == (int)Global.TipoRelacionDominio.COMPOSICION ||
                    pProyecto.Modelo_Dominio.Relaciones[iIDRelacion].getTipoElementoB() == (int)Global.TipoElem.RELACIONNARIA)
                    CalcularLineaRelacionDominio_Lado(pProyecto, iIDRelacion);
                else
                    CalcularLineaRelacionDominio_Centro(pProyecto, iIDRelacion);
            }
            else
                CalcularLineaRelacionCasosUso(pProyecto, iIDRelacion);
        }

        /// <summary>
        /// Computes a use-case relation's start and end by aiming a line between the centres of its
        /// two elements and pulling each end back to the element's outline, then stores both with
        /// setPos and setTam. An out-of-range id returns without any change.
        /// </summary>
        public static void CalcularLineaRelacionCasosUso(Proyecto pProyecto, int iID)
        {
            RelacionCasoUso cRelacion;
            DibujadoRelacion dRelacion;
            Point pOrigen, pDestino;

            pOrigen = new Point();
            pDestino = new Point();
            if (iID < 0 || iID >= pProyecto.Modelo_CasosUso.getNumRelaciones())
                return;
            cRelacion = pProyecto.Modelo_CasosUso.Relaciones[iID];
            dRelacion = cRelacion.Apariencia;
            double dAngulo;
            Recta rRecta;
            Elipse eElipse;
            double dPosX, dPosY;
            int iPaqueteAux;
            //Calculamos las líneas
            if (cRelacion.getTipoElementoA() == (int) Global.TipoElem.ACTOR)
            {
                // An actor's position is its figure centre. A use case's centre is its position
                // plus half its size. iPaqueteAux records element A's package for the offset
                // below.
                iPaqueteAux = pProyecto.Modelo_CasosUso.Actores[cRelacion.getIDElementoA()].getPaquete();
                pOrigen.X = pProyecto.Modelo_CasosUso.Actores[cRelacion.getIDElementoA()].Apariencia.getPosX();
                pOrigen.Y = pProyecto.Modelo_CasosUso.Actores[cRelacion.getIDElementoA()].Apariencia.getPosY();
            }
            else
            {
                iPaqueteAux = pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoA()].getPaquete();
                pOrigen.X = pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoA()].Apariencia.getPosX() + pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoA()].Apariencia.getTamX() / 2;
                pOrigen.Y = pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoA()].Apariencia.getPosY() + pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoA()].Apariencia.getTamY() / 2;
            }
            if (cRelacion.getTipoElementoB() == (int)Global.TipoElem.ACTOR)
            {
                pDestino.X = pProyecto.Modelo_CasosUso.Actores[cRelacion.getIDElementoB()].Apariencia.getPosX();
                pDestino.Y = pProyecto.Modelo_CasosUso.Actores[cRelacion.getIDElementoB()].Apariencia.getPosY();
            }
            else
            {
                pDestino.X = pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getPosX() + pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getTamX() / 2;
                pDestino.Y = pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getPosY() + pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getTamY() / 2;
                // Use-case positions are package-relative and actor positions are not. When an
                // actor links to a use case, the package position is added so both ends share
                // diagram coordinates. Example: a use-case centre (100,40) in a package at
                // (200,50) becomes (300,90).
                if (cRelacion.getTipoElementoA() == (int)Global.TipoElem.ACTOR)
                {
                    pDestino.X += pProyecto.Modelo_CasosUso.Paquetes[iPaqueteAux].Apariencia.getPosX();
                    pDestino.Y += pProyecto.Modelo_CasosUso.Paquetes[iPaqueteAux].Apariencia.getPosY();
                }
            }

            //Si es un actor desplazamos el origen una distancia fija,
            //si no lo ajustamos a la elipse del elemento
            if (cRelacion.getTipoElementoA() == (int) Global.TipoElem.ACTOR)
            {
                // An actor start moves 30 units along the line toward the destination. Example:
                // angle 0 from an actor at (50,100) gives a start at (80,100).
                rRecta = new Recta(pOrigen.X, pOrigen.Y, pDestino.X, pDestino.Y);
                dAngulo = rRecta.getAngulo();
                pOrigen.X += (int)(30 * Math.Cos(dAngulo));
                pOrigen.Y += (int)(30 * Math.Sin(dAngulo));
            }
            else
            {
                rRecta = new Recta(pOrigen.X, pOrigen.Y, pDestino.X, pDestino.Y);
                // The ellipse is built from element A's own position and size, matching the
                // unshifted centre held in pOrigen.
                eElipse = new Elipse(
                    pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoA()].Apariencia.getPosX(),
                    pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoA()].Apariencia.getPosY(),
                    pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoA()].Apariencia.getTamX(),
                    pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoA()].Apariencia.getTamY());
                dAngulo = rRecta.getAngulo();
                dPosX = pOrigen.X;
                dPosY = pOrigen.Y;
                // This walk starts at the ellipse centre and steps outward one unit at a time; the
                // loop relies on PuntoFuera becoming false inside and true once the boundary
                // is reached.
                while (!eElipse.PuntoFuera((int)dPosX, (int)dPosY))
                {
                    dPosX += Math.Cos(dAngulo);
                    dPosY += Math.Sin(dAngulo);
                }
                pOrigen.X = (int) dPosX;
                pOrigen.Y = (int) dPosY;
            }

            if (cRelacion.getTipoElementoB() == (int)Global.TipoElem.ACTOR)
            {
                // An actor destination is pulled back 40 units toward the start.
                rRecta = new Recta(pOrigen.X, pOrigen.Y, pDestino.X, pDestino.Y);
                dAngulo = rRecta.getAngulo();
                pDestino.X -= (int)(40 * Math.Cos(dAngulo));
                pDestino.Y -= (int)(40 * Math.Sin(dAngulo));
            }
            else
            {
                rRecta = new Recta(pOrigen.X, pOrigen.Y, pDestino.X, pDestino.Y);
                // When A is an actor, the destination ellipse is shifted by the same package
                // position as the destination centre, so the walk starts inside it.
                if (cRelacion.getTipoElementoA() == (int)Global.TipoElem.ACTOR)
                    eElipse = new Elipse(
                        pProyecto.Modelo_CasosUso.Paquetes[iPaqueteAux].Apariencia.getPosX() + pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getPosX(),
                        pProyecto.Modelo_CasosUso.Paquetes[iPaqueteAux].Apariencia.getPosY() + pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getPosY(),
                        pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getTamX(),
                        pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getTamY());
                else
                    eElipse = new Elipse(
                        pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getPosX(),
                        pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getPosY(),
                        pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getTamX(),
                        pProyecto.Modelo_CasosUso.CasosUso[cRelacion.getIDElementoB()].Apariencia.getTamY());

                dAngulo = rRecta.getAngulo();
                dPosX = pDestino.X;
                dPosY = pDestino.Y;
                // The destination walk steps backwards along the line from the centre of the
                // target ellipse until the point is accepted by PuntoFuera.
                while (!eElipse.PuntoFuera((int)dPosX, (int)dPosY))
                {
                    dPosX -= Math.Cos(dAngulo);
                    dPosY -= Math.Sin(dAngulo);
                }
                pDestino.X = (int)dPosX;
                pDestino.Y = (int)dPosY;
            }
            // The start goes to Pos and the end to Tam. The drawing methods read them back as the
            // two line endpoints.
            dRelacion.setPos(pOrigen.X, pOrigen.Y);
            dRelacion.setTam(pDestino.X, pDestino.Y);
        }

        /// <summary>
        /// Domain layout for relations aimed at box centres. For each end, a line from that box's
        /// centre toward a reference point is intersected with the box's four sides. Crossings
        /// outside a side's extent are discarded, and of the rest the one nearest the reference is
        /// kept, which is the crossing facing the other end. The chosen sides are stored for the
        /// label placement in DibujarDominio_Relacion. An out-of-range id returns without any
        /// change.
        /// </summary>
        public static void CalcularLineaRelacionDominio_Centro(Proyecto pProyecto, int iID)
        {
            int iPosX1, iPosY1, iPosX2, iPosY2;
            int iDifX, iDifY;
            double dDist0 = 0, dDist1 = 0;
            DibujadoRelacion.Lado lLado = DibujadoRelacion.Lado.Arriba;
            bool bSubsetA, bSubsetB;
            Point pInter0 = new Point(), pInter1 = new Point(), pInter2 = new Point(), 
                pInter3 = new Point(), pInter4 = new Point(), pInterDestino = new Point();
            Dibujado dClase0 = null, dClase1 = null;
            
            if (iID < 0 || iID >= pProyecto.Modelo_Dominio.getNumRelaciones())
                return;
            DibujadoRelacion dRelacion = pProyecto.Modelo_Dominio.Relaciones[iID].Apariencia;
            dClase0 = pProyecto.Modelo_Dominio.Clases[pProyecto.Modelo_Dominio.Relaciones[iID].getIDClaseA()].Apariencia;
            dClase1 = pProyecto.Modelo_Dominio.Clases[pProyecto.Modelo_Dominio.Relaciones[iID].getIDClaseB()].Apariencia;

            int iInflexiones = dRelacion.getNumInflexiones();
            lLado = DibujadoRelacion.Lado.Arriba;
            // bSubsetA is set when this relation names a subset relation; bSubsetB comes from the
            // model's getSubset for this id. On a straight line, bSubsetA moves both reference
            // points 20 down or 30 left and bSubsetB moves them 20 up or 30 right. Y is shifted
            // when the centres are further apart horizontally, X otherwise. Example: an offset of
            // dx 200, dy 50 shifts Y.
            if (pProyecto.Modelo_Dominio.Relaciones[iID].getSubset() > -1)
                bSubsetA = true;
            else
                bSubsetA = false;
            if (pProyecto.Modelo_Dominio.getSubset(iID) > -1)
                bSubsetB = true;
            else
                bSubsetB = false;
            //Antes del primer ciclo calculamos el centro de ambos cubos
            iPosX1 = dClase0.getPosX() + dClase0.getTamX() / 2;
            iPosY1 = dClase0.getPosY() + dClase0.getTamY() / 2;
            // With bends, end A aims at the first bend instead of B's centre, and no subset shift
            // applies.
            if (iInflexiones == 0)
            {
                iPosX2 = dClase1.getPosX() + dClase1.getTamX() / 2;
                iPosY2 = dClase1.getPosY() + dClase1.getTamY() / 2;
                iDifX = iPosX2 - iPosX1;
                iDifY = iPosY2 - iPosY1;
                if (bSubsetA)
                {
                    if (Math.Abs(iDifX) > Math.Abs(iDifY))
                    {
                        iPosY1 += 20;
                        iPosY2 += 20;
                    }
                    else
                    {
                        iPosX1 -= 30;
                        iPosX2 -= 30;
                    }
                }
                if (bSubsetB)
                {
                    if (Math.Abs(iDifX) > Math.Abs(iDifY))
                    {
                        iPosY1 -= 20;
                        iPosY2 -= 20;
                    }
                    else
                    {
                        iPosX1 += 30;
                        iPosX2 += 30;
                    }
                }
            }
            else
            {
                iPosX2 = dRelacion.getInflexionX(0);
                iPosY2 = dRelacion.getInflexionY(0);
            }

            // PuntoY and PuntoX are evaluated at each side's fixed X or Y to get the crossing with
            // the right, top, left and bottom sides of box A.
            Recta rRecta = new Recta(iPosX1, iPosY1, iPosX2, iPosY2);
            //Calculamos el lado 0, que es el primer cubo
            pInter1.X = dClase0.getPosX() + dClase0.getTamX();
            pInter1.Y = rRecta.PuntoY(pInter1.X);

            pInter2.Y = dClase0.getPosY();
            pInter2.X = rRecta.PuntoX(pInter2.Y);

            pInter3.X = dClase0.getPosX();
            pInter3.Y = rRecta.PuntoY(pInter3.X);

            pInter4.Y = dClase0.getPosY() + dClase0.getTamY();
            pInter4.X = rRecta.PuntoX(pInter4.Y);

            //Ya tenemos todos los puntos, miramos los válidos y los comparamos con la referencia
            dDist0 = double.MaxValue;
            // The right side is the fallback: if no crossing lies within its side's extent, the
            // right-side crossing and Derecha remain. Only a strictly smaller distance replaces
            // the choice, so ties keep the earlier side in the order right, top, left, bottom.
            pInter0 = pInter1;
            lLado = DibujadoRelacion.Lado.Derecha;
            // Example: box A at (0,0), size 100×60, centre (50,30), reference (300,130). The right
            // crossing is about (100,50), at distance about 215. The left crossing is about
            // (0,10), at about 323. The top and bottom crossings fall outside X 0…100. The right
            // side wins.
            if (pInter1.Y >= dClase0.getPosY() && pInter1.Y <= dClase0.getPosY() + dClase0.getTamY())
                dDist0 = Math.Sqrt(Math.Pow(iPosX2 - pInter1.X, 2) + Math.Pow(iPosY2 - pInter1.Y, 2));
            if (pInter2.X >= dClase0.getPosX() && pInter2.X <= dClase0.getPosX() + dClase0.getTamX())
            {
                dDist1 = Math.Sqrt(Math.Pow(iPosX2 - pInter2.X, 2) + Math.Pow(iPosY2 - pInter2.Y, 2));
                if (dDist1 < dDist0)
                {
                    dDist0 = dDist1;
                    pInter0 = pInter2;
                    lLado = DibujadoRelacion.Lado.Arriba;
                }
            }
            if (pInter3.Y >= dClase0.getPosY() && pInter3.Y <= dClase0.getPosY() + dClase0.getTamY())
            {
                dDist1 = Math.Sqrt(Math.Pow(iPosX2 - pInter3.X, 2) + Math.Pow(iPosY2 - pInter3.Y, 2));
                if (dDist1 < dDist0)
                {
                    dDist0 = dDist1;
                    pInter0 = pInter3;
                    lLado = DibujadoRelacion.Lado.Izquierda;
                }
            }
            if (pInter4.X >= dClase0.getPosX() && pInter4.X <= dClase0.getPosX() + dClase0.getTamX())
            {
                dDist1 = Math.Sqrt(Math.Pow(iPosX2 - pInter4.X, 2) + Math.Pow(iPosY2 - pInter4.Y, 2));
                if (dDist1 < dDist0)
                {
                    dDist0 = dDist1;
                    pInter0 = pInter4;
                    lLado = DibujadoRelacion.Lado.Abajo;
                }
            }
            dRelacion.setLadoOrigen(lLado);

            //Para el ultimo punto usamos el último asentador o el centro
            iPosX2 = dClase1.getPosX() + dClase1.getTamX() / 2;
            iPosY2 = dClase1.getPosY() + dClase1.getTamY() / 2;
            // End B repeats the search around B's box. The reference is now A's centre, shifted
            // the same way for subsets, or the last bend.
            if (iInflexiones == 0)
            {
                iPosX1 = dClase0.getPosX() + dClase0.getTamX() / 2;
                iPosY1 = dClase0.getPosY() + dClase0.getTamY() / 2;
                iDifX = iPosX2 - iPosX1;
                iDifY = iPosY2 - iPosY1;
                if (bSubsetA)
                {
                    if (Math.Abs(iDifX) > Math.Abs(iDifY))
                    {
                        iPosY1 += 20;
                        iPosY2 += 20;
                    }
                    else
                    {
                        iPosX1 -= 30;
                        iPosX2 -= 30;
                    }
                }
                if (bSubsetB)
                {
                    if (Math.Abs(iDifX) > Math.Abs(iDifY))
                    {
                        iPosY1 -= 20;
                        iPosY2 -= 20;
                    }
                    else
                    {
                        iPosX1 += 30;
                        iPosX2 += 30;
                    }
                }
            }
            else
            {
                iPosX1 = dRelacion.getInflexionX(iInflexiones - 1);
                iPosY1 = dRelacion.getInflexionY(iInflexiones - 1);
            }
            rRecta = new Recta(iPosX1, iPosY1, iPosX2, iPosY2);

            //Calculamos el lado 1, que es el segundo cubo
            pInter1.X = dClase1.getPosX() + dClase1.getTamX();
            pInter1.Y = rRecta.PuntoY(pInter1.X);

            pInter2.Y = dClase1.getPosY();
            pInter2.X = rRecta.PuntoX(pInter2.Y);

            pInter3.X = dClase1.getPosX();
            pInter3.Y = rRecta.PuntoY(pInter3.X);

            pInter4.Y = dClase1.getPosY() + dClase1.getTamY();
            pInter4.X = rRecta.PuntoX(pInter4.Y);

            //Ya tenemos todos los puntos, miramos los válidos y los comparamos con la referencia
            dDist0 = double.MaxValue;
            pInterDestino = pInter1;
            lLado = DibujadoRelacion.Lado.Derecha;
            if (pInter1.Y >= dClase1.getPosY() && pInter1.Y <= dClase1.getPosY() + dClase1.getTamY())
                dDist0 = Math.Sqrt(Math.Pow(pInter1.X - iPosX1, 2) + Math.Pow(pInter1.Y - iPosY1, 2));
            if (pInter2.X >= dClase1.getPosX() && pInter2.X <= dClase1.getPosX() + dClase1.getTamX())
            {
                dDist1 = Math.Sqrt(Math.Pow(pInter2.X - iPosX1, 2) + Math.Pow(pInter2.Y - iPosY1, 2));
                if (dDist1 < dDist0)
                {
                    dDist0 = dDist1;
                    pInterDestino = pInter2;
                    lLado = DibujadoRelacion.Lado.Arriba;
                }
            }
            if (pInter3.Y >= dClase1.getPosY() && pInter3.Y <= dClase1.getPosY() + dClase1.getTamY())
            {
                dDist1 = Math.Sqrt(Math.Pow(pInter3.X - iPosX1, 2) + Math.Pow(pInter3.Y - iPosY1, 2));
                if (dDist1 < dDist0)
                {
                    dDist0 = dDist1;
                    pInterDestino = pInter3;
                    lLado = DibujadoRelacion.Lado.Izquierda;
                }
            }
            if (pInter4.X >= dClase1.getPosX() && pInter4.X <= dClase1.getPosX() + dClase1.getTamX())
            {
                dDist1 = Math.Sqrt(Math.Pow(pInter4.X - iPosX1, 2) + Math.Pow(pInter4.Y - iPosY1, 2));
                if (dDist1 < dDist0)
                {
                    dDist0 = dDist1;
                    pInterDestino = pInter4;
                    lLado = DibujadoRelacion.Lado.Abajo;
                }
            }
            // The stored start is the crossing on A and the stored end is the crossing on B.
            dRelacion.setLadoDestino(lLado);
            dRelacion.setPos(pInter0.X, pInter0.Y);
            dRelacion.setTam(pInterDestino.X, pInterDestino.Y);
        }

        /// <summary>
        /// Domain layout for relations anchored at side midpoints. Without bends, the sides come
        /// from the offset between the two boxes' top-left corners; with bends, each end faces its
        /// nearest bend. A qualifier then pushes the start out by the size of the box
        /// DibujarDominio_Relacion draws for it. Element B is a class or an n-ary relation,
        /// depending on getTipoElementoB.
        /// </summary>
        public static void CalcularLineaRelacionDominio_Lado(Proyecto pProyecto, int iID)
        {
            int iPosX1, iPosY1, iPosX2, iPosY2, iPosX, iPosY;
            int iDifX, iDifY;
            Dibujado dClase0 = null, dClase1 = null;
            
            if (iID < 0 || iID >= pProyecto.Modelo_Dominio.getNumRelaciones())
                return;
            DibujadoRelacion dRelacion = pProyecto.Modelo_Dominio.Relaciones[iID].Apariencia;
            dClase0 = pProyecto.Modelo_Dominio.Clases[pProyecto.Modelo_Dominio.Relaciones[iID].getIDClaseA()].Apariencia;
            if (pProyecto.Modelo_Dominio.Relaciones[iID].getTipoElementoB() == (int) Global.TipoElem.CLASE)
                dClase1 = pProyecto.Modelo_Dominio.Clases[pProyecto.Modelo_Dominio.Relaciones[iID].getIDClaseB()].Apariencia;
            else
                dClase1 = pProyecto.Modelo_Dominio.RelacionesNarias[pProyecto.Modelo_Dominio.Relaciones[iID].getIDClaseB()].Apariencia;

            //Si origen/destino tienen 0 inf. usamos el modo 1
            if (dRelacion.getNumInflexiones() == 0)
            {
                iDifX = dClase1.getPosX() - dClase0.getPosX();
                iDifY = dClase1.getPosY() - dClase0.getPosY();
                //Miramos la posición del destino respecto al origen
                //si es guay usamos las medias y el lado de cada uno, sino miramos los lados opuestos centrados
                //si hay muchas pasta buscamos los lados adyacentes más cercanos
                if (Math.Abs(iDifX) > Math.Abs(iDifY))
                {
                    // Mostly horizontal but within 100 of diagonal: the line starts at A's top or
                    // bottom middle and ends on B's left or right side, at B's vertical middle,
                    // one unit outside each box. Example: a B offset of (150,100) gives 50 < 100,
                    // so A's bottom and B's left.
                    if (Math.Abs(iDifX) - Math.Abs(iDifY) < 100)
                    {
                        iPosX = dClase0.getPosX() + dClase0.getTamX() / 2;
                        iPosY2 = dClase1.getPosY() + dClase1.getTamY() / 2;
                        if (iDifY < 0)
                        {
                            iPosY = dClase0.getPosY() - 1;
                            dRelacion.setLadoOrigen(DibujadoRelacion.Lado.Arriba);
                        }
                        else
                        {
                            iPosY = dClase0.getPosY() + dClase0.getTamY() + 1;
                            dRelacion.setLadoOrigen(DibujadoRelacion.Lado.Abajo);
                        }
                        if (iDifX < 0)
                        {
                            iPosX2 = dClase1.getPosX() + dClase1.getTamX() + 1;
                            dRelacion.setLadoDestino(DibujadoRelacion.Lado.Derecha);
                        }
                        else
                        {
                            iPosX2 = dClase1.getPosX() - 1;
                            dRelacion.setLadoDestino(DibujadoRelacion.Lado.Izquierda);
                        }
                    }
                    else
                    {
                        // Clearly horizontal: the line joins the side middles that face each
                        // other. Example: an offset of (300,50) gives 250 ≥ 100, so A's right and
                        // B's left.
                        iPosY = dClase0.getPosY() + dClase0.getTamY() / 2;
                        iPosY2 = dClase1.getPosY() + dClase1.getTamY() / 2;
                        if (iDifX < 0)
                        {
                            iPosX = dClase0.getPosX() - 1;
                            iPosX2 = dClase1.getPosX() + dClase1.getTamX() + 1;
                            dRelacion.setLadoOrigen(DibujadoRelacion.Lado.Izquierda);
                            dRelacion.setLadoDestino(DibujadoRelacion.Lado.Derecha);
                        }
                        else
                        {
                            iPosX = dClase0.getPosX() + dClase0.getTamX() + 1;
                            iPosX2 = dClase1.getPosX() - 1;
                            dRelacion.setLadoOrigen(DibujadoRelacion.Lado.Derecha);
                            dRelacion.setLadoDestino(DibujadoRelacion.Lado.Izquierda);
                        }
                    }
                }
                else
                {
                    // When the vertical offset is at least the horizontal one, the line joins the
                    // top and bottom middles that face each other.
                    iPosX = dClase0.getPosX() + dClase0.getTamX() / 2;
                    iPosX2 = dClase1.getPosX() + dClase1.getTamX() / 2;
                    if (iDifY < 0)
                    {
                        iPosY = dClase0.getPosY() - 1;
                        iPosY2 = dClase1.getPosY() + dClase1.getTamY() + 1;
                        dRelacion.setLadoOrigen(DibujadoRelacion.Lado.Arriba);
                        dRelacion.setLadoDestino(DibujadoRelacion.Lado.Abajo);
                    }
                    else
                    {
                        iPosY = dClase0.getPosY() + dClase0.getTamY() + 1;
                        iPosY2 = dClase1.getPosY() - 1;
                        dRelacion.setLadoOrigen(DibujadoRelacion.Lado.Abajo);
                        dRelacion.setLadoDestino(DibujadoRelacion.Lado.Arriba);
                    }
                }
            }
            //Si no usamos el modo 2
            else
            {
                // With bends, the start side depends on which axis dominates the offset from A's
                // centre to the first bend, and the endpoint is that side's middle. The left and
                // top sides use the box edge itself; the right and bottom sides use the edge plus
                // one.
                iPosX1 = dClase0.getPosX() + dClase0.getTamX() / 2;
                iPosY1 = dClase0.getPosY() + dClase0.getTamY() / 2;
                //Miramos la posición del destino respecto al origen
                //si es guay usamos las medias y el lado de cada uno, sino miramos los lados opuestos centrados
                //si hay muchas pasta buscamos los lados adyacentes más cercanos
                iDifX = dRelacion.getInflexionX(0) - iPosX1;
                iDifY = dRelacion.getInflexionY(0) - iPosY1;
                if (Math.Abs(iDifX) > Math.Abs(iDifY))
                {
                    iPosY = iPosY1;
                    //Miramos el lado adecuado
                    if (iDifX < 0)
                    {
                        iPosX = dClase0.getPosX();
                        dRelacion.setLadoOrigen(DibujadoRelacion.Lado.Izquierda);
                    }
                    else
                    {
                        iPosX = dClase0.getPosX() + dClase0.getTamX() + 1;
                        dRelacion.setLadoOrigen(DibujadoRelacion.Lado.Derecha);
                    }
                }
                else
                {
                    iPosX = iPosX1;
                    if (iDifY < 0)
                    {
                        iPosY = dClase0.getPosY();
                        dRelacion.setLadoOrigen(DibujadoRelacion.Lado.Arriba);
                    }
                    else
                    {
                        iPosY = dClase0.getPosY() + dClase0.getTamY() + 1;
                        dRelacion.setLadoOrigen(DibujadoRelacion.Lado.Abajo);
                    }
                }

                // The end starts at B's centre, and only the coordinate on the chosen side's axis
                // is replaced, based on the offset from B's centre to the last bend.
                iPosX2 = dClase1.getPosX() + dClase1.getTamX() / 2;
                iPosY2 = dClase1.getPosY() + dClase1.getTamY() / 2;

                iDifX = dRelacion.getInflexionX(dRelacion.getNumInflexiones() - 1) - iPosX2;
                iDifY = dRelacion.getInflexionY(dRelacion.getNumInflexiones() - 1) - iPosY2;
                if (Math.Abs(iDifX) > Math.Abs(iDifY))
                {
                    //Miramos el lado adecuado
                    if (iDifX < 0)
                    {
                        iPosX2 = dClase1.getPosX();
                        dRelacion.setLadoDestino(DibujadoRelacion.Lado.Izquierda);
                    }
                    else
                    {
                        iPosX2 = dClase1.getPosX() + dClase1.getTamX() + 1;
                        dRelacion.setLadoDestino(DibujadoRelacion.Lado.Derecha);
                    }
                }
                else
                {
                    if (iDifY < 0)
                    {
                        iPosY2 = dClase1.getPosY();
                        dRelacion.setLadoDestino(DibujadoRelacion.Lado.Arriba);
                    }
                    else
                    {
                        iPosY2 = dClase1.getPosY() + dClase1.getTamY() + 1;
                        dRelacion.setLadoDestino(DibujadoRelacion.Lado.Abajo);
                    }
                }

            }

            //Calculamos el segundo punto o se instersección
            //Si tiene calificador cruzamos los dedos y metemos indentación
            string S = pProyecto.Modelo_Dominio.Relaciones[iID].getCalificador();
            if (S != "")
            {
                // A one-unit bitmap supplies a Graphics for MeasureString, since no drawing
                // surface is passed in. Both are disposed after measuring.
                Bitmap bBitmap = new Bitmap(1, 1);
                Graphics gCanvas = Graphics.FromImage(bBitmap);
                switch (dRelacion.getLadoOrigen())
                {
                    // Top and bottom move the start by two text heights; left and right move it by
                    // the qualifier width plus 8. This matches the box DibujarDominio_Relacion
                    // draws.
                    case DibujadoRelacion.Lado.Arriba:
                        iPosY -= Global.cConfig.fDTexto.Height * 2;
                        break;
                    case DibujadoRelacion.Lado.Abajo:
                        iPosY += Global.cConfig.fDTexto.Height * 2;
                        break;
                    case DibujadoRelacion.Lado.Izquierda:
                        iPosX -= (int)gCanvas.MeasureString(S, Global.cConfig.fDTexto).Width + 8;
                        break;
                    case DibujadoRelacion.Lado.Derecha:
                        iPosX += (int)gCanvas.MeasureString(S, Global.cConfig.fDTexto).Width + 8;
                        break;
                }
                bBitmap.Dispose();
                gCanvas.Dispose();
            }
            
            //Asignamos las posiciones
            dRelacion.setPos(iPosX, iPosY);
            dRelacion.setTam(iPosX2, iPosY2);
        }

        /// <summary>
        /// Recomputes every relation with class ID at either end, passing each relation's own
        /// getID. CalcularLineaRelacion takes the domain branch only while Global.iModeloActual is
        /// DOMINIO.
        /// </summary>
        public static void CalcularClaseLineasRelaciones(Proyecto pProyecto, int ID)
        {
            for (int i = 0; i < pProyecto.Modelo_Dominio.getNumRelaciones(); i++)
                if (pProyecto.Modelo_Dominio.Relaciones[i].getIDClaseA() == ID ||
                    pProyecto.Modelo_Dominio.Relaciones[i].getIDClaseB() == ID)
                    CalcularLineaRelacion(pProyecto, pProyecto.Modelo_Dominio.Relaciones[i].getID());
        }
        /// <summary>
        /// Recomputes the N relations attached to n-ary relation ID, using the relation ids it
        /// stores.
        /// </summary>
        public static void CalcularRelacionNariaLineasRelaciones(Proyecto pProyecto, int ID)
        {
            for (int i = 0; i < pProyecto.Modelo_Dominio.RelacionesNarias[ID].getN(); i++)
                CalcularLineaRelacion(pProyecto, pProyecto.Modelo_Dominio.RelacionesNarias[ID].getIDRelacion(i));
        }
        /// <summary>
        /// Recomputes the use-case relations with actor ID at either end. The element type is
        /// checked as well, because an actor and a use case can have the same index.
        /// </summary>
        public static void CalcularActorLineasRelaciones(Proyecto pProyecto, int ID)
        {
            for (int i = 0; i < pProyecto.Modelo_CasosUso.getNumRelaciones(); i++)
                if ((pProyecto.Modelo_CasosUso.Relaciones[i].getTipoElementoA() == (int) Global.TipoElem.ACTOR &&
                    pProyecto.Modelo_CasosUso.Relaciones[i].getIDElementoA() == ID) ||
                    (pProyecto.Modelo_CasosUso.Relaciones[i].getTipoElementoB() == (int)Global.TipoElem.ACTOR &&
                    pProyecto.Modelo_CasosUso.Relaciones[i].getIDElementoB() == ID))
                    CalcularLineaRelacionCasosUso(pProyecto, pProyecto.Modelo_CasosUso.Relaciones[i].getID());
        }
        /// <summary>
        /// Recomputes the relations with use case ID at either end, checking the element type for
        /// the same reason as for actors.
        /// </summary>
        public static void CalcularCasoUsoLineasRelaciones(Proyecto pProyecto, int ID)
        {
            for (int i = 0; i < pProyecto.Modelo_CasosUso.getNumRelaciones(); i++)
                if ((pProyecto.Modelo_CasosUso.Relaciones[i].getTipoElementoA() == (int) Global.TipoElem.CASO_USO &&
                    pProyecto.Modelo_CasosUso.Relaciones[i].getIDElementoA() == ID) ||
                    (pProyecto.Modelo_CasosUso.Relaciones[i].getTipoElementoB() == (int) Global.TipoElem.CASO_USO &&
                    pProyecto.Modelo_CasosUso.Relaciones[i].getIDElementoB() == ID))
                    CalcularLineaRelacionCasosUso(pProyecto, pProyecto.Modelo_CasosUso.Relaciones[i].getID());
        }
        /// <summary>
        /// Recomputes the relations of every use case whose package equals Global.iIDSeleccionado.
        /// </summary>
        public static void CalcularPaqueteLineasRelaciones(Proyecto pProyecto, int ID)
        {
            for (int i = 0; i < pProyecto.Modelo_CasosUso.getNumCasosUso(); i++)
                if (pProyecto.Modelo_CasosUso.CasosUso[i].getPaquete() == Global.iIDSeleccionado)
                    Diagrama.CalcularCasoUsoLineasRelaciones(pProyecto, i);
        }


        /***********************/
        /* Cálculo de posición */
        /***********************/
        public static void CalcularPosicionNuevaClase(Proyecto pProyecto, out int PosX, out int PosY)
        {
            // Suggests where a new class goes: (0,0) with no classes, (80,60) with one. Otherwise
            // the new class goes 220 right of the class at index count−2 when that keeps it inside
            // the canvas, or starts a new row at X 80, 160 lower. Example: with a canvas 1000
            // wide, a reference at X 520 gives 730 < 860, so X 740; a reference at 740 gives 950 ≥
            // 860, so X 80 and Y plus 160.
            int iUltima = pProyecto.Modelo_Dominio.getNumClases() - 1;

            if (iUltima < 0)
            {
                PosX = PosY = 0;
                return;
            }
            else if (iUltima == 0)
            {
                PosX = 80;
                PosY = 60;
                return;
            }

            PosX = pProyecto.Modelo_Dominio.Clases[iUltima - 1].Apariencia.getPosX();
            PosY = pProyecto.Modelo_Dominio.Clases[iUltima - 1].Apariencia.getPosY();
            if (PosX + 210 < pProyecto.getLienzoX() - 140)
            {
                PosX = PosX + 220;
                return;
            }
            else
            {
                PosX = 80;
                PosY += 160;
            }
        }

        /// <summary>
        /// Sets the class height to the title height + 21 + one text height per attribute, after
        /// setting the width and height limits from CTE. It then recomputes the class's relations,
        /// because the box edges moved. Example: title 15, text 13 and 4 attributes give 88.
        /// </summary>
        public static void AjustarTamClase(Proyecto pProyecto, int IDClase)
        {
            if (IDClase < 0 || IDClase >= pProyecto.Modelo_Dominio.getNumClases())
                return;
            Clase cClase = pProyecto.Modelo_Dominio.Clases[IDClase];
            int i = cClase.getNumAtributos();                                //Num. atributos
            int j = Global.cConfig.fDTitulo.Height + Global.cConfig.fDTexto.Height * i + 21;   //Alto de la clase
            cClase.Apariencia.setLimitesAncho(CTE.TM_X_MINIMO, CTE.TM_X_MAXIMO);
            cClase.Apariencia.setLimitesAlto(CTE.TM_Y_MINIMO, CTE.TM_Y_MAXIMO);
            cClase.Apariencia.setTamY(j);
            CalcularClaseLineasRelaciones(pProyecto, IDClase);
        }
        public static void AjustarTamClases(Proyecto pProyecto)
        {
            // Applies AjustarTamClase to every class in index order.
            for (int i = 0; i < pProyecto.Modelo_Dominio.getNumClases(); i++)
                AjustarTamClase(pProyecto, i);
        }

        /// <summary>
        /// Suggests an actor position beside the package, based on the package's highest-index
        /// actor. With no actor yet, it goes 100 left of the package and 80 below its top.
        /// Otherwise it goes 150 below that actor. Once that passes the package bottom while still
        /// on the left, it moves to the first slot of a right-hand column, 100 past the package's
        /// right edge.
        /// </summary>
        public static void CalcularPosicionNuevoActor(Proyecto pProyecto, int Subsistema, out int PosX, out int PosY)
        {
            int i, iUltimo = -1;
            for (i = 0; i < pProyecto.Modelo_CasosUso.getNumActores(); i++)
                if (pProyecto.Modelo_CasosUso.Actores[i].getPaquete() == Subsistema)
                    iUltimo = i;
            if (iUltimo == -1)
            {
                PosX = pProyecto.Modelo_CasosUso.Paquetes[Subsistema].Apariencia.getPosX() - 100;
                PosY = pProyecto.Modelo_CasosUso.Paquetes[Subsistema].Apariencia.getPosY() + 80;
                return;
            }
            PosX = pProyecto.Modelo_CasosUso.Actores[iUltimo].Apariencia.getPosX();
            PosY = pProyecto.Modelo_CasosUso.Actores[iUltimo].Apariencia.getPosY() + 150;
            if (PosY >= pProyecto.Modelo_CasosUso.Paquetes[Subsistema].Apariencia.getPosY() + pProyecto.Modelo_CasosUso.Paquetes[Subsistema].Apariencia.getTamY() &&
                PosX < pProyecto.Modelo_CasosUso.Paquetes[Subsistema].Apariencia.getPosX())
            {
                PosX = pProyecto.Modelo_CasosUso.Paquetes[Subsistema].Apariencia.getPosX() + pProyecto.Modelo_CasosUso.Paquetes[Subsistema].Apariencia.getTamX() + 100;
                PosY = pProyecto.Modelo_CasosUso.Paquetes[Subsistema].Apariencia.getPosY() + 80;
            }
        }

        /// <summary>
        /// Use-case positions are package-relative. The first one goes at X half the package width
        /// minus 75 and Y 80; each further one goes 100 below the package's highest-index use case.
        /// </summary>
        public static void CalcularPosicionNuevoCasoUso(Proyecto pProyecto, int Subsistema, out int PosX, out int PosY)
        {
            int i, iUltimo = -1;
            for (i = 0; i < pProyecto.Modelo_CasosUso.getNumCasosUso(); i++)
                if (pProyecto.Modelo_CasosUso.CasosUso[i].getPaquete() == Subsistema)
                    iUltimo = i;
            if (iUltimo == -1)
            {
                PosX = pProyecto.Modelo_CasosUso.Paquetes[Subsistema].Apariencia.getTamX() / 2 - 75;
                PosY = 80;
                return;
            }
            PosX = pProyecto.Modelo_CasosUso.CasosUso[iUltimo].Apariencia.getPosX();
            PosY = pProyecto.Modelo_CasosUso.CasosUso[iUltimo].Apariencia.getPosY() + 100;
        }

        /// <summary>
        /// Lays out a reflexive relation as three bends around the class's bottom-right corner: 40
        /// below its bottom middle, then 40 right of its right edge at that height, then up to its
        /// right middle. Example: a class at (100,100), 120×80, gives bends (160,220), (260,220)
        /// and (260,140).
        /// </summary>
        public static void AlinearRelacionReflexiva(Proyecto pProyecto, int IDRelacion)
        {
            if (IDRelacion < 0 || IDRelacion >= pProyecto.Modelo_Dominio.getNumRelaciones())
                return;

            DibujadoRelacion dRel = pProyecto.Modelo_Dominio.Relaciones[IDRelacion].Apariencia;
            Dibujado dClase = pProyecto.Modelo_Dominio.Clases[pProyecto.Modelo_Dominio.Relaciones[IDRelacion].getIDClaseA()].Apariencia;

            int x1 = dClase.getPosX() + dClase.getTamX() / 2;
            int y1 = dClase.getPosY() + dClase.getTamY();
            int x2 = dClase.getPosX() + dClase.getTamX();
            int y2 = dClase.getPosY() + dClase.getTamY() / 2;
            dRel.ResetInflexiones();
            dRel.setInflexion(0, x1, y1 + 40);
            dRel.setInflexion(1, x2 + 40, y1 + 40);
            dRel.setInflexion(2, x2 + 40, y2);
        }
        /// <summary>
        /// Arranges the classes that generalise into IDClase in a row under it. Each generalisation
        /// is routed through a bend above the child and a bend under the parent's centre, 60 below
        /// the parent, and then the child's lines are recomputed. Children are spaced 180 apart,
        /// left edge to left edge, 90 below the parent's bottom, and the row is centred on the
        /// parent using the average child width.
        /// </summary>
        public static void AlinearClasesDerivadas(Proyecto pProyecto, int IDClase)
        {
            if (IDClase < 0 || IDClase >= pProyecto.Modelo_Dominio.getNumClases())
                return;
            RelacionClase rRelacion;
            Clase cClase = pProyecto.Modelo_Dominio.Clases[IDClase];
            int i;

            ClaseRelacion[] Derivadas;
            int NumDerivadas, AnchoDerivadas;
            int PosX, PosY;

            int CentroX = cClase.Apariencia.getPosX() + cClase.Apariencia.getTamX() / 2;
            int BajoPadre = cClase.Apariencia.getPosY() + cClase.Apariencia.getTamY();
            int PosAsentadorX = CentroX;
            int PosAsentadorY = BajoPadre + 60;
            // The array size comes from getNumClasesDerivadas, while the array is filled from
            // GENERALIZACION relations whose B is IDClase, so the two counts need to agree. The
            // average width is divided by this count, so the method expects a parent with at least
            // one derived class.
            NumDerivadas = pProyecto.Modelo_Dominio.getNumClasesDerivadas(IDClase);
            int DistBloques = 180;

            AnchoDerivadas = 0;
            Derivadas = new ClaseRelacion[NumDerivadas];

            int Ind = 0;
            for(i = 0; i < pProyecto.Modelo_Dominio.getNumRelaciones(); i++)
	        {
		        rRelacion = pProyecto.Modelo_Dominio.Relaciones[i];
		        if(rRelacion.getTipo() == (int)Global.TipoRelacionDominio.GENERALIZACION && rRelacion.getIDClaseB() == IDClase)
		        {
			        Derivadas[Ind].IDClase = rRelacion.getIDClaseA();
			        Derivadas[Ind].IDRelacion = i;
			        //Calculamos el ancho total de las derivadas
			        AnchoDerivadas += pProyecto.Modelo_Dominio.Clases[Derivadas[Ind].IDClase].Apariencia.getTamX();
			        Ind++;
		        }
            }
            AnchoDerivadas /= NumDerivadas;

            //Calculamos el inicio del bloque derivado (total)
            PosX = CentroX - ((DistBloques * (NumDerivadas - 1)) + AnchoDerivadas) / 2;
            // Example of the row start: a parent centre at 400 and three children of average width
            // 120 give 400 − (360 + 120)/2 = 160. The children go at X 160, 340 and 520, 90 below
            // the parent's bottom.
            PosY = PosAsentadorY + 30;
            //Para cada derivada
            for( i = 0; i < NumDerivadas; i++)
	        {
		        cClase = pProyecto.Modelo_Dominio.Clases[Derivadas[i].IDClase];
                rRelacion = pProyecto.Modelo_Dominio.Relaciones[Derivadas[i].IDRelacion];
		        //Cambiamos los puntos de la relacion
                rRelacion.Apariencia.ResetInflexiones();
		        // The class moves before its bend is set, so bend 0 uses the new left edge. Bend 1
		        // is the shared junction under the parent, so the path runs child → above child →
		        // under parent → parent.
		        cClase.Apariencia.setPos(PosX, PosY);
                rRelacion.Apariencia.setInflexion(0, PosX + cClase.Apariencia.getTamX() / 2, PosAsentadorY);
      
		        //Me muevo en horizontal una determinada cantidad
		        PosX += DistBloques;
                rRelacion.Apariencia.setInflexion(1, PosAsentadorX, PosAsentadorY);
                // Recomputes every relation of the moved child, including this one with its new
                // bends.
                CalcularClaseLineasRelaciones(pProyecto, cClase.getID());
	        }
        }
        /// <summary>
        /// Same row layout for the parts of IDClase, taken from aggregation and composition
        /// relations whose A is IDClase. These relations run from the whole to the part, so bend 0
        /// is the junction under the whole and bend 1 sits above the part.
        /// </summary>
        public static void AlinearClasesAgregadas(Proyecto pProyecto, int IDClase)
        {
            if (IDClase < 0 || IDClase >= pProyecto.Modelo_Dominio.getNumClases())
                return;
            RelacionClase rRelacion;
            Clase cClase = pProyecto.Modelo_Dominio.Clases[IDClase];
            int i;

            ClaseRelacion[] Derivadas;
            int NumDerivadas, AnchoDerivadas;
            int PosX, PosY;

            int CentroX = cClase.Apariencia.getPosX() + cClase.Apariencia.getTamX() / 2;
            int BajoPadre = cClase.Apariencia.getPosY() + cClase.Apariencia.getTamY();
            int PosAsentadorX = CentroX;
            int PosAsentadorY = BajoPadre + 60;
            NumDerivadas = pProyecto.Modelo_Dominio.getNumClasesAgregadas(IDClase);
            int DistBloques = 180;

            AnchoDerivadas = 0;
            Derivadas = new ClaseRelacion[NumDerivadas];

            int Ind = 0;
            for(i = 0; i < pProyecto.Modelo_Dominio.getNumRelaciones(); i++)
	        {
		        rRelacion = pProyecto.Modelo_Dominio.Relaciones[i];
		        if((rRelacion.getTipo() == (int)Global.TipoRelacionDominio.AGREGACION ||
			        rRelacion.getTipo() == (int)Global.TipoRelacionDominio.COMPOSICION) &&
			        rRelacion.getIDClaseA() == IDClase)
		        {
			        Derivadas[Ind].IDClase = rRelacion.getIDClaseB();
			        Derivadas[Ind].IDRelacion = i;
			        //Calculamos el ancho total de las derivadas
			        AnchoDerivadas += pProyecto.Modelo_Dominio.Clases[Derivadas[Ind].IDClase].Apariencia.getTamX();
			        Ind++;
		        }
            }
            AnchoDerivadas /= NumDerivadas;

            //Calculamos el inicio del bloque derivado (total)
            PosX = CentroX - ((DistBloques * (NumDerivadas - 1)) + AnchoDerivadas) / 2;
            PosY = PosAsentadorY + 30;
            //Para cada derivada
            for( i = 0; i < NumDerivadas; i++)
	        {
		        cClase = pProyecto.Modelo_Dominio.Clases[Derivadas[i].IDClase];
                rRelacion = pProyecto.Modelo_Dominio.Relaciones[Derivadas[i].IDRelacion];
		        //Cambiamos los puntos de la relacion
                rRelacion.Apariencia.ResetInflexiones();
                rRelacion.Apariencia.setInflexion(0, PosAsentadorX, PosAsentadorY);
		        cClase.Apariencia.setPos(PosX, PosY);
                rRelacion.Apariencia.setInflexion(1, PosX + cClase.Apariencia.getTamX() / 2, PosAsentadorY);
		        //Me muevo en horizontal una determinada cantidad
		        PosX += DistBloques;

                CalcularClaseLineasRelaciones(pProyecto, cClase.getID());
	        }
        }
    }
}
