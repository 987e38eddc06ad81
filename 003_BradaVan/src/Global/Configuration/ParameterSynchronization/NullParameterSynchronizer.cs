namespace BradaVan.Global.Configuration.ParameterSynchronization
{
    // Just to make sure the code works on resources without Param. Sync
    public class NullParameterSynchronizer : IParameterSynchronizer
    {
        public void Init()
        {
        }

        public void Synchronize(object o)
        {
        }

        public void Update(string key, string value)
        {
        }
    }
}
