/*
 * Drives the game scene's shop, buy popup and ad banner through a host session, and checks what is
 * shown, saved and printed. Each test opens a Session, walks it from the intro into the game, then
 * sends taps, waits and keys, and reads the scene back through Find, Shown and The. Buy chains the
 * shop's taps for category index 0 to 4, which stand for letters A to E. Packs bought through the
 * store are checked through ObscuredPrefs keys named "InApp" plus the upper-case letter and index,
 * and through the matching "Item" objects.
 */
using System;
using System.Reflection;
using System.Text.Json;
using CodeStage.AntiCheat.ObscuredTypes;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static Program.Tests.Session;

namespace Program.Tests
{
    /// <summary>The shop and the ad banner in the game scene, driven from the host.</summary>
    public class ShopTests
    {
        /// <summary>From the menu through Play into the game, the first game's tutorial closed.</summary>
        static Session InGame(Session s) => s.ToMenu().ToGame();

        /// <summary>A new app on data that already holds these owned packs (pref keys).</summary>
        static Session Owning(params string[] keys)
        {
            var s = new Session();
            // The pack keys are written while the first host is running on the session's data
            // folder.
            foreach (var key in keys) ObscuredPrefs.SetBool(key, true);
            // Restart builds a new host on the same data, so the game scene is entered with the
            // packs already owned.
            s.Restart();
            return InGame(s);
        }

        /// <summary>Opens the shop on a category, taps a pack and answers the buy popup; returns what was printed.</summary>
        static string Buy(Session s, int category, int pack, string answer = "OnClickBuyInapp") =>
            s.Run("tap GameController.OnClickInApp", "wait 0.5", "tap InAppController.OnClickCategory " + category,
                  "tap InAppController.OnClickInApp " + pack, "wait 0.5", "tap InAppBuyController." + answer, "wait 0.6");

        /// <summary>
        /// Find returns null for an unknown name, so these helpers throw rather than return a
        /// default when an object is missing.
        /// </summary>
        static string Text(string name) => Find(name).GetComponent<Text>().text;
        static string Part(string pack, string part) => Find(pack).transform.Find(part).GetComponent<Text>().text;
        static float Y(string name) => Find(name).transform.localPosition.y;
        /// <summary>
        /// Returns null when the image has no sprite, so a tab without art fails the comparison
        /// instead of throwing.
        /// </summary>
        static string Sprite(string name) => Find(name).GetComponent<Image>().sprite?.name;
        /// <summary>The store's id of a pack (its category letter and index, e.g. "d4"), as the shop builds it.</summary>
        static string ProductId(string pack) => ((string[])typeof(InAppController).GetField("m_vInApp" + char.ToUpper(pack[0]) + "ProductId",
            BindingFlags.NonPublic | BindingFlags.Instance).GetValue(The<InAppController>()))[int.Parse(pack.Substring(1))];

        // --- the jobs ---

