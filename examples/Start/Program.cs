// The host's part of the engine: starts the game server stand-in on 127.0.0.1 (port: first
// argument, else GAME_SERVER_PORT, else 8085), points the client's server url at it through the
// saved setting that GameUrls reads, creates the object holding Main and steps frames until the
// game reports init complete, a step fails, or the time runs out; then prints the game's log.
// LoadScenes stands in for the engine's scene files: Main's object, and the location scene's Game.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GameServer;
using Sh;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.UpgradeEquipment;
using Sh.UnityUI.Dialogs.Gemstones.UpgradeGemstones;
using Sh.UnityUI.Dialogs.SpellFactories;
using Sh.UnityUI.Dialogs.Trophy;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Start
{
    public static class Program
    {
        private const float FrameSeconds = 1f / 30f;
        private const int MaxFrames = 30 * 120;

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : GameServer.Program.DefaultPort();
            string resources = Path.Combine(AppContext.BaseDirectory, "resources");
            using (var server = new GameServerStandIn(port, resources))
            {
                server.Start();
                Console.WriteLine("Game server stand-in on " + server.Url);
                PlayerPrefs.SetString("GameUrls.LastServerUrlKey", server.Url);

                bool failed = false;
                Application.logMessageReceived += (message, stack, type) =>
                {
                    if (type == LogType.Exception || message.StartsWith("Critical Error:"))
                    {
                        failed = true;
                    }
                };

                WriteBuiltinManifest();
                LoadScenes();
                int frame = 0;
                for (; frame < MaxFrames && !failed; frame++)
                {
                    Frame();
                    if (Sh.Main.Instance.SceneController != null && Sh.Main.Instance.SceneController.IsGameInitComplete)
                    {
                        break;
                    }
                }
#if BATTLETEST
                if (Sh.Main.Instance.SceneController != null && Sh.Main.Instance.SceneController.IsGameInitComplete)
                {
                    RunBattleTests();
                }
#endif
                EngineHost.Quit();
                PrintGameLog();
                bool complete = Sh.Main.Instance.SceneController != null && Sh.Main.Instance.SceneController.IsGameInitComplete;
                Console.WriteLine(complete ? "Game init complete after " + frame + " frames" : "Boot did not complete (" + (failed ? "a step failed" : "timeout") + ")");
                return complete ? 0 : 1;
            }
        }

#if BATTLETEST
        /// <summary>
        /// The BATTLETEST build's start: once init completes, the in-game battle test cases run group
        /// by group until the runner has counted them all, and each group's result is printed; then
        /// the mob tests, a battle a mob of the settings, five seconds each. The runner keeps its
        /// groups and counts to itself (a debug menu shows its report), so they are read as such.
        /// </summary>
        private static void RunBattleTests()
        {
            var runner = new BattleTest.BattleTestRunner();
            runner.RunTests();
            Func<string, FieldInfo> field = name => typeof(BattleTest.BattleTestRunner).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo passed = field("_passedCount"), failed = field("_failedCount");
            var groups = (System.Collections.IList) field("_testCaseGroup").GetValue(runner);
            for (int frame = 0; frame < MaxFrames * 5 && (int) passed.GetValue(runner) + (int) failed.GetValue(runner) < groups.Count; frame++)
            {
                Frame();
            }
            foreach (object group in groups)
            {
                Func<string, object> property = name => group.GetType().GetProperty(name).GetValue(group);
                Console.WriteLine("Battle test " + property("GroupClassName") + ": " + ((bool) property("IsPassed") ? "passed" : "FAILED " + property("FailReasons")));
            }
            Console.WriteLine("Battle tests: passed " + passed.GetValue(runner) + ", failed " + failed.GetValue(runner) + " of " + groups.Count);
            Type mobTests = typeof(Sh.Main).Assembly.GetType("BattleTest.MobTestRunner");
            Component mobRunner = EngineHost.CreateSceneObject("MobTestRunner").AddComponent(mobTests);
            mobTests.GetMethod("Run").Invoke(mobRunner, null);
            for (int frame = 0; frame < DataHelper.BattleDataProvider.GetMobSettingsList(true).Count * 5 * 30; frame++)
            {
                Frame();
            }
        }
#endif

        /// <summary>
        /// One frame at the engine's pace: the server's answers arrive in real time.
        /// </summary>
        private static void Frame()
        {
            EngineHost.Step(FrameSeconds);
            System.Threading.Thread.Sleep((int) (FrameSeconds * 1000));
        }

        /// <summary>
        /// The engine's scenes: the first one holds Main's object (its audio system with the
        /// sound sources count the scene sets) and the main canvas, the "Location" scene holds the
        /// Game behaviour.
        /// </summary>
        public static void LoadScenes()
        {
            // The assets the location's scene reads from Resources with their content: the flag
            // settings hold the default flag meshes.
            Sh.CustomizeFlagSettings.Load().flagMeshes = new[]
            {
                new Sh.CustomizeFlagSettings.FlagMeshes { name = "FlagBase", meshStatic = new Mesh(), meshWaving = new Mesh() },
            };
            // The default background prefab (from its bundle) holds its back layer.
            var background = Resources.Load<GameObject>("memory/" + GameServer.GameResources.CustomizeAssetName);
            if (background.transform.Find("Background_Castle/Background_Back") == null)
            {
                var castle = new GameObject("Background_Castle");
                castle.transform.SetParent(background.transform, false);
                new GameObject("Background_Back").transform.SetParent(castle.transform, false);
            }
            // The default weather prefab holds its effect as its first child.
            var weather = Resources.Load<GameObject>("Prefabs/Customize/Weather/" + GameServer.GameResources.CustomizeAssetName);
            if (weather.transform.childCount == 0)
            {
                new GameObject("Effect").transform.SetParent(weather.transform, false);
            }

            // The global map prefab holds its 18 zone colliders, each with its collider, named as the
            // map's zones look them up (Collider_01 ... Collider_18).
            var globalMap = Resources.Load<GameObject>("Prefabs/BattleMap/GlobalMap").GetComponent<Sh.BattleMap.GlobalMapView>();
            if (globalMap.zoneColliders.Length == 0)
            {
                globalMap.zoneColliders = Enumerable.Range(1, 18).Select(zone =>
                {
                    var zoneCollider = new GameObject("Collider_" + (zone >= 10 ? zone.ToString() : "0" + zone));
                    zoneCollider.transform.SetParent(globalMap.transform, false);
                    zoneCollider.AddComponent<BoxCollider>();
                    return zoneCollider.AddComponent<Sh.UnityUI.Screens.BattleMap.TravelZoneCollider>();
                }).ToArray();
            }
            // A zone's collider, tapped, tells the map that its zone (the number its name ends in) was
            // tapped, as the prefab wires its onClick to the map's ZoneClicked.
            EngineHost.FillParts<Sh.UnityUI.Screens.BattleMap.TravelZoneCollider>(zoneCollider =>
            {
                int zone = int.Parse(zoneCollider.name.Substring("Collider_".Length));
                zoneCollider.onClick = new UnityEngine.Events.UnityEvent();
                zoneCollider.onClick.AddListener(() => zoneCollider.GetComponentInParent<Sh.BattleMap.GlobalMapView>().ZoneClicked(zone));
            });

            // The portal dialog's animator, on the dialog's own object, plays its page clips: the end
            // event of the close clip puts the next page in, that of the open clip ends the switch.
            GameObject portal = Resources.Load<GameObject>("Prefabs/Gui/PortalDialog");
            var portalDialog = portal.GetComponent<Sh.UnityUI.Portal.PortalDialog>();
            FieldInfo portalAnimator = typeof(Sh.UnityUI.Portal.PortalDialog).GetField("_animator", BindingFlags.NonPublic | BindingFlags.Instance);
            OwnAnimator(portal, () => (Animator) portalAnimator.GetValue(portalDialog), animator => portalAnimator.SetValue(portalDialog, animator),
                () => new[] { Clip("PortalDialogClosePage", "OnClosePageAnimationComplete"), Clip("PortalDialogOpenPage", "OnOpenAnimationComplete") });

            // A sliding page holder (the coop dialog's pages) hides its page on its own Animator: the
            // clip of its Hidden state ends by putting the next page in.
            FieldInfo pageAnimator = typeof(Sh.UnityUI.Dialogs.SlidingPageHolder).GetField("_pageAnimator", BindingFlags.NonPublic | BindingFlags.Instance);
            EngineHost.FillParts<Sh.UnityUI.Dialogs.SlidingPageHolder>(holder => OwnAnimator(holder.gameObject, () => (Animator) pageAnimator.GetValue(holder),
                animator => pageAnimator.SetValue(holder, animator), () => new[] { Clip("Hidden", "OnPageHidden") }));

            // The chests' reward card (from the common chest bundle), hidden until the chest shows it,
            // plays its card clip on its own object: the clip's events show the next card, move and
            // relocate the cards, and end the card.
            GameObject card = Resources.Load<GameObject>("memory/SingleCard");
            card.SetActive(false);
            var chestCard = card.GetComponent<Sh.UnityUI.Dialogs.Chests.OpenChestRewardSlot>();
            OwnAnimator(card, () => chestCard.Animator, animator => chestCard.Animator = animator,
                () => new[] { Clip("card", "ShowNextSlot", "MoveToStartPos", "RelocateSlots", "AnimationFinished") });

            // An obstacle's prefab is its art: a renderer with its material, which the selection and the
            // end of the removal outline. The game adds the obstacle's behaviours itself.
            EngineHost.BuildPrefabs("Prefabs/Obstacles", obstacle => obstacle.AddComponent<MeshRenderer>().material = new Material((Shader) null));

            // A rating place holds the colours of the three prize places and of the player's own row.
            FieldInfo prizePlaceColors = typeof(Sh.UnityUI.RatingPlace).GetField("_prizePlaceColors", BindingFlags.NonPublic | BindingFlags.Instance);
            EngineHost.FillParts<Sh.UnityUI.RatingPlace>(place => prizePlaceColors.SetValue(place, Enumerable.Repeat(Color.white, 4).ToList()));

            // The clan dialog holds a tab for each page of its states (two at most: the clan and the
            // clans' list), each with its text and outline.
            Transform clanDialog = Resources.Load<GameObject>("Prefabs/Gui/ClanDialog").transform;
            FieldInfo clanTabs = typeof(Sh.UnityUI.Dialogs.Clans.ClanDialog).GetField("_tabs", BindingFlags.NonPublic | BindingFlags.Instance);
            clanTabs.SetValue(clanDialog.GetComponent<Sh.UnityUI.Dialogs.Clans.ClanDialog>(), Enumerable.Range(0, 2).Select(index =>
            {
                GameObject tab = EngineHost.CreateSceneObject("Tab" + index);
                tab.transform.SetParent(clanDialog, false);
                return tab.AddComponent<Sh.UnityUI.Dialogs.Clans.ClanPageControlTab>();
            }).ToArray());

            // An achievement's crown holds the art of a crown a level of the achievements.
            FieldInfo allCrowns = typeof(Sh.UnityUI.Dialogs.Achievements.AchievementCrown).GetField("_allCrowns", BindingFlags.NonPublic | BindingFlags.Instance);
            EngineHost.FillParts<Sh.UnityUI.Dialogs.Achievements.AchievementCrown>(crown =>
            {
                var crowns = (System.Collections.IList) Activator.CreateInstance(allCrowns.FieldType);
                Type crownArt = allCrowns.FieldType.GetGenericArguments()[0];
                for (int level = 1; level <= DataHelper.Achievements.GetMaxAchievementLevel(); level++)
                {
                    object art = Activator.CreateInstance(crownArt);
                    foreach (FieldInfo sprite in crownArt.GetFields())
                    {
                        sprite.SetValue(art, Sprite.Create(new Texture2D(2, 2), new Rect(0f, 0f, 2f, 2f), Vector2.zero));
                    }
                    crowns.Add(art);
                }
                allCrowns.SetValue(crown, crowns);
            });

            // The battle screen holds its hero's ability button hidden until the battle shows it.
            var battleScreen = Resources.Load<Sh.UnityUI.Screens.BattleScreen>("Prefabs/Gui/BattleScreen");
            ((Component) typeof(Sh.UnityUI.Screens.BattleScreen).GetField("_heroAbilityButton", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(battleScreen)).gameObject.SetActive(false);

            // The gem room's equipment panel holds the views of an item's gem slots (three), its gem
            // upgrade panel a dust slot for each gem dust (not for every resource).
            FieldInfo gemstoneSlots = typeof(UpgradeEquipmentPanel).GetField("_gemstoneSlots", BindingFlags.NonPublic | BindingFlags.Instance);
            EngineHost.FillParts<UpgradeEquipmentPanel>(panel =>
            {
                if (((Array) gemstoneSlots.GetValue(panel)).Length == 0)
                {
                    gemstoneSlots.SetValue(panel, Enumerable.Range(0, 3).Select(slot => Part<EquipmentInfoPanelGemstoneSlotView>(panel, "GemstoneSlot" + slot)).ToArray());
                }
            });
            FieldInfo dustSlots = typeof(UpgradeGemstonePanel).GetField("_dustSlots", BindingFlags.NonPublic | BindingFlags.Instance);
            EngineHost.FillParts<UpgradeGemstonePanel>(panel =>
            {
                var dusts = Sh.Settings.ResourceTypeExtensions.GetGemDustsCollection();
                var slots = (DustSlot[]) dustSlots.GetValue(panel);
                foreach (DustSlot other in slots.Where(slot => !dusts.Contains(slot.Type)))
                {
                    UnityEngine.Object.DestroyImmediate(other.gameObject);
                }
                dustSlots.SetValue(panel, slots.Where(slot => dusts.Contains(slot.Type)).ToArray());
            });

            // The spell factory's slots block holds a parent for each of its battle slots' views (six
            // at most).
            FieldInfo slotParents = typeof(SpellFactoryUISlotsBlock).GetField("_slotParents", BindingFlags.NonPublic | BindingFlags.Instance);
            EngineHost.FillParts<SpellFactoryUISlotsBlock>(block =>
            {
                if (((Transform[]) slotParents.GetValue(block)).Length == 0)
                {
                    slotParents.SetValue(block, Enumerable.Range(0, 6).Select(slot => Part<RectTransform>(block, "SlotParent" + slot)).ToArray());
                }
            });

            // The trophies dialog holds a slot for each pedestal of the trophy room, with its id; the
            // camera that draws trophies for the dialogs holds a placement point for each pedestal
            // and the centre (1). The trophy opening effect is a canvas of its own, whose animator
            // holds its show and hide clips.
            FieldInfo trophySlots = typeof(TrophiesDialog).GetField("_slots", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo trophySlotId = typeof(TrophySlot).GetField("_slotId", BindingFlags.NonPublic | BindingFlags.Instance);
            EngineHost.FillParts<TrophiesDialog>(dialog =>
            {
                var slots = (TrophySlot[]) trophySlots.GetValue(dialog);
                List<int> pedestals = DataHelper.Trophy.GetPedestals().Select(pedestal => pedestal.Id).ToList();
                if (!slots.Select(slot => slot.SlotId).SequenceEqual(pedestals))
                {
                    foreach (TrophySlot blank in slots)
                    {
                        UnityEngine.Object.DestroyImmediate(blank.gameObject);
                    }
                    trophySlots.SetValue(dialog, pedestals.Select(pedestal =>
                    {
                        var slot = Part<TrophySlot>(dialog, "Pedestal" + pedestal);
                        trophySlotId.SetValue(slot, pedestal);
                        return slot;
                    }).ToArray());
                }
            });
            FieldInfo placements = typeof(TrophyUICamera).GetField("_placements", BindingFlags.NonPublic | BindingFlags.Instance);
            Type placement = placements.FieldType.GetGenericArguments()[0];
            EngineHost.FillParts<TrophyUICamera>(trophyCamera =>
            {
                var points = (System.Collections.IList) placements.GetValue(trophyCamera);
                foreach (int id in points.Count > 0 ? new int[0] : new[] { 1 }.Concat(DataHelper.Trophy.GetPedestals().Select(pedestal => pedestal.Id)).Distinct())
                {
                    object point = Activator.CreateInstance(placement);
                    placement.GetField("Id").SetValue(point, id);
                    placement.GetField("Transform").SetValue(point, Part<RectTransform>(trophyCamera, "Placement" + id));
                    points.Add(point);
                }
            });
            FieldInfo openTrophyAnimator = typeof(OpenTrophyEffect).GetField("_animator", BindingFlags.NonPublic | BindingFlags.Instance);
            EngineHost.FillParts<OpenTrophyEffect>(effect =>
            {
                if (effect.GetComponents<Canvas>().Length == 0)
                {
                    effect.gameObject.AddComponent<Canvas>();
                }
                ((Animator) openTrophyAnimator.GetValue(effect)).runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { Clip("OpenTrophyStart"), Clip("OpenTrophyHide") } };
            });

            // A profile's units view holds a glow for each of its potential bars.
            FieldInfo potentials = typeof(ProfileUnitsView).GetField("_potentials", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo potentialGlows = typeof(ProfileUnitsView).GetField("_potentialGlows", BindingFlags.NonPublic | BindingFlags.Instance);
            EngineHost.FillParts<ProfileUnitsView>(view =>
            {
                var glows = (List<UnityEngine.UI.Image>) potentialGlows.GetValue(view);
                for (int bar = glows.Count; bar < ((System.Collections.IList) potentials.GetValue(view)).Count; bar++)
                {
                    glows.Add(Part<UnityEngine.UI.Image>(view, "PotentialGlow" + bar));
                }
            });

            SceneManager.sceneLoaded += (scene, mode) =>
            {
                if (scene.name == "Location")
                {
                    // The location's main camera, which the Game's touch handler turns touches into
                    // room coordinates with.
                    var camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
                    var game = EngineHost.CreateSceneObject("Game").AddComponent<Game>();
                    var touchHandler = game.gameObject.AddComponent<LocationTouchHandler>();
                    FieldInfo gameCamera = typeof(LocationTouchHandler).GetField("_gameCamera", BindingFlags.NonPublic | BindingFlags.Instance);
                    UnityEngine.Object.DestroyImmediate(((Camera) gameCamera.GetValue(touchHandler)).gameObject);
                    gameCamera.SetValue(touchHandler, camera);
                    // The scene's castle walls: one wall tile and one back tile to repeat.
                    Sh.LocationViewSettings view = game.GetLocationView().GetSettings();
                    view._verticalWallTilesPrefabs = new[] { EngineHost.CreateSceneObject("WallTile") };
                    view._verticalBackTilesPrefabs = new[] { EngineHost.CreateSceneObject("BackTile") };
                }
            };
            // Main's scene holds the main canvas, which the game's DontDestroyOnLoad keeps: the screens
            // and dialogs under it stay loaded between locations.
            new GameObject("MainCanvas", typeof(Canvas), typeof(DontDestroyOnLoad));
            // The scene's object: a placeholder, so the components the scene wires get blank
            // values in their serialized fields. Main comes first, as the scene runs its Awake
            // before the other components' (their Awake reads Main.Instance).
            var main = EngineHost.CreateSceneObject("Main");
            main.SetActive(false);
            // Under it, the camera that draws the unit a dialog shows, off until a dialog uses it.
            var portraits = new GameObject("PortraitsCamera");
            portraits.transform.SetParent(main.transform, false);
            portraits.AddComponent<Camera>().enabled = false;
            main.AddComponent<Sh.Main>();
            var audio = main.AddComponent<Sh.Audio.AudioSystem>();
            typeof(Sh.Audio.AudioSystem).GetField("_soundSourcesCount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(audio, 8);
            main.AddComponent<Sh.UnityUI.GuiManager>();
            // The receivers of the device's sign-in and support plugins' messages, which the scene holds.
            main.AddComponent<Sh.AuthorizationDelegate>();
            main.AddComponent<Sh.SupportDelegate>();
            main.SetActive(true);
        }

        /// <summary>
        /// A blank part of a prefab's component: a placeholder child of its object, whose component
        /// of that type (added as a placeholder adds what is asked of it) is the part.
        /// </summary>
        private static T Part<T>(Component holder, string name) where T : Component
        {
            GameObject part = EngineHost.CreateSceneObject(name);
            part.transform.SetParent(holder.transform, false);
            return part.GetComponent<T>();
        }

        /// <summary>
        /// A prefab's behaviour whose animator is a blank part (not the prefab's own Animator) plays on
        /// the prefab's Animator instead: the part's object goes, and the prefab's Animator, with a
        /// controller holding the clips, becomes the behaviour's.
        /// </summary>
        private static void OwnAnimator(GameObject prefab, Func<Animator> animator, Action<Animator> setAnimator, Func<AnimationClip[]> clips)
        {
            if (animator() != prefab.GetComponent<Animator>())
            {
                UnityEngine.Object.DestroyImmediate(animator().gameObject);
                var own = prefab.GetComponent<Animator>();
                own.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = clips() };
                setAnimator(own);
            }
        }

        /// <summary>
        /// A blank clip that calls the behaviour's methods, in their order, when it ends.
        /// </summary>
        private static AnimationClip Clip(string name, params string[] endEvents)
        {
            var clip = new AnimationClip { name = name };
            foreach (string endEvent in endEvents)
            {
                clip.AddEvent(new AnimationEvent { functionName = endEvent, time = clip.length });
            }
            return clip;
        }

        /// <summary>
        /// The application's packaged files: the manifest of the files built into it
        /// (Resources/Preload/builtin). Online, this host packages none, so every file comes from
        /// the server: the manifest holds only its version line. An offline build
        /// (GameSettings.OfflineData) packages the settings, stored as Preload/name.version.
        /// </summary>
        public static void WriteBuiltinManifest()
        {
            string folder = Path.Combine(Application.dataPath, "Resources", "Preload");
            Directory.CreateDirectory(folder);
            string manifest = "0\n";
            if (GameSettings.OfflineData)
            {
                byte[] settings = GameResources.Generate()[LoadStaticDataTask.SettingsFileName];
                string file = Path.Combine(folder, LoadStaticDataTask.SettingsFileName + "." + GameResources.ManifestVersion + ".bytes");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllBytes(file, settings);
                manifest += LoadStaticDataTask.SettingsFileName + " " + GameResources.ManifestVersion + " " + settings.Length + "\n";
            }
            File.WriteAllText(Path.Combine(folder, "builtin.txt"), manifest);
        }

        private static void PrintGameLog()
        {
            string folder = Path.Combine(Application.persistentDataPath, "Logs");
            if (!Directory.Exists(folder))
            {
                return;
            }
            FileInfo newest = new DirectoryInfo(folder).GetFiles().OrderByDescending(file => file.LastWriteTimeUtc).FirstOrDefault();
            if (newest != null)
            {
                Console.WriteLine(File.ReadAllText(newest.FullName));
            }
        }
    }
}
