// The example scene of the share widgets and the GIF recorder (dotnet run --project host -- share-example).
using UnityEngine;
using UnityEngine.UI;
using static Host.SceneKit;

namespace Host
{
    public static partial class Scenes
    {
        static void ShareExample()
        {
            Engine.LoadSceneNow("share-example");
        }
    }
}
