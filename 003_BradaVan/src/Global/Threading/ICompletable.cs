/*
 * Declares objects completed with a result, an exception or cancellation, in untyped and typed
 * forms.
 */
using System;

namespace BradaVan.Global.Threading
{
    public interface ICompletable
    {
        void SetResult();
        void SetException(Exception e);
        void SetCanceled();
    }

    public interface ICompletable<in T>
    {
        void SetResult(T result);
        void SetException(Exception e);
        void SetCanceled();
    }
}
