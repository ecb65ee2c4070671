/*
 * Plain struct of per-pointer input data: phase, finger, camera, raycast result, positions, drag
 * and hold values, and hovered object.
 */
namespace GameCore
{
    using UnityEngine;

    public struct PointerState
    {
        /// <summary>
        /// PointerPhase starts at 1, so a default PointerState has Phase 0, which matches no named
        /// phase.
        /// </summary>
        public PointerPhase Phase;
        public UnityEngine.Camera ViewCamera;
        public int FingerId;
        public int TapCount;
        public GestureType Filter;
        public RaycastHit Hit;
        /// <summary>
        /// RaycastHit is a struct and cannot be null, so this flag marks whether Hit holds a
        /// result.
        /// </summary>
        public bool HasHit;
        public Vector3 StartPosition;
        public Vector3 CurrentPosition;
        public Vector3 DragDelta;
        public bool IsDragging;
        public Ray PointerRay;
        public Ray PreviousRay;
        public float HoldTime;
        public IUIObject HoveredObject;
        public int SelectionIndex;
        public bool IsPressed;
        public float DragDistance;
        public enum GestureType
        {
            None = 0,
            Tap = 1,
            Hold = 2,
            /// <summary>
            /// Values are bit values; Drag is 6, so it shares the 2 bit with Hold.
            /// </summary>
            Drag = 6,
            Release = 8,
            Cancel = 0x10,
            Flick = 0x20,
            Pinch = 0x40
        }

        public enum PointerPhase
        {
            Began = 1,
            Moved = 2,
            Stationary = 3,
            Ended = 4
        }
    }
}
