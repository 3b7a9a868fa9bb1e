// Stand-in for Unity's 2D trigger physics: each fixed step, active enabled BoxCollider2D pairs where one
// side has a Rigidbody2D and one collider is a trigger start or end a contact when their world boxes
// (position + offset, size x lossyScale) overlap or part, and OnTriggerEnter2D / OnTriggerExit2D go to
// the MonoBehaviours of both objects. A contact whose collider goes inactive is dropped silently.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(BoxCollider2D o)
        {
            Vector3 sa = transform.lossyScale, sb = o.transform.lossyScale;
            Vector3 ca = transform.position + Vector3.Scale(sa, offset), cb = o.transform.position + Vector3.Scale(sb, o.offset);
            return Math.Abs(ca.x - cb.x) * 2 <= Math.Abs(size.x * sa.x) + Math.Abs(o.size.x * sb.x)
                && Math.Abs(ca.y - cb.y) * 2 <= Math.Abs(size.y * sa.y) + Math.Abs(o.size.y * sb.y);
        }
    }

    public class Rigidbody2D : Component { }

    static class Physics2D
    {
        static readonly HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Reset() => contacts.Clear();

        internal static void Step()
        {
            var live = EngineLoop.objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.GetComponents<BoxCollider2D>()).Where(c => c.enabled).ToList();
            contacts.RemoveWhere(p => !live.Contains(p.Item1) || !live.Contains(p.Item2));
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    BoxCollider2D a = live[i], b = live[j];
                    bool body = a.GetComponent<Rigidbody2D>() != null || b.GetComponent<Rigidbody2D>() != null;
                    if (!body || !(a.isTrigger || b.isTrigger)) continue;
                    bool touching = a.Overlaps(b);
                    if (touching == contacts.Contains((a, b))) continue;
                    if (touching) contacts.Add((a, b)); else contacts.Remove((a, b));
                    string message = touching ? "OnTriggerEnter2D" : "OnTriggerExit2D";
                    Send(a, message, b);
                    Send(b, message, a);
                }
        }

        static void Send(Collider2D self, string message, Collider2D other)
        {
            foreach (var mb in self.gameObject.GetComponents<MonoBehaviour>())
                if (mb.enabled && mb.gameObject.activeInHierarchy) EngineLoop.Send(mb, message, other);
        }
    }
}
