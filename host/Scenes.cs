// The scenes: for each scene name the scripts load, its objects with the game's real components,
// their inspector fields filled the way the scene file would. Unset fields get children named after
// them (SceneKit.Fill); the rest is here: which object holds which controller, what starts inactive,
// the button wiring and the open animations.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Host.SceneKit;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>Scenes that are not the game's, started by name as the host's argument.</summary>
        public static readonly Dictionary<string, Action> Examples = new Dictionary<string, Action>
        {
            ["share-example"] = ShareExample,
        };

        public static void Build(string name)
        {
            switch (name)
            {
                case "01.Intro": Intro(); break;
                case "02.Main": MainMenu(); break;
                case "03.Loading": Loading(); break;
                case "04.Game": Game(); break;
                default: throw new ArgumentException("no scene " + name);
            }
            Link();
        }

        static void Intro()
        {
            // The Singleton comes first, so that its Start runs before IntroController's.
            var singleton = new GameObject("Singleton");
            singleton.AddComponent<AudioSource>();
            singleton.AddComponent<Singleton>();
            var canvas = Canvas();
            var intro = Obj("Intro", canvas, 0, 0, 1080, 1920).AddComponent<IntroController>();
            intro.GO_LoadingText = Add<Text>("LoadingText", canvas, 0, -700, 600, 80).gameObject;
            intro.GO_LoadingText.GetComponent<Text>().text = "Loading...";
            var logo = Obj("Logo", canvas, 0, 200, 800, 400);
            logo.transform.localScale = Vector3.zero;
            OpenAnimation(logo, intro, "CallbackShowLoading", 2f);
        }

        static void MainMenu()
        {
            var canvas = Canvas();
            var sounds = Sounds(canvas);
            var menu = Obj("Menu", canvas, 0, 0, 1080, 1920).AddComponent<MenuController>();
            foreach (var title in new[] { "GO_TitleE", "GO_TitleJ", "GO_TitleK" })
                typeof(MenuController).GetField(title).SetValue(menu, Obj(title, menu.transform, 0, 500, 800, 300, active: false));
            menu.GO_ButtonReview = Button("ButtonReview", menu.transform, menu, "OnClickWindowReview", null, -300, -600).gameObject;
            menu.GO_ButtonOtherGames = Button("ButtonOtherGames", menu.transform, menu, "OnClickOtherGames", null, 0, -600).gameObject;
            Button("ButtonPlay", menu.transform, menu, "OnClickPlay", null, 0, -200);
            Button("ButtonAd", menu.transform, menu, "OnClickAd", null, 300, -600);
            Button("ButtonExit", menu.transform, menu, "OnClickExit", null, 0, -800);

            var notice = Window<NoticeController>("Notice", canvas, 900, 1200);
            Fill(notice);
            Button("ButtonClose", notice.transform, notice, "OnClickClose", null, 0, -500);
            OpenAnimation(notice.gameObject, notice, "CallbackOpenWindow");
            menu.GO_WindowNotice = notice.gameObject;

            var review = Window<ReviewController>("Review", canvas, 900, 900);
            Fill(review);
            Button("ButtonReview", review.transform, review, "OnClickReview", null, -200, -350);
            Button("ButtonClose", review.transform, review, "OnClickClose", null, 200, -350);
            OpenAnimation(review.gameObject);
            menu.GO_WindowReview = review.gameObject;
            menu.SC_Sounds = sounds;
        }

        static void Loading()
        {
            var canvas = Canvas();
            var loading = Obj("Loading", canvas, 0, 0, 1080, 1920).AddComponent<LoadingController>();
            loading.Sli_Loading = Add<Slider>("Sli_Loading", canvas, 0, -600, 800, 60);
        }
    }
}
