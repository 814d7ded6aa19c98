// Stand-in for Unity's immediate-mode GUILayout, as Record's debug overlay calls it. The player loop
// does not call OnGUI and the renderer draws nothing, so these lay out nothing.
namespace UnityEngine
{
    public static class GUILayout
    {
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
        public static void BeginVertical() { }
        public static void EndVertical() { }
        public static void Space(float pixels) { }
        public static void Label(string text) { }
    }
}
