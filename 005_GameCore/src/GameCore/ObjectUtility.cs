using System.Collections.Generic;
using UnityEngine;

namespace GameCore
{
    /// <summary>
    /// Puts objects under one another and clears what hangs below an object.
    /// </summary>
    public static class ObjectUtility
    {
        public static void SetParent(GameObject parent, GameObject child)
        {
            SetParent(parent, child, Vector3.zero, Quaternion.identity);
        }

        // The child goes under parent at the given local place and turn, at its own size.
        public static void SetParent(GameObject parent, GameObject child, Vector3 localPosition, Quaternion localRotation)
        {
            child.transform.parent = parent.transform;
            child.transform.localPosition = localPosition;
            child.transform.localRotation = localRotation;
            child.transform.localScale = Vector3.one;
        }

        public static void DestroyAllChildren(GameObject parent)
        {
            for (int i = parent.transform.childCount - 1; i >= 0; i--)
                Object.Destroy(parent.transform.GetChild(i).gameObject);
        }

        // Clears the parent's children and, where given, puts child there in their place.
        public static void ResetChild(GameObject parent, GameObject child = null)
        {
            DestroyAllChildren(parent);
            if (child != null)
                SetParent(parent, child);
        }

        // The transforms exactly depth levels below root (1 being its children).
        public static List<Transform> GetChildrenAtDepth(Transform root, uint depth)
        {
            List<Transform> level = new List<Transform>();
            level.Add(root);
            for (uint d = 0; d < depth; d++)
            {
                List<Transform> next = new List<Transform>();
                foreach (Transform t in level)
                    for (int i = 0; i < t.childCount; i++)
                        next.Add(t.GetChild(i));
                level = next;
            }
            return level;
        }
    }
}