        [Fact]
        public void TheShopOpensFromTheGameOrSaysThereIsNoNetworkSwitchesTabsAndClosesByButtonOrEscape()
        {
            using var s = InGame(new Session());
            // The variable is process-wide, and the finally clears it right after the tap; the
            // assembly turns off test parallelization, so no other test can see it set.
            Environment.SetEnvironmentVariable("PROGRAM_OFFLINE", "1");
            try { s.Run("tap GameController.OnClickInApp", "wait 0.5"); }
            finally { Environment.SetEnvironmentVariable("PROGRAM_OFFLINE", null); }
            Assert.Equal("Internet is not connected.", Text("Txt_Info"));
            Assert.False(Shown("WindowInApp"));
            s.Run("tap InfoController.OnClickClose", "wait 0.6");

            s.Run("tap GameController.OnClickInApp", "wait 0.5");
            Assert.True(Shown("WindowInApp") && Shown("InAppPanel"));
            // A time scale of 0 means the game is paused while the shop is open.
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(("Cherry Blossom", UnityPurchasing.Price), (Part("InAppA0", "Title"), Part("InAppA0", "Price")));
            Assert.True(Shown("GO_Okay") && !Shown("GO_Restore"));
            // Category 4 is the fifth tab, E.
            s.Run("tap InAppController.OnClickCategory 4");
            Assert.True(Shown("ContentsE") && !Shown("ContentsA"));
            Assert.Equal(("UI_61", "UI_62"), (Sprite("TabA"), Sprite("TabE")));
            Assert.Equal("No Ads", Part("InAppE0", "Title"));
            s.Run("tap InAppController.OnClickClose", "wait 0.6");
            Assert.False(Shown("WindowInApp") || Shown("InAppPanel"));
            Assert.Equal(1f, Time.timeScale);

            // Escape closes the shop on its own and resumes time, like the close button.
            s.Run("tap GameController.OnClickInApp", "wait 0.5", "key Escape", "wait 0.6");
            Assert.False(Shown("WindowInApp"));
            Assert.Equal(1f, Time.timeScale);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void APackOpensTheBuyPopupBuyMeetsTheDeclinedPaymentAndCancelBuysNothing()
        {
            using var s = InGame(new Session());
            // Answering with OnClickClose backs out of the popup, so no Store line is printed.
            // Category 3 with pack 4 is pack D4.
            Assert.DoesNotContain("Store", Buy(s, 3, 4, "OnClickClose"));
            Assert.False(Shown("WindowInAppBuy") || Shown("WindowInfo"));
            // The popup's text is still readable after it closes, and it names the tapped pack.
            Assert.Equal("Horn : Accessory\n\nWould you like to buy?", Text("Txt_Inapp"));
            Assert.Equal(UnityPurchasing.Price, Part("InAppD4", "Price"));

            s.Run("tap InAppController.OnClickInApp 4", "wait 0.5");
            Assert.True(Shown("WindowInAppBuy") && Shown("InAppBuyPanel"));
            // Within 0.2 s of Buy nothing has reached the store output yet.
            Assert.DoesNotContain("Store", s.Run("tap InAppBuyController.OnClickBuyInapp", "wait 0.2"));
            // The declined result is printed later, by 0.6 s in total, under the product id the
            // shop holds at index 4 of its D array.
            Assert.Contains("Store: purchase " + ProductId("d4") + " failed: PaymentDeclined", s.Run("wait 0.4"));
            Assert.False(Shown("WindowInAppBuy"));
            Assert.Equal("Failed to purchase.\n\nPaymentDeclined", Text("Txt_Info"));
            Assert.False(Shown("ItemInAppD4") || ObscuredPrefs.GetBool("InAppD4", false));
            s.Run("tap InfoController.OnClickClose", "wait 0.6");
            // Closing the failure message leaves the shop open and still paused.
            Assert.True(Shown("WindowInApp") && !Shown("WindowInfo"));
            Assert.Equal(0f, Time.timeScale);
        }

        [Fact]
        public void AnOwnedPackSaysSoAndATestsOwnPurchaseShowsItsItems()
        {
            // Only B3 is owned, so its neighbour B4 must stay hidden.
            using var s = Owning("InAppB3");
            Assert.True(Shown("ItemInAppB3") && !Shown("ItemInAppB4"));
            // Buying an owned pack stops at a message and never calls the store.
            Assert.DoesNotContain("Store", Buy(s, 1, 3));
            Assert.Equal("It is already purchased item.", Text("Txt_Info"));
            Assert.Equal("Purchased", Part("InAppB3", "Price"));
            s.Run("tap InfoController.OnClickClose", "wait 0.6", "tap InAppController.OnClickClose", "wait 0.6");

            // The purchase completes while the shop is closed, and its item shows at once without
            // a restart.
            UnityPurchasing.CompletePurchaseForTest(ProductId("a2"));
            Assert.True(Shown("ItemInAppA2") && !Shown("ItemInAppA1"));
            Assert.Equal("Purchased", Part("InAppA2", "Price"));
            Assert.DoesNotContain("Store", Buy(s, 0, 2));
            Assert.Equal("It is already purchased item.", Text("Txt_Info"));
        }

        [Fact]
        public void TheBannerShowsInTheGameAndHidesInTheMenuAndInFullScreen()
        {
            // In the menu the banner exists but is hidden.
            using var s = new Session().ToMenu();
            Assert.False(BannerView.Current.Shown);
            InGame(s);
            Assert.True(BannerView.Current.Shown);
            // Full screen is reached from the game menu and hides the banner until it is
            // cancelled.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickFullScreen", "wait 1");
            Assert.False(BannerView.Current.Shown);
            s.Run("tap GameController.OnClickFullScreenCancel", "wait 1");
            Assert.True(BannerView.Current.Shown);
            // Exiting asks for confirmation through the warning popup before returning to the main
            // scene.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickExit", "wait 0.5", "tap InfoController.OnClickWarning", "wait 3");
            Assert.Equal("02.Main", s.Scene);
            Assert.False(BannerView.Current.Shown);
        }

        // --- the rules these jobs rest on ---

        [Fact]
        public void ProductIdsAndPrefKeysMatchForEveryCategoryAndTwoDigitPacksAndTheUnlockIsKept()
        {
            using var s = InGame(new Session());
            // Pack 13 checks that ProductId parses every digit after the letter, so "e13" means
            // index 13 of the E array.
            Assert.Contains("Store: purchase " + ProductId("e13") + " failed: PaymentDeclined", Buy(s, 4, 13));
            s.Run("tap InfoController.OnClickClose", "wait 0.6", "tap InAppController.OnClickClose", "wait 0.6");
            foreach (var id in new[] { "b10", "c7", "e13" }) UnityPurchasing.CompletePurchaseForTest(ProductId(id));
            // The false rows guard against near misses: B10 read as B1, E13 as E1, or C7 under
            // category A.
            foreach (var (key, owned) in new[] { ("InAppB10", true), ("InAppC7", true), ("InAppE13", true), ("InAppB1", false), ("InAppE1", false), ("InAppA7", false) })
            {
                Assert.Equal(owned, ObscuredPrefs.GetBool(key, false));
                Assert.Equal(owned, Shown("Item" + key));
            }

            // After a restart the unlocks come back from saved data alone.
            s.Restart();
            InGame(s);
            Assert.True(Shown("ItemInAppB10") && Shown("ItemInAppC7") && Shown("ItemInAppE13"));
            Assert.False(Shown("ItemInAppB1") || Shown("ItemInAppE1") || Shown("ItemInAppC0"));
            s.Run("tap GameController.OnClickInApp", "wait 0.5");
            Assert.Equal(("Purchased", UnityPurchasing.Price), (Part("InAppB10", "Price"), Part("InAppB1", "Price")));
        }

        [Fact]
        public void OnlyAReceiptTheStoreIssuedForThisAppUnlocksAPack()
        {
            using var s = InGame(new Session());
            var shop = The<InAppController>();
            var definition = new ProductDefinition(ProductId("e12"), ProductType.NonConsumable);
            string payload = JsonSerializer.Serialize(new { productId = definition.id, packageName = Application.identifier });
            // The receipt carries a matching product id and package name, but its transaction id
            // is made up for the test.
            string forged = JsonSerializer.Serialize(new { Store = "GooglePlay", TransactionID = "GPA.forged", Payload = payload });
            // The purchase is handed to ProcessPurchase directly, not through UnityPurchasing.
            shop.ProcessPurchase(new PurchaseEventArgs(new Product(definition, new ProductMetadata("$0"), forged)));
            // The pack must stay locked, and rejecting it must not log an error.
            Assert.False(Shown("ItemInAppE12") || ObscuredPrefs.GetBool("InAppE12", false));
            Assert.Empty(Engine.Errors);

            // The same pack bought through the test store path does unlock, so the earlier refusal
            // is down to the receipt.
            UnityPurchasing.CompletePurchaseForTest(ProductId("e12"));
            Assert.True(Shown("ItemInAppE12"));
        }

        [Fact]
        public void OwnedChecksReadThePacksOwnCategoryAndIndex()
        {
            // C2 and E0 are owned. A2 and B2 share C2's index, and C1 and C3 share its category.
            using var s = Owning("InAppC2", "InAppE0");
            Assert.True(Shown("ItemInAppC2"));
            Assert.False(Shown("ItemInAppA2") || Shown("ItemInAppB2") || Shown("ItemInAppC1") || Shown("ItemInAppC3"));
            foreach (var (category, pack, owned) in new[] { (2, 2, true), (4, 0, true), (0, 2, false), (1, 2, false), (2, 3, false) })
            {
                // Each row opens the given category and pack. An owned pack shows the purchased
                // message, and any other pack goes to the store and is declined.
                string printed = Buy(s, category, pack);
                Assert.Equal(!owned, printed.Contains("Store: purchase"));
                Assert.Equal(owned ? "It is already purchased item." : "Failed to purchase.\n\nPaymentDeclined", Text("Txt_Info"));
                // Closing both windows returns to the game, so the next Buy starts from the same
                // place.
                s.Run("tap InfoController.OnClickClose", "wait 0.6", "tap InAppController.OnClickClose", "wait 0.6");
            }
        }

        [Fact]
        public void NoAdsTakesTheBannerAwayMovesTheButtonsUpOnceAndIsKeptAfterFullScreenAndARestart()
        {
            using var s = InGame(new Session());
            // The button heights are read before No Ads so the shift can be measured.
            float inapp = Y("GO_ButtonInapp"), menu = Y("GO_ButtonMenu"), exit = Y("GO_ButtonExit");
            Assert.True(BannerView.Current.Shown);
            UnityPurchasing.CompletePurchaseForTest(ProductId("e0"));
            // The second completion of the same pack must not move the buttons a second time.
            UnityPurchasing.CompletePurchaseForTest(ProductId("e0"));
            Assert.False(BannerView.Current.Shown);
            // Each button rises exactly 100 once. For example, a button at -400 ends at -300, not
            // -200.
            Assert.Equal((inapp + 100, menu + 100, exit + 100), (Y("GO_ButtonInapp"), Y("GO_ButtonMenu"), Y("GO_ButtonExit")));
            Assert.Equal("Purchased", Part("InAppE0", "Price"));
            // Leaving full screen must not bring the banner back once No Ads is owned.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickFullScreen", "wait 1", "tap GameController.OnClickFullScreenCancel", "wait 1");
            Assert.False(BannerView.Current.Shown);

            s.Restart();
            s.ToMenu();
            // After a restart with No Ads owned, no banner is ever created, in the menu or in the
            // game.
            Assert.Null(BannerView.Current);
            InGame(s);
            Assert.Null(BannerView.Current);
            // The raised button position is kept across a restart.
            Assert.Equal(inapp + 100, Y("GO_ButtonInapp"));
        }

        [Fact]
        public void EscapeClosesOnlyTheTopWindowOverTheShop()
        {
            using var s = InGame(new Session());
            // Escape with the buy popup open closes only the popup and leaves the shop showing.
            s.Run("tap GameController.OnClickInApp", "wait 0.5", "tap InAppController.OnClickInApp 1", "wait 0.5", "key Escape", "wait 0.6");
            Assert.True(Shown("WindowInApp") && !Shown("WindowInAppBuy"));
            // Buying brings up the failure message over the shop, and Escape closes only that
            // message.
            s.Run("tap InAppController.OnClickInApp 1", "wait 0.5", "tap InAppBuyController.OnClickBuyInapp", "wait 1", "key Escape", "wait 0.6");
            Assert.True(Shown("WindowInApp") && !Shown("WindowInfo"));
            Assert.Equal(0f, Time.timeScale);
            // With the shop alone on top, Escape closes it and time resumes.
            s.Run("key Escape", "wait 0.6");
            Assert.False(Shown("WindowInApp"));
            Assert.Equal(1f, Time.timeScale);
        }

        [Fact]
        public void TheShopAndItsPopupsSpeakTheLanguageChosenInTheSettings()
        {
            using var s = Owning("InAppA1");
            // Language option 2 gives the Korean texts checked below.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickSetting", "wait 0.5", "tap SettingController.OnChangeLanguage 2",
                  "tap SettingController.OnClickClose", "wait 0.6");
            // A0 is not owned, so this purchase goes to the store and is declined, which leaves
            // both popups' texts to read.
            Buy(s, 0, 0);
            Assert.Equal(("벚꽃", "구매완료"), (Part("InAppA0", "Title"), Part("InAppA1", "Price")));
            Assert.Equal("벚꽃 : 얼굴\n\n상품을 구매하겠습니까?", Text("Txt_Inapp"));
            // The failure line is translated, but the store's reason stays as PaymentDeclined.
            Assert.Equal("구매 실패하였습니다.\n\nPaymentDeclined", Text("Txt_Info"));
        }
    }
}
