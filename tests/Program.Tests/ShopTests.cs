using CodeStage.AntiCheat.ObscuredTypes;
using Host;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static Program.Tests.Session;

namespace Program.Tests
{
    /// <summary>The shop windows on their own, in a scene that holds only them (the game scene brings them in later).</summary>
    public class ShopTests
    {
        static InAppController ShopScene(Session s)
        {
            s.ToMenu();
            Engine.SceneBuilder = name => { var canvas = SceneKit.Canvas(); SceneKit.Sounds(canvas); Scenes.Shop(canvas); SceneKit.Link(); };
            Engine.LoadSceneNow("Shop");
            s.Run("wait 0.1");
            // As GameController.Start does: both windows are hidden once they have woken.
            var shop = The<InAppController>();
            shop.GO_Window.SetActive(false);
            shop.IBC_Controller.GO_Window.SetActive(false);
            return shop;
        }

        /// <summary>As GameController.OnClickInApp does with a network.</summary>
        static void Open(Session s, InAppController shop)
        {
            Time.timeScale = 0;
            Singleton.instance.SetShowInAppPopup(true);
            shop.GO_Window.SetActive(true);
            s.Run("wait 0.5");
        }

        static string Text(string pack, string part) => Find(pack).transform.Find(part).GetComponent<Text>().text;

        [Fact]
        public void TheShopHidesUnownedPacksAndShowsPricesOrPurchasedInTheLanguage()
        {
            using var s = new Session();
            PlayerPrefs.SetInt("Language", 2);
            ObscuredPrefs.SetBool("InAppB3", true);
            s.Restart();
            var shop = ShopScene(s);
            Open(s, shop);
            Assert.False(Shown("ItemInAppA0"));
            Assert.True(Shown("ItemInAppB3"));
            Assert.Equal("벚꽃", Text("InAppA0", "Title"));
            Assert.Equal(UnityPurchasing.Price, Text("InAppA0", "Price"));
            Assert.Equal("구매완료", shop.Txt_InAppBPrice[3].text);
            Assert.False(Shown("GO_Restore"));
            Assert.True(Shown("GO_Okay"));
        }

        [Fact]
        public void TheBuyPopupNamesThePackAndCancelOrEscapeClosesItWithoutBuying()
        {
            using var s = new Session();
            var shop = ShopScene(s);
            Open(s, shop);
            s.Run("tap InAppController.OnClickInApp 2", "wait 0.5");
            Assert.True(Shown("WindowInAppBuy"));
            Assert.Equal("Cure : Face\n\nWould you like to buy?", Find("Txt_Inapp").GetComponent<Text>().text);
            Assert.DoesNotContain("Store", s.Run("tap InAppBuyController.OnClickClose", "wait 0.5"));
            Assert.False(Shown("WindowInAppBuy"));

            s.Run("tap InAppController.OnClickInApp 2", "wait 0.5");
            Assert.DoesNotContain("Store", s.Run("key Escape", "wait 0.5"));
            Assert.False(Shown("WindowInAppBuy"));
            Assert.True(Shown("WindowInApp"));
            Assert.Equal(0f, Time.timeScale);
            s.Run("key Escape", "wait 0.5");
            Assert.False(Shown("WindowInApp"));
            Assert.Equal(1f, Time.timeScale);
        }

        [Fact]
        public void BuyAsksTheStoreOnlyAfterThePopupHasClosedAndTheStoreDeclines()
        {
            using var s = new Session();
            var shop = ShopScene(s);
            Open(s, shop);
            s.Run("tap InAppController.OnClickInApp 4", "wait 0.5");
            Assert.DoesNotContain("Store", s.Run("tap InAppBuyController.OnClickBuyInapp", "wait 0.2"));
            Assert.Contains("Store: purchase syveria.pastel.a4 failed: PaymentDeclined", s.Run("wait 0.3"));
            Assert.False(Shown("WindowInAppBuy"));
            Assert.False(Shown("ItemInAppA4"));
            Assert.False(ObscuredPrefs.GetBool("InAppA4", false));
        }

        [Fact]
        public void OnlyAReceiptTheStoreIssuedUnlocksAPackAndTheUnlockIsKept()
        {
            using var s = new Session();
            var shop = ShopScene(s);
            var forged = new Product(new ProductDefinition("syveria.pastel.e12", ProductType.NonConsumable), new ProductMetadata("$0"),
                "{\"Store\":\"GooglePlay\",\"TransactionID\":\"GPA.forged\",\"Payload\":\"{\\\"productId\\\":\\\"syveria.pastel.e12\\\"}\"}");
            Assert.Equal(PurchaseProcessingResult.Complete, shop.ProcessPurchase(new PurchaseEventArgs(forged)));
            Assert.False(Shown("ItemInAppE12"));

            Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.CompletePurchaseForTest("syveria.pastel.e12"));
            Assert.True(Shown("ItemInAppE12"));
            Assert.False(Shown("ItemInAppE1"));
            Assert.Equal("Purchased", shop.Txt_InAppEPrice[12].text);

            s.Restart();
            shop = ShopScene(s);
            Assert.True(Shown("ItemInAppE12"));
            Assert.Equal("Purchased", shop.Txt_InAppEPrice[12].text);
        }
    }
}
