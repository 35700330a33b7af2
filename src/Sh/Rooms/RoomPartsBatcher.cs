/*
 * Queues add and remove requests for room parts and applies them in batches, grouping copies of
 * the parts under one root object per shared material and static-batching each changed root. Add
 * and Remove find or create the root from the part's material instance id and enqueue an action,
 * ignoring any action equal to one already queued. While batching is enabled and a Game with a
 * Location exists, a coroutine waits for the end of the frame, performs every queued action,
 * clears the queue and combines each root whose action reported a change. _updateScheduled keeps
 * at most one such coroutine pending, and actions queued while batching is off wait for
 * EnableBatching.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Rooms
{
    public class RoomPartsBatcher
    {
        /// <summary>
        /// Batch roots keyed by the shared material's instance id, so parts with the same material
        /// end up under one root and can be combined together.
        /// </summary>
        private readonly Dictionary< int, GameObject > _batchRoots = new Dictionary< int, GameObject >();

        /// <summary>
        /// True from the moment a ProcessActions coroutine is started until it finishes.
        /// </summary>
        private bool _updateScheduled = false;
        private bool _isBatchingEnable = false;

        private readonly List< Action > _actions = new List< Action >();

        public static Material SharedLightMaterial { get; private set; }
        public static Material SharedDoorMaterial { get; private set; }

        /// <summary>
        /// Loads the two shared materials once; later calls keep the materials already loaded.
        /// </summary>
        public static void Init()
        {
            if ( SharedLightMaterial == null )
            {
                SharedLightMaterial = Main.Instance.MaterialsManager.Get( "atlas", "Mobile/RoomCandles Add", 0u );
            }

            if ( SharedDoorMaterial == null )
            {
                SharedDoorMaterial = Main.Instance.MaterialsManager.Get( "atlas", "Unlit/RoomVertexColor Lighmap", 0u );
            }
        }

        /// <summary>
        /// Also starts processing for actions queued while batching was off; if the queue is empty,
        /// the coroutine resets the flag and ends at once.
        /// </summary>
        public void EnableBatching()
        {
            _isBatchingEnable = true;
            if ( _updateScheduled )
            {
                return;
            }

            if ( Game.Instance != null && Game.Instance.Location != null )
            {
                _updateScheduled = true;
                Game.Instance.StartCoroutine( ProcessActions() );
            }
        }

        public void DisableBatching()
        {
            _isBatchingEnable = false;
        }

        public void Add( GameObject part, bool preserveTransform = false )
        {
            var batcher = GetOrCreateBatcherNode( part );
            if ( batcher != null )
            {
                AddNewAction( new AddAction( batcher, part, preserveTransform ) );
            }
        }

        /// <summary>
        /// Only the part's name is recorded, so every copy with that name under the root is
        /// removed.
        /// </summary>
        public void Remove( GameObject part )
        {
            var batcher = GetOrCreateBatcherNode( part );
            if ( batcher != null )
            {
                AddNewAction( new RemoveAction( batcher, part.name ) );
            }
        }

        private void AddNewAction( Action action )
        {
            // List.Contains uses the actions' IEquatable Equals, so an add for the same object, or
            // a remove for the same name, is queued only once.
            if ( _actions.Contains( action ) )
            {
                return;
            }

            _actions.Add( action );

            if ( !_isBatchingEnable || _updateScheduled )
            {
                return;
            }

            if ( Game.Instance != null && Game.Instance.Location != null )
            {
                _updateScheduled = true;
                Game.Instance.StartCoroutine( ProcessActions() );
            }
        }

        /// <summary>
        /// Returns null when the part has no shared material, and Add and Remove then do nothing.
        /// </summary>
        private GameObject GetOrCreateBatcherNode( GameObject part )
        {
            if ( part.GetComponent<Renderer>().sharedMaterial == null )
            {
                return null;
            }

            var matInstanceId = part.GetComponent<Renderer>().sharedMaterial.GetInstanceID();
            if ( _batchRoots.ContainsKey( matInstanceId ) )
            {
                return _batchRoots[ matInstanceId ];
            }

            return _batchRoots[ matInstanceId ] = new GameObject( "FurnitureBatchRoot_" + matInstanceId );
        }

        private IEnumerator ProcessActions()
        {
            // This check runs as soon as the coroutine starts, so a disabled batcher or an empty
            // queue clears the flag without waiting a frame.
            if ( !_updateScheduled || !_isBatchingEnable || _actions.Count == 0 )
            {
                _updateScheduled = false;
                yield break;
            }

            // Waiting for the end of the frame gathers every request made during this frame into
            // one pass.
            yield return new WaitForEndOfFrame();

            var batchRootsToUpdate = new HashSet< GameObject >();
            foreach ( var a in _actions )
            {
                if ( a.Perform() )
                {
                    batchRootsToUpdate.Add( a.GetBatcher() );
                }
            }
            _actions.Clear();

            // Each root is combined once, however many of its actions changed it.
            foreach ( var batcher in batchRootsToUpdate )
            {
                StaticBatchingUtility.Combine( batcher );
            }

            _updateScheduled = false;
        }

        /// <summary>
        /// Base for queued requests; Perform returns whether its batch root changed and therefore
        /// needs combining again.
        /// </summary>
        private abstract class Action : IEquatable<Action>
        {
            protected readonly GameObject Batcher;

            protected Action( GameObject batcher )
            {
                Batcher = batcher;
            }

            public GameObject GetBatcher()
            {
                return Batcher;
            }

            public abstract bool Perform();
            public abstract bool Equals( Action other );
        }

        private class AddAction : Action
        {
            private readonly GameObject _go;
            private readonly bool _preserveTransform;

            public AddAction( GameObject batcher, GameObject go, bool preserveTransform )
                : base( batcher )
            {
                _go = go;
                _preserveTransform = preserveTransform;
            }

            public override bool Equals( Action other )
            {
                var action = other as AddAction;
                return action != null && action._go == _go;
            }

            public override bool Perform()
            {
                if ( _go == null )
                {
                    return false;
                }

                // A copy already batched under this name is destroyed first, so adding a part
                // again replaces its copy instead of duplicating it.
                var oldPart = Batcher.transform.Find( _go.name );
                if ( oldPart != null )
                {
                    UnityEngine.Object.Destroy( oldPart.gameObject );
                }

                // Detaching the original with worldPositionStays first lets the copy carry the
                // part's full world transform, including what it inherited from its parent; the
                // original is then put back under that parent.
                if ( _preserveTransform )
                {
                    var parent = _go.transform.parent;
                    _go.transform.SetParent( null, true );

                    var newPart = UnityEngine.Object.Instantiate( _go );
                    newPart.name = _go.name;
                    newPart.SetActive( true );
                    newPart.transform.SetParent( Batcher.transform, true );

                    _go.transform.SetParent( parent, true );
                }
                else
                {
                    // In this branch, only the world position is copied onto the clone after
                    // parenting.
                    var newPart = UnityEngine.Object.Instantiate( _go );
                    newPart.name = _go.name;
                    newPart.SetActive( true );
                    newPart.transform.SetParent( Batcher.transform, true );
                    newPart.transform.position = _go.transform.position;
                }

                // The original is hidden so that only the batched copy renders.
                _go.SetActive( false );

                return true;
            }
        }

        private class RemoveAction : Action
        {
            private readonly string _goName;

            public RemoveAction( GameObject batcher, string goName )
                : base( batcher )
            {
                _goName = goName;
            }

            public override bool Equals( Action other )
            {
                var action = other as RemoveAction;
                return action != null && action._goName == _goName;
            }

            public override bool Perform()
            {
                // Every direct child with the name is collected, so all duplicates go; when none
                // match it returns false and the root is not combined again.
                IList< Transform > parts = new List< Transform >();

                for ( var i = 0; i < Batcher.transform.childCount; i++ )
                {
                    var part = Batcher.transform.GetChild( i );
                    if ( part.name == _goName )
                    {
                        parts.Add( part );
                    }
                }

                if ( parts.Count == 0 )
                {
                    return false;
                }

                foreach ( var part in parts )
                {
                    UnityEngine.Object.Destroy( part.gameObject );
                }

                return true;
            }
        }

        /// <summary>
        /// Keeps a renderer hidden until its material has a main texture, then shows it and removes
        /// itself.
        /// </summary>
        public class WaitForLightTexture : MonoBehaviour
        {
            private Renderer _renderer;

            protected void Awake()
            {
                _renderer = GetComponent< Renderer >();
                if ( _renderer != null )
                {
                    // The renderer is hidden only when the texture is missing at Awake; otherwise
                    // it stays on, and the first Update removes the component.
                    if ( _renderer.sharedMaterial == null || _renderer.sharedMaterial.mainTexture == null )
                    {
                        _renderer.enabled = false;
                    }
                }
            }

            protected void Update()
            {
                if ( _renderer == null )
                {
                    Logger.Error( "RoomPartsBatcher.WaitForLightTexture.Update renderer is null" );
                    Destroy( this );
                    return;
                }

                if ( _renderer.sharedMaterial.mainTexture != null )
                {
                    _renderer.enabled = true;
                    Destroy( this );
                }
            }
        }
    }
}
