/*
 * After the clothes menu is shown, a coroutine waits 0.2 seconds, sets the toggle state to 1 with
 * its sprite, and hides the editing buttons, the color window and the category and clothes menus.
 * It then hands control to the save/load controller.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
    private void OnMenuClothesShown()
    {
        StartCoroutine(ShowSaveLoadScreen());
    }

    private IEnumerator ShowSaveLoadScreen()
    {
        // Everything after this yield runs on a later frame, so the old UI stays visible until the
        // delay ends.
        yield return new WaitForSeconds(0.2f);
        menuToggleState = 1;
        this.GO_ButtonToggle.GetComponent<Image>().sprite = this.SPR_ShirtList[84];
        this.GO_ButtonDelete.SetActive(false);
        this.GO_ButtonUndo.SetActive(false);
        this.GO_ButtonRedo.SetActive(false);
        this.GO_ButtonMenu.SetActive(false);
        this.GO_WindowColor.SetActive(false);
        this.GO_ButtonColor.SetActive(false);
        this.GO_ButtonLayer.SetActive(false);
        this.GO_ButtonToggle.SetActive(false);
        this.GO_ButtonMirror.SetActive(false);
        this.GO_ButtonInapp.SetActive(false);
        this.GO_MenuCategory.SetActive(false);
        this.GO_MenuClothes.SetActive(false);
        // Runs only after every editing control is hidden, so the save/load screen starts without
        // them.
        this.SL_Controller.InitSaveLoad();
        yield break;
    }
}
