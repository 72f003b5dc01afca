// Stand-in for UnityScript.Lang, Unity's UnityScript runtime library: only what the converted scripts call.
namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(System.Array array)
        {
            return array.Length;
        }
    }
}
