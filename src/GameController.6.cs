/*
 * Part of the main game controller that builds and restyles a dressed-up figure and switches its
 * editing interface. Catalogue entries in PD_Data supply each item's code, sizes, collider and
 * colour strings. DGEJONHHOJG places an item from such an entry and, for hair categories, hands
 * the item's code to ApplyHairColor. ApplyHairColor and ApplyColorHair share the colour counters
 * set by SetColorCode and the scratch colour CLR_HairBase. Five tagged multi-item groups each keep
 * an object list and a parallel list of mirror flags; DeleteAllItems and InitMultiItems clear both
 * lists of a group together. OnClickFullScreen hides the edit controls and SaveLoadExit shows them
 * again.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
	/// <summary>
	/// Builds resource paths from the first five characters of code, so code must be at least five
	/// characters long. Its fifth character chooses a static sprite ("0") or animator controllers
	/// (anything else). For a code starting "ABCD0" and hairType 1, the sprites "Images/F/ABCD0B",
	/// "Images/F/ABCD0L" and "Images/F/ABCD0A" are loaded.
	/// </summary>
	public void ApplyHairColor(int hairType, string code, GameObject baseObject, GameObject lineObject, GameObject accObject)
	{
		string text = string.Empty;
		string text2 = string.Empty;
		switch (hairType)
		{
		case 0:
			text = "Images/E/" + code.Substring(0, 5);
			text2 = "ImagesAni/E/" + code.Substring(0, 5);
			break;
		case 1:
			text = "Images/F/" + code.Substring(0, 5);
			text2 = "ImagesAni/F/" + code.Substring(0, 5);
			break;
		case 2:
			text = "Images/G/" + code.Substring(0, 5);
			text2 = "ImagesAni/G/" + code.Substring(0, 5);
			break;
		}
		// The line and accessory layers copy the base layer's size so the three stacked images
		// stay the same size.
		lineObject.GetComponent<RectTransform>().sizeDelta = baseObject.GetComponent<RectTransform>().sizeDelta;
		accObject.GetComponent<RectTransform>().sizeDelta = baseObject.GetComponent<RectTransform>().sizeDelta;
		lineObject.SetActive(true);
		// All three controllers are cleared first, so a controller left by an earlier animated
		// code does not stay on the objects when a static code is applied.
		baseObject.GetComponent<Animator>().runtimeAnimatorController = null;
		lineObject.GetComponent<Animator>().runtimeAnimatorController = null;
		accObject.GetComponent<Animator>().runtimeAnimatorController = null;
		// The flag character is also the last character of the resource name, so static and
		// animated variants of the same item have different paths.
		if (code.Substring(4, 1) == "0")
		{
			baseObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(text + "B");
			lineObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(text + "L");
			// The accessory layer is optional. When no "A" resource exists, accObject is hidden
			// rather than left showing the previous item's accessory.
			if (null != Resources.Load<Sprite>(text + "A"))
			{
				accObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(text + "A");
				accObject.SetActive(true);
			}
			else
			{
				accObject.SetActive(false);
			}
		}
		else
		{
			baseObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(text2 + "B");
			lineObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(text2 + "L");
			if (null != Resources.Load<RuntimeAnimatorController>(text2 + "A"))
			{
				accObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(text2 + "A");
				accObject.SetActive(true);
			}
			else
			{
				accObject.GetComponent<Animator>().runtimeAnimatorController = null;
				accObject.SetActive(false);
			}
		}
		// Each colour choice owns two consecutive Llist entries, base then line, at (count - 1) *
		// 2 and the next index. For a count of 3 these are entries 4 and 5. A count of 0 would
		// give -2, and DGEJONHHOJG does not call this method in that case.
		int num = 0;
		switch (hairType)
		{
		case 0:
			num = (this.iHairColorCount_F - 1) * 2;
			break;
		case 1:
			num = (this.iHairColorCount_B - 1) * 2;
			break;
		case 2:
			num = (this.iHairColorCount_A - 1) * 2;
			break;
		}
		// iItemCount is a 1-based index into PD_Data.
		string text3 = this.PD_Data[this.iItemCount - 1].Llist[num].sCode;
		// The parse result is not checked. CLR_HairBase is used as a scratch value, shared with
		// ApplyColorHair.
		ColorUtility.TryParseHtmlString(text3, out this.CLR_HairBase);
		baseObject.GetComponent<Image>().color = this.CLR_HairBase;
		// The same field is reused, so after this method returns CLR_HairBase holds the line
		// colour, not the base colour.
		text3 = this.PD_Data[this.iItemCount - 1].Llist[num + 1].sCode;
		ColorUtility.TryParseHtmlString(text3, out this.CLR_HairBase);
		lineObject.GetComponent<Image>().color = this.CLR_HairBase;
	}

	public void SetMovieFileName(string fileName)
	{
		this.IOEGFBFJDID = fileName;
	}

	/// <summary>
	/// Restyles hair from the sprite currently on the base Image, not from a code. It takes the
	/// first four characters of the sprite's string form as the path stem, reads the fifth as the
	/// static or animated flag, and appends "0" or "1" itself. Unlike ApplyHairColor, it does not
	/// clear existing animator controllers, and it only ever shows the accessory, never hides it.
	/// </summary>
	public void ApplyColorHair(int hairType, GameObject baseObject, GameObject lineObject, GameObject accObject)
	{
		string text = baseObject.GetComponent<Image>().sprite.ToString();
		string text2 = string.Empty;
		string text3 = string.Empty;
		int num = 0;
		switch (hairType)
		{
		case 0:
			text2 = "Images/E/" + text.Substring(0, 4);
			text3 = "ImagesAni/E/" + text.Substring(0, 4);
			num = (this.iHairColorCount_F - 1) * 2;
			break;
		case 1:
			text2 = "Images/F/" + text.Substring(0, 4);
			text3 = "ImagesAni/F/" + text.Substring(0, 4);
			num = (this.iHairColorCount_B - 1) * 2;
			break;
		case 2:
			text2 = "Images/G/" + text.Substring(0, 4);
			text3 = "ImagesAni/G/" + text.Substring(0, 4);
			num = (this.iHairColorCount_A - 1) * 2;
			break;
		}
		lineObject.GetComponent<RectTransform>().sizeDelta = baseObject.GetComponent<RectTransform>().sizeDelta;
		accObject.GetComponent<RectTransform>().sizeDelta = baseObject.GetComponent<RectTransform>().sizeDelta;
		// The static branch returns early, so the animated steps below run only when the fifth
		// character is not "0".
		if (text.Substring(4, 1) == "0")
		{
			baseObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(text2 + "0B");
			string text4 = this.PD_Data[this.iItemCount - 1].Llist[num].sCode;
			ColorUtility.TryParseHtmlString(text4, out this.CLR_HairBase);
			baseObject.GetComponent<Image>().color = this.CLR_HairBase;
			lineObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(text2 + "0L");
			text4 = this.PD_Data[this.iItemCount - 1].Llist[num + 1].sCode;
			ColorUtility.TryParseHtmlString(text4, out this.CLR_HairBase);
			lineObject.GetComponent<Image>().color = this.CLR_HairBase;
			lineObject.SetActive(true);
			// A Unity object converts to false when the load returns nothing. In that case
			// accObject keeps whatever sprite and active state it already had.
			if (Resources.Load<Sprite>(text2 + "0A"))
			{
				accObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(text2 + "0A");
				accObject.SetActive(true);
			}
			return;
		}
		baseObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(text3 + "1B");
		string text5 = this.PD_Data[this.iItemCount - 1].Llist[num].sCode;
		ColorUtility.TryParseHtmlString(text5, out this.CLR_HairBase);
		baseObject.GetComponent<Image>().color = this.CLR_HairBase;
		lineObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(text3 + "1L");
		text5 = this.PD_Data[this.iItemCount - 1].Llist[num + 1].sCode;
		ColorUtility.TryParseHtmlString(text5, out this.CLR_HairBase);
		lineObject.GetComponent<Image>().color = this.CLR_HairBase;
		lineObject.SetActive(true);
		// Same rule as the static branch: a missing "A" controller leaves the accessory object as
		// it was.
		if (Resources.Load<RuntimeAnimatorController>(text3 + "1A"))
		{
			accObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(text3 + "1A");
			accObject.SetActive(true);
		}
	}

	/// <summary>
	/// The flag is added at the same time as its item. DeleteAllItems and InitMultiItems always
	/// clear this list together with lObjectList3.
	/// </summary>
	public void EDELBICPLGO(bool mirrored)
	{
		this.lMirror20.Add(mirrored);
	}

	/// <summary>
	/// Hides every edit control. The picture and movie buttons stay only while bPictureClicked is
	/// false. The banner condition matches the in-app button rule in SaveLoadExit.
	/// </summary>
	public void OnClickFullScreen()
	{
		this.SC_Sounds.PlayClick();
		this.isFullScreen = true;
		this.GO_MenuPanel.SetActive(false);
		this.GO_SubMenu.SetActive(false);
		this.bSubMenuOpen = false;
		if (!this.bPictureClicked)
		{
			this.GO_ButtonPicture.SetActive(true);
			this.GO_ButtonMovie.SetActive(true);
		}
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
		if (!this.SS.GetNoAds() && this.SS.GetMarket() < 3)
		{
			this.SS.HideBannerAD();
		}
		// In mode 1, GO_GameObjects slides to y = 30 over 0.3 s before ShowFullScreen runs. Otherwise
		// a coroutine is started by name.
		if (this.menuToggleState == 1)
		{
			this.GO_GameObjects.transform.DOLocalMoveY(30f, 0.3f, false).SetEase(Ease.OutCirc).OnComplete(new TweenCallback(this.ShowFullScreen));
			return;
		}
		// The coroutine is started by its string name, so renaming TakeScreenShot fails only at
		// runtime.
		base.StartCoroutine("TakeScreenShot");
	}

	/// <summary>
	/// Runs the same steps as OnClickExit: it closes both menus, clears bSubMenuOpen and shows
	/// warning 1 in the info window.
	/// </summary>
	public void NIGPNOOHCBH()
	{
		this.GO_MenuPanel.SetActive(false);
		this.GO_SubMenu.SetActive(false);
		this.bSubMenuOpen = false;
		this.GO_WindowInfo.GetComponent<InfoController>().Warning(1);
	}

	/// <summary>
	/// Kept in step with lObjectList1. Both lists are always cleared together.
	/// </summary>
	public void BMFFHCDKFHN(bool mirrored)
	{
		this.lMirror18.Add(mirrored);
	}

	/// <summary>
	/// Places one catalogue entry, PD_Data[category].Llist[index], on item. It sets the size,
	/// collider, position and depth, mirror scale and input triggers, then the sprite or animator.
	/// It then hides the item and fixes layering or hair colour. The item is left inactive, so the
	/// caller must activate it.
	/// </summary>
	public void DGEJONHHOJG(GameObject item, int category, int index, int posX, int posY)
	{
		string text = this.PD_Data[category].Llist[index].sCode;
		string text2 = string.Empty;
		this.vSize.x = (float)this.PD_Data[category].Llist[index].iWidth;
		this.vSize.y = (float)this.PD_Data[category].Llist[index].iHeight;
		item.GetComponent<RectTransform>().sizeDelta = this.vSize;
		// Categories 0 to 5, 82 and 94 keep whatever collider size and offset item already has.
		if (category > 5 && category != 94 && category != 82)
		{
			this.vColliderSize.x = (float)this.PD_Data[category].Llist[index].iWidthCollider;
			this.vColliderSize.y = (float)this.PD_Data[category].Llist[index].iHeightCollider;
			item.GetComponent<BoxCollider2D>().size = this.vColliderSize;
			this.vColliderOffset.x = (float)this.PD_Data[category].Llist[index].iOffsetX;
			this.vColliderOffset.y = (float)this.PD_Data[category].Llist[index].iOffsetY;
			item.GetComponent<BoxCollider2D>().offset = this.vColliderOffset;
		}
		this.vPosition.x = (float)posX;
		this.vPosition.y = (float)posY;
		// vPosition is a shared field, so categories 18 to 22 reuse the z left by the previous
		// call. For example, category 6 gets 1934, and an unlisted category such as 30 gets 187.
		switch (category)
		{
		case 6:
			this.vPosition.z = 1934f;
			break;
		case 7:
			this.vPosition.z = 1129f;
			break;
		case 8:
		case 9:
			this.vPosition.z = 1505f;
			break;
		case 10:
			this.vPosition.z = 1050f;
			break;
		case 11:
			this.vPosition.z = 1247f;
			break;
		case 12:
			this.vPosition.z = 1765f;
			break;
		case 15:
			this.vPosition.z = 499f;
			break;
		case 16:
			this.vPosition.z = 21f;
			break;
		case 17:
			this.vPosition.z = 1607f;
			break;
		case 18:
		case 19:
		case 20:
		case 21:
		case 22:
			break;
		default:
			this.vPosition.z = 187f;
			break;
		}
		item.transform.localPosition = this.vPosition;
		// Only x scale is set, chosen by the bIsLeft flag for the category. y and z carry over
		// from earlier calls.
		if (category < 41)
		{
			// bIsLeft is indexed by category, which the guard above keeps below 41.
			if (this.bIsLeft[category])
			{
				this.vScale.x = -1f;
				item.transform.localScale = this.vScale;
			}
			else
			{
				this.vScale.x = 1f;
				item.transform.localScale = this.vScale;
			}
		}
		// Four trigger entries are appended on every call. Calling this twice on the same item
		// adds a second set, and each handler then runs twice per event.
		if (category >= 48 && category <= 67)
		{
			EventTrigger eventTrigger = item.GetComponent<EventTrigger>();
			EventTrigger.Entry entry = new EventTrigger.Entry();
			EventTrigger.Entry entry2 = new EventTrigger.Entry();
			EventTrigger.Entry entry3 = new EventTrigger.Entry();
			EventTrigger.Entry entry4 = new EventTrigger.Entry();
			entry.eventID = EventTriggerType.PointerDown;
			entry.callback.AddListener(new UnityAction<BaseEventData>(this.OnItemPointerDown));
			eventTrigger.triggers.Add(entry);
			entry2.eventID = EventTriggerType.PointerUp;
			entry2.callback.AddListener(new UnityAction<BaseEventData>(this.HGEBJMOGMIL));
			eventTrigger.triggers.Add(entry2);
			entry3.eventID = EventTriggerType.BeginDrag;
			entry3.callback.AddListener(new UnityAction<BaseEventData>(this.OnItemDragBegin));
			eventTrigger.triggers.Add(entry3);
			entry4.eventID = EventTriggerType.Drag;
			entry4.callback.AddListener(new UnityAction<BaseEventData>(this.OpeningDrag));
			eventTrigger.triggers.Add(entry4);
		}
		// 98 plus the category is cast to a character and inserted into the resource path, so each
		// category yields a different path.
		int num = 98;
		int num2 = 0;
		if (text.Substring(4, 1) == "0")
		{
			item.GetComponent<Animator>().runtimeAnimatorController = null;
			if (category == 18)
			{
				// The lookup matches by sprite name. num2 stays 0 when nothing matches, so the
				// first entry becomes the fallback.
				for (int i = 0; i < this.SPR_AddHairbandList.Length; i++)
				{
					if (text == this.SPR_AddHairbandList[i].name)
					{
						num2 = i;
						break;
					}
				}
				item.GetComponent<Image>().sprite = this.SPR_AddHairbandList[num2];
			}
			else if (category == 55)
			{
				// This search starts at 1, so entry 0 is used only as the fallback and never as a
				// match.
				for (int j = 1; j < this.SPR_SockRandomList.Length; j++)
				{
					if (text == this.SPR_SockRandomList[j].name)
					{
						num2 = j;
						break;
					}
				}
				item.GetComponent<Image>().sprite = this.SPR_SockRandomList[num2];
			}
			else if (category == 9)
			{
				for (int k = 0; k < this.SPR_PosePurchaseList.Length; k++)
				{
					if (text == this.SPR_PosePurchaseList[k].name)
					{
						num2 = k;
						break;
					}
				}
				item.GetComponent<Image>().sprite = this.SPR_PosePurchaseList[num2];
			}
			else if (category == 122)
			{
				// Same pattern as the sock list: entry 0 is only reached when no later name
				// matches.
				for (int l = 1; l < this.SPR_PetList.Length; l++)
				{
					if (text == this.SPR_PetList[l].name)
					{
						num2 = l;
						break;
					}
				}
				item.GetComponent<Image>().sprite = this.SPR_PetList[num2];
			}
			else
			{
				text2 = "parse" + (char)(num + category) + "01.Intro";
				item.GetComponent<Image>().sprite = Resources.Load<Sprite>(text2 + text);
			}
		}
		else
		{
			text2 = "#DC3232C8" + (char)(num + category) + "YOUR TEXT HERE";
			item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(text2 + text);
		}
		item.SetActive(false);
		if (category == 6)
		{
			// The sixth character of the code decides the face adornment's draw order. "D" puts it
			// directly after GO_Body. Any other value gives it GO_Socks's current sibling index,
			// which moves the socks one slot later.
			if (text.Substring(5, 1) == "D")
			{
				this.GO_FaceAdorment.transform.SetSiblingIndex(this.GO_Body.transform.GetSiblingIndex() + 1);
			}
			else
			{
				this.GO_FaceAdorment.transform.SetSiblingIndex(this.GO_Socks.transform.GetSiblingIndex() - 0);
			}
		}
		else if (category == 7 || category == 12 || category == 13)
		{
			this.AdjustLayer();
		}
		// Categories 2, 1 and 7 are front, back and additional hair. A colour count of 0 resets
		// the base to white and clears controllers instead of indexing colour entries. In that
		// reset, back hair hides its line layer, while front and additional hair show theirs.
		if (category == 2)
		{
			if (this.iHairColorCount_F == 0)
			{
				this.GO_HairFrontBase.GetComponent<Image>().color = Color.white;
				this.GO_HairFrontLine.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairFrontAcc.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairFrontLine.SetActive(true);
				this.GO_HairFrontAcc.SetActive(false);
				return;
			}
			this.ApplyHairColor(0, text, this.GO_HairFrontBase, this.GO_HairFrontLine, this.GO_HairFrontAcc);
			return;
		}
		else if (category == 1)
		{
			if (this.iHairColorCount_B == 0)
			{
				this.GO_HairBackBase.GetComponent<Image>().color = Color.white;
				this.GO_HairBackLine.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairBackAcc.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairBackLine.SetActive(false);
				this.GO_HairBackAcc.SetActive(false);
				return;
			}
			this.ApplyHairColor(1, text, this.GO_HairBackBase, this.GO_HairBackLine, this.GO_HairBackAcc);
			return;
		}
		else if (category == 7)
		{
			if (this.iHairColorCount_A == 0)
			{
				this.GO_HairAddBase.GetComponent<Image>().color = Color.white;
				this.GO_HairAddLine.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairAddAcc.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairAddLine.SetActive(true);
				this.GO_HairAddAcc.SetActive(false);
				return;
			}
			this.ApplyHairColor(4, text, this.GO_HairAddBase, this.GO_HairAddLine, this.GO_HairAddAcc);
			return;
		}
		else if (category == 10)
		{
			// For the pose category, a sixth character "O" keeps the plain white base. Any other
			// value is passed to PoseCode.
			if (text.Substring(5, 1) == "O")
			{
				this.GO_PoseBase.GetComponent<Image>().color = Color.white;
				this.GO_PoseLine.SetActive(true);
				return;
			}
			this.PoseCode(text);
		}
	}

	public void SetLayerShoes(int layer)
	{
		this.iStateB = layer;
	}

	/// <summary>
	/// Resets undo and redo state and swaps the button sprites. SPR_ShirtList needs at least 97
	/// entries.
	/// </summary>
	private void JKCBLAJLJLA()
	{
		this.bUndoActive = false;
		this.iUndoIndex = 0;
		this.bRedoActive = false;
		this.iRedoIndex = 0;
		this.GO_ButtonUndo.GetComponent<Image>().sprite = this.SPR_ShirtList[94];
		this.GO_ButtonRedo.GetComponent<Image>().sprite = this.SPR_ShirtList[96];
	}

	/// <summary>
	/// Returns the field itself, so changes a caller makes to the list affect the controller's pet
	/// list directly.
	/// </summary>
	public List<GameObject> GetListPet()
	{
		return this.lObjectList3;
	}


	/// <summary>
	/// iCategoryIndex 18 to 21 picks the tag group, and any other value clears the "Font" group.
	/// Destroy is deferred to the end of the frame, so a tag search in the same frame still finds
	/// these objects.
	/// </summary>
	public void DeleteAllItems()
	{
		GameObject[] array;
		if (this.iCategoryIndex == 18)
		{
			array = GameObject.FindGameObjectsWithTag("EtcFront");
			this.lObjectList1.Clear();
			this.lMirror18.Clear();
		}
		else if (this.iCategoryIndex == 19)
		{
			array = GameObject.FindGameObjectsWithTag("EtcBack");
			this.lObjectList2.Clear();
			this.lMirror19.Clear();
		}
		else if (this.iCategoryIndex == 20)
		{
			array = GameObject.FindGameObjectsWithTag("Pet");
			this.lObjectList3.Clear();
			this.lMirror20.Clear();
		}
		else if (this.iCategoryIndex == 21)
		{
			array = GameObject.FindGameObjectsWithTag("SpeechBubble");
			this.lObjectList4.Clear();
			this.lMirrorSpeechBubble.Clear();
		}
		else
		{
			array = GameObject.FindGameObjectsWithTag("Font");
			this.lObjectList5.Clear();
			this.lMirror22.Clear();
		}
		// GameObject.FindGameObjectsWithTag returns only active objects, so inactive tagged
		// objects survive even though their list entries were cleared.
		for (int i = 0; i < array.Length; i++)
		{
			UnityEngine.Object.DestroyObject(array[i]);
		}
	}

	public void ProcessMovie()
	{
		this.SC_Sounds.PlayClick();
		// bRecord and R_Movie are switched on before RecordMovie starts. The capture buttons are
		// hidden so they do not appear in the recording.
		this.bRecord = true;
		this.R_Movie.enabled = true;
		this.GO_ButtonPicture.SetActive(false);
		this.GO_ButtonMovie.SetActive(false);
		this.GO_RecordingBackground.SetActive(true);
		this.GO_Recording.SetActive(true);
		// Language 2 and language 1 get their own wait messages, and every other value gets the
		// English text.
		if ((int)this.SS.GetLanguage() == 2)
		{
			this.Txt_Recording.text = "동영상 Gif 파일 만드는 중...\n\n1 분 정도 기다려 주세요.";
		}
		else if ((int)this.SS.GetLanguage() == 1)
		{
			this.Txt_Recording.text = "Gifファイル作成中...\n\n１分程お待ちください。";
		}
		else
		{
			this.Txt_Recording.text = "Making a movie Gif file...\n\nPlease wait a minute.";
		}
		// Started by name, like TakeScreenShot, so a renamed coroutine fails only at runtime.
		base.StartCoroutine("RecordMovie");
	}

	/// <summary>
	/// Clears all five multi-item groups. For each group it does what DeleteAllItems does for the
	/// one group picked by iCategoryIndex.
	/// </summary>
	public void InitMultiItems()
	{
		GameObject[] array = GameObject.FindGameObjectsWithTag("EtcFront");
		this.lObjectList1.Clear();
		this.lMirror18.Clear();
		for (int i = 0; i < array.Length; i++)
		{
			UnityEngine.Object.DestroyObject(array[i]);
		}
		array = GameObject.FindGameObjectsWithTag("EtcBack");
		this.lObjectList2.Clear();
		this.lMirror19.Clear();
		for (int j = 0; j < array.Length; j++)
		{
			UnityEngine.Object.DestroyObject(array[j]);
		}
		array = GameObject.FindGameObjectsWithTag("Pet");
		this.lObjectList3.Clear();
		this.lMirror20.Clear();
		for (int k = 0; k < array.Length; k++)
		{
			UnityEngine.Object.DestroyObject(array[k]);
		}
		array = GameObject.FindGameObjectsWithTag("SpeechBubble");
		this.lObjectList4.Clear();
		this.lMirrorSpeechBubble.Clear();
		for (int l = 0; l < array.Length; l++)
		{
			UnityEngine.Object.DestroyObject(array[l]);
		}
		array = GameObject.FindGameObjectsWithTag("Font");
		this.lObjectList5.Clear();
		this.lMirror22.Clear();
		for (int m = 0; m < array.Length; m++)
		{
			UnityEngine.Object.DestroyObject(array[m]);
		}
	}

	private bool ENLJGJLNBDE(GameObject item)
	{
		// The x scale is truncated to an int before the comparison. So -1 (mirrored) returns true,
		// and so does any value that truncates to something other than 1, such as 0.5, which
		// becomes 0.
		int num = (int)item.transform.localScale.x;
		return num != 1;
	}

	private void PMIBNBFHLNG(BaseEventData eventData)
	{
		this.DD.OnDrag();
	}

	public void AddListMEtcBack(bool mirrored)
	{
		this.lMirror19.Add(mirrored);
	}

	/// <summary>
	/// hairType is 1-based here. SetColorCode(1, c) sets the value that ApplyHairColor reads for
	/// hairType 0. Any other hairType sets iSkinColorCount.
	/// </summary>
	public void SetColorCode(int hairType, int colorCode)
	{
		switch (hairType)
		{
		case 1:
			this.iHairColorCount_F = colorCode;
			return;
		case 2:
			this.iHairColorCount_B = colorCode;
			return;
		case 3:
			this.iHairColorCount_A = colorCode;
			return;
		default:
			this.iSkinColorCount = colorCode;
			return;
		}
	}

	public void DeleteIcon(bool value)
	{
		this.m_objectTrash = value;
	}

	public void OnClickShare()
	{
		// Only market 2 shares directly. Every other market first goes through the Android
		// permission check with request 2.
		if (this.SS.GetMarket() != 2)
		{
			this.PC_Android.CheckPermission(2);
			return;
		}
		this.ProcessShare();
	}

	/// <summary>
	/// Restores the edit controls hidden by OnClickFullScreen. Categories 18 and above get no undo
	/// or redo. The colour button appears for categories below 7 or equal to 10, and its window
	/// only when colorWindowOpen is set. The layer button appears for 7, 12 and 13.
	/// </summary>
	public void SaveLoadExit()
	{
		this.isSaveLoadOpen = false;
		this.GO_ButtonDelete.SetActive(true);
		// These two checks use the same category rules that OnClickFullScreen depends on when it
		// hides the buttons.
		if (this.iCategoryIndex < 18)
		{
			this.GO_ButtonUndo.SetActive(true);
			this.GO_ButtonRedo.SetActive(true);
		}
		this.GO_ButtonMenu.SetActive(true);
		if (this.iCategoryIndex < 7 || this.iCategoryIndex == 10)
		{
			if (this.colorWindowOpen)
			{
				this.GO_WindowColor.SetActive(true);
			}
			this.GO_ButtonColor.SetActive(true);
		}
		if (this.iCategoryIndex == 7 || this.iCategoryIndex == 12 || this.iCategoryIndex == 13)
		{
			this.GO_ButtonLayer.SetActive(true);
		}
		this.GO_ButtonToggle.SetActive(true);
		this.GO_ButtonMirror.SetActive(true);
		// The in-app button comes back only for markets below 3, the same limit that guards the
		// banner in OnClickFullScreen.
		if (this.SS.GetMarket() < 3)
		{
			this.GO_ButtonInapp.SetActive(true);
		}
		this.GO_MenuCategory.SetActive(true);
		this.GO_MenuClothes.SetActive(true);
		// Leaving save/load always ends with undo and redo disabled and their button sprites
		// reset.
		this.JKCBLAJLJLA();
	}

	public void OnClickExit()
	{
		this.GO_MenuPanel.SetActive(false);
		this.GO_SubMenu.SetActive(false);
		this.bSubMenuOpen = false;
		this.GO_WindowInfo.GetComponent<InfoController>().Warning(1);
	}

	public List<GameObject> GetListEtcBack()
	{
		return this.lObjectList2;
	}
}
