/*
 * Loading step that switches to the battle scene, makes sure a battlefield graphics loader exists,
 * and exposes the resulting BattleScene to later steps. Perform starts a coroutine that waits for
 * the scene switch. It then either reuses an active loader found anywhere or adds one to the scene
 * root that holds a camera, forwarding its progress through SetProgress. Finished is reported only
 * from OnGraphicsLoaded, so GetBattleScene returns null until then.
 */
using System;
using System.Collections;
using System.Linq;
using Sh.Battle.View;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Sh.Battle.LoadingTasks
{
    public class LoadBattleSceneTask : LoadingBaseTask, IBattleSceneProvider
    {
        private const string BattleSceneName = "Battle";
        private readonly IBattlegroundLoaderImpl _loader;
        private BattlefieldGraphicLoader _graphicsLoader;
        private Scene _scene;
        private GameObject _rootSceneObject;
        private BattleScene _battleScene;

        public LoadBattleSceneTask(IBattlegroundLoaderImpl loader)
        {
            _loader = loader;
        }

        public BattleScene GetBattleScene()
        {
            return _battleScene;
        }

        protected override void Perform()
        {
            StartCoroutine(Start());
        }

        private IEnumerator Start()
        {
            yield return Main.Instance.SceneController.SwitchScene(BattleSceneName);

            _scene = SceneManager.GetSceneByName(BattleSceneName);
            // The coroutine throws rather than build a BattleScene from a scene that did not
            // finish loading.
            if (!_scene.isLoaded)
                throw new ArgumentException("battle scene must be loaded!");
            
            _graphicsLoader = FindExistingGraphicsLoader();
            
            if (_graphicsLoader == null)
            {
                _graphicsLoader = GetRootObject().AddComponent<BattlefieldGraphicLoader>();
                _graphicsLoader.Init(_loader, OnGraphicsLoaded, SetProgress);
            }
            else
            {
                OnGraphicsLoaded();
            }

        }

        private void OnGraphicsLoaded()
        {
            _battleScene = new BattleScene(GetRootObject(), _graphicsLoader.GetBackgroundTransform(), _scene.GetRootGameObjects());
            Finished();
        }

        private static BattlefieldGraphicLoader FindExistingGraphicsLoader()
        {
            return UnityEngine.Object.FindObjectOfType<BattlefieldGraphicLoader>();
        }

        private GameObject GetRootObject()
        {
            // The root object is the first scene root with a Camera anywhere in its hierarchy, or
            // null if there is none.
            return _scene.GetRootGameObjects().FirstOrDefault(gameObject => gameObject.GetComponentInChildren<Camera>() != null);
        }
    }
}
