/*
 * Runs an in-app store window that sells non-consumable items in five categories, A to E; each
 * category's count of items comes from the length of its title text array. Awake builds each store
 * product id from a fixed prefix, the category letter and the index, and loads each item's owned
 * flag from ObscuredPrefs. It then hides the scene objects of items that are not owned and
 * registers every id with Unity IAP, whose OnInitialized callback fills the price labels. A
 * purchase runs from OnClickCategory and OnClickInApp, which store the category and index in
 * fields, through BuyProduct and BuyProductID to ProcessPurchase. ProcessPurchase validates the
 * receipt and marks the item owned through SetInApps and SetInApp. Because BuyProduct reads those
 * two fields, the clicks that set them must come before it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public class InAppController : MonoBehaviour, IStoreListener
{
    // Singleton
    Singleton   _Singleton;

    // Sounds
    public SoundsController     SC_Sounds;

    // Sprites
    Sprite[]    m_spriteArray;

    // UI
    public GameObject           GO_Panel;
    /// <summary>
    /// Root of the popup: OnClickClose scales it and fades its Image component, and CallbackShowOff
    /// deactivates it, so the object must carry an Image.
    /// </summary>
    public GameObject           GO_Window;
    /// <summary>
    /// Awake hides this button only when the market equals kAmaZon; for markets below kAmaZon it
    /// hides the restore and accept buttons instead.
    /// </summary>
    public GameObject           GO_Okay;
    /// <summary>
    /// Hidden in Awake for markets ordered below kAmaZon; markets above kAmaZon return from Awake
    /// before any button is touched, so all three keep their scene state.
    /// </summary>
    public GameObject           GO_Restore;
    /// <summary>
    /// Label of the restore button; DecoratingText sets its localized text each time the component
    /// is enabled.
    /// </summary>
    public Text                 Txt_Restore;
    /// <summary>
    /// Toggled together with GO_Restore in Awake, so the two are visible for the same markets.
    /// </summary>
    public GameObject           GO_Accept;

    // Controllers
    public GameController       GC_Controller;
    /// <summary>
    /// Gets InappPurchased when the user tries to buy an item already owned, and FailBuyInapp with
    /// the store's failure reason as text.
    /// </summary>
    public InfoController       IC_Controller;
    /// <summary>
    /// Handed the current category and the localized title of the clicked item by OnClickInApp.
    /// </summary>
    public InAppBuyController   IBC_Controller;

    // Text & Title
    public Text[]               Txt_InAppATitle;
    /// <summary>
    /// The array length sets how many B products exist; DecoratingText writes indices 0 to 10, so
    /// at least eleven entries are needed.
    /// </summary>
    public Text[]               Txt_InAppBTitle;
    /// <summary>
    /// The length sets the C product count; DecoratingText writes indices 0 to 7, so at least eight
    /// entries are needed.
    /// </summary>
    public Text[]               Txt_InAppCTitle;
    /// <summary>
    /// The length sets the D product count; DecoratingText writes indices 0 to 6, so at least seven
    /// entries are needed.
    /// </summary>
    public Text[]               Txt_InAppDTitle;
    /// <summary>
    /// The length sets the E product count; DecoratingText writes indices 0 to 13, and index 0 is
    /// the item SetInApp treats as ad removal.
    /// </summary>
    public Text[]               Txt_InAppETitle;

    // Text & Price
    public Text[]               Txt_InAppAPrice;
    /// <summary>
    /// The price arrays are indexed by the same item index as the matching title array, so each
    /// must be at least as long as its title array.
    /// </summary>
    public Text[]               Txt_InAppBPrice;
    /// <summary>
    /// Holds either the store's localized price or m_strPurchased, depending on the owned flag for
    /// that C item.
    /// </summary>
    public Text[]               Txt_InAppCPrice;
    /// <summary>
    /// Filled by UpdatePurchase, DecoratingText and SetInApp for D items.
    /// </summary>
    public Text[]               Txt_InAppDPrice;
    /// <summary>
    /// For E items; entry 0 shows the price or purchased text of the ad-removal item.
    /// </summary>
    public Text[]               Txt_InAppEPrice;

    // Images & Contents
    public Image[]              Img_Category;
    /// <summary>
    /// One content root per category, paired by index with Img_Category; OnClickCategory shows one
    /// at a time, and OnDestroy clears indices 0 to 4, so both arrays need five entries.
    /// </summary>
    public GameObject[]         GO_Contents;

    // ScrollRect
    public ScrollRect           SR_Contents;

    // Category & Id
    int m_nCategory,
        m_nIdx;

    // Data count
    ObscuredInt m_nInAppACount = 0,
                m_nInAppBCount = 0,
                m_nInAppCCount = 0,
                m_nInAppDCount = 0,
                m_nInAppECount = 0;

    // Store product id
    string[] m_vInAppAProductId,
             m_vInAppBProductId,
             m_vInAppCProductId,
             m_vInAppDProductId,
             m_vInAppEProductId;

    // Receipt
    IStoreController        m_storeController;
    /// <summary>
    /// Set only in OnInitialized together with m_storeController; IsInitialized needs both to be
    /// non-null before any store call is made.
    /// </summary>
    IExtensionProvider      m_storeExtensionProvider;
    /// <summary>
    /// Starts empty and gets its localized value in DecoratingText; a label marked as owned takes
    /// whatever value this field holds at that moment.
    /// </summary>
    string                  m_strPurchased = string.Empty;

    /// <summary>
    /// Owned flags for each category, one per item, indexed like the product id suffix and the
    /// ObscuredPrefs key suffix.
    /// </summary>
    ObscuredBool[]          m_vbPurchasedInAppA,
                            m_vbPurchasedInAppB,
                            m_vbPurchasedInAppC,
                            m_vbPurchasedInAppD,
                            m_vbPurchasedInAppE;

    // game list in_app A
    public GameObject[]     GO_InAppA0,
                            GO_InAppA1,
                            GO_InAppA2,
                            GO_InAppA3,
                            GO_InAppA4,
                            GO_InAppA5,
                            GO_InAppA6;
    // game list in_app B
    public GameObject[]     GO_InAppB0,
                            GO_InAppB1,
                            GO_InAppB2,
                            GO_InAppB3,
                            GO_InAppB4,
                            GO_InAppB5,
                            GO_InAppB6,
                            GO_InAppB7,
                            GO_InAppB8,
                            GO_InAppB9,
                            GO_InAppB10;
    // game list in_app C
    public GameObject[]     GO_InAppC0,
                            GO_InAppC1,
                            GO_InAppC2,
                            GO_InAppC3,
                            GO_InAppC4,
                            GO_InAppC5,
                            GO_InAppC6,
                            GO_InAppC7;
    // game list in_app D
    public GameObject[]     GO_InAppD0,
                            GO_InAppD1,
                            GO_InAppD2,
                            GO_InAppD3,
                            GO_InAppD4,
                            GO_InAppD5,
                            GO_InAppD6;
    // game list in_app E
    public GameObject[]     GO_InAppE1,
                            GO_InAppE2,
                            GO_InAppE3,
                            GO_InAppE4,
                            GO_InAppE5,
                            GO_InAppE6,
                            GO_InAppE7,
                            GO_InAppE8,
                            GO_InAppE9,
                            GO_InAppE10,
                            GO_InAppE11,
                            GO_InAppE12,
                            GO_InAppE13;

    /// <summary>
    /// Sets up ids, owned flags and scene visibility, and starts store initialization; it runs
    /// before OnEnable, so the counts are ready when DecoratingText loops over them.
    /// </summary>
    void Awake()
    {
        // Cached singleton used for the market, language, popup state and no-ads flag.
        _Singleton = Singleton.instance;

        // Loads every sprite under Resources/UI/UI; OnClickCategory picks entries by position, so
        // it depends on the order of this array.
        m_spriteArray = Resources.LoadAll<Sprite>("UI/UI");

        // Markets ordered after kAmaZon leave Awake here, so the counts stay zero, no ids or flags
        // are built and the store is never initialized; the count-driven loops later then run no
        // iterations.
        if (_Singleton.GetMarket() > RestrictionsMarket.kAmaZon)
            return;

        // Only kAmaZon keeps the restore and accept buttons; every market below it shows GO_Okay
        // instead.
        if (_Singleton.GetMarket() != RestrictionsMarket.kAmaZon)
        {
            GO_Restore.SetActive(false);
            GO_Accept.SetActive(false);
        }
        else
        {
            // changed for Amazon
            GO_Okay.SetActive(false);
        }

        // Counts come from the title arrays; for example, seven A titles give ids ending a0 to a6
        // and prefs keys InAppA0 to InAppA6.
        m_nInAppACount = Txt_InAppATitle.Length;
        m_nInAppBCount = Txt_InAppBTitle.Length;
        m_nInAppCCount = Txt_InAppCTitle.Length;
        m_nInAppDCount = Txt_InAppDTitle.Length;
        m_nInAppECount = Txt_InAppETitle.Length;

        // Id arrays are sized to match so that an item index picks its id directly in BuyProduct
        // and UpdatePurchase.
        m_vInAppAProductId = new string[m_nInAppACount];
        m_vInAppBProductId = new string[m_nInAppBCount];
        m_vInAppCProductId = new string[m_nInAppCCount];
        m_vInAppDProductId = new string[m_nInAppDCount];
        m_vInAppEProductId = new string[m_nInAppECount];

        for (int nCount = 0; nCount < m_nInAppACount; ++nCount)
        {
            // Each id is the fixed prefix, the lower-case letter a and the index; SetInApps parses
            // ids of this shape, so the two must stay in step.
            m_vInAppAProductId[nCount] = "syveria.pastel.a" + nCount;
        }

        for (int nCount = 0; nCount < m_nInAppBCount; ++nCount)
        {
            // B ids end with b0, b1 and so on; with eleven titles the last is b10, which SetInApps
            // reads as index 10.
            m_vInAppBProductId[nCount] = "syveria.pastel.b" + nCount;
        }

        for (int nCount = 0; nCount < m_nInAppCCount; ++nCount)
        {
            // C ids end with c and the index.
            m_vInAppCProductId[nCount] = "syveria.pastel.c" + nCount;
        }

        for (int nCount = 0; nCount < m_nInAppDCount; ++nCount)
        {
            // D ids end with d and the index.
            m_vInAppDProductId[nCount] = "syveria.pastel.d" + nCount;
        }

        for (int nCount = 0; nCount < m_nInAppECount; ++nCount)
        {
            // E ids end with e and the index; e0 is the ad-removal item in SetInApp.
            m_vInAppEProductId[nCount] = "syveria.pastel.e" + nCount;
        }

        // Owned flags are ObscuredBool, sized like the id arrays so that the same index addresses
        // both.
        m_vbPurchasedInAppA = new ObscuredBool[m_nInAppACount];
        m_vbPurchasedInAppB = new ObscuredBool[m_nInAppBCount];
        m_vbPurchasedInAppC = new ObscuredBool[m_nInAppCCount];
        m_vbPurchasedInAppD = new ObscuredBool[m_nInAppDCount];
        m_vbPurchasedInAppE = new ObscuredBool[m_nInAppECount];

        for (int nCount = 0; nCount < m_nInAppACount; ++nCount)
        {
            // Reads the key InAppA plus the index, the same key SetInApp writes; a key never
            // written reads as false, so the item starts out not owned.
            m_vbPurchasedInAppA[nCount] = ObscuredPrefs.GetBool("InAppA" + nCount, false);
        }

        for (int nCount = 0; nCount < m_nInAppBCount; ++nCount)
        {
            // Same loading for B, using keys InAppB0 upward.
            m_vbPurchasedInAppB[nCount] = ObscuredPrefs.GetBool("InAppB" + nCount, false);
        }

        for (int nCount = 0; nCount < m_nInAppCCount; ++nCount)
        {
            // Same loading for C, using keys InAppC0 upward.
            m_vbPurchasedInAppC[nCount] = ObscuredPrefs.GetBool("InAppC" + nCount, false);
        }

        for (int nCount = 0; nCount < m_nInAppDCount; ++nCount)
        {
            // Same loading for D, using keys InAppD0 upward.
            m_vbPurchasedInAppD[nCount] = ObscuredPrefs.GetBool("InAppD" + nCount, false);
        }

        for (int nCount = 0; nCount < m_nInAppECount; ++nCount)
        {
            // Same loading for E; InAppE0 holds the ad-removal purchase.
            m_vbPurchasedInAppE[nCount] = ObscuredPrefs.GetBool("InAppE" + nCount, false);
        }

        // Items that are not owned have their scene objects hidden; owned items keep their
        // authored state, because SetInAppImage is only called with false here.
        for (int nCount = 0; nCount < m_nInAppACount; ++nCount)
        {
            if (true != GetPurchased(0, nCount))
                SetInAppImage(0, nCount, false);
        }
        // B items that are not owned are hidden in the same way.
        for (int nCount = 0; nCount < m_nInAppBCount; ++nCount)
        {
            if (true != GetPurchased(1, nCount))
                SetInAppImage(1, nCount, false);
        }
        // C items that are not owned are hidden.
        for (int nCount = 0; nCount < m_nInAppCCount; ++nCount)
        {
            if (true != GetPurchased(2, nCount))
                SetInAppImage(2, nCount, false);
        }
        // D items that are not owned are hidden.
        for (int nCount = 0; nCount < m_nInAppDCount; ++nCount)
        {
            if (true != GetPurchased(3, nCount))
                SetInAppImage(3, nCount, false);
        }
        // E items that are not owned are hidden; index 0 has no branch in SetInAppImage, so it
        // changes nothing.
        for (int nCount = 0; nCount < m_nInAppECount; ++nCount)
        {
            if (true != GetPurchased(4, nCount))
                SetInAppImage(4, nCount, false);
        }
        // Runs last because it reads the id arrays filled above.
        InitializePurchasing();
    }
    
    /// <summary>
    /// Each time the store opens, the panel is shown and the texts are refreshed in the current
    /// language.
    /// </summary>
    void OnEnable()
    {
        GO_Panel.SetActive(true);
        // Rewrites titles, the restore label and owned labels, which also sets m_strPurchased for
        // later calls.
        DecoratingText();

        // Scroll inertia stays off until CallbackOpenWindow turns it back on.
        SR_Contents.inertia = false;
    }

    /// <summary>
    /// Hides the panel that OnEnable showed.
    /// </summary>
    void OnDisable()
    {
        GO_Panel.SetActive(false);
    }

    /// <summary>
    /// Handles the back key for this popup only.
    /// </summary>
    void Update()
    {
        // Escape closes the store only while it is shown and neither the buy popup nor the info
        // popup is on top, so the key reaches the topmost popup first.
        if (true == _Singleton.GetShowInAppPopup() && false == _Singleton.GetShowInAppBuyPopup() && false == _Singleton.GetShowInfoPopup())
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OnClickClose();
            }
        }
    }

    /// <summary>
    /// Switches the visible category tab and its content list.
    /// </summary>
    public void OnClickCategory(int nCategory)
    {
        // The click sound plays before the switch, even when the same tab is clicked again.
        SC_Sounds.PlayClick();

        // The previous tab gets sprite 61 and its content is hidden; m_nCategory starts at 0, so
        // the first click deselects category 0.
        Img_Category[m_nCategory].sprite = m_spriteArray[61];
        GO_Contents[m_nCategory].SetActive(false);
        m_nCategory = nCategory;

        // The new tab gets sprite 62 and its content becomes visible.
        Img_Category[m_nCategory].sprite = m_spriteArray[62];
        GO_Contents[m_nCategory].SetActive(true);
        // The scroll rect is pointed at the new content's RectTransform so that scrolling moves
        // the list now shown.
        SR_Contents.content = GO_Contents[m_nCategory].GetComponent<RectTransform>();
    }

    /// <summary>
    /// Re-enables the scroll inertia that OnEnable turned off.
    /// </summary>
    public void CallbackOpenWindow()
    {
        SR_Contents.inertia = true;
    }

    /// <summary>
    /// Starts the close animation; the window is only deactivated when the fade ends.
    /// </summary>
    public void OnClickClose()
    {
        SC_Sounds.PlayClick();
        // SetUpdate(true) runs the tween on unscaled time, so it still plays while Time.timeScale
        // is 0.
        GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true);
        // Only the fade has the OnComplete handler, so CallbackShowOff runs once after 0.4
        // seconds; both tweens share that length.
        GO_Window.GetComponent<Image>().DOFade(0.0f, 0.4f).SetEase(Ease.Linear).OnComplete(CallbackShowOff).SetUpdate(true);
    }

    /// <summary>
    /// Finishes closing: resumes game time, clears the singleton's popup flag and deactivates the
    /// window.
    /// </summary>
    public void CallbackShowOff()
    {
        // Sets the time scale back to normal speed, so play resumes once the store is gone.
        Time.timeScale = 1.0f;
        _Singleton.SetShowInAppPopup(false);
        GO_Window.SetActive(false);
    }

    /// <summary>
    /// Keeps the clicked index for BuyProduct and opens the buy popup with the title for that index
    /// in the current category.
    /// </summary>
    public void OnClickInApp(int nIdx)
    {
        // The index is stored before the popup opens, so BuyProduct later uses this item together
        // with whatever m_nCategory holds at that time.
        m_nIdx = nIdx;

        // Category picks the title array; for example, category 1 with index 10 sends the eleventh
        // B title.
        if (0 == m_nCategory)
            IBC_Controller.ShowInapp(m_nCategory, Txt_InAppATitle[m_nIdx].text);
        else if (1 == m_nCategory)
            IBC_Controller.ShowInapp(m_nCategory, Txt_InAppBTitle[m_nIdx].text);
        else if (2 == m_nCategory)
            IBC_Controller.ShowInapp(m_nCategory, Txt_InAppCTitle[m_nIdx].text);
        else if (3 == m_nCategory)
            IBC_Controller.ShowInapp(m_nCategory, Txt_InAppDTitle[m_nIdx].text);
        else if (4 == m_nCategory)
            IBC_Controller.ShowInapp(m_nCategory, Txt_InAppETitle[m_nIdx].text);
    }

    /// <summary>
    /// Buys the item chosen by m_nCategory and m_nIdx, or reports that it is already owned.
    /// </summary>
    public void BuyProduct()
    {
        if (0 == m_nCategory)
        {
            // An owned A item goes to IC_Controller.InappPurchased instead of the store, so a
            // non-consumable is not bought twice.
            if (true != GetPurchased(m_nCategory, m_nIdx))
                BuyProductID(m_vInAppAProductId[m_nIdx]);
            else
                IC_Controller.InappPurchased();
        }
        else if (1 == m_nCategory)
        {
            // Same check for B, with the B id at the stored index.
            if (true != GetPurchased(m_nCategory, m_nIdx))
                BuyProductID(m_vInAppBProductId[m_nIdx]);
            else
                IC_Controller.InappPurchased();
        }
        else if (2 == m_nCategory)
        {
            // Same check for C.
            if (true != GetPurchased(m_nCategory, m_nIdx))
                BuyProductID(m_vInAppCProductId[m_nIdx]);
            else
                IC_Controller.InappPurchased();
        }
        else if (3 == m_nCategory)
        {
            // Same check for D.
            if (true != GetPurchased(m_nCategory, m_nIdx))
                BuyProductID(m_vInAppDProductId[m_nIdx]);
            else
                IC_Controller.InappPurchased();
        }
        else if (4 == m_nCategory)
        {
            // Same check for E; E index 0 buys the ad-removal item.
            if (true != GetPurchased(m_nCategory, m_nIdx))
                BuyProductID(m_vInAppEProductId[m_nIdx]);
            else
                IC_Controller.InappPurchased();
        }
    }

    /// <summary>
    /// Click restore button.
    /// </summary>
    public void OnclickAppleRestoreProduct()
    {
        // The click sound plays even when the store is not ready.
        SC_Sounds.PlayClick();

        // Without a controller and extension provider there is nothing to restore, so the call
        // ends here.
        if (false == IsInitialized())
            return;

        // Only iPhone and macOS players restore; on other platforms the button does nothing beyond
        // the sound.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
        {
            // The Apple extension comes from the provider saved in OnInitialized.
            IAppleExtensions apple = m_storeExtensionProvider.GetExtension<IAppleExtensions>();
            // Restored transactions come back through ProcessPurchase, which marks each one owned;
            // OnRestore ignores the success flag.
            apple.RestoreTransactions( OnRestore );
            // Refreshes the labels at once with the flags as they stand; items restored later
            // update their own label in SetInApp.
            UpdatePurchase();
        }
    }

    /// <summary>
    /// Initialize purchase's components.
    /// </summary>
    public void InitializePurchasing()
    {
        // A second call after successful initialization does nothing, so the products are
        // registered only once.
        if (IsInitialized())
            return;

        // Uses the standard purchasing module, which chooses the store for the current platform.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // Every id of every category is registered as NonConsumable; ids never added here cannot
        // be found by products.WithID.
        for (ObscuredInt nCount = 0; m_nInAppACount > nCount; ++nCount)
            builder.AddProduct(m_vInAppAProductId[nCount], ProductType.NonConsumable);

        for (ObscuredInt nCount = 0; m_nInAppBCount > nCount; ++nCount)
            builder.AddProduct(m_vInAppBProductId[nCount], ProductType.NonConsumable);

        for (ObscuredInt nCount = 0; m_nInAppCCount > nCount; ++nCount)
            builder.AddProduct(m_vInAppCProductId[nCount], ProductType.NonConsumable);
        
        for (ObscuredInt nCount = 0; m_nInAppDCount > nCount; ++nCount)
            builder.AddProduct(m_vInAppDProductId[nCount], ProductType.NonConsumable);

        for (ObscuredInt nCount = 0; m_nInAppECount > nCount; ++nCount)
            builder.AddProduct(m_vInAppEProductId[nCount], ProductType.NonConsumable);

        // Starts asynchronous initialization; the result arrives in OnInitialized or
        // OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Called when IAP initialization failed.
    /// </summary>
    /// <param name="error">Error.</param>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    /// <summary>
    /// Called when purchase failed.
    /// </summary>
    /// <param name="product">Product.</param>
    /// <param name="reason">Reason.</param>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        // Passes the failure reason as its enum name to the info controller; the product argument
        // is not used.
        IC_Controller.FailBuyInapp(reason.ToString());
    }

    /// <summary>
    /// Purchase process
    /// </summary>
    /// <returns>The purchase process.</returns>
    /// <param name="e">E.</param>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        // The receipt counts as valid unless the validator throws IAPSecurityException below.
        bool bIsValidated = true;

        // Checks Google Play and Apple receipts against the tangle data and the app's bundle
        // identifier.
        var validator = new CrossPlatformValidator(
            GooglePlayTangle.Data(),
            AppleTangle.Data(),
            Application.identifier
            );

        try
        {
            // Validate throws IAPSecurityException for a receipt it rejects, so reaching the next
            // line marks it valid; the returned receipts are not inspected.
            var result = validator.Validate(e.purchasedProduct.receipt);
        }
        catch (IAPSecurityException)
        {
            // A rejected receipt leaves the item unowned.
            bIsValidated = false;
        }

        // Only a valid receipt grants the item, parsing its category and index from the product
        // id.
        if (true == bIsValidated)
        {
            SetInApps(e.purchasedProduct.definition.id.ToString());
        }
        // Complete tells Unity IAP the transaction is finished, so it is not delivered again, even
        // when validation failed.
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// Updates the purchase.
    /// </summary>
    public void UpdatePurchase()
    {
        // Needs m_storeController, so it is called only from OnInitialized and after the
        // IsInitialized check in the restore handler.
        for (ObscuredInt nCount = 0; m_nInAppACount > nCount; ++nCount)
        {
            // Unowned items show the store's localized price for their id; owned items show
            // m_strPurchased.
            if (true != GetPurchased(0, nCount))
                Txt_InAppAPrice[nCount].text = m_storeController.products.WithID(m_vInAppAProductId[nCount]).metadata.localizedPriceString;
            else
                Txt_InAppAPrice[nCount].text = m_strPurchased;
        }
        // Same update for B prices.
        for (ObscuredInt nCount = 0; m_nInAppBCount > nCount; ++nCount)
        {
            if (true != GetPurchased(1, nCount))
                Txt_InAppBPrice[nCount].text = m_storeController.products.WithID(m_vInAppBProductId[nCount]).metadata.localizedPriceString;
            else
                Txt_InAppBPrice[nCount].text = m_strPurchased;
        }
        // Same update for C prices.
        for (ObscuredInt nCount = 0; m_nInAppCCount > nCount; ++nCount)
        {
            if (true != GetPurchased(2, nCount))
                Txt_InAppCPrice[nCount].text = m_storeController.products.WithID(m_vInAppCProductId[nCount]).metadata.localizedPriceString;
            else
                Txt_InAppCPrice[nCount].text = m_strPurchased;
        }
        // Same update for D prices.
        for (ObscuredInt nCount = 0; m_nInAppDCount > nCount; ++nCount)
        {
            if (true != GetPurchased(3, nCount))
                Txt_InAppDPrice[nCount].text = m_storeController.products.WithID(m_vInAppDProductId[nCount]).metadata.localizedPriceString;
            else
                Txt_InAppDPrice[nCount].text = m_strPurchased;
        }
        // Same update for E prices, including the ad-removal item at index 0.
        for (ObscuredInt nCount = 0; m_nInAppECount > nCount; ++nCount)
        {
            if (true != GetPurchased(4, nCount))
                Txt_InAppEPrice[nCount].text = m_storeController.products.WithID(m_vInAppEProductId[nCount]).metadata.localizedPriceString;
            else
                Txt_InAppEPrice[nCount].text = m_strPurchased;
        }
    }
    
    /// <summary>
    /// Called when IAP initialization succeeded.
    /// </summary>
    /// <param name="controller">Controller.</param>
    /// <param name="extensions">Extensions.</param>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Saving both references makes IsInitialized true, which allows buying and restoring.
        m_storeController = controller;
        m_storeExtensionProvider = extensions;

        // Prices can be shown now that the product metadata is loaded.
        UpdatePurchase();
    }

    /// <summary>
    /// Buy product method.
    /// </summary>
    /// <param name="productId">Product identifier.</param>
    public void BuyProductID(string productId)
    {
        // Any exception thrown while starting the purchase is caught and ignored, so the caller
        // gets no error.
        try
        {
            // Before initialization the call does nothing and no purchase callback follows.
            if (IsInitialized())
            {
                // Looks up the product by the id registered in InitializePurchasing.
                Product product = m_storeController.products.WithID(productId);

                // An unknown or unavailable product also ends silently, with no call to
                // OnPurchaseFailed.
                if (product != null && product.availableToPurchase)
                {
                    // The outcome arrives later in ProcessPurchase or OnPurchaseFailed.
                    m_storeController.InitiatePurchase(product);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Initialized or not.
    /// </summary>
    /// <returns><c>true</c>, if initialized was ised, <c>false</c> otherwise.</returns>
    private bool IsInitialized()
    {
        // Both references are set together in OnInitialized, so either one being null means the
        // store is not ready.
        return m_storeController != null && m_storeExtensionProvider != null;
    }

    /// <summary>
    /// Sets the in apps.
    /// </summary>
    /// <param name="productID">Product I.</param>
    void SetInApps(string productID)
    {
        // Both values default to 0, and those defaults are used when parsing fails.
        int nIdx = 0,
            nCategory = 0;

        string strChk = productID;
        // Strips the prefix so the letter and index remain; for example, an id ending b10 leaves
        // b10.
        strChk = strChk.Replace(@"syveria.pastel.", string.Empty);
        // The text after the letter becomes the index: b10 gives 10 and e0 gives 0; unparsable
        // text leaves nIdx at 0.
        int.TryParse(strChk.Substring(1, strChk.Length - 1), out nIdx);
        // The first letter picks the category, a to e giving 0 to 4; any other letter leaves
        // category 0.
        if (strChk.Substring(0, 1) == "a")
        {
            nCategory = 0;
        }
        else if (strChk.Substring(0, 1) == "b")
        {
            nCategory = 1;
        }
        else if (strChk.Substring(0, 1) == "c")
        {
            nCategory = 2;
        }
        else if (strChk.Substring(0, 1) == "d")
        {
            nCategory = 3;
        }
        else if (strChk.Substring(0, 1) == "e")
        {
            nCategory = 4;
        }

        // For example, e0 calls SetInApp(4, 0), which takes the ad-removal branch.
        SetInApp(nCategory, nIdx);
    }

    /// <summary>
    /// Sets the in app.
    /// </summary>
    /// <param name="nCategory">N category.</param>
    /// <param name="nIdx">N index.</param>
    public void SetInApp(ObscuredInt nCategory, ObscuredInt nIdx)
    {
        // Becomes the prefs key prefix for the category; it stays empty for a category outside 0
        // to 4.
        string strFileName = string.Empty;

        // Sets the in-memory owned flag for the category and index before the flag is saved.
        switch (nCategory)
        {
            case 0:
                strFileName = "InAppA";
                 // An index beyond the flag array throws here before anything is saved.
                 m_vbPurchasedInAppA[nIdx] = true;
                break;
            case 1:
                strFileName = "InAppB";
                 m_vbPurchasedInAppB[nIdx] = true;
                break;
            case 2:
                strFileName = "InAppC";
                 m_vbPurchasedInAppC[nIdx] = true;
                break;
            case 3:
                strFileName = "InAppD";
                 m_vbPurchasedInAppD[nIdx] = true;
                break;
            case 4:
                strFileName = "InAppE";
                 m_vbPurchasedInAppE[nIdx] = true;
                break;
        }

        // The key matches what Awake reads; for example, category 2 with index 3 writes InAppC3.
        ObscuredPrefs.SetBool(strFileName + nIdx, true);
        // Writes the prefs to storage now, so the purchase survives an abrupt exit.
        ObscuredPrefs.Save();

        // Buying E index 0 turns on no-ads in the singleton and tells the game controller, but
        // only when no-ads is still off.
        if (nCategory.Equals(4) && nIdx.Equals(0) && false == _Singleton.GetNoAds())
        {
            _Singleton.SetNoAds(true);
            GC_Controller.NoAds();
        }
        else
        {
            // Shows the item's scene objects; reached by E index 0 as well when no-ads is already
            // on, where SetInAppImage has no branch and changes nothing.
            SetInAppImage(nCategory, nIdx, true);
        }
        
        // The price label of the item switches to the purchased text right after the purchase.
        if (0 == nCategory)
            Txt_InAppAPrice[nIdx].text = m_strPurchased;
        else if (1 == nCategory)
            Txt_InAppBPrice[nIdx].text = m_strPurchased;
        else if (2 == nCategory)
            Txt_InAppCPrice[nIdx].text = m_strPurchased;
        else if (3 == nCategory)
            Txt_InAppDPrice[nIdx].text = m_strPurchased;
        else if (4 == nCategory)
            Txt_InAppEPrice[nIdx].text = m_strPurchased;
    }

    /// <summary>
    /// Sets the in app image.
    /// </summary>
    /// <param name="nCategory">N category.</param>
    /// <param name="nIdx">N index.</param>
    /// <param name="bIsPurchased">If set to <c>true</c> b is purchased.</param>
    void SetInAppImage(ObscuredInt nCategory, ObscuredInt nIdx, ObscuredBool bIsPurchased)
    {
        // Shows or hides the scene objects of one item; each item has its own array, and every
        // object in it is set the same way.
        switch (nCategory)
        {
            case 0:
                // Category A uses arrays GO_InAppA0 to GO_InAppA6; an index above 6 matches no
                // branch and changes nothing.
                if (nIdx.Equals(0))
                {
                    for (int nCount = 0; nCount < GO_InAppA0.Length; ++nCount)
                    {
                        GO_InAppA0[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(1))
                {
                    for (int nCount = 0; nCount < GO_InAppA1.Length; ++nCount)
                    {
                        GO_InAppA1[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(2))
                {
                    for (int nCount = 0; nCount < GO_InAppA2.Length; ++nCount)
                    {
                        GO_InAppA2[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(3))
                {
                    for (int nCount = 0; nCount < GO_InAppA3.Length; ++nCount)
                    {
                        GO_InAppA3[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(4))
                {
                    for (int nCount = 0; nCount < GO_InAppA4.Length; ++nCount)
                    {
                        GO_InAppA4[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(5))
                {
                    for (int nCount = 0; nCount < GO_InAppA5.Length; ++nCount)
                    {
                        GO_InAppA5[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(6))
                {
                    for (int nCount = 0; nCount < GO_InAppA6.Length; ++nCount)
                    {
                        GO_InAppA6[nCount].SetActive(bIsPurchased);
                    }
                }
                break;
            case 1:
                // Category B uses arrays GO_InAppB0 to GO_InAppB10.
                if (nIdx.Equals(0))
                {
                    for (int nCount = 0; nCount < GO_InAppB0.Length; ++nCount)
                    {
                        GO_InAppB0[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(1))
                {
                    for (int nCount = 0; nCount < GO_InAppB1.Length; ++nCount)
                    {
                        GO_InAppB1[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(2))
                {
                    for (int nCount = 0; nCount < GO_InAppB2.Length; ++nCount)
                    {
                        GO_InAppB2[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(3))
                {
                    for (int nCount = 0; nCount < GO_InAppB3.Length; ++nCount)
                    {
                        GO_InAppB3[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(4))
                {
                    for (int nCount = 0; nCount < GO_InAppB4.Length; ++nCount)
                    {
                        GO_InAppB4[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(5))
                {
                    for (int nCount = 0; nCount < GO_InAppB5.Length; ++nCount)
                    {
                        GO_InAppB5[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(6))
                {
                    for (int nCount = 0; nCount < GO_InAppB6.Length; ++nCount)
                    {
                        GO_InAppB6[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(7))
                {
                    for (int nCount = 0; nCount < GO_InAppB7.Length; ++nCount)
                    {
                        GO_InAppB7[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(8))
                {
                    for (int nCount = 0; nCount < GO_InAppB8.Length; ++nCount)
                    {
                        GO_InAppB8[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(9))
                {
                    for (int nCount = 0; nCount < GO_InAppB9.Length; ++nCount)
                    {
                        GO_InAppB9[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(10))
                {
                    for (int nCount = 0; nCount < GO_InAppB10.Length; ++nCount)
                    {
                        GO_InAppB10[nCount].SetActive(bIsPurchased);
                    }
                }
                break;
            case 2:
                // Category C uses arrays GO_InAppC0 to GO_InAppC7.
                if (nIdx.Equals(0))
                {
                    for (int nCount = 0; nCount < GO_InAppC0.Length; ++nCount)
                    {
                        GO_InAppC0[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(1))
                {
                    for (int nCount = 0; nCount < GO_InAppC1.Length; ++nCount)
                    {
                        GO_InAppC1[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(2))
                {
                    for (int nCount = 0; nCount < GO_InAppC2.Length; ++nCount)
                    {
                        GO_InAppC2[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(3))
                {
                    for (int nCount = 0; nCount < GO_InAppC3.Length; ++nCount)
                    {
                        GO_InAppC3[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(4))
                {
                    for (int nCount = 0; nCount < GO_InAppC4.Length; ++nCount)
                    {
                        GO_InAppC4[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(5))
                {
                    for (int nCount = 0; nCount < GO_InAppC5.Length; ++nCount)
                    {
                        GO_InAppC5[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(6))
                {
                    for (int nCount = 0; nCount < GO_InAppC6.Length; ++nCount)
                    {
                        GO_InAppC6[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(7))
                {
                    for (int nCount = 0; nCount < GO_InAppC7.Length; ++nCount)
                    {
                        GO_InAppC7[nCount].SetActive(bIsPurchased);
                    }
                }
                break;
            case 3:
                // Category D uses arrays GO_InAppD0 to GO_InAppD6.
                if (nIdx.Equals(0))
                {
                    for (int nCount = 0; nCount < GO_InAppD0.Length; ++nCount)
                    {
                        GO_InAppD0[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(1))
                {
                    for (int nCount = 0; nCount < GO_InAppD1.Length; ++nCount)
                    {
                        GO_InAppD1[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(2))
                {
                    for (int nCount = 0; nCount < GO_InAppD2.Length; ++nCount)
                    {
                        GO_InAppD2[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(3))
                {
                    for (int nCount = 0; nCount < GO_InAppD3.Length; ++nCount)
                    {
                        GO_InAppD3[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(4))
                {
                    for (int nCount = 0; nCount < GO_InAppD4.Length; ++nCount)
                    {
                        GO_InAppD4[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(5))
                {
                    for (int nCount = 0; nCount < GO_InAppD5.Length; ++nCount)
                    {
                        GO_InAppD5[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(6))
                {
                    for (int nCount = 0; nCount < GO_InAppD6.Length; ++nCount)
                    {
                        GO_InAppD6[nCount].SetActive(bIsPurchased);
                    }
                }
                break;
            case 4:
                // Category E starts at index 1, so the ad-removal item at index 0 has no scene
                // objects to toggle.
                if (nIdx.Equals(1))
                {
                    for (int nCount = 0; nCount < GO_InAppE1.Length; ++nCount)
                    {
                        GO_InAppE1[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(2))
                {
                    for (int nCount = 0; nCount < GO_InAppE2.Length; ++nCount)
                    {
                        GO_InAppE2[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(3))
                {
                    for (int nCount = 0; nCount < GO_InAppE3.Length; ++nCount)
                    {
                        GO_InAppE3[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(4))
                {
                    for (int nCount = 0; nCount < GO_InAppE4.Length; ++nCount)
                    {
                        GO_InAppE4[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(5))
                {
                    for (int nCount = 0; nCount < GO_InAppE5.Length; ++nCount)
                    {
                        GO_InAppE5[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(6))
                {
                    for (int nCount = 0; nCount < GO_InAppE6.Length; ++nCount)
                    {
                        GO_InAppE6[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(7))
                {
                    for (int nCount = 0; nCount < GO_InAppE7.Length; ++nCount)
                    {
                        GO_InAppE7[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(8))
                {
                    for (int nCount = 0; nCount < GO_InAppE8.Length; ++nCount)
                    {
                        GO_InAppE8[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(9))
                {
                    for (int nCount = 0; nCount < GO_InAppE9.Length; ++nCount)
                    {
                        GO_InAppE9[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(10))
                {
                    for (int nCount = 0; nCount < GO_InAppE10.Length; ++nCount)
                    {
                        GO_InAppE10[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(11))
                {
                    for (int nCount = 0; nCount < GO_InAppE11.Length; ++nCount)
                    {
                        GO_InAppE11[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(12))
                {
                    for (int nCount = 0; nCount < GO_InAppE12.Length; ++nCount)
                    {
                        GO_InAppE12[nCount].SetActive(bIsPurchased);
                    }
                }
                else if (nIdx.Equals(13))
                {
                    for (int nCount = 0; nCount < GO_InAppE13.Length; ++nCount)
                    {
                        GO_InAppE13[nCount].SetActive(bIsPurchased);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Gets the purchased.
    /// </summary>
    /// <returns>The purchased.</returns>
    /// <param name="nCategory">N category.</param>
    /// <param name="nIdx">N index.</param>
    private ObscuredBool GetPurchased(ObscuredInt nCategory, ObscuredInt nIdx)
    {
        // Reads the in-memory owned flag; categories 1 to 4 pick B to E, and category 0 or any
        // other value falls through to A.
        switch (nCategory)
        {
            case 1:
                return m_vbPurchasedInAppB[nIdx];
            case 2:
                return m_vbPurchasedInAppC[nIdx];
            case 3:
                return m_vbPurchasedInAppD[nIdx];
            case 4:
                return m_vbPurchasedInAppE[nIdx];
        }
        // An index beyond the array of the chosen category throws IndexOutOfRangeException.
        return m_vbPurchasedInAppA[nIdx];
    }

    /// <summary>
    /// Receives the Apple restore result, which is not used; restored items arrive through
    /// ProcessPurchase.
    /// </summary>
    static void OnRestore( bool bSucceed )
    {
    }
    
    /// <summary>
    /// Writes titles and labels in the singleton's language, then marks owned items with the
    /// purchased text.
    /// </summary>
    void DecoratingText()
    {
        // Korean titles; the indices must match the item order of each category, since
        // OnClickInApp reads titles by the same index.
        if (_Singleton.GetLanguage() == Languages.kKor)
        {
            Txt_InAppATitle[0].text = "벚꽃";
            Txt_InAppATitle[1].text = "개나리";
            Txt_InAppATitle[2].text = "치료";
            Txt_InAppATitle[3].text = "바람";
            Txt_InAppATitle[4].text = "선녀";
            Txt_InAppATitle[5].text = "동물";
            Txt_InAppATitle[6].text = "버섯";
            Txt_InAppBTitle[0].text = "벚꽃";
            Txt_InAppBTitle[1].text = "개나리";
            Txt_InAppBTitle[2].text = "요리";
            Txt_InAppBTitle[3].text = "네모";
            Txt_InAppBTitle[4].text = "냠냠";
            Txt_InAppBTitle[5].text = "선녀";
            Txt_InAppBTitle[6].text = "토끼";
            Txt_InAppBTitle[7].text = "하트";
            Txt_InAppBTitle[8].text = "흑과백";
            Txt_InAppBTitle[9].text = "버섯";
            Txt_InAppBTitle[10].text = "곰";
            Txt_InAppCTitle[0].text = "벚꽃";
            Txt_InAppCTitle[1].text = "개나리";
            Txt_InAppCTitle[2].text = "토끼";
            Txt_InAppCTitle[3].text = "곰";
            Txt_InAppCTitle[4].text = "치료";
            Txt_InAppCTitle[5].text = "바람";
            Txt_InAppCTitle[6].text = "선녀";
            Txt_InAppCTitle[7].text = "흑과백";
            Txt_InAppDTitle[0].text = "벚꽃";
            Txt_InAppDTitle[1].text = "개나리";
            Txt_InAppDTitle[2].text = "동물";
            Txt_InAppDTitle[3].text = "토끼";
            Txt_InAppDTitle[4].text = "뿔";
            Txt_InAppDTitle[5].text = "흑과백";
            Txt_InAppDTitle[6].text = "버섯";
            // E title 0 is the ad-removal item, matching the E index 0 branch in SetInApp.
            Txt_InAppETitle[0].text = "광고제거";
            Txt_InAppETitle[1].text = "벚꽃";
            Txt_InAppETitle[2].text = "개나리";
            Txt_InAppETitle[3].text = "리본";
            Txt_InAppETitle[4].text = "토끼";
            Txt_InAppETitle[5].text = "선녀";
            Txt_InAppETitle[6].text = "빛";
            Txt_InAppETitle[7].text = "흑과백";
            Txt_InAppETitle[8].text = "바다 1";
            Txt_InAppETitle[9].text = "바다 2";
            Txt_InAppETitle[10].text = "나비";
            Txt_InAppETitle[11].text = "유령";
            Txt_InAppETitle[12].text = "버섯";
            Txt_InAppETitle[13].text = "곰";
        }
        else if (_Singleton.GetLanguage() == Languages.kJap)
        {
            // Japanese titles in the same index order as the other languages.
            Txt_InAppATitle[0].text = "桜";
            Txt_InAppATitle[1].text = "レンギョウ";
            Txt_InAppATitle[2].text = "治療";
            Txt_InAppATitle[3].text = "ウインド";
            Txt_InAppATitle[4].text = "天女";
            Txt_InAppATitle[5].text = "動物";
            Txt_InAppATitle[6].text = "キノコ";
            Txt_InAppBTitle[0].text = "桜";
            Txt_InAppBTitle[1].text = "レンギョウ";
            Txt_InAppBTitle[2].text = "料理";
            Txt_InAppBTitle[3].text = "四角";
            Txt_InAppBTitle[4].text = "もぐもぐ";
            Txt_InAppBTitle[5].text = "天女";
            Txt_InAppBTitle[6].text = "ウサギ";
            Txt_InAppBTitle[7].text = "ハート";
            Txt_InAppBTitle[8].text = "黒と白";
            Txt_InAppBTitle[9].text = "キノコ";
            Txt_InAppBTitle[10].text = "クマ";
            Txt_InAppCTitle[0].text = "桜";
            Txt_InAppCTitle[1].text = "レンギョウ";
            Txt_InAppCTitle[2].text = "ウサギ";
            Txt_InAppCTitle[3].text = "クマ";
            Txt_InAppCTitle[4].text = "治療";
            Txt_InAppCTitle[5].text = "ウインド";
            Txt_InAppCTitle[6].text = "天女";
            Txt_InAppCTitle[7].text = "黒と白";
            Txt_InAppDTitle[0].text = "桜";
            Txt_InAppDTitle[1].text = "レンギョウ";
            Txt_InAppDTitle[2].text = "動物";
            Txt_InAppDTitle[3].text = "ウサギ";
            Txt_InAppDTitle[4].text = "角";
            Txt_InAppDTitle[5].text = "黒と白";
            Txt_InAppDTitle[6].text = "キノコ";
            // The Japanese ad-removal title, again at E index 0.
            Txt_InAppETitle[0].text = "広告削除";
            Txt_InAppETitle[1].text = "桜";
            Txt_InAppETitle[2].text = "レンギョウ";
            Txt_InAppETitle[3].text = "リボン";
            Txt_InAppETitle[4].text = "ウサギ";
            Txt_InAppETitle[5].text = "天女";
            Txt_InAppETitle[6].text = "光";
            Txt_InAppETitle[7].text = "黒と白";
            Txt_InAppETitle[8].text = "海 1";
            Txt_InAppETitle[9].text = "海 2";
            Txt_InAppETitle[10].text = "蝶";
            Txt_InAppETitle[11].text = "幽霊";
            Txt_InAppETitle[12].text = "キノコ";
            Txt_InAppETitle[13].text = "クマ";
        }
        else
        {
            // Any language other than Korean or Japanese gets the English titles.
            Txt_InAppATitle[0].text = "Cherry Blossom";
            Txt_InAppATitle[1].text = "Forsythia";
            Txt_InAppATitle[2].text = "Cure";
            Txt_InAppATitle[3].text = "Wind";
            Txt_InAppATitle[4].text = "Fairy";
            Txt_InAppATitle[5].text = "Animal";
            Txt_InAppATitle[6].text = "Mushroom";
            Txt_InAppBTitle[0].text = "Cherry Blossom";
            Txt_InAppBTitle[1].text = "Forsythia";
            Txt_InAppBTitle[2].text = "Cooking";
            Txt_InAppBTitle[3].text = "Square";
            Txt_InAppBTitle[4].text = "Yum Yum";
            Txt_InAppBTitle[5].text = "Fairy";
            Txt_InAppBTitle[6].text = "Rabbit";
            Txt_InAppBTitle[7].text = "Heart";
            Txt_InAppBTitle[8].text = "Black and White";
            Txt_InAppBTitle[9].text = "Mushroom";
            Txt_InAppBTitle[10].text = "Bear";
            Txt_InAppCTitle[0].text = "Cherry Blossom";
            Txt_InAppCTitle[1].text = "Forsythia";
            Txt_InAppCTitle[2].text = "Rabbit";
            Txt_InAppCTitle[3].text = "Bear";
            Txt_InAppCTitle[4].text = "Cure";
            Txt_InAppCTitle[5].text = "Wind";
            Txt_InAppCTitle[6].text = "Fairy";
            Txt_InAppCTitle[7].text = "Black and White";
            Txt_InAppDTitle[0].text = "Cherry Blossom";
            Txt_InAppDTitle[1].text = "Forsythia";
            Txt_InAppDTitle[2].text = "Animal";
            Txt_InAppDTitle[3].text = "Rabbit";
            Txt_InAppDTitle[4].text = "Horn";
            Txt_InAppDTitle[5].text = "Black and White";
            Txt_InAppDTitle[6].text = "Mushroom";
            // The English ad-removal title at E index 0.
            Txt_InAppETitle[0].text = "No Ads";
            Txt_InAppETitle[1].text = "Cherry Blossom";
            Txt_InAppETitle[2].text = "Forsythia";
            Txt_InAppETitle[3].text = "Ribbon";
            Txt_InAppETitle[4].text = "Rabbit";
            Txt_InAppETitle[5].text = "Fairy";
            Txt_InAppETitle[6].text = "Light";
            Txt_InAppETitle[7].text = "Black and White";
            Txt_InAppETitle[8].text = "Sea 1";
            Txt_InAppETitle[9].text = "Sea 2";
            Txt_InAppETitle[10].text = "Butterfly";
            Txt_InAppETitle[11].text = "Ghost";
            Txt_InAppETitle[12].text = "Mushroom";
            Txt_InAppETitle[13].text = "Bear";
        }

        // m_strPurchased is set here before the loops below use it.
        if (_Singleton.GetLanguage() == Languages.kKor)
        {
            m_strPurchased = "구매완료";
            Txt_Restore.text = "구매내역 복구";
        }
        else if (_Singleton.GetLanguage() == Languages.kJap)
        {
            m_strPurchased = "購入完了";
            Txt_Restore.text = "購入履歴の回復";
        }
        else
        {
            m_strPurchased = "Purchased";
            Txt_Restore.text = "Restore Purchase";
        }

        // Only owned items get their label replaced; unowned items keep the price written by
        // UpdatePurchase.
        for (int nCount = 0; nCount < m_nInAppACount; ++nCount)
        {
            if (true == GetPurchased(0, nCount))
                Txt_InAppAPrice[nCount].text = m_strPurchased;
        }

        // Marks owned B items.
        for (int nCount = 0; nCount < m_nInAppBCount; ++nCount)
        {
            if (true == GetPurchased(1, nCount))
                Txt_InAppBPrice[nCount].text = m_strPurchased;
        }

        // Marks owned C items.
        for (int nCount = 0; nCount < m_nInAppCCount; ++nCount)
        {
            if (true == GetPurchased(2, nCount))
                Txt_InAppCPrice[nCount].text = m_strPurchased;
        }

        // Marks owned D items.
        for (int nCount = 0; nCount < m_nInAppDCount; ++nCount)
        {
            if (true == GetPurchased(3, nCount))
                Txt_InAppDPrice[nCount].text = m_strPurchased;
        }

        // Marks owned E items, including the ad-removal item at index 0.
        for (int nCount = 0; nCount < m_nInAppECount; ++nCount)
        {
            if (true == GetPurchased(4, nCount))
                Txt_InAppEPrice[nCount].text = m_strPurchased;
        }
    }
    
    /// <summary>
    /// Clears the references this component holds to the singleton, controllers and scene objects
    /// when it is destroyed.
    /// </summary>
    void OnDestroy()
    {
        _Singleton = null;
        SC_Sounds = null;
        GO_Panel = null;
        GO_Window = null;
        GO_Okay = null;
        GO_Restore = null;
        Txt_Restore = null;
        GO_Accept = null;
        GC_Controller = null;
        IC_Controller = null;
        IBC_Controller = null;
        // Loops are bounded by the counts from Awake, so they run no iterations when Awake left
        // early.
        for (int nCount = 0; nCount < m_nInAppACount; ++nCount)
        {
            Txt_InAppATitle[nCount] = null;
            Txt_InAppAPrice[nCount] = null;
        }

        for (int nCount = 0; nCount < m_nInAppBCount; ++nCount)
        {
            Txt_InAppBTitle[nCount] = null;
            Txt_InAppBPrice[nCount] = null;
        }

        for (int nCount = 0; nCount < m_nInAppCCount; ++nCount)
        {
            Txt_InAppCTitle[nCount] = null;
            Txt_InAppCPrice[nCount] = null;
        }

        for (int nCount = 0; nCount < m_nInAppDCount; ++nCount)
        {
            Txt_InAppDTitle[nCount] = null;
            Txt_InAppDPrice[nCount] = null;
        }

        for (int nCount = 0; nCount < m_nInAppECount; ++nCount)
        {
            Txt_InAppETitle[nCount] = null;
            Txt_InAppEPrice[nCount] = null;
        }

        // Clears a fixed five entries, one per category.
        for (int nCount = 0; nCount < 5; ++nCount)
        {
            Img_Category[nCount] = null;
            GO_Contents[nCount] = null;
        }
        SR_Contents = null;
        // Each item array is cleared by its own length.
        for (int nCount = 0; nCount < GO_InAppA0.Length; ++nCount)
        {
            GO_InAppA0[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppA1.Length; ++nCount)
        {
            GO_InAppA1[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppA2.Length; ++nCount)
        {
            GO_InAppA2[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppA3.Length; ++nCount)
        {
            GO_InAppA3[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppA4.Length; ++nCount)
        {
            GO_InAppA4[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppA5.Length; ++nCount)
        {
            GO_InAppA5[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppA6.Length; ++nCount)
        {
            GO_InAppA6[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB0.Length; ++nCount)
        {
            GO_InAppB0[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB1.Length; ++nCount)
        {
            GO_InAppB1[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB2.Length; ++nCount)
        {
            GO_InAppB2[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB3.Length; ++nCount)
        {
            GO_InAppB3[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB4.Length; ++nCount)
        {
            GO_InAppB4[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB5.Length; ++nCount)
        {
            GO_InAppB5[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB6.Length; ++nCount)
        {
            GO_InAppB6[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB7.Length; ++nCount)
        {
            GO_InAppB7[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB8.Length; ++nCount)
        {
            GO_InAppB8[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB9.Length; ++nCount)
        {
            GO_InAppB9[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppB10.Length; ++nCount)
        {
            GO_InAppB10[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppC0.Length; ++nCount)
        {
            GO_InAppC0[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppC1.Length; ++nCount)
        {
            GO_InAppC1[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppC2.Length; ++nCount)
        {
            GO_InAppC2[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppC3.Length; ++nCount)
        {
            GO_InAppC3[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppC4.Length; ++nCount)
        {
            GO_InAppC4[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppC5.Length; ++nCount)
        {
            GO_InAppC5[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppC6.Length; ++nCount)
        {
            GO_InAppC6[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppC7.Length; ++nCount)
        {
            GO_InAppC7[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppD0.Length; ++nCount)
        {
            GO_InAppD0[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppD1.Length; ++nCount)
        {
            GO_InAppD1[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppD2.Length; ++nCount)
        {
            GO_InAppD2[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppD3.Length; ++nCount)
        {
            GO_InAppD3[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppD4.Length; ++nCount)
        {
            GO_InAppD4[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppD5.Length; ++nCount)
        {
            GO_InAppD5[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppD6.Length; ++nCount)
        {
            GO_InAppD6[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE1.Length; ++nCount)
        {
            GO_InAppE1[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE2.Length; ++nCount)
        {
            GO_InAppE2[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE3.Length; ++nCount)
        {
            GO_InAppE3[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE4.Length; ++nCount)
        {
            GO_InAppE4[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE5.Length; ++nCount)
        {
            GO_InAppE5[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE6.Length; ++nCount)
        {
            GO_InAppE6[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE7.Length; ++nCount)
        {
            GO_InAppE7[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE8.Length; ++nCount)
        {
            GO_InAppE8[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE9.Length; ++nCount)
        {
            GO_InAppE9[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE10.Length; ++nCount)
        {
            GO_InAppE10[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE11.Length; ++nCount)
        {
            GO_InAppE11[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE12.Length; ++nCount)
        {
            GO_InAppE12[nCount] = null;
        }
        for (int nCount = 0; nCount < GO_InAppE13.Length; ++nCount)
        {
            GO_InAppE13[nCount] = null;
        }
    }
}
