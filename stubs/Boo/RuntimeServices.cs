// Stand-in for Boo.Lang.Runtime, the Boo runtime library that Unity's converted scripts use: only what they call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static float UnboxSingle(object value)
        {
            return System.Convert.ToSingle(value);
        }
    }
}
