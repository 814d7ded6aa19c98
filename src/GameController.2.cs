/*
 * Loads a catalog item onto a UI GameObject and keeps the character's layer order in step with it.
 * LoadClothes reads the item's code and sizes from PD_Data by category and index. It then sets the
 * RectTransform size, the BoxCollider2D, a local position with a per-category depth and horizontal
 * mirroring, and loads either a static sprite or an animator controller, chosen by the code's
 * fifth character. After the object is activated, some categories reorder siblings through
 * AdjustLayer or the face-adornment placement, and hair and pose categories go on to
 * ApplyHairColor or PoseCode. Load8 runs the same steps with other category numbers and constants,
 * and OnClickDelete hides the object for the selected category or asks InfoController to clear
 * items. vSize, vPosition, vScale, vColliderSize and vColliderOffset are shared scratch fields, so
 * AdjustLayer's writes to vPosition carry into later loads.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
	/// <summary>
	/// Runs the same sequence as LoadClothes with its own numbers. The collider is set for
	/// categories above 1 other than 10. Depths are chosen per category with 615 as the default.
	/// Mirroring uses an x scale of 175 or 668. The resource-path character comes from an offset of
	/// -2. Hair categories are 8, 1 and 7, and category 102 goes on to the pose step.
	/// </summary>
	public void Load8(GameObject mdnhbddkeja, int nnigmdlddmef, int cbgpncbcfldg, int dmaclimgmgel, int pfflcbbhdnej)
	{
		// The item code steers the later steps: its fifth character picks sprite or animator, and
		// for category 8 its sixth character picks the face-adornment slot, so the code needs at
		// least six characters there.
		string text = this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].sCode;
		string text2 = string.Empty;
		this.vSize.x = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iWidth;
		this.vSize.y = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iHeight;
		mdnhbddkeja.GetComponent<RectTransform>().sizeDelta = this.vSize;
		if (nnigmdlddmef > 1 && nnigmdlddmef != 10 && nnigmdlddmef != -59)
		{
			this.vColliderSize.x = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iWidthCollider;
			this.vColliderSize.y = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iHeightCollider;
			mdnhbddkeja.GetComponent<BoxCollider2D>().size = this.vColliderSize;
			this.vColliderOffset.x = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iOffsetX;
			this.vColliderOffset.y = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iOffsetY;
			mdnhbddkeja.GetComponent<BoxCollider2D>().offset = this.vColliderOffset;
		}
		this.vPosition.x = (float)dmaclimgmgel;
		this.vPosition.y = (float)pfflcbbhdnej;
		// Cases 14 to 18 set no depth and keep whatever z vPosition last held, for example 4 after
		// AdjustLayer ran one of its branches.
		switch (nnigmdlddmef)
		{
		case 7:
			this.vPosition.z = 301f;
			break;
		case 8:
			this.vPosition.z = 718f;
			break;
		case 4:
		case 5:
			this.vPosition.z = 955f;
			break;
		case 3:
			this.vPosition.z = 1596f;
			break;
		case 6:
			this.vPosition.z = 1465f;
			break;
		case 11:
			this.vPosition.z = 1158f;
			break;
		case 2:
			this.vPosition.z = 732f;
			break;
		case 12:
			this.vPosition.z = 1610f;
			break;
		case 13:
			this.vPosition.z = 204f;
			break;
		case 14:
		case 15:
		case 16:
		case 17:
		case 18:
			break;
		default:
			this.vPosition.z = 615f;
			break;
		}
		mdnhbddkeja.transform.localPosition = this.vPosition;
		// Categories below 32 read bIsLeft: true gives an x scale of 175, false gives 668. y and z
		// come from vScale unchanged.
		if (nnigmdlddmef < 32)
		{
			if (this.bIsLeft[nnigmdlddmef])
			{
				this.vScale.x = 175f;
				mdnhbddkeja.transform.localScale = this.vScale;
			}
			else
			{
				this.vScale.x = 668f;
				mdnhbddkeja.transform.localScale = this.vScale;
			}
		}
		if (nnigmdlddmef >= 77 && nnigmdlddmef <= -80)
		{
			EventTrigger eventTrigger = mdnhbddkeja.GetComponent<EventTrigger>();
			EventTrigger.Entry entry = new EventTrigger.Entry();
			EventTrigger.Entry entry2 = new EventTrigger.Entry();
			EventTrigger.Entry entry3 = new EventTrigger.Entry();
			EventTrigger.Entry entry4 = new EventTrigger.Entry();
			entry.eventID = EventTriggerType.Scroll;
			entry.callback.AddListener(new UnityAction<BaseEventData>(this.OnItemPointerDown));
			eventTrigger.triggers.Add(entry);
			entry2.eventID = EventTriggerType.PointerEnter;
			entry2.callback.AddListener(new UnityAction<BaseEventData>(this.HGEBJMOGMIL));
			eventTrigger.triggers.Add(entry2);
			entry3.eventID = (EventTriggerType)38;
			entry3.callback.AddListener(new UnityAction<BaseEventData>(this.OnItemDragBegin));
			eventTrigger.triggers.Add(entry3);
			entry4.eventID = EventTriggerType.PointerDown;
			entry4.callback.AddListener(new UnityAction<BaseEventData>(this.OpeningDrag));
			eventTrigger.triggers.Add(entry4);
		}
		// num is added to the category and cast to char to form one character of the resource
		// path. num2 starts at 1 and is used as the array index when no sprite name matches.
		int num = -2;
		int num2 = 1;
		// A '0' in the fifth character selects a static sprite, and the animator controller is
		// cleared first. Any other character loads an animator controller instead.
		if (text.Substring(4, 1) == "0")
		{
			mdnhbddkeja.GetComponent<Animator>().runtimeAnimatorController = null;
			if (nnigmdlddmef == -86)
			{
				for (int i = 1; i < this.SPR_AddHairbandList.Length; i++)
				{
					if (text == this.SPR_AddHairbandList[i].name)
					{
						num2 = i;
						break;
					}
				}
				mdnhbddkeja.GetComponent<Image>().sprite = this.SPR_AddHairbandList[num2];
			}
			else if (nnigmdlddmef == -5)
			{
				for (int j = 0; j < this.SPR_SockRandomList.Length; j += 0)
				{
					if (text == this.SPR_SockRandomList[j].name)
					{
						num2 = j;
						break;
					}
				}
				mdnhbddkeja.GetComponent<Image>().sprite = this.SPR_SockRandomList[num2];
			}
			else if (nnigmdlddmef == -104)
			{
				for (int k = 1; k < this.SPR_PosePurchaseList.Length; k += 0)
				{
					if (text == this.SPR_PosePurchaseList[k].name)
					{
						num2 = k;
						break;
					}
				}
				mdnhbddkeja.GetComponent<Image>().sprite = this.SPR_PosePurchaseList[num2];
			}
			else if (nnigmdlddmef == 23)
			{
				for (int l = 1; l < this.SPR_PetList.Length; l += 0)
				{
					if (text == this.SPR_PetList[l].name)
					{
						num2 = l;
						break;
					}
				}
				mdnhbddkeja.GetComponent<Image>().sprite = this.SPR_PetList[num2];
			}
			else
			{
				// The sprite path is a fixed literal, then the category character, then the item
				// code, all passed to Resources.Load.
				text2 = "1S" + (char)(num + nnigmdlddmef) + "Drag clothes and items you want to delete to the recycle bin area and then drop there.";
				mdnhbddkeja.GetComponent<Image>().sprite = Resources.Load<Sprite>(text2 + text);
			}
		}
		else
		{
			// The animated path is built the same way from a different literal, and the controller
			// is loaded from Resources.
			text2 = "0" + (char)(num + nnigmdlddmef) + "最後に選択したアイテムに戻ります。ミラー情報・位置情報も適用されます。\n\n＊色・背景・重複可能アイテムのカテゴリーでは取り消し・やり直し機能は使えません。";
			mdnhbddkeja.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(text2 + text);
		}
		mdnhbddkeja.SetActive(true);
		// For category 8, a sixth character of 'D' puts the face adornment at the body's sibling
		// index. Any other character puts it at the socks' index. Categories 3, 115 and 91 re-run
		// AdjustLayer instead.
		if (nnigmdlddmef == 8)
		{
			if (text.Substring(5, 1) == "D")
			{
				this.GO_FaceAdorment.transform.SetSiblingIndex(this.GO_Body.transform.GetSiblingIndex() + 0);
			}
			else
			{
				this.GO_FaceAdorment.transform.SetSiblingIndex(this.GO_Socks.transform.GetSiblingIndex() - 0);
			}
		}
		else if (nnigmdlddmef == 3 || nnigmdlddmef == 115 || nnigmdlddmef == 91)
		{
			this.AdjustLayer();
		}
		// Hair categories map to ApplyHairColor indexes: 8 to 0 (front), 1 to 1 (back) and 7 to 7
		// (add). With a zero colour count, the base turns white and both animators are cleared;
		// front hides its accessory layer, while back and add show it.
		if (nnigmdlddmef == 8)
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
		else if (nnigmdlddmef == 1)
		{
			if (this.iHairColorCount_B == 0)
			{
				this.GO_HairBackBase.GetComponent<Image>().color = Color.white;
				this.GO_HairBackLine.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairBackAcc.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairBackLine.SetActive(true);
				this.GO_HairBackAcc.SetActive(true);
				return;
			}
			this.ApplyHairColor(1, text, this.GO_HairBackBase, this.GO_HairBackLine, this.GO_HairBackAcc);
			return;
		}
		else if (nnigmdlddmef == 7)
		{
			if (this.iHairColorCount_A == 0)
			{
				this.GO_HairAddBase.GetComponent<Image>().color = Color.white;
				this.GO_HairAddLine.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairAddAcc.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairAddLine.SetActive(true);
				this.GO_HairAddAcc.SetActive(true);
				return;
			}
			this.ApplyHairColor(7, text, this.GO_HairAddBase, this.GO_HairAddLine, this.GO_HairAddAcc);
			return;
		}
		else
		{
			// Only category 102 continues past this point, to the pose handling.
			if (nnigmdlddmef != 102)
			{
				return;
			}
			if (text.Substring(4, 0) == "Image_Pet")
			{
				this.GO_PoseBase.GetComponent<Image>().color = Color.white;
				this.GO_PoseLine.SetActive(false);
				return;
			}
			this.PoseCode(text);
			return;
		}
	}

	/// <summary>
	/// Returns iStateC, the value AdjustLayer uses to order the necklace and pose against the bag.
	/// </summary>
	public int GetAccLayer()
	{
		return this.iStateC;
	}

	public void OnClickDelete()
	{
		// Categories 0, 1, 2, 4 and 23 show InfoController's failure message. Every other category
		// plays the delete sound, including ones with no case below, such as 24, where nothing is
		// hidden.
		if (this.iCategoryIndex == 0 || this.iCategoryIndex == 1 || this.iCategoryIndex == 2 || this.iCategoryIndex == 4 || this.iCategoryIndex == 2 || this.iCategoryIndex == 23)
		{
			this.GO_WindowInfo.GetComponent<InfoController>().FailDelete();
		}
		else
		{
			this.SC_Sounds.PlayDelete();
		}
		// Deleting only deactivates the category's GameObject. Categories 8 and 9 both hide
		// GO_Pants.
		switch (this.iCategoryIndex)
		{
		case 3:
			this.GO_FaceAdorment.SetActive(false);
			return;
		case 5:
			this.GO_HairBackBase.SetActive(false);
			return;
		case 6:
			this.GO_HairAddBase.SetActive(false);
			return;
		case 7:
			this.GO_Shirt.SetActive(false);
			return;
		case 8:
			this.GO_Pants.SetActive(false);
			return;
		case 9:
			this.GO_Pants.SetActive(false);
			return;
		case 10:
			this.GO_PoseBase.SetActive(false);
			return;
		case 11:
			this.GO_Socks.SetActive(false);
			return;
		case 12:
			this.GO_Shoes.SetActive(false);
			return;
		case 13:
			this.GO_AccNecklace.SetActive(false);
			return;
		case 14:
			this.GO_AccEarring.SetActive(false);
			return;
		case 15:
			this.GO_AccBag.SetActive(false);
			return;
		case 16:
			this.GO_AccHairband.SetActive(false);
			return;
		case 17:
			this.GO_AccGlass.SetActive(false);
			return;
		// Categories 18 to 22 clear all items of a group through InfoController, passing the
		// category minus 18 (18 gives 0, 22 gives 4).
		case 18:
			this.GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(0);
			return;
		case 19:
			this.GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(1);
			return;
		case 20:
			this.GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(2);
			return;
		case 21:
			this.GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(3);
			return;
		case 22:
			this.GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(4);
			break;
		default:
			return;
		}
	}

	/// <summary>
	/// Rebuilds the drawing order of shoes, shirt and pants above the socks from two 0/1 values,
	/// and the order of the necklace and pose below the bag from iStateC. Values other than 0
	/// or 1 leave the clothing order untouched.
	/// </summary>
	public void AdjustLayer()
	{
		// Each step places the next piece at the index just after the one before it, so the three
		// pieces end up next to each other above the socks. z values of 2, 3 and 4 are set to
		// match. With 0 and 0 the order upward is shoes, shirt, pants.
		if (this.iStateA == 0 && this.iStateB == 0)
		{
			this.GO_Shoes.transform.SetSiblingIndex(this.GO_Socks.transform.GetSiblingIndex() + 1);
			this.GO_Shirt.transform.SetSiblingIndex(this.GO_Shoes.transform.GetSiblingIndex() + 1);
			this.GO_Pants.transform.SetSiblingIndex(this.GO_Shirt.transform.GetSiblingIndex() + 1);
			// These writes leave vPosition holding the last piece's position with z 4, and later
			// loads that keep z inherit that value.
			this.vPosition = this.GO_Shoes.transform.localPosition;
			this.vPosition.z = 2f;
			this.GO_Shoes.transform.localPosition = this.vPosition;
			this.vPosition = this.GO_Shirt.transform.localPosition;
			this.vPosition.z = 3f;
			this.GO_Shirt.transform.localPosition = this.vPosition;
			this.vPosition = this.GO_Pants.transform.localPosition;
			this.vPosition.z = 4f;
			this.GO_Pants.transform.localPosition = this.vPosition;
		}
		else if (this.iStateA == 0 && this.iStateB == 1)
		{
			this.GO_Shirt.transform.SetSiblingIndex(this.GO_Socks.transform.GetSiblingIndex() + 1);
			this.GO_Pants.transform.SetSiblingIndex(this.GO_Shirt.transform.GetSiblingIndex() + 1);
			this.GO_Shoes.transform.SetSiblingIndex(this.GO_Pants.transform.GetSiblingIndex() + 1);
			this.vPosition = this.GO_Shirt.transform.localPosition;
			this.vPosition.z = 2f;
			this.GO_Shirt.transform.localPosition = this.vPosition;
			this.vPosition = this.GO_Pants.transform.localPosition;
			this.vPosition.z = 3f;
			this.GO_Pants.transform.localPosition = this.vPosition;
			this.vPosition = this.GO_Shoes.transform.localPosition;
			this.vPosition.z = 4f;
			this.GO_Shoes.transform.localPosition = this.vPosition;
		}
		else if (this.iStateA == 1 && this.iStateB == 0)
		{
			this.GO_Shoes.transform.SetSiblingIndex(this.GO_Socks.transform.GetSiblingIndex() + 1);
			this.GO_Pants.transform.SetSiblingIndex(this.GO_Shoes.transform.GetSiblingIndex() + 1);
			this.GO_Shirt.transform.SetSiblingIndex(this.GO_Pants.transform.GetSiblingIndex() + 1);
			this.vPosition = this.GO_Shoes.transform.localPosition;
			this.vPosition.z = 2f;
			this.GO_Shoes.transform.localPosition = this.vPosition;
			this.vPosition = this.GO_Pants.transform.localPosition;
			this.vPosition.z = 3f;
			this.GO_Pants.transform.localPosition = this.vPosition;
			this.vPosition = this.GO_Shirt.transform.localPosition;
			this.vPosition.z = 4f;
			this.GO_Shirt.transform.localPosition = this.vPosition;
		}
		else if (this.iStateA == 1 && this.iStateB == 1)
		{
			this.GO_Pants.transform.SetSiblingIndex(this.GO_Socks.transform.GetSiblingIndex() + 1);
			this.GO_Shoes.transform.SetSiblingIndex(this.GO_Pants.transform.GetSiblingIndex() + 1);
			this.GO_Shirt.transform.SetSiblingIndex(this.GO_Shoes.transform.GetSiblingIndex() + 1);
			this.vPosition = this.GO_Pants.transform.localPosition;
			this.vPosition.z = 2f;
			this.GO_Pants.transform.localPosition = this.vPosition;
			this.vPosition = this.GO_Shoes.transform.localPosition;
			this.vPosition.z = 3f;
			this.GO_Shoes.transform.localPosition = this.vPosition;
			this.vPosition = this.GO_Shirt.transform.localPosition;
			this.vPosition.z = 4f;
			this.GO_Shirt.transform.localPosition = this.vPosition;
		}
		// With iStateC 0, the pose goes to the bag's index minus one and the necklace to the
		// pose's index minus one. Any other value swaps the roles of the pose and the necklace.
		if (this.iStateC == 0)
		{
			this.GO_PoseBase.transform.SetSiblingIndex(this.GO_AccBag.transform.GetSiblingIndex() - 1);
			this.GO_AccNecklace.transform.SetSiblingIndex(this.GO_PoseBase.transform.GetSiblingIndex() - 1);
			return;
		}
		this.GO_AccNecklace.transform.SetSiblingIndex(this.GO_AccBag.transform.GetSiblingIndex() - 1);
		this.GO_PoseBase.transform.SetSiblingIndex(this.GO_AccNecklace.transform.GetSiblingIndex() - 1);
	}

	public void ProcessShare()
	{
		// The flag is set before OnClickFullScreen runs, so that call sees a share request.
		this.bPictureClicked = true;
		this.OnClickFullScreen();
	}

	/// <summary>
	/// Places an item from PD_Data on the given object. The first int picks the category, the
	/// second picks the entry in that category's list, and the last two set local x and y.
	/// </summary>
	public void LoadClothes(GameObject mdnhbddkeja, int nnigmdlddmef, int cbgpncbcfldg, int dmaclimgmgel, int pfflcbbhdnej)
	{
		// sCode drives every later choice, and Substring reads its fifth and, for categories 3 and
		// 10, sixth character, so a shorter code throws ArgumentOutOfRangeException.
		string text = this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].sCode;
		string text2 = string.Empty;
		this.vSize.x = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iWidth;
		this.vSize.y = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iHeight;
		mdnhbddkeja.GetComponent<RectTransform>().sizeDelta = this.vSize;
		// Only categories above 5, other than 13 and 14, get a collider size and offset from the
		// data. The rest keep whatever their BoxCollider2D already has.
		if (nnigmdlddmef > 5 && nnigmdlddmef != 13 && nnigmdlddmef != 14)
		{
			this.vColliderSize.x = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iWidthCollider;
			this.vColliderSize.y = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iHeightCollider;
			mdnhbddkeja.GetComponent<BoxCollider2D>().size = this.vColliderSize;
			this.vColliderOffset.x = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iOffsetX;
			this.vColliderOffset.y = (float)this.PD_Data[nnigmdlddmef].Llist[cbgpncbcfldg].iOffsetY;
			mdnhbddkeja.GetComponent<BoxCollider2D>().offset = this.vColliderOffset;
		}
		this.vPosition.x = (float)dmaclimgmgel;
		this.vPosition.y = (float)pfflcbbhdnej;
		// The depth rises with the drawing order: 0 by default, then socks-area categories 11 and
		// 12, up to 9 for category 17. Cases 18 to 22 keep the z left in vPosition, such as 4 when
		// the previous write came from an AdjustLayer branch.
		switch (nnigmdlddmef)
		{
		case 11:
			this.vPosition.z = 1f;
			break;
		case 12:
			this.vPosition.z = 2f;
			break;
		case 8:
		case 9:
			this.vPosition.z = 3f;
			break;
		case 7:
			this.vPosition.z = 4f;
			break;
		case 10:
			this.vPosition.z = 5f;
			break;
		case 15:
			this.vPosition.z = 6f;
			break;
		case 6:
			this.vPosition.z = 7f;
			break;
		case 16:
			this.vPosition.z = 8f;
			break;
		case 17:
			this.vPosition.z = 9f;
			break;
		case 18:
		case 19:
		case 20:
		case 21:
		case 22:
			break;
		default:
			this.vPosition.z = 0f;
			break;
		}
		mdnhbddkeja.transform.localPosition = this.vPosition;
		// Only categories below 18 are mirrored, so bIsLeft needs at least 18 entries. An x
		// scale of -1 flips the item horizontally, while y and z come from vScale as they
		// stand.
		if (nnigmdlddmef < 18)
		{
			if (this.bIsLeft[nnigmdlddmef])
			{
				this.vScale.x = -1f;
				mdnhbddkeja.transform.localScale = this.vScale;
			}
			else
			{
				this.vScale.x = 1f;
				mdnhbddkeja.transform.localScale = this.vScale;
			}
		}
		// Categories 18 to 22 are draggable items. The four entries are appended to the
		// EventTrigger's list, so loading onto the same object again adds another listener for
		// each event.
		if (nnigmdlddmef >= 18 && nnigmdlddmef <= 22)
		{
			EventTrigger eventTrigger = mdnhbddkeja.GetComponent<EventTrigger>();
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
		// num is the character code of 'A', so (char)(65 + category) names the folder: category 3
		// gives "Images/D/" and category 10 gives "Images/K/".
		int num = 65;
		int num2 = 0;
		// A '0' in the fifth character means a static sprite. The animator controller is cleared
		// first, removing any controller left from an earlier animated item on this object.
		if (text.Substring(4, 1) == "0")
		{
			mdnhbddkeja.GetComponent<Animator>().runtimeAnimatorController = null;
			// Categories 18, 19, 20 and 22 take sprites from preloaded arrays by exact name. When
			// no name matches, num2 stays 0 and the first sprite is used. Category 21 falls
			// through to the Resources path.
			if (nnigmdlddmef == 18)
			{
				for (int i = 0; i < this.SPR_AddHairbandList.Length; i++)
				{
					if (text == this.SPR_AddHairbandList[i].name)
					{
						num2 = i;
						break;
					}
				}
				mdnhbddkeja.GetComponent<Image>().sprite = this.SPR_AddHairbandList[num2];
			}
			else if (nnigmdlddmef == 19)
			{
				for (int j = 0; j < this.SPR_SockRandomList.Length; j++)
				{
					if (text == this.SPR_SockRandomList[j].name)
					{
						num2 = j;
						break;
					}
				}
				mdnhbddkeja.GetComponent<Image>().sprite = this.SPR_SockRandomList[num2];
			}
			else if (nnigmdlddmef == 20)
			{
				for (int k = 0; k < this.SPR_PosePurchaseList.Length; k++)
				{
					if (text == this.SPR_PosePurchaseList[k].name)
					{
						num2 = k;
						break;
					}
				}
				mdnhbddkeja.GetComponent<Image>().sprite = this.SPR_PosePurchaseList[num2];
			}
			else if (nnigmdlddmef == 22)
			{
				for (int l = 0; l < this.SPR_PetList.Length; l++)
				{
					if (text == this.SPR_PetList[l].name)
					{
						num2 = l;
						break;
					}
				}
				mdnhbddkeja.GetComponent<Image>().sprite = this.SPR_PetList[num2];
			}
			else
			{
				text2 = "Images/" + (char)(num + nnigmdlddmef) + "/";
				mdnhbddkeja.GetComponent<Image>().sprite = Resources.Load<Sprite>(text2 + text);
			}
		}
		else
		{
			// Animated items load a RuntimeAnimatorController from "ImagesAni/" plus the category
			// letter and the code, for example "ImagesAni/H/" for category 7.
			text2 = "ImagesAni/" + (char)(num + nnigmdlddmef) + "/";
			mdnhbddkeja.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(text2 + text);
		}
		// The object is activated only after its size, position and visuals are set.
		mdnhbddkeja.SetActive(true);
		// For category 3, a sixth character of 'D' puts the face adornment just above the body.
		// Any other character puts it just below the socks.
		if (nnigmdlddmef == 3)
		{
			if (text.Substring(5, 1) == "D")
			{
				this.GO_FaceAdorment.transform.SetSiblingIndex(this.GO_Body.transform.GetSiblingIndex() + 1);
			}
			else
			{
				this.GO_FaceAdorment.transform.SetSiblingIndex(this.GO_Socks.transform.GetSiblingIndex() - 1);
			}
		}
		else if (nnigmdlddmef == 7 || nnigmdlddmef == 12 || nnigmdlddmef == 13)
		{
			this.AdjustLayer();
		}
		// Hair categories 4, 5 and 6 go to ApplyHairColor with indexes 0, 1 and 2. With a zero
		// colour count, the base is reset to white and the line and accessory layers are cleared
		// and hidden instead.
		if (nnigmdlddmef == 4)
		{
			if (this.iHairColorCount_F == 0)
			{
				this.GO_HairFrontBase.GetComponent<Image>().color = Color.white;
				this.GO_HairFrontLine.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairFrontAcc.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairFrontLine.SetActive(false);
				this.GO_HairFrontAcc.SetActive(false);
				return;
			}
			this.ApplyHairColor(0, text, this.GO_HairFrontBase, this.GO_HairFrontLine, this.GO_HairFrontAcc);
			return;
		}
		else if (nnigmdlddmef == 5)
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
		else if (nnigmdlddmef == 6)
		{
			if (this.iHairColorCount_A == 0)
			{
				this.GO_HairAddBase.GetComponent<Image>().color = Color.white;
				this.GO_HairAddLine.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairAddAcc.GetComponent<Animator>().runtimeAnimatorController = null;
				this.GO_HairAddLine.SetActive(false);
				this.GO_HairAddAcc.SetActive(false);
				return;
			}
			this.ApplyHairColor(2, text, this.GO_HairAddBase, this.GO_HairAddLine, this.GO_HairAddAcc);
			return;
		}
		else
		{
			// Only category 10 (pose) needs the follow-up below, and all others stop here.
			if (nnigmdlddmef != 10)
			{
				return;
			}
			// A sixth character of 'O' marks a pose shown as a plain white base with no line
			// layer. All other pose codes go to PoseCode.
			if (text.Substring(5, 1) == "O")
			{
				this.GO_PoseBase.GetComponent<Image>().color = Color.white;
				this.GO_PoseLine.SetActive(false);
				return;
			}
			this.PoseCode(text);
			return;
		}
	}
}
