using System;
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
        static Session InGame(Session s)
        {
            s.ToMenu().Run("tap NoticeController.OnClickClose", "wait 1", "tap MenuController.OnClickPlay", "wait 2",
                           "tap TutorialController.OnClickClose", "wait 1");
            Assert.Equal("04.Game", s.Scene);
            return s;
        }

        /// <summary>A new app on data that already holds these owned packs (pref keys).</summary>
        static Session Owning(params string[] keys)
        {
            var s = new Session();
            foreach (var key in keys) ObscuredPrefs.SetBool(key, true);
            s.Restart();
            return InGame(s);
        }

        /// <summary>Opens the shop on a category, taps a pack and answers the buy popup; returns what was printed.</summary>
        static string Buy(Session s, int category, int pack, string answer = "OnClickBuyInapp") =>
            s.Run("tap GameController.OnClickInApp", "wait 0.5", "tap InAppController.OnClickCategory " + category,
                  "tap InAppController.OnClickInApp " + pack, "wait 0.5", "tap InAppBuyController." + answer, "wait 0.6");

        static string Text(string name) => Find(name).GetComponent<Text>().text;
        static string Part(string pack, string part) => Find(pack).transform.Find(part).GetComponent<Text>().text;
        static float Y(string name) => Find(name).transform.localPosition.y;
        static string Sprite(string name) => Find(name).GetComponent<Image>().sprite?.name;

        // --- the jobs ---

        [Fact]
        public void TheShopOpensFromTheGameOrSaysThereIsNoNetworkSwitchesTabsAndClosesByButtonOrEscape()
        {
            using var s = InGame(new Session());
            Environment.SetEnvironmentVariable("PROGRAM_OFFLINE", "1");
            try { s.Run("tap GameController.OnClickInApp", "wait 0.5"); }
            finally { Environment.SetEnvironmentVariable("PROGRAM_OFFLINE", null); }
            Assert.Equal("Internet is not connected.", Text("Txt_Info"));
            Assert.False(Shown("WindowInApp"));
            s.Run("tap InfoController.OnClickClose", "wait 0.6");

            s.Run("tap GameController.OnClickInApp", "wait 0.5");
            Assert.True(Shown("WindowInApp") && Shown("InAppPanel"));
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(("Cherry Blossom", UnityPurchasing.Price), (Part("InAppA0", "Title"), Part("InAppA0", "Price")));
            Assert.True(Shown("GO_Okay") && !Shown("GO_Restore"));
            s.Run("tap InAppController.OnClickCategory 4");
            Assert.True(Shown("ContentsE") && !Shown("ContentsA"));
            Assert.Equal(("UI_61", "UI_62"), (Sprite("TabA"), Sprite("TabE")));
            Assert.Equal("No Ads", Part("InAppE0", "Title"));
            s.Run("tap InAppController.OnClickClose", "wait 0.6");
            Assert.False(Shown("WindowInApp") || Shown("InAppPanel"));
            Assert.Equal(1f, Time.timeScale);

            s.Run("tap GameController.OnClickInApp", "wait 0.5", "key Escape", "wait 0.6");
            Assert.False(Shown("WindowInApp"));
            Assert.Equal(1f, Time.timeScale);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void APackOpensTheBuyPopupBuyMeetsTheDeclinedPaymentAndCancelBuysNothing()
        {
            using var s = InGame(new Session());
            Assert.DoesNotContain("Store", Buy(s, 3, 4, "OnClickClose"));
            Assert.False(Shown("WindowInAppBuy") || Shown("WindowInfo"));
            Assert.Equal("Horn : Accessory\n\nWould you like to buy?", Text("Txt_Inapp"));
            Assert.Equal(UnityPurchasing.Price, Part("InAppD4", "Price"));

            s.Run("tap InAppController.OnClickInApp 4", "wait 0.5");
            Assert.True(Shown("WindowInAppBuy") && Shown("InAppBuyPanel"));
            Assert.DoesNotContain("Store", s.Run("tap InAppBuyController.OnClickBuyInapp", "wait 0.2"));
            Assert.Contains("Store: purchase syveria.pastel.d4 failed: PaymentDeclined", s.Run("wait 0.4"));
            Assert.False(Shown("WindowInAppBuy"));
            Assert.Equal("Failed to purchase.\n\nPaymentDeclined", Text("Txt_Info"));
            Assert.False(Shown("ItemInAppD4") || ObscuredPrefs.GetBool("InAppD4", false));
            s.Run("tap InfoController.OnClickClose", "wait 0.6");
            Assert.True(Shown("WindowInApp") && !Shown("WindowInfo"));
            Assert.Equal(0f, Time.timeScale);
        }

        [Fact]
        public void AnOwnedPackSaysSoAndATestsOwnPurchaseShowsItsItemsAndNoAdsTakesTheBannerAwayAndMovesTheButtonsUp()
        {
            using var s = Owning("InAppB3");
            Assert.True(Shown("ItemInAppB3") && !Shown("ItemInAppB4"));
            Assert.DoesNotContain("Store", Buy(s, 1, 3));
            Assert.Equal("It is already purchased item.", Text("Txt_Info"));
            Assert.Equal("Purchased", Part("InAppB3", "Price"));
            s.Run("tap InfoController.OnClickClose", "wait 0.6", "tap InAppController.OnClickClose", "wait 0.6");

            Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.CompletePurchaseForTest("syveria.pastel.a2"));
            Assert.True(Shown("ItemInAppA2") && !Shown("ItemInAppA1"));
            Assert.Equal("Purchased", Part("InAppA2", "Price"));
            Assert.DoesNotContain("Store", Buy(s, 0, 2));
            Assert.Equal("It is already purchased item.", Text("Txt_Info"));
            s.Run("tap InfoController.OnClickClose", "wait 0.6", "tap InAppController.OnClickClose", "wait 0.6");

            float inapp = Y("GO_ButtonInapp"), menu = Y("GO_ButtonMenu"), exit = Y("GO_ButtonExit");
            Assert.True(BannerView.Current.Shown);
            UnityPurchasing.CompletePurchaseForTest("syveria.pastel.e0");
            Assert.False(BannerView.Current.Shown);
            Assert.Equal((inapp + 100, menu + 100, exit + 100), (Y("GO_ButtonInapp"), Y("GO_ButtonMenu"), Y("GO_ButtonExit")));
            Assert.Equal("Purchased", Part("InAppE0", "Price"));
        }

        [Fact]
        public void TheBannerShowsInTheGameUnlessAdsAreRemovedAndHidesInTheMenuAndInFullScreen()
        {
            using var s = new Session().ToMenu();
            Assert.False(BannerView.Current.Shown);
            InGame(s);
            Assert.True(BannerView.Current.Shown);
            float inapp = Y("GO_ButtonInapp");
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickFullScreen", "wait 1");
            Assert.False(BannerView.Current.Shown);
            s.Run("tap GameController.OnClickFullScreenCancel", "wait 1");
            Assert.True(BannerView.Current.Shown);
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickExit", "wait 0.5", "tap InfoController.OnClickWarning", "wait 3");
            Assert.Equal("02.Main", s.Scene);
            Assert.False(BannerView.Current.Shown);

            ObscuredPrefs.SetBool("NoAds", true);
            s.Restart();
            s.ToMenu();
            Assert.Null(BannerView.Current);
            InGame(s);
            Assert.Null(BannerView.Current);
            Assert.Equal(inapp + 100, Y("GO_ButtonInapp"));
        }
    }
}
