/*
 * Declares a client that runs caller code against a T, optionally returning a result.
 */
using System;


namespace BradaVan.Global.ServiceClients
{
    public interface ISimpleServiceClient<out T>
    {
        void CallService(Action<T> code);
        TResult CallService<TResult>(Func<T, TResult> code);
    }
}
