/*
 * Defines an event handler delegate returning a Task, so raisers can await handlers.
 */
namespace BradaVan.Global.Tools
{
    public delegate System.Threading.Tasks.Task AsyncEventHandler<in T>(object sender, T args);
}
