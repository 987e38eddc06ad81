/*
 * Declares an exception type together with a static helper that throws a new instance of it.
 */
using System;

namespace BradaVan.Common
{
    public class CommonLegacyNotInitializedException : Exception
    {
        public static void Throw()
        {
            throw new CommonLegacyNotInitializedException();
        }
    }
}
