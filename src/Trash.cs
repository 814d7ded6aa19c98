/*
 * Reacts to 2D trigger contacts: a collider named exactly like objectName pauses the DOTween
 * animation, recolors the Image and calls DeleteIcon(true), while any exit sets another color and
 * calls DeleteIcon(false).
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Trash : MonoBehaviour
{
    public GameController GC_Controller;
    private Color triggerColor;
    private string objectName = string.Empty;

    public void SetObjectName(string value)
    {
        this.objectName = value;
    }

    private void OnDestroy()
    {
        GC_Controller = null;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // The name stays empty until SetObjectName is called.
        if (this.objectName == other.name)
        {
            base.GetComponent<DOTweenAnimation>().DOPause();
            ColorUtility.TryParseHtmlString("#DC3232C8", out this.triggerColor);
            base.GetComponent<Image>().color = this.triggerColor;
            this.GC_Controller.DeleteIcon(true);
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        // Any leaving collider runs this, matched or not.
        ColorUtility.TryParseHtmlString("#781919C8", out this.triggerColor);
        base.GetComponent<Image>().color = this.triggerColor;
        this.GC_Controller.DeleteIcon(false);
    }

    public Trash()
    {
    }
}
