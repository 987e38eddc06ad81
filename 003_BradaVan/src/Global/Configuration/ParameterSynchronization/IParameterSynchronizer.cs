namespace BradaVan.Global.Configuration.ParameterSynchronization
{
    /// <summary>
    /// Provides methods to be performed by synchronizer.
    /// </summary>
    public interface IParameterSynchronizer
    {
        /// <summary>
        /// Init comes before Synchronize or Update are used.
        /// </summary>
        void Init();
        void Synchronize(object o);
        /// <summary>
        /// Pushes a single key and value change.
        /// </summary>
        void Update(string key, string value);
    }
}
