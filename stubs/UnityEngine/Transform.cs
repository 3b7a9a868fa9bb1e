// Stand-in for Unity's Transform and RectTransform: the parent/child hierarchy, with position and
// localPosition kept consistent through the parents' positions and scales (rotation is stored for the
// scripts but does not move children), and the RectTransform's sizeDelta.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 _localPosition;
        Vector3 _localScale = new Vector3(1, 1, 1);
        Vector3 _localEuler;

        public Transform parent
        {
            get => _parent;
            set => SetParent(value, true);
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public Vector3 localPosition { get => _localPosition; set => _localPosition = value; }

        public Vector3 localScale { get => _localScale; set => _localScale = value; }

        public Vector3 localEulerAngles { get => _localEuler; set => _localEuler = value; }

        public Vector3 eulerAngles
        {
            // Adds the parent's angles per axis with no wrapping into 0 to 360, unlike Unity,
            // which composes rotations as quaternions and reports angles in that range.
            get => _parent == null ? _localEuler : _parent.eulerAngles + _localEuler;
            set => _localEuler = _parent == null ? value : value - _parent.eulerAngles;
        }

        public Vector3 lossyScale => _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale);

        public Vector3 position
        {
            get => _parent == null ? _localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, _localPosition);
            set
            {
                if (_parent == null) { _localPosition = value; return; }
                Vector3 s = _parent.lossyScale, d = value - _parent.position;
                // A zero scale on an axis leaves that axis of the local position as it was.
                _localPosition = new Vector3(s.x != 0 ? d.x / s.x : _localPosition.x,
                    s.y != 0 ? d.y / s.y : _localPosition.y, s.z != 0 ? d.z / s.z : _localPosition.z);
            }
        }

        public void Rotate(Vector3 eulers) => _localEuler += eulers;

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale, euler = eulerAngles;
            SetParentRaw(p);
            if (worldPositionStays)
            {
                position = pos;
                Vector3 ps = p == null ? new Vector3(1, 1, 1) : p.lossyScale;
                _localScale = new Vector3(ps.x != 0 ? scale.x / ps.x : scale.x, ps.y != 0 ? scale.y / ps.y : scale.y,
                    ps.z != 0 ? scale.z / ps.z : scale.z);
                eulerAngles = euler;
            }
            if (p != null) EngineLoop.Activate(gameObject);
        }

        internal void SetParentRaw(Transform p)
        {
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
        }

        internal virtual void CopyLocal(Transform src)
        {
            _localPosition = src._localPosition;
            _localScale = src._localScale;
            _localEuler = src._localEuler;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);

        internal override void CopyLocal(Transform src)
        {
            base.CopyLocal(src);
            if (src is RectTransform r) sizeDelta = r.sizeDelta;
        }
    }
}
