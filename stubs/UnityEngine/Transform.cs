// Stands in for Unity's engine API: Transform and RectTransform (hierarchy, sibling order, local/world pose).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Transform : Component, IEnumerable
    {
        internal Vector3 m_LocalPosition;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();

        protected internal Transform() { }

        public Vector3 localPosition { get => m_LocalPosition; set { m_LocalPosition = value; hasChanged = true; } }
        public Quaternion localRotation { get => m_LocalRotation; set { m_LocalRotation = Quaternion.Normalize(value); hasChanged = true; } }
        public Vector3 localScale { get => m_LocalScale; set { m_LocalScale = value; hasChanged = true; } }
        public Vector3 localEulerAngles { get => m_LocalRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public bool hasChanged { get; set; }

        public Vector3 position
        {
            get => m_Parent is null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition);
            set => localPosition = m_Parent is null ? value : m_Parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => m_Parent is null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation;
            set => localRotation = m_Parent is null ? value : Quaternion.Inverse(m_Parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        /// <summary>
        /// The scales are multiplied component-wise up the chain, and rotations between levels are
        /// ignored. Unity derives lossyScale from the world matrix, so the two differ for a rotated
        /// child of a non-uniformly scaled parent.
        /// </summary>
        public Vector3 lossyScale => m_Parent is null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale);

        public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
        public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }
        public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, p);
            return m_Parent is null ? v : m_Parent.TransformPoint(v);
        }
        public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = m_Parent is null ? p : m_Parent.InverseTransformPoint(p);
            return Div(Quaternion.Inverse(m_LocalRotation) * (v - m_LocalPosition), m_LocalScale);
        }
        public Vector3 InverseTransformPoint(float x, float y, float z) => InverseTransformPoint(new Vector3(x, y, z));
        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public Vector3 TransformDirection(float x, float y, float z) => TransformDirection(new Vector3(x, y, z));
        public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
        public Vector3 InverseTransformDirection(float x, float y, float z) => InverseTransformDirection(new Vector3(x, y, z));
        public Vector3 TransformVector(Vector3 v)
        {
            Vector3 r = m_LocalRotation * Vector3.Scale(m_LocalScale, v);
            return m_Parent is null ? r : m_Parent.TransformVector(r);
        }
        public Vector3 InverseTransformVector(Vector3 v)
        {
            Vector3 r = m_Parent is null ? v : m_Parent.InverseTransformVector(v);
            return Div(Quaternion.Inverse(m_LocalRotation) * r, m_LocalScale);
        }

        internal static Vector3 Div(Vector3 a, Vector3 b) =>
            new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);

        public void Translate(Vector3 translation) => Translate(translation, Space.Self);
        public void Translate(Vector3 translation, Space relativeTo) => position += relativeTo == Space.World ? translation : TransformDirection(translation);
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z), Space.Self);
        public void Translate(float x, float y, float z, Space relativeTo) => Translate(new Vector3(x, y, z), relativeTo);
        public void Translate(Vector3 translation, Transform relativeTo) => position += relativeTo is null ? translation : relativeTo.TransformDirection(translation);
        public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = m_LocalRotation * q;
            else rotation = q * rotation;
        }
        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) => Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
        public void Rotate(Vector3 axis, float angle) => Rotate(axis, angle, Space.Self);
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = m_LocalRotation * Quaternion.AngleAxis(angle, axis);
            else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void LookAt(Transform target) => LookAt(target.position, Vector3.up);
        public void LookAt(Transform target, Vector3 worldUp) => LookAt(target.position, worldUp);
        public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 d = worldPosition - position;
            if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, worldUp);
        }
        public void SetPositionAndRotation(Vector3 position, Quaternion rotation) { this.position = position; this.rotation = rotation; }

        // ---- hierarchy ----
        public Transform parent { get => m_Parent; set => SetParent(value, true); }
        public Transform root { get { Transform t = this; while (!(t.m_Parent is null)) t = t.m_Parent; return t; } }
        public int childCount => m_Children.Count;

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_Children.Count) throw new UnityException("Transform child out of bounds");
            return m_Children[index];
        }

        public Transform Find(string n)
        {
            if (n == null) return null;
            Transform cur = this;
            foreach (var part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var ch in cur.m_Children) if (ch.m_GameObject.m_Name == part) { next = ch; break; }
                if (next is null) return null;
                cur = next;
            }
            return cur;
        }
        [Obsolete] public Transform FindChild(string n) => Find(n);

        public bool IsChildOf(Transform parent)
        {
            for (Transform t = this; !(t is null); t = t.m_Parent) if (ReferenceEquals(t, parent)) return true;
            return false;
        }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, m_Parent)) return;
            if (!(p is null) && p.IsChildOf(this)) { Debug.LogError("Cannot set parent: the new parent is a child of this transform."); return; }
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            SetParentNoNotify(p);
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                localScale = p is null ? ws : Div(ws, p.lossyScale);
            }
            Engine.RefreshTree(m_GameObject);
        }

        internal void SetParentNoNotify(Transform p)
        {
            GameObject go = m_GameObject;
            int scene = go.Root.m_SceneHandle;
            if (m_Parent is null) Engine.Roots.Remove(go);
            else m_Parent.m_Children.Remove(this);
            m_Parent = p;
            if (p is null)
            {
                go.m_SceneHandle = scene;
                if (!go.m_IsAsset) Engine.Roots.Add(go);
            }
            else p.m_Children.Add(this);
            hasChanged = true;
        }

        List<Transform> Siblings(out List<GameObject> roots)
        {
            roots = null;
            if (!(m_Parent is null)) return m_Parent.m_Children;
            roots = Engine.Roots;
            return null;
        }

        public int GetSiblingIndex()
        {
            var sib = Siblings(out var roots);
            if (sib != null) return sib.IndexOf(this);
            int handle = m_GameObject.m_SceneHandle, i = 0;
            foreach (var r in roots)
            {
                if (ReferenceEquals(r, m_GameObject)) return i;
                if (r.m_SceneHandle == handle && !r.m_Destroyed) i++;
            }
            return -1;
        }

        public void SetSiblingIndex(int index)
        {
            var sib = Siblings(out var roots);
            if (sib != null)
            {
                sib.Remove(this);
                sib.Insert(Math.Max(0, Math.Min(index, sib.Count)), this);
                return;
            }
            roots.Remove(m_GameObject);
            int handle = m_GameObject.m_SceneHandle, i = 0, at = roots.Count;
            for (int k = 0; k < roots.Count; k++)
            {
                if (roots[k].m_SceneHandle != handle || roots[k].m_Destroyed) continue;
                if (i == index) { at = k; break; }
                i++;
            }
            roots.Insert(Math.Max(0, at), m_GameObject);
        }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        public void DetachChildren()
        {
            foreach (var ch in m_Children.ToArray()) ch.SetParent(null, true);
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < m_Children.Count; i++) yield return m_Children[i];
        }
    }

    public sealed class RectTransform : Transform
    {
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }

        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_Pivot = new Vector2(0.5f, 0.5f);
        Vector2 m_SizeDelta = new Vector2(100f, 100f);

        public RectTransform() { }

        Rect ParentRect => m_Parent is RectTransform prt ? prt.rect : new Rect(0f, 0f, 0f, 0f);

        // Where anchoredPosition (0,0) sits in the parent's space: the anchors' reference point.
        Vector2 AnchorReference()
        {
            Rect pr = ParentRect;
            Vector2 a = new Vector2(Mathf.LerpUnclamped(m_AnchorMin.x, m_AnchorMax.x, m_Pivot.x), Mathf.LerpUnclamped(m_AnchorMin.y, m_AnchorMax.y, m_Pivot.y));
            return pr.min + Vector2.Scale(pr.size, a);
        }

        public Vector2 anchoredPosition
        {
            get => (Vector2)m_LocalPosition - AnchorReference();
            set { Vector2 p = AnchorReference() + value; localPosition = new Vector3(p.x, p.y, m_LocalPosition.z); }
        }
        public Vector3 anchoredPosition3D
        {
            get { Vector2 a = anchoredPosition; return new Vector3(a.x, a.y, m_LocalPosition.z); }
            set { anchoredPosition = value; m_LocalPosition.z = value.z; }
        }
        public Vector2 anchorMin { get => m_AnchorMin; set { Vector2 ap = anchoredPosition; m_AnchorMin = value; anchoredPosition = ap; } }
        public Vector2 anchorMax { get => m_AnchorMax; set { Vector2 ap = anchoredPosition; m_AnchorMax = value; anchoredPosition = ap; } }
        public Vector2 pivot { get => m_Pivot; set => m_Pivot = value; }
        public Vector2 sizeDelta { get => m_SizeDelta; set => m_SizeDelta = value; }
        public Rect rect
        {
            get
            {
                Vector2 size = Vector2.Scale(ParentRect.size, m_AnchorMax - m_AnchorMin) + m_SizeDelta;
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }
        public Vector2 offsetMin
        {
            get => anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot);
            set { Vector2 d = value - offsetMin; m_SizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - m_Pivot); }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot);
            set { Vector2 d = value - offsetMax; m_SizeDelta += d; anchoredPosition += Vector2.Scale(d, m_Pivot); }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            Vector2 parentSize = ParentRect.size;
            Vector2 sd = m_SizeDelta;
            int i = (int)axis;
            sd[i] = size - parentSize[i] * (m_AnchorMax[i] - m_AnchorMin[i]);
            m_SizeDelta = sd;
        }

        /// <summary>
        /// A null array, or one with fewer than four elements, throws here. Unity instead logs an
        /// error and returns without writing any corners.
        /// </summary>
        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            Rect r = rect;
            fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
            fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
            fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
            fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
        }
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            GetLocalCorners(fourCornersArray);
            for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
        }
    }
}
