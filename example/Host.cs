// The host's part of the engine, as the player would do it: builds the boot scene (the objects that
// hold Main, GameGlobal and AdsInit), sets Main's inspector values before Awake, plays frames, sends
// "GameLogoVideoPlayOver" when the logo video would end, and runs until Application.Quit or a frame
// limit, then quits: sends OnApplicationQuit and ends the scene. The data and persistent folders
// come from the settings GAME_DATA_PATH and GAME_PERSISTENT_PATH (see README).
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.Host;
using Object = UnityEngine.Object;

namespace Example
{
    public class Host
    {
        /// <summary>How long the scene's logo video plays before its end event.</summary>
        public const float LogoVideoSeconds = 1f;

        public bool EditorMode;
        public bool CheckUpdate;
        public bool Debug;
        public int TargetFps = 30;
        public int FrameLimit = -1;
        public bool RealTime = true;
        /// <summary>Plays the user's part at the download tip: presses its confirm button.</summary>
        public bool ConfirmTips;
        private Object m_Seen;
        private Object m_Confirmed;

        public global::Main MainComponent { get; private set; }

        /// <summary>The boot scene. Awake runs as each object becomes active, after its inspector values are set.</summary>
        public void BuildScene()
        {
            var global = new GameObject("GameGlobal");
            global.SetActive(false);
            global.AddComponent<GameGlobal>().IsEditorAsset = EditorMode;

            var mainObject = new GameObject("Main");
            mainObject.SetActive(false);
            MainComponent = mainObject.AddComponent<global::Main>();
            MainComponent.SetJenkinsBuildParameter(EditorMode, CheckUpdate);
            MainComponent.targetFps = TargetFps;
            MainComponent.debug = Debug;

            var ads = new GameObject("AdsInit");
            ads.SetActive(false);
            ads.AddComponent<AdsInit>();

            global.SetActive(true);
            mainObject.SetActive(true);
            ads.SetActive(true);
        }

        /// <summary>Plays frames until Application.Quit or the frame limit; returns the frames played.</summary>
        public int Run()
        {
            BuildScene();
            int logoFrames = (int)Math.Ceiling(LogoVideoSeconds / Engine.FrameTime);
            int frame = 0;
            while (!Engine.QuitRequested && (FrameLimit < 0 || frame < FrameLimit))
            {
                if (frame == logoFrames)
                {
                    GameFramework.MsgDispatcher.SendMessage("GameLogoVideoPlayOver");
                }
                Engine.PlayFrame();
                frame++;
                if (ConfirmTips)
                {
                    PressConfirm();
                }
                if (RealTime)
                {
                    Thread.Sleep((int)(Engine.FrameTime * 1000));
                }
            }
            Quit();
            return frame;
        }

        /// <summary>As the player quits: OnApplicationQuit, then every object is disabled and destroyed.</summary>
        public void Quit()
        {
            Engine.Broadcast("OnApplicationQuit");
            Engine.EndScene();
        }

        private void PressConfirm()
        {
            var tip = GameObject.Find("DownLoadTipView(Clone)")?.GetComponent<System.GameProcedureStatus.UI.DownLoadTipView>();
            // A user presses it once it is on screen, a frame after it opens.
            if (tip != m_Seen)
            {
                m_Seen = tip;
            }
            else if (tip != null && tip != m_Confirmed)
            {
                m_Confirmed = tip;
                Console.WriteLine("[user] confirm: " + tip.DownTipText?.text);
                tip.ConfirmBtn.onClick.Invoke();
            }
        }

        public static int Main(string[] args)
        {
            var host = new Host();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--editor": host.EditorMode = true; break;
                    case "--update": host.CheckUpdate = true; break;
                    case "--debug": host.Debug = true; break;
                    case "--confirm": host.ConfirmTips = true; break;
                    case "--frames": host.FrameLimit = int.Parse(args[++i]); break;
                    default:
                        Console.Error.WriteLine("usage: [--editor] [--update] [--confirm] [--debug] [--frames N]");
                        return 2;
                }
            }
            Console.WriteLine("data: " + Application.dataPath + "  persistent: " + Application.persistentDataPath);
            int frames = host.Run();
            Console.WriteLine("stopped after " + frames + " frames" + (Engine.QuitRequested ? " (Application.Quit)" : ""));
            return 0;
        }
    }
}
