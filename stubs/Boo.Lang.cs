// Stand-in for the Boo runtime: only what the scripts call.
using System;

namespace Boo.Lang
{
    public static class Builtins
    {
        public static Array matrix(Type elementType, params int[] lengths) => Array.CreateInstance(elementType, lengths);
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static int NormalizeArrayIndex(Array array, int index) => index < 0 ? index + array.Length : index;
    }
}
