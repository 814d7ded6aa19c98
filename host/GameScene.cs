// The game scene, 04.Game, and the prefabs that its scripts load by path.
using UnityEngine;
using UnityEngine.UI;
using static Host.SceneKit;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>Prefabs that scripts load by path.</summary>
        public static void BuildPrefabs() { }

        static void Game()
        {
            var canvas = Canvas();
            Sounds(canvas);
            Setting(canvas);
            Tutorial(canvas);
        }

        static SettingController Setting(Transform canvas)
        {
            var panel = Obj("SettingPanel", canvas, 0, 0, 1080, 1920, active: false);
            var setting = Obj("WindowSetting", canvas, 0, 0, 900, 1000).AddComponent<SettingController>();
            setting.GO_Window = setting.gameObject;
            setting.GO_Panel = panel;
            setting.S_MusicVolume = Add<Slider>("S_MusicVolume", setting.transform, 0, 250, 600, 60);
            setting.S_SoundVolume = Add<Slider>("S_SoundVolume", setting.transform, 0, 50, 600, 60);
            setting.D_Language = Add<Dropdown>("D_Language", setting.transform, 0, -150, 600, 80);
            foreach (var language in new[] { "English", "日本語", "한국어" }) setting.D_Language.options.Add(new Dropdown.OptionData(language));
            OnChange(setting.S_MusicVolume, setting, "Slider_MusicVolume");
            OnChange(setting.S_SoundVolume, setting, "Slider_SoundVolume");
            OnChange(setting.D_Language, setting, "OnChangeLanguage");
            Fill(setting);
            Button("ButtonClose", setting.transform, setting, "OnClickClose", null, 0, -400);
            OpenAnimation(setting.gameObject);
            return setting;
        }

        static TutorialController Tutorial(Transform canvas)
        {
            var panel = Obj("TutorialPanel", canvas, 0, 0, 1080, 1920, active: false);
            var tutorial = Obj("WindowTutorial", canvas, 0, 0, 1000, 1600).AddComponent<TutorialController>();
            tutorial.GO_Window = tutorial.gameObject;
            tutorial.GO_Panel = panel;
            Fill(tutorial);
            Button("ButtonNext", tutorial.transform, tutorial, "OnClickNext", null, 300, -700);
            Button("ButtonPrev", tutorial.transform, tutorial, "OnClickPrev", null, -300, -700);
            Button("ButtonClose", tutorial.transform, tutorial, "OnClickClose", null, 0, -700);
            OpenAnimation(tutorial.gameObject);
            return tutorial;
        }
    }
}
