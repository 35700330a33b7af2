/*
 * Renders one unit into a 168x168 temporary render texture with the scene's portraits camera.
 * Photo first snapshots the camera and the unit into the two private settings structs. It then
 * forces a fixed idle pose at a spot away from the scene, puts the camera just in front of it and
 * rescales the unit per skeleton before rendering once. Afterwards it restores the camera and
 * either restores or destroys the unit. The snapshots must be taken before anything is changed,
 * because each Apply writes back exactly the fields its Load read.
 */
using Sh.Animations;
using Sh.ServerInteraction;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Units.Photo
{
    public static class UnitPhotographer
    {
        public static IUnitPhotoResult Photo(GameObject unit, UnitPhotoSettings settings)
        {
            var camera = Main.Instance.SceneController.PortraitsCamera;
            // Captured before the camera is touched, so the restore after rendering returns it to
            // its previous state.
            var cameraSettings = CameraSettings.Load(camera);

            var unitComponent = unit.GetComponent<IPhotographable>();
            // Captured before the skin refresh and pose change; the unit gets this state back when
            // it is not destroyed.
            var unitSettings = UnitSettings.Load(unit, unitComponent);

            var visualController = unitComponent.VisualController;
            if (visualController != null)
            {
                visualController.RefreshSkin();
            }

            // The texture is not released here; it is handed to the returned result.
            var photo = RenderTexture.GetTemporary(168, 168);

            // Берём юнита в простую камеру без обработок в 100 100
            new UnitSettings
            {
                // A fixed pose at animation time 0, with white color, no rotation and no
                // selection, keeps the photo independent of what the unit was doing. Any direction
                // other than LEFT maps to RIGHT.
                Position = new Vector3(100, 100, 0),
                Layer = LayerMask.NameToLayer("Portraits"),
                Animation = AnimationData.IDLE,
                Direction = settings.Direction == DirectionType.LEFT ? AnimationDirection.LEFT : AnimationDirection.RIGHT,
                LocalScale = unit.transform.localScale,
                AnimationTime = 0,
                WithWeapon = settings.ShowWeapon,
                RendererColor = Color.white,
                Rotation = Quaternion.Euler(0, 0, 0),
                Selected = false
            }.Apply(unit);

            new CameraSettings
            {
                // The camera sits at the same x and y, one unit toward negative z. Orthographic
                // size is half the visible height, so 0.5 shows one world unit vertically. Both
                // the camera target and the globally active texture point at the photo.
                Position = new Vector3(100, 100, -1),
                OrthographicSize = .5f,
                ClearFlags = CameraClearFlags.SolidColor,
                TargetTexture = photo,
                ActiveRenderTexture = photo,
            }.Apply(camera);

            var skeletonName = unitComponent.SkeletonAnimation.GetSkeletonName();
            // The per-skeleton offset is added after the pose Apply, which overwrites position; in
            // the other order it would be lost.
            unit.transform.localPosition += DataHelper.SkeletonViews.GetPhotoPosition(skeletonName);

            var isHuman = AnimationUtils.IsAdultHumanSkeleton(skeletonName);
            // Adult human skeletons are scaled so the final y scale is 0.47. For example, a y
            // scale of 2 gives a factor of 0.235, and 2 × 0.235 = 0.47. The Max keeps a zero or
            // tiny scale from dividing by zero; it caps the factor at 47.
            var localScale = 1f;
            if (isHuman)
            {
                localScale = .47f / Mathf.Max(.01f, unit.transform.localScale.y);
            }
            else
            {
                // Other skeletons use a configured scale if one exists. Otherwise the mesh bounds
                // height is fitted to 1.5: a height of 3 gives 0.5, and a zero height keeps 1.
                if (!DataHelper.SkeletonViews.TryGetPhotoScale(skeletonName, out localScale))
                {
                    var mesh = unit.GetComponent<MeshRenderer>();
                    localScale = mesh.bounds.size.y > 0 ? 1.50f / mesh.bounds.size.y : 1;
                }
            }

            // The whole vector is multiplied, so x and z change by the same factor as y.
            unit.transform.localScale = unit.transform.localScale * localScale;

            camera.Render();

            // Also restores the previously active RenderTexture.
            cameraSettings.Apply(camera);
            if (settings.DestroyUnitAfterPhoto)
            {
                // Unity defers Destroy to the end of the frame, so SetActive(false) hides the unit
                // at once.
                Object.Destroy(unit);
                unit.SetActive(false);
            }
            else
            {
                unitSettings.Apply(unit);
            }


            return new UnitPhotographerResult(photo);
        }

        /// <summary>
        /// Snapshot of exactly the camera fields Photo changes, plus the global
        /// RenderTexture.active.
        /// </summary>
        private struct CameraSettings
        {
            public float OrthographicSize;
            public CameraClearFlags ClearFlags;
            public RenderTexture TargetTexture;
            public Vector3 Position;
            public RenderTexture ActiveRenderTexture;

            public static CameraSettings Load(Camera camera)
            {
                return new CameraSettings
                {
                    OrthographicSize = camera.orthographicSize,
                    ClearFlags = camera.clearFlags,
                    TargetTexture = camera.targetTexture,
                    Position = camera.transform.position,
                    ActiveRenderTexture = RenderTexture.active
                };
            }

            public void Apply(Camera camera)
            {
                camera.transform.position = Position;
                camera.orthographicSize = OrthographicSize;
                camera.clearFlags = ClearFlags;
                camera.targetTexture = TargetTexture;
                RenderTexture.active = ActiveRenderTexture;
            }
        }

        /// <summary>
        /// Snapshot of the unit's transform, layer, weapon flag, animation, color and selection,
        /// all of which the photo pose overwrites.
        /// </summary>
        private struct UnitSettings
        {
            public Vector3 LocalScale;
            public int Layer;
            public Vector3 Position;
            public AnimationData Animation;
            public float AnimationTime;
            public AnimationDirection Direction;
            public bool WithWeapon;
            public Color RendererColor;
            public Quaternion Rotation;
            public bool Selected;

            public static UnitSettings Load(GameObject unit, IPhotographable unitComponent)
            {
                var result = new UnitSettings
                {
                    LocalScale = new Vector3(unit.transform.localScale.x, unit.transform.localScale.y, unit.transform.localScale.z),
                    Layer = unit.layer,
                    Position = unit.transform.position,
                };

                var skeleton = unitComponent.SkeletonAnimation;
                result.Animation = skeleton.GetCurrentAnimationData();
                result.AnimationTime = skeleton.GetCurrentAnimationTime();
                result.Direction = skeleton.GetDirection();
                // True only when a visual controller exists and the weapon is shown; the selection
                // below follows the same rule.
                result.WithWeapon = unitComponent.VisualController != null && unitComponent.ShowWeapon;
                result.RendererColor = skeleton.GetColor();
                result.Rotation = unit.transform.rotation;
                result.Selected = unitComponent.VisualController != null && unitComponent.VisualController.Selected();

                return result;
            }

            public void Apply(GameObject unit)
            {
                unit.transform.localScale = LocalScale;
                unit.layer = Layer;
                unit.transform.position = Position;
                unit.transform.rotation = Rotation;
                var unitComponent = unit.GetComponent<IPhotographable>();
                unitComponent.ShowWeapon = WithWeapon;

                var skeleton = unitComponent.SkeletonAnimation;
                // When there is no animation, the error is logged and the current animation stays.
                // Direction, time and color are still applied.
                if (Animation != null)
                {
                    skeleton.SetAnimationImmediately(Animation);
                }
                else
                {
                    Sh.Utils.Log.Logger.Error($"UnitPhotographer.UnitSettings.Apply: no animation");
                }

                skeleton.SetDirection(Direction);
                // Forces the skeleton to the stored time, so the pose matches it; for the photo
                // pose this is the first frame.
                skeleton.ForceUpdateAnimation(true, AnimationTime);
                skeleton.SetColor(RendererColor);

                // Selection is only applied when a visual controller exists, matching how Load
                // reads it.
                if (unitComponent.VisualController != null)
                {
                    if (Selected)
                    {
                        unitComponent.VisualController.Select();
                    }
                    else
                    {
                        unitComponent.VisualController.Deselect();
                    }
                }
            }
        }
    }
}
