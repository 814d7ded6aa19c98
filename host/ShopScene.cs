// The game scene's shop: the shop window (InAppController) and its buy popup (InAppBuyController),
// with every object their inspector fields name. Both windows start active, so that their Awakes
// run (store set-up, cached Singleton) before GameController.Start hides them.
using UnityEngine;
using UnityEngine.UI;
using static Host.SceneKit;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>Packs per category A..E (DecoratingText writes these indices).</summary>
        static readonly int[] ShopPacks = { 7, 11, 8, 7, 14 };
        const string ShopLetters = "ABCDE";

        public static InAppController Shop(Transform canvas)
        {
            // What each pack unlocks: which items belong to a pack is kept only in the scene, so each
            // pack gets one item object of its own (E0, No Ads, has none). Filled below.
            var items = Obj("InAppItems", canvas, 0, 0, 1080, 300);
            var shop = Window<InAppController>("InApp", canvas, 1000, 1700);

            // Category tabs and one content list each; a pack is a button with its title and price.
            shop.SR_Contents = Add<ScrollRect>("SR_Contents", shop.transform, 0, -60, 940, 1300);
            shop.Img_Category = new Image[5];
            shop.GO_Contents = new GameObject[5];
            for (int c = 0; c < 5; c++)
            {
                char letter = ShopLetters[c];
                shop.Img_Category[c] = Button("Tab" + letter, shop.transform, shop, "OnClickCategory", c, -400 + 200 * c, 720).GetComponent<Image>();
                shop.Img_Category[c].sprite = Resources.LoadAll<Sprite>("UI/UI")[c == 0 ? 62 : 61];
                var content = shop.GO_Contents[c] = Obj("Contents" + letter, shop.SR_Contents.transform, 0, 0, 940, 1300, active: c == 0);
                var titles = new Text[ShopPacks[c]];
                var prices = new Text[ShopPacks[c]];
                for (int i = 0; i < ShopPacks[c]; i++)
                {
                    var pack = Button("InApp" + letter + i, content.transform, shop, "OnClickInApp", i, i % 2 == 0 ? -230 : 230, 550 - 180 * (i / 2));
                    titles[i] = Add<Text>("Title", pack.transform, 0, 20, 400, 60);
                    prices[i] = Add<Text>("Price", pack.transform, 0, -30, 400, 50);
                }
                typeof(InAppController).GetField("Txt_InApp" + letter + "Title").SetValue(shop, titles);
                typeof(InAppController).GetField("Txt_InApp" + letter + "Price").SetValue(shop, prices);
            }
            shop.SR_Contents.content = (RectTransform)shop.GO_Contents[0].transform;

            // Okay and Accept have no handler of their own in the code: they close the shop.
            shop.GO_Okay = Button("GO_Okay", shop.transform, shop, "OnClickClose", null, 0, -780).gameObject;
            shop.GO_Accept = Button("GO_Accept", shop.transform, shop, "OnClickClose", null, 200, -780).gameObject;
            shop.GO_Restore = Button("GO_Restore", shop.transform, shop, "OnclickAppleRestoreProduct", null, -200, -780).gameObject;
            shop.Txt_Restore = Add<Text>("Txt_Restore", shop.GO_Restore.transform, 0, 0, 160, 60);
            Button("ButtonClose", shop.transform, shop, "OnClickClose", null, 430, 780);
            OpenAnimation(shop.gameObject, shop, "CallbackOpenWindow");

            for (int c = 0; c < 5; c++)
                for (int i = c == 4 ? 1 : 0; i < ShopPacks[c]; i++)
                {
                    string name = "InApp" + ShopLetters[c] + i;
                    typeof(InAppController).GetField("GO_" + name).SetValue(shop, new[] { Obj("Item" + name, items.transform, -500 + 40 * i, 100 - 50 * c, 30, 30) });
                }

            var buy = Window<InAppBuyController>("InAppBuy", canvas, 800, 700);
            buy.Txt_Inapp = Add<Text>("Txt_Inapp", buy.transform, 0, 100, 700, 300);
            Button("ButtonBuy", buy.transform, buy, "OnClickBuyInapp", null, -180, -250);
            Button("ButtonCancel", buy.transform, buy, "OnClickClose", null, 180, -250);
            OpenAnimation(buy.gameObject);
            buy.IC_Controller = shop;
            shop.IBC_Controller = buy;
            return shop;
        }
    }
}
