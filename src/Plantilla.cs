/*
 * Extends Proyecto with a progress state for each of its two models, domain and use case, next to
 * accessors for the model objects themselves; FicheroPlantilla stores both states in the file as
 * Int32.
 */
namespace SET
{
    public class Plantilla : Proyecto
    {

        /// <summary>
        /// These numbers are what reaches disk; casting back accepts any int, so a stored 7 becomes
        /// an unnamed state.
        /// </summary>
        public enum EstadoModelo : int
        {
            EnBlanco = 0,
            Planteado = 1,
            Elaborado = 2,
            Completo = 3
        }
        
        /// <summary>
        /// Both start at EnBlanco, the enum's zero value, until set.
        /// </summary>
        private EstadoModelo emDominio;
        private EstadoModelo emCasosUso;

        public Plantilla()
        {
            mModeloDominio = new ModeloDominio();
            mModeloCasosUso = new ModeloCasosUso();
        }


        public Plantilla(ModeloDominio _ModeloDominio, ModeloCasosUso _ModeloCasosUso)
        {
            mModeloDominio = new ModeloDominio();
            mModeloCasosUso = new ModeloCasosUso();
            mModeloDominio = _ModeloDominio;
            mModeloCasosUso = _ModeloCasosUso;
        }

        // Métodos de acceso

        public ModeloDominio getModeloDominio() { return mModeloDominio; }
        public ModeloCasosUso getModeloCasosUso() { return mModeloCasosUso; }
        public EstadoModelo getEstadoModeloDominio() { return emDominio; }
        public EstadoModelo getEstadoModeloCasosUso() { return emCasosUso; }

        public void setModeloDominio(ModeloDominio _ModeloDominio) { mModeloDominio = _ModeloDominio; }
        public void setModeloCasosUso(ModeloCasosUso _ModeloCasosUso) { mModeloCasosUso = _ModeloCasosUso; }
        public void setEstadoModeloDominio(EstadoModelo Estado) { emDominio = Estado; }
        public void setEstadoModeloCasosUso(EstadoModelo Estado) { emCasosUso = Estado; }

    }
}
