/*
 * Holds the services that every state shares, built once at startup. The constructor reads
 * config.txt from streaming assets and builds the asset bundle manager, the resource loader and
 * the settings, cursor, cheat and focus managers from it. Game data arrives only through InitData,
 * so Data, and the DataBase, ProfileManager and SoundManager properties that dereference it,
 * cannot be used until then. OnUpdate ticks every service each frame, skipping Data while it is
 * null.
 */
using System;
using GameLogic;
using DataBaseLib;
using NetLoggerLib;
using UnityEngine;
using Random = System.Random;

namespace GameLogic
{
    public class StateMachineData : ILocalizer
    {
        public readonly Random Random;
        public readonly AssetBundleManager AssetBundleManager;

        public readonly IResourceLoader StreamingAssetsLoader;
        public readonly ApplicationConfig ApplicationConfig;
        public readonly SettingsManager SettingsManager;
        public readonly CursorManager CursorManager;
        public readonly LogMessager LogMessager;
        public readonly CheatManager CheatManager;
        public readonly IResourceLoader ResourceLoader;
        public readonly FocusManager FocusManager;

        public Data Data;

        public DataBase DataBase
        {
            get { return Data.DataBase; }
        }

        public ProfileManager ProfileManager
        {
            get { return Data.ProfileManager; }
        }

        public SoundManager SoundManager
        {
            get { return Data.SoundManager; }
        }

        public StateMachineData()
        {
            // Created first because the Unity resource loader below takes it.
            LogMessager = new LogMessager();

            StreamingAssetsLoader = new SystemResourceLoader(Application.streamingAssetsPath + "/");

            Random = new Random();
            ApplicationConfig = new ApplicationConfig(StreamingAssetsLoader.ReadAllText("config.txt"));
            AssetBundleManager = new AssetBundleManager(ApplicationConfig, StreamingAssetsLoader);

            // Game resources come either from Unity resources or from the same streaming-assets
            // loader; the config file itself is always read from streaming assets.
            if (ApplicationConfig.UseUnityResource)
            {
                ResourceLoader = new UnityResourceLoader(string.Empty, LogMessager);
            }
            else
            {
                ResourceLoader = StreamingAssetsLoader;
            }

            SettingsManager = new SettingsManager(ApplicationConfig.GetDefaultLanguageId());
            CursorManager = new CursorManager(SettingsManager);
            CheatManager = new CheatManager();
            FocusManager = new FocusManager();

            PromoService.Create(ApplicationConfig);
        }
        
        /// <summary>
        /// Each call builds a fresh Data from the shared services and replaces the previous one.
        /// </summary>
        public void InitData()
        {
            Data = new Data(
                ApplicationConfig,
                ResourceLoader,
                StreamingAssetsLoader,
                AssetBundleManager,
                LogMessager,
                SettingsManager,
                Random);
        }

        public void OnUpdate(float elapse)
        {
            // Starts the focus frame before anything else updates; StateMachine.OnUpdate ends it
            // after the state and panels have run.
            FocusManager.OnFrameStart();
            AssetBundleManager.OnUpdate();
            LogMessager.OnUpdate();
            CheatManager.OnUpdate(elapse);
            CursorManager.OnUpdate(elapse);
            if (Data != null) Data.OnUpdate(elapse);
        }

        /// <summary>
        /// Both lookups go through DataBase, so they throw a NullReferenceException until InitData
        /// has created Data.
        /// </summary>
        public string GetLocalizedText(LocalizedTextType type)
        {
            return DataBase.GetLocalizedText(type);
        }

        public string GetLocalizedNumber(int number)
        {
            return DataBase.GetLocalizedNumber(number);
        }
    }
}
