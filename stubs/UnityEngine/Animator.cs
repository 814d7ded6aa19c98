// Stand-in for Unity's Animator as the game uses it: a part is animated by giving its Animator a
// RuntimeAnimatorController. Nothing plays here; the animation's frame shows as a sprite named
// after the controller on the object's Image, as the first frame of the clip would be.
using UnityEngine.UI;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        RuntimeAnimatorController controller;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => controller;
            set
            {
                controller = value;
                var image = GetComponent<Image>();
                if (value != null && image != null) image.sprite = new Sprite { name = value.name };
            }
        }
    }
}
