/*
 * Sets up dress-up parts such as hair, shirt, pants and accessories on their GameObjects, and
 * handles the drag, mirror, undo, redo, colour and save-picture controls around them. SetPartData
 * does most of the work: it reads one PD_Data entry for the current iCategoryIndex, then sizes,
 * places and scales the object, records its mirror flag, loads a sprite or animator, and finally
 * fixes layer order or colour for some categories. Undo and redo first restore isMirrored from
 * their saved flag, then call SetPartData with the saved index and, for several categories,
 * overwrite the position with the saved one. The shared fields vSize, vPosition and vScale are
 * reused across calls, so any part a call does not write keeps its earlier value.
 * PrepareSavePicture builds a fresh picture object after a one-second wait and then starts the
 * save coroutine by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class GameController : MonoBehaviour
{
	private List<GameObject> lObjectList1 = new List<GameObject>();
	private List<GameObject> lObjectList2 = new List<GameObject>();
	private List<GameObject> lObjectList3 = new List<GameObject>();
	private List<GameObject> lObjectList4 = new List<GameObject>();
	private List<GameObject> lObjectList5 = new List<GameObject>();
	private int iObjectLimit = 300;
	/// <summary>
	/// Mirror flags for objects of category 18, one appended by each SetPartData call for that
	/// category, in call order. The lists for 19, 20, 21 and 22 work the same way.
	/// </summary>
	private List<bool> lMirror18 = new List<bool>();
	private List<bool> lMirror19 = new List<bool>();
	private List<bool> lMirror20 = new List<bool>();
	private List<bool> lMirrorSpeechBubble = new List<bool>();
	private List<bool> lMirror22 = new List<bool>();

	private int iItemCount = 26;
	/// <summary>
	/// Sibling index the dragged object had before DragBegin moved it to the end. It stays -1 until
	/// the first drag.
	/// </summary>
	private int iDragSiblingIndex = -1;
	private int iStateA = 1;
	private int iStateB = 1;
	private string sStateCode = string.Empty;
	private int iStateC = 1;

	public int BLBGJGEIJJE(){
		return iStateA;
	}

	/// <summary>
	/// Moving the target to the last sibling makes it draw over its siblings while it is dragged,
	/// and its old index is kept first. The category menu is hidden and the trash area shown for
	/// the length of the drag.
	/// </summary>
	public void DragBegin(GameObject goTarget)
	{
		iDragSiblingIndex = goTarget.transform.GetSiblingIndex();
		goTarget.transform.SetAsLastSibling();
		GO_MenuCategory.SetActive (false);
		GO_TrashArea.SetActive (true);
	}

	/// <summary>
	/// Maps an object's current sprite name back to an index in the current category's Llist by
	/// comparing it with each entry's sCode. The sprite name needs at least five characters, or
	/// Substring throws.
	/// </summary>
	private int FindPartIndex(GameObject goTarget)
	{
		int sSize = PD_Data[iCategoryIndex].Llist.Count;
		string temp = goTarget.GetComponent<Image>().sprite.name;
		// Any character other than "0" at position 4 is replaced by "1" before matching, so a name
		// like "ABCD7X" is searched as "ABCD1X".
		if (temp.Substring (4, 1) != "0") {
			temp = temp.Substring (0, 4) + "1" + temp.Substring (5);
		}
		// Categories 8, 1 and 2 match only the first three characters. With "ABCD1X", the first
		// entry whose sCode starts with "ABC" wins.
		if (iCategoryIndex == 8 || iCategoryIndex == 1 || iCategoryIndex == 2) {
			temp = temp.Substring (0, 3);
			for (int i = 0; i < sSize; ++i) {
				if (PD_Data[iCategoryIndex].Llist[i].sCode.Substring(0, 3) == temp)
					return i;
			}
			// When no entry matches, index 1 is returned rather than an error value. The same
			// holds for the full-code search below.
			return 1;
		}
		for (int i = 0; i < sSize; ++i) {
			if (PD_Data[iCategoryIndex].Llist[i].sCode == temp)
				return i;
		}
		return 1;
	}

	/// <summary>
	/// Applies Llist entry iIndex of the current category to goTarget, reading isMirrored for the x
	/// sign, scale and stored flag. Undo, redo and placing new parts all go through this method.
	/// </summary>
	private void SetPartData(GameObject goTarget, int iIndex)
	{
		string sCode = string.Empty;
		string sPath = string.Empty;
		if (iCategoryIndex == 21) {
			// For iCategoryIndex 21 each choice takes two entries in Llist: the bubble at the even
			// index and its text field at the next one. For example, iIndex 3 reads entry 6 for
			// the bubble and entry 7 for the field.
			iIndex *= 2;
		}
		// iIndex, doubled for category 21, must be a valid Llist index. Category 21 also needs the
		// next entry.
		sCode = PD_Data [iCategoryIndex].Llist [iIndex].sCode;
		vSize.x = PD_Data [iCategoryIndex].Llist [iIndex].iWidth;
		vSize.y = PD_Data [iCategoryIndex].Llist [iIndex].iHeight;
		goTarget.GetComponent<RectTransform>().sizeDelta = vSize;

		// Categories 0 to 5, 13 and 14 keep their BoxCollider2D as it is. Every other category
		// takes its collider size and offset from the entry.
		if (iCategoryIndex > 5 && iCategoryIndex != 13 && iCategoryIndex != 14) {
			vColliderSize.x = PD_Data [iCategoryIndex].Llist [iIndex].iWidthCollider;
			vColliderSize.y = PD_Data [iCategoryIndex].Llist [iIndex].iHeightCollider;
			goTarget.GetComponent<BoxCollider2D> ().size = vColliderSize;
			vColliderOffset.x = PD_Data [iCategoryIndex].Llist [iIndex].iOffsetX;
			vColliderOffset.y = PD_Data [iCategoryIndex].Llist [iIndex].iOffsetY;
			goTarget.GetComponent<BoxCollider2D> ().offset = vColliderOffset;
		}

		// When mirrored, x is negated for iCategoryIndex below 18 and for 19 and 21. For example, an
		// iXPosition of 40 becomes -40. For 18, 20 and 22 the stored x is used as it is.
		if (isMirrored) {
			if (iCategoryIndex < 18 || iCategoryIndex == 19 || iCategoryIndex == 21)
				vPosition.x = PD_Data [iCategoryIndex].Llist [iIndex].iXPosition * -1;
			else
				vPosition.x = PD_Data [iCategoryIndex].Llist [iIndex].iXPosition;
		}
		else
			vPosition.x = PD_Data [iCategoryIndex].Llist [iIndex].iXPosition;	
		vPosition.y = PD_Data [iCategoryIndex].Llist [iIndex].iYPosition;
		// vPosition is a shared field, so for 18 to 22 the z left by the previous call is kept.
		switch (iCategoryIndex) {
		case 11:		vPosition.z = 1;		break;
		case 12:		vPosition.z = 2;		break;
		case 8:		case 9:	vPosition.z = 3;		break;
		case 7:		vPosition.z = 4;		break;
		case 10:		vPosition.z = 5;		break;
		case 15:		vPosition.z = 6;		break;
		case 6:		vPosition.z = 7;		break;
		case 16:		vPosition.z = 8;		break;
		case 17:		vPosition.z = 9;		break;
		case 18:		case 19:		case 20:		case 21:		case 22:		break;
		// Categories 0 to 5, 13, 14 and any value above 22 reach the default and get z 0.
		default: vPosition.z = 0;		break;
		}
		goTarget.transform.localPosition = vPosition;

		// Only x is written, so the y and z of vScale carry over from earlier use.
		if (isMirrored) {
			vScale.x = -1;
			goTarget.transform.localScale = vScale;
		} else {
			vScale.x = 1;
			goTarget.transform.localScale = vScale;
		}

		// Categories below 18 hold one flag each, overwritten on every call. Categories 18 to 22
		// append a new flag per object instead.
		if (iCategoryIndex < 18) bIsLeft [iCategoryIndex] = isMirrored;
		else if (iCategoryIndex == 18) lMirror18.Add (isMirrored);
		else if (iCategoryIndex == 19) lMirror19.Add (isMirrored);
		else if (iCategoryIndex == 20) lMirror20.Add (isMirrored);
		else if (iCategoryIndex == 21) lMirrorSpeechBubble.Add (isMirrored);
		else if (iCategoryIndex == 22) lMirror22.Add (isMirrored);

		if (iCategoryIndex == 21) {
			// The text field is laid out from the second entry of the pair. Its x is never
			// negated, so mirroring reaches it only through the flipped parent and the scale
			// below.
			InputField tif = goTarget.GetComponentInChildren<InputField> ();
			vSize.x = PD_Data[iCategoryIndex].Llist[iIndex + 1].iWidth;
			vSize.y = PD_Data[iCategoryIndex].Llist[iIndex + 1].iHeight;
			tif.GetComponent<RectTransform>().sizeDelta = vSize;
			vPosition.x = PD_Data[iCategoryIndex].Llist[iIndex + 1].iXPosition;
			vPosition.y = PD_Data[iCategoryIndex].Llist[iIndex + 1].iYPosition;
			tif.transform.localPosition = vPosition;
			// The field gets the same vScale as the bubble, including the mirrored x of -1.
			tif.transform.localScale = vScale;
			string sColor = PD_Data[iCategoryIndex].Llist[iIndex + 1].sCode;
			// The second entry's sCode holds an HTML colour string for the text rather than an
			// asset code.
			ColorUtility.TryParseHtmlString(sColor, out CLR_Acc);
			tif.GetComponentInChildren<Text> ().color = CLR_Acc;
		}

		if (iCategoryIndex >= 18 && iCategoryIndex <= 22) {
			// Targets in categories 18 to 22 need an EventTrigger component, since GetComponent
			// returns null without one. Four entries are added, for pointer down, pointer up,
			// begin drag and drag.
			EventTrigger trigger = goTarget.GetComponent<EventTrigger>();
			EventTrigger.Entry entry= new EventTrigger.Entry();
			EventTrigger.Entry entry2= new EventTrigger.Entry();
			EventTrigger.Entry entry3= new EventTrigger.Entry();
			EventTrigger.Entry entry4= new EventTrigger.Entry();
			entry.eventID = EventTriggerType.PointerDown;
			entry.callback.AddListener(JCLBOPABIGJ);
			trigger.triggers.Add (entry);
			entry2.eventID = EventTriggerType.PointerUp;
			entry2.callback.AddListener(HOGMPMIHGKK);
			trigger.triggers.Add (entry2);
			entry3.eventID = EventTriggerType.BeginDrag;
			entry3.callback.AddListener(OnItemDragBegin);
			trigger.triggers.Add (entry3);
			entry4.eventID = EventTriggerType.Drag;
			entry4.callback.AddListener(PMIBNBFHLNG);
			trigger.triggers.Add (entry4);
		}

		// FOLDER_BASE is 'A', so iCategoryIndex 0 loads from "Images/A/" and 3 loads from
		// "Images/D/".
		const int FOLDER_BASE = 0x41;
		int index = 0;
		// A "0" at position 4 of sCode marks a still sprite. Any other character loads an animator
		// controller from the ImagesAni folder instead. The controller is cleared first, leaving
		// only the sprite set below.
		if (sCode.Substring (4, 1) == "0") {
			goTarget.GetComponent<Animator> ().runtimeAnimatorController = null;
			if (iCategoryIndex == 18) {
				// A linear search by sprite name. If no name matches, index stays 0 and the first
				// sprite in the list is used; the same holds for the three lists below.
				for (int i = 0; i < SPR_AddHairbandList.Length; ++i) {
					if (sCode == SPR_AddHairbandList[i].name) {
						index = i;
						break;
					}
				}
				goTarget.GetComponent<Image> ().sprite = SPR_AddHairbandList [index];
			}
			else if (iCategoryIndex == 19) {
				for (int i = 0; i < SPR_SockRandomList.Length; ++i) {
					if (sCode == SPR_SockRandomList[i].name) {
						index = i;
						break;
					}
				}
				goTarget.GetComponent<Image>().sprite = SPR_SockRandomList [index];
			}
			else if (iCategoryIndex == 20) {
				for (int i = 0; i < SPR_PosePurchaseList.Length; ++i) {
					if (sCode == SPR_PosePurchaseList[i].name) {
						index = i;
						break;
					}
				}
				goTarget.GetComponent<Image>().sprite = SPR_PosePurchaseList [index];
			}
			else if (iCategoryIndex == 22) {
				for (int i = 0; i < SPR_PetList.Length; ++i) {
					if (sCode == SPR_PetList[i].name) {
						index = i;
						break;
					}
				}
				goTarget.GetComponent<Image>().sprite = SPR_PetList [index];
			}
			else {
				// Resources.Load returns null when nothing is at the path, which leaves the Image
				// without a sprite.
				sPath = "Images/" + (char)(FOLDER_BASE + iCategoryIndex) + "/";
				goTarget.GetComponent<Image> ().sprite = Resources.Load<Sprite> (sPath + sCode);
			}
		} else {
			sPath = "ImagesAni/" + (char)(FOLDER_BASE + iCategoryIndex) + "/";
			goTarget.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> (sPath + sCode);
		}
		// The object is activated only after its sprite or animator is set.
		goTarget.SetActive (true);

		if (iCategoryIndex == 3) {
			// A "D" at position 5 of sCode puts the face adornment directly above the body in
			// sibling order. Any other code puts it just below the socks.
			if (sCode.Substring (5,1) == "D") {
				GO_FaceAdorment.transform.SetSiblingIndex (GO_Body.transform.GetSiblingIndex () + 1);
			} else {
				GO_FaceAdorment.transform.SetSiblingIndex (GO_Socks.transform.GetSiblingIndex () - 1);
			}
		} else if (iCategoryIndex == 7 || iCategoryIndex == 12 || iCategoryIndex == 13) {
			// For categories 7, 12 and 13, layer order is recomputed by AdjustLayer after the part
			// changes.
			AdjustLayer ();
		} else if (iCategoryIndex == 4) {
			// iHairColorCount_F is what GetColorIndex(1) returns. At 0, the line and accessory layers
			// are emptied and hidden instead of coloured.
			if (iHairColorCount_F == 0) {
				GO_HairFrontLine.GetComponent<Animator> ().runtimeAnimatorController = null;
				GO_HairFrontAcc.GetComponent<Animator> ().runtimeAnimatorController = null;
				GO_HairFrontLine.SetActive (false);
				GO_HairFrontAcc.SetActive (false);
			} else {
				ApplyHairColor(0, sCode, GO_HairFrontBase, GO_HairFrontLine, GO_HairFrontAcc);
			}
		} else if (iCategoryIndex == 5) {
			// Back hair follows the same rule using iHairColorCount_B, the value of
			// GetColorIndex(2), and passes type 1 to ApplyHairColor.
			if (iHairColorCount_B == 0) {
				GO_HairBackLine.GetComponent<Animator> ().runtimeAnimatorController = null;
				GO_HairBackAcc.GetComponent<Animator> ().runtimeAnimatorController = null;
				GO_HairBackLine.SetActive (false);
				GO_HairBackAcc.SetActive (false);
			} else {
				ApplyHairColor(1, sCode, GO_HairBackBase, GO_HairBackLine, GO_HairBackAcc);
			}
		} else if (iCategoryIndex == 6) {
			// The added hair layer uses iHairColorCount_A, the value of GetColorIndex(3), with
			// type 2.
			if (iHairColorCount_A == 0) {
				GO_HairAddLine.GetComponent<Animator> ().runtimeAnimatorController = null;
				GO_HairAddAcc.GetComponent<Animator> ().runtimeAnimatorController = null;
				GO_HairAddLine.SetActive (false);
				GO_HairAddAcc.SetActive (false);
			} else {
				ApplyHairColor (2, sCode, GO_HairAddBase, GO_HairAddLine, GO_HairAddAcc);
			}
		} else if (iCategoryIndex == 10) {
			// An "O" at position 5 of the pose code resets the base colour to white and hides the
			// line layer. Other codes go to PoseCode.
			if (sCode.Substring (5,1) == "O") {
				GO_PoseBase.GetComponent<Image> ().color = Color.white;
				GO_PoseLine.SetActive (false);
			}
			else {
				PoseCode (sCode);
			}
		}
	}

	/// <summary>
	/// The coroutine is started by its method name as a string, so renaming that method breaks the
	/// call without a compile error.
	/// </summary>
	private void StartSaveCoroutine()
	{
		StartCoroutine("POHGGIAMMHP");
	}

	public void OnClickOtherGames()
	{
		SC_Sounds.PlayClick ();
		// Market values 0, 1 and 2 each open their own store page. Any other value does nothing
		// beyond the click sound.
		if ((int)SS.GetMarket () == 0) {
			Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
		} else if ((int)SS.GetMarket () == 1) {
			Application.OpenURL ("onestore://common/search/examplegames");
		} else if ((int)SS.GetMarket () == 2) {
			Application.OpenURL ("itms-apps://itunes.apple.com/us/developer/example-developer/id0000000000");
		}
	}

	public void NoAds()
	{
		// Hides the banner and lifts six buttons by 100 units each. Nothing guards a second call,
		// which would lift them another 100.
		SS.HideBannerAD ();
		int yValue = 100;
		Vector3 tempV2 = new Vector2 (0, 0);
		tempV2 = GO_ButtonInapp.transform.localPosition;
		tempV2.y += yValue;
		GO_ButtonInapp.transform.localPosition = tempV2;

		tempV2 = GO_ButtonMenu.transform.localPosition;
		tempV2.y += yValue;
		GO_ButtonMenu.transform.localPosition = tempV2;

		tempV2 = GO_ButtonSave.transform.localPosition;
		tempV2.y += yValue;
		GO_ButtonSave.transform.localPosition = tempV2;

		tempV2 = GO_ButtonLoad.transform.localPosition;
		tempV2.y += yValue;
		GO_ButtonLoad.transform.localPosition = tempV2;

		tempV2 = GO_ButtonDeleteData.transform.localPosition;
		tempV2.y += yValue;
		GO_ButtonDeleteData.transform.localPosition = tempV2;

		tempV2 = GO_ButtonExit.transform.localPosition;
		tempV2.y += yValue;
		GO_ButtonExit.transform.localPosition = tempV2;
	}

	private IEnumerator PrepareSavePicture()
	{
		// The one-second wait comes before the old picture object is destroyed and a new one is
		// built.
		yield return new WaitForSeconds (1.0f);
		Destroy (GO_PictureNow);
		GO_PictureNow = Instantiate<GameObject> (Resources.Load<GameObject> ("Prefabs/PictureToSave"), GO_Canvas.transform, false);
		// The picture fills the device width and the height minus 330, and sits 170 above the
		// bottom edge. For a height of 1920 that gives 1590 in height and y = -960 + 170 = -790.
		GO_PictureNow.GetComponent<RectTransform> ().sizeDelta = new Vector2 (SS.GetDeviceWidth (), SS.GetDeviceHeight () - 330);
		GO_PictureNow.transform.localPosition = new Vector3 (0, SS.GetDeviceHeight () / -2 + 170, 0);
		GO_PictureNow.GetComponent<Image> ().sprite = null;
		GO_PictureNow.GetComponent<Image> ().material = null;
		GO_PictureNow.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		StartSaveCoroutine ();
	}

	private void CompletePicture()
	{
		// Clears the capture flag and shows the picture and movie buttons again before the info
		// window is told the picture is done.
		bCapture = false;
		GO_ButtonPicture.SetActive (true);
		GO_ButtonMovie.SetActive (true);
		GO_WindowInfo.GetComponent<InfoController> ().CompletePicture ();
	}

	public bool GetMirror(int iIndex)
	{
		// bIsLeft holds flags only for iCategoryIndex below 18. Per-object flags for 18 to 22 are
		// kept in the lists.
		return bIsLeft[iIndex];
	}

	public void OnClickMirror()
	{
		SC_Sounds.PlayClick ();
		// Only the flag and the button sprite change here. Parts already placed keep their
		// orientation until SetPartData runs again.
		if (isMirrored) {
			isMirrored = false;
			GO_ButtonMirror.GetComponent<Image> ().sprite = SPR_ShirtList [91];
		} else {
			isMirrored = true;
			GO_ButtonMirror.GetComponent<Image> ().sprite = SPR_ShirtList [90];
		}
	}

	/// <summary>
	/// Restores the part shown before the last change, in the current category, from iUndoIndex,
	/// bUndoFlag and vUndoPosition. It is a one-step undo: it does nothing unless bUndoActive is
	/// set, and clears that flag when done.
	/// </summary>
	public void OnClickUndo()
	{
		SC_Sounds.PlayClick ();
		if (bUndoActive == false) {
			return;
		}
		// The mirror flag must be restored before SetPartData runs, because SetPartData reads
		// isMirrored for the x sign, the scale and the stored mirror flag.
		if (bUndoFlag == false) {
			isMirrored = false;
			GO_ButtonMirror.GetComponent<Image> ().sprite = SPR_ShirtList [91];
		} else {
			isMirrored = true;
			GO_ButtonMirror.GetComponent<Image> ().sprite = SPR_ShirtList [90];
		}

		// bIsLeft is written here as well as inside SetPartData, so the flag is set even for
		// categories the switch does not handle.
		bIsLeft [iCategoryIndex] = isMirrored;
		// Only categories 0 to 17 have a case. For 18 and above, nothing is restored, but the undo
		// state is still cleared below.
		switch (iCategoryIndex) {
		case 0:
			// Categories 0, 1, 2 and 4 call MBJMDNBJDJO without checking activeSelf. The other
			// cases call it only when the object is active.
			MBJMDNBJDJO (GO_Eyebrow);
			SetPartData (GO_Eyebrow, iUndoIndex);
			break;
		case 1:
			MBJMDNBJDJO (GO_Eye);
			SetPartData (GO_Eye, iUndoIndex);
			break;
		case 2:
			MBJMDNBJDJO (GO_Mouth);
			SetPartData (GO_Mouth, iUndoIndex);
			break;
		case 3:
			if (GO_FaceAdorment.activeSelf) {
				MBJMDNBJDJO (GO_FaceAdorment);
			}
			SetPartData (GO_FaceAdorment, iUndoIndex);
			break;
		case 4:
			MBJMDNBJDJO (GO_HairFrontBase);
			SetPartData (GO_HairFrontBase, iUndoIndex);
			break;
		case 5:
			if (GO_HairBackBase.activeSelf) {
				MBJMDNBJDJO (GO_HairBackBase);
			}
			SetPartData (GO_HairBackBase, iUndoIndex);
			break;
		case 6:
			if (GO_HairAddBase.activeSelf) {
				MBJMDNBJDJO (GO_HairAddBase);
			}
			SetPartData (GO_HairAddBase, iUndoIndex);
			break;
		case 7:
			if (GO_Shirt.activeSelf) {
				MBJMDNBJDJO (GO_Shirt);
			}
			SetPartData (GO_Shirt, iUndoIndex);
			// This runs after SetPartData, so vUndoPosition replaces the position SetPartData just
			// set.
			GO_Shirt.transform.localPosition = vUndoPosition;
			break;
		case 8:
			if (GO_Pants.activeSelf) {
				MBJMDNBJDJO (GO_Pants);
			}
			SetPartData (GO_Pants, iUndoIndex);
			GO_Pants.transform.localPosition = vUndoPosition;
			break;
		case 9:
			if (GO_Pants.activeSelf) {
				MBJMDNBJDJO (GO_Pants);
			}
			SetPartData (GO_Pants, iUndoIndex);
			GO_Pants.transform.localPosition = vUndoPosition;
			break;
		case 10:
			if (GO_PoseBase.activeSelf) {
				MBJMDNBJDJO (GO_PoseBase);
			}
			SetPartData (GO_PoseBase, iUndoIndex);
			GO_PoseBase.transform.localPosition = vUndoPosition;
			break;
		case 11:
			if (GO_Socks.activeSelf) {
				MBJMDNBJDJO (GO_Socks);
			}
			SetPartData (GO_Socks, iUndoIndex);
			GO_Socks.transform.localPosition = vUndoPosition;
			break;
		case 12:
			if (GO_Shoes.activeSelf) {
				MBJMDNBJDJO (GO_Shoes);
			}
			SetPartData (GO_Shoes, iUndoIndex);
			GO_Shoes.transform.localPosition = vUndoPosition;
			break;
		case 13:
			if (GO_AccNecklace.activeSelf) {
				MBJMDNBJDJO (GO_AccNecklace);
			}
			SetPartData (GO_AccNecklace, iUndoIndex);
			break;
		case 14:
			if (GO_AccEarring.activeSelf) {
				MBJMDNBJDJO (GO_AccEarring);
			}
			SetPartData (GO_AccEarring, iUndoIndex);
			break;
		case 15:
			if (GO_AccBag.activeSelf) {
				MBJMDNBJDJO (GO_AccBag);
			}
			SetPartData (GO_AccBag, iUndoIndex);
			GO_AccBag.transform.localPosition = vUndoPosition;
			break;
		case 16:
			if (GO_AccHairband.activeSelf) {
				MBJMDNBJDJO (GO_AccHairband);
			}
			SetPartData (GO_AccHairband, iUndoIndex);
			GO_AccHairband.transform.localPosition = vUndoPosition;
			break;
		case 17:
			if (GO_AccGlass.activeSelf) {
				MBJMDNBJDJO (GO_AccGlass);
			}
			SetPartData (GO_AccGlass, iUndoIndex);
			GO_AccGlass.transform.localPosition = vUndoPosition;
			break;
		}
		// Clearing the flag and index after one use makes a second press return early until new
		// undo data is stored.
		bUndoActive = false;
		iUndoIndex = 0;
		GO_ButtonUndo.GetComponent<Image> ().sprite = SPR_ShirtList [94];
	}

	/// <summary>
	/// The redo counterpart of OnClickUndo, driven by bRedoActive, bRedoFlag, iRedoIndex and
	/// vRedoPosition, with the same cases and the same positions restored.
	/// </summary>
	public void BLMPKADNBOK()
	{
		SC_Sounds.PlayClick ();
		if (bRedoActive == false) {
			return;
		}
		// The mirror state is restored from bRedoFlag before SetPartData reads isMirrored.
		if (bRedoFlag == false) {
			isMirrored = false;
			GO_ButtonMirror.GetComponent<Image> ().sprite = SPR_ShirtList [91];
		} else {
			isMirrored = true;
			GO_ButtonMirror.GetComponent<Image> ().sprite = SPR_ShirtList [90];
		}

		bIsLeft [iCategoryIndex] = isMirrored;
		switch (iCategoryIndex) {
		case 0:
			EDHEIMPBHDO (GO_Eyebrow);
			SetPartData (GO_Eyebrow, iRedoIndex);
			break;
		case 1:
			EDHEIMPBHDO (GO_Eye);
			SetPartData (GO_Eye, iRedoIndex);
			break;
		case 2:
			EDHEIMPBHDO (GO_Mouth);
			SetPartData (GO_Mouth, iRedoIndex);
			break;
		case 3:
			if (GO_FaceAdorment.activeSelf) {
				EDHEIMPBHDO (GO_FaceAdorment);
			}
			SetPartData (GO_FaceAdorment, iRedoIndex);
			break;
		case 4:
			EDHEIMPBHDO (GO_HairFrontBase);
			SetPartData (GO_HairFrontBase, iRedoIndex);
			break;
		case 5:
			if (GO_HairBackBase.activeSelf) {
				EDHEIMPBHDO (GO_HairBackBase);
			}
			SetPartData (GO_HairBackBase, iRedoIndex);
			break;
		case 6:
			if (GO_HairAddBase.activeSelf) {
				EDHEIMPBHDO (GO_HairAddBase);
			}
			SetPartData (GO_HairAddBase, iRedoIndex);
			break;
		case 7:
			if (GO_Shirt.activeSelf) {
				EDHEIMPBHDO (GO_Shirt);
			}
			SetPartData (GO_Shirt, iRedoIndex);
			// This runs after SetPartData, so vRedoPosition replaces the position it set.
			GO_Shirt.transform.localPosition = vRedoPosition;
			break;
		case 8:
			if (GO_Pants.activeSelf) {
				EDHEIMPBHDO (GO_Pants);
			}
			SetPartData (GO_Pants, iRedoIndex);
			GO_Pants.transform.localPosition = vRedoPosition;
			break;
		case 9:
			if (GO_Pants.activeSelf) {
				EDHEIMPBHDO (GO_Pants);
			}
			SetPartData (GO_Pants, iRedoIndex);
			GO_Pants.transform.localPosition = vRedoPosition;
			break;
		case 10:
			if (GO_PoseBase.activeSelf) {
				EDHEIMPBHDO (GO_PoseBase);
			}
			SetPartData (GO_PoseBase, iRedoIndex);
			GO_PoseBase.transform.localPosition = vRedoPosition;
			break;
		case 11:
			if (GO_Socks.activeSelf) {
				EDHEIMPBHDO (GO_Socks);
			}
			SetPartData (GO_Socks, iRedoIndex);
			GO_Socks.transform.localPosition = vRedoPosition;
			break;
		case 12:
			if (GO_Shoes.activeSelf) {
				EDHEIMPBHDO (GO_Shoes);
			}
			SetPartData (GO_Shoes, iRedoIndex);
			GO_Shoes.transform.localPosition = vRedoPosition;
			break;
		case 13:
			if (GO_AccNecklace.activeSelf) {
				EDHEIMPBHDO (GO_AccNecklace);
			}
			SetPartData (GO_AccNecklace, iRedoIndex);
			break;
		case 14:
			if (GO_AccEarring.activeSelf) {
				EDHEIMPBHDO (GO_AccEarring);
			}
			SetPartData (GO_AccEarring, iRedoIndex);
			break;
		case 15:
			if (GO_AccBag.activeSelf) {
				EDHEIMPBHDO (GO_AccBag);
			}
			SetPartData (GO_AccBag, iRedoIndex);
			GO_AccBag.transform.localPosition = vRedoPosition;
			break;
		case 16:
			if (GO_AccHairband.activeSelf) {
				EDHEIMPBHDO (GO_AccHairband);
			}
			SetPartData (GO_AccHairband, iRedoIndex);
			GO_AccHairband.transform.localPosition = vRedoPosition;
			break;
		case 17:
			if (GO_AccGlass.activeSelf) {
				EDHEIMPBHDO (GO_AccGlass);
			}
			SetPartData (GO_AccGlass, iRedoIndex);
			GO_AccGlass.transform.localPosition = vRedoPosition;
			break;
		}
		// Redo is one-step as well: the flag is cleared after one use.
		bRedoActive = false;
		iRedoIndex = 0;
		GO_ButtonRedo.GetComponent<Image> ().sprite = SPR_ShirtList [96];
	}

	public int GetColorIndex(int iType)
	{
		// Type 1 maps to iHairColorCount_F, 2 to iHairColorCount_B and 3 to iHairColorCount_A. Any other value
		// returns iSkinColorCount.
		if (iType == 1) {
			return iHairColorCount_F;
		} else if (iType == 2) {
			return iHairColorCount_B;
		} else if (iType == 3) {
			return iHairColorCount_A;
		} else {
			return iSkinColorCount;
		}
	}

	public void OnClickColor()
	{
		SC_Sounds.PlayClick ();
		// colorWindowOpen mirrors the window state, so both must change together.
		if (colorWindowOpen == false) {
			colorWindowOpen = true;
			GO_WindowColor.SetActive (true); 
		} else {
			colorWindowOpen = false;
			GO_WindowColor.SetActive (false); 
		}
	}

	/// <summary>
	/// iIndex counts category 21 placements in the order SetPartData appended their flags, and must
	/// be below the list's count.
	/// </summary>
	public bool GetListMSpeechBubble(int iIndex)
	{
		return lMirrorSpeechBubble[iIndex];
	}
}
