using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using GameServer;
using UnityEngine;
using Xunit;

// The test classes run one after another: the settings messages' static constructors call each
// other (a message's own touches its file's descriptor class, whose constructor sets the file's
// extensions from the messages' defaults), and two threads first touching two of them at once
// could see an extension not yet set (BattleTests' DefaultAttackAbility.Ext null once in CI).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// The game booted once from the start, as the start command boots it, against the game server
    /// stand-in: the engine holds one game a process, so the job tests share it (collection
    /// "Game", run one after another) and each leaves it on the castle's main screen.
    /// The server listens on GAME_SERVER_PORT, else 8085.
    /// </summary>
    public class BootedGame : IDisposable
    {
        public const string Name = "Game";
        public const float FrameSeconds = 1f / 30f;

        public readonly GameServerStandIn Server;

        /// <summary>
        /// The game's exceptions since the booted game's start, with their stacks.
        /// </summary>
        public static readonly List<string> Exceptions = new List<string>();

        static BootedGame()
        {
            Application.logMessageReceived += (message, stack, type) =>
            {
                if (type == LogType.Exception)
                {
                    lock (Exceptions)
                    {
                        Exceptions.Add(message + " " + stack);
                    }
                }
            };
        }

        public BootedGame()
        {
            Server = new GameServerStandIn(GameServer.Program.DefaultPort(), Path.Combine(Path.GetTempPath(), "game-boot-resources"));
            Server.Start();
            PlayerPrefs.SetString("GameUrls.LastServerUrlKey", Server.Url);
            Start.Program.WriteBuiltinManifest();
            Start.Program.LoadScenes();
            StepUntil(() => Sh.Main.Instance.SceneController.IsGameInitComplete, 30 * 60);
        }

        /// <summary>
        /// Frames at the engine's pace (the server's answers arrive in real time) until the
        /// condition holds or the frames run out; whether it holds.
        /// </summary>
        public bool StepUntil(Func<bool> condition, int maxFrames)
        {
            for (int frame = 0; frame < maxFrames && !condition(); frame++)
            {
                EngineHost.Step(FrameSeconds);
                System.Threading.Thread.Sleep(10);
            }
            return condition();
        }

        public void Step(int frames)
        {
            StepUntil(() => false, frames);
        }

        /// <summary>
        /// The player taps the location at a world point: the location's touch handler gets the click.
        /// </summary>
        public void Tap(Vector3 world)
        {
            Vector3 screen = Sh.Game.Instance.MainCamera.WorldToScreenPoint(world);
            Sh.Game.Instance.TouchHandler.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current) { position = screen });
            Step(5);
        }

        /// <summary>
        /// Back to the castle's main screen: the dialogs closed, the location's default state,
        /// then that many frames.
        /// </summary>
        public void BackToCastle(int frames = 5)
        {
            Sh.Main.Instance.GuiManager.CloseActiveDialogs();
            Sh.Game.Instance.Location.StateManager.SetState(Sh.LocationState.MainStateDefault.Instance);
            Step(frames);
        }

        /// <summary>
        /// The PvE point that a player can fight again and again: the weak point until it is won (a
        /// won point is passed), then the strong one.
        /// </summary>
        public static int FarmPoint()
        {
            return Sh.Main.Instance.Session.TravelMap.PvE.IsTravelPointPassed(GameResources.WeakPointId) ? GameResources.StrongPointId : GameResources.WeakPointId;
        }

        /// <summary>
        /// Whether the server has asked the game a captcha that is not answered yet.
        /// </summary>
        public static bool CaptchaRequired()
        {
            return Field<bool>(Sh.Main.Instance.Session.Captcha, "_isCaptchaRequired");
        }

        /// <summary>
        /// In the captcha dialog the items that the question names (the swords), or the others,
        /// picked, and OK pressed once the game lets another answer go.
        /// </summary>
        public void AnswerCaptcha(Sh.UnityUI.CaptchaDialog dialog, bool swords)
        {
            foreach (Sh.UnityUI.CaptchaSlot slot in Field<List<Sh.UnityUI.CaptchaSlot>>(dialog, "_slots").Where(slot => (Sh.DataHelper.EquipmentData.GetEquipmentTier(slot.ID).Tag == "sword") == swords))
            {
                slot.OnClick();
            }
            StepUntil(() => !Sh.Main.Instance.Session.Captcha.NeedWaitBetweenCheck, 30 * 30);
            dialog.ConfirmClick();
        }

        /// <summary>
        /// The player taps a PvE point of the default zone (its view opens the travel info dialog;
        /// a passed point's view opens none) and presses attack. A captcha that the server asked is
        /// answered first, as the game shows it at the attack, unless the test looks at it.
        /// </summary>
        public void PressAttack(int pointId, bool answerCaptcha = true)
        {
            // The travel map's state comes with the location.
            Assert.True(StepUntil(() => Sh.Main.Instance.Session.TravelMap.PvE.GetPvePointByTravelPointId(pointId) != null, 100));
            Assert.False(Sh.Main.Instance.Session.TravelMap.PvE.IsTravelPointPassed(pointId), "point " + pointId + " is passed: its view opens no attack");
            if (answerCaptcha && CaptchaRequired())
            {
                if (Dialog<Sh.UnityUI.CaptchaDialog>() == null)
                {
                    Sh.Main.Instance.Session.Captcha.CheckForBattleDebuff();
                }
                AnswerCaptcha(Dialog<Sh.UnityUI.CaptchaDialog>(), true);
                WaitFor(() => Dialog<Sh.UnityUI.CaptchaDialog>() == null && !CaptchaRequired(), 10, "the captcha answered");
            }
            var dialog = Sh.Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.Dialogs.TravelInfoDialog>();
            dialog.InitSimple(Sh.DataHelper.TravelMap.GetTravelPointById(pointId), GameResources.ZoneId);
            dialog.AttackButtonClick();
        }

        /// <summary>
        /// Each warning of the attack pressed (a squad short of the barracks' places, one wounded
        /// in an earlier battle) answered yes: the player goes on.
        /// </summary>
        public void AnswerWarningsYes()
        {
            Sh.UnityUI.SimpleDialog warning = null;
            for (int warnings = 0; warnings < 2 && StepUntil(() => (Dialog<Sh.UnityUI.SimpleDialog>() ?? warning) != warning, 2); warnings++)
            {
                warning = Dialog<Sh.UnityUI.SimpleDialog>();
                warning.OnYesButton();
            }
        }

        /// <summary>
        /// The topmost active dialog of the type, or null.
        /// </summary>
        public static T Dialog<T>() where T : class
        {
            T found = null;
            Sh.Main.Instance.GuiManager.TryPerformActionOnActiveDialog<T>(dialog => found = dialog);
            return found;
        }

        /// <summary>
        /// A field of the target, declared by its type or a base type.
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T) field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Steps frames until the condition holds, for at most that many seconds (a frame of the
        /// booted game takes at least 10 ms of the game's real clock); else fails, naming what was
        /// awaited and the game's first exceptions.
        /// </summary>
        public void WaitFor(Func<bool> condition, int seconds, string what = "the condition")
        {
            Assert.True(StepUntil(condition, seconds * 100), what + "; the game's exceptions: " + string.Join("\n", Exceptions.Distinct().Take(5)));
        }

        private static int _marks;

        /// <summary>
        /// A mark written into the game's log now (ended, so that no mark is the start of another).
        /// </summary>
        public static string Mark()
        {
            string mark = "test mark " + ++_marks + ";";
            Debug.Log(mark);
            return mark;
        }

        /// <summary>
        /// The game's log of this session since the mark, as its error handler keeps it (requests
        /// sent, answers handled), over the files it has begun since.
        /// </summary>
        public static string LogSince(string mark)
        {
            object handler = typeof(Sh.Main).Assembly.GetType("Sh.ErrorHandler").GetProperty("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            object flusher = Field<object>(handler, "_fileLogFlusher");
            string log = (string) flusher.GetType().GetMethod("GetFullSessionsLog").Invoke(flusher, null);
            return log.Substring(log.LastIndexOf(mark, StringComparison.Ordinal));
        }

        /// <summary>
        /// The requests of the type that the game has sent since the mark, as its log holds them (a
        /// request's text runs to the next request: a pack's commands span lines).
        /// </summary>
        public static List<string> SentSince(string mark, string requestType)
        {
            return Regex.Matches(LogSince(mark), "type: " + requestType + @"\s+number.*?(?=type: [A-Z_]+\s+number|$)", RegexOptions.Singleline)
                .Cast<Match>().Select(match => match.Value).ToList();
        }

        /// <summary>
        /// The texts of the messages on screen.
        /// </summary>
        public static List<string> Messages()
        {
            return UnityEngine.Object.FindObjectsOfType(typeof(UI.Helpers.TextSetter), true).Cast<UI.Helpers.TextSetter>()
                .Select(setter => setter.GetComponentInChildren<UnityEngine.UI.Text>(true).text).ToList();
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition(BootedGame.Name)]
    public class BootedGameCollection : ICollectionFixture<BootedGame>
    {
    }
}
