// Stand-in for the maker's validation library (Solribex.Validation): argument checks.
using System;

namespace Solribex.Validation
{
    public static class Requires
    {
        public static void NotNull<T>(T value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }
    }
}
