using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
    /// <summary>One thing on the screen a player can point at: a button, card, node, icon or unit.</summary>
    sealed class Item
    {
        public GameObject go;
        public string[] words;
    }

    /// <summary>
    /// Prints what a player sees: each visible canvas panel (active, on screen and not under an opaque
    /// full-screen panel drawn later) with its texts and sprite names and its pointable items numbered,
    /// then the units on the battlefield with their health, states and intent.
    /// </summary>
    static class View
    {
        public static List<Item> Scan(StringBuilder output)
        {
            var items = new List<Item>();
            var canvas = EngineLoop.GameObjects.Select(o => o.GetComponent<GameManagerCard>()).FirstOrDefault(g => g != null);
            if (canvas == null) return items;
            // Health bars and state lists belong to the units, and are printed with them below.
            var panels = Children(canvas.transform).Where(p => p.gameObject.activeInHierarchy && OnScreen(p.position)
                && p.GetComponent<XuetiaoContainer>() == null && p.GetComponent<StateListContainer>() == null).ToList();
            int top = panels.FindLastIndex(Opaque);
            foreach (var panel in panels.Skip(Math.Max(top, 0)))
            {
                output?.AppendLine("-- " + panel.gameObject.name + " --");
                Visit(panel, items, output, false);
            }
            if (top >= 0) return items;
            var camera = Camera.main;
            var units = EngineLoop.GameObjects.Select(o => o.GetComponent<Character>())
                .Where(u => u != null && u.gameObject.activeInHierarchy && u.stateList != null && OnScreen(camera.WorldToScreenPoint(u.transform.position)))
                .OrderBy(u => u.teamN == 0).ThenBy(u => u.teamN == 0 ? u.transform.position.x : -u.transform.position.x).ToList();
            if (units.Count > 0) output?.AppendLine("-- battlefield (ours, then enemies) --");
            foreach (var u in units)
            {
                var slots = string.Join(" ", u.stateList.zhuangbeiListKuang.Where(k => k && k.activeInHierarchy)
                    .Select(k => "[" + SpriteOf(k.GetComponentsInChildren<Image>(false).Last().gameObject) + "]"));
                var states = (u.stateList.stateList ?? new List<StateItem>()).Where(s => s && s.gameObject.activeInHierarchy).ToList();
                var line = (u.teamN == 0 ? "enemy " : "ours ") + u.CNname + " " + (u.xuetiao ? u.xuetiao.xueInfo.text : "")
                    + (states.Count > 0 ? "  states: " + string.Join(" ", states.Select(State)) : "")
                    + (slots.Length > 0 ? "  equipment: " + slots : "") + (u.isAlive ? "" : "  (dead)");
                Add(items, u.gameObject, line, new[] { u.CNname }, output);
                foreach (var state in states) Add(items, state.gameObject, "   state " + State(state), new[] { state.stateName }, output);
                var intent = u.stateList.yuBei;
                if (intent && intent.gameObject.activeInHierarchy)
                    Add(items, intent.gameObject, "   intent " + SpriteOf(intent.gameObject) + " " + u.stateList.YuBeiNumber.text, new string[0], output);
            }
            return items;
        }

        static string State(StateItem s) => s.stateName + " " + s.stateNumber.GetComponent<Text>().text;

        static IEnumerable<Transform> Children(Transform t) => Enumerable.Range(0, t.childCount).Select(t.GetChild);

        static bool OnScreen(Vector3 p) => p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;

        /// <summary>An opaque image that covers the whole screen hides everything drawn before it.</summary>
        static bool Opaque(Transform panel)
        {
            var image = panel.GetComponent<Image>();
            return image != null && image.color.a >= 1 && panel is RectTransform r && r.sizeDelta.x >= Screen.width
                && r.sizeDelta.y >= Screen.height && Math.Abs(r.position.x - Screen.width / 2f) < 1 && Math.Abs(r.position.y - Screen.height / 2f) < 1;
        }

        static bool Pointable(GameObject go) => go.GetComponents<MonoBehaviour>().Any(c => c.enabled &&
            (c is IPointerClickHandler || c is IPointerDownHandler || c is IPointerEnterHandler || c is IBeginDragHandler));

        /// <summary>Prints one object: as a numbered item when it can be pointed at (its texts and sprites folded
        /// in), else its own texts and sprite; then its children.</summary>
        static void Visit(Transform t, List<Item> items, StringBuilder output, bool folded)
        {
            if (Pointable(t.gameObject))
            {
                var words = new List<string>();
                Collect(t, words);
                Add(items, t.gameObject, string.Join(" ", words.Select(Show)) + Status(t.gameObject),
                    words.Select(w => w.Trim('<', '>')).Append(t.gameObject.name).ToArray(), output);
                folded = true;
            }
            else if (!folded) foreach (var w in Own(t)) output?.AppendLine("  " + Show(w));
            foreach (var child in Children(t).Where(ch => ch.gameObject.activeInHierarchy))
                Visit(child, items, output, folded);
        }

        static string Show(string word) => word.StartsWith("<") ? word : "\"" + word + "\"";

        /// <summary>An object's own sprite name and text.</summary>
        static IEnumerable<string> Own(Transform t)
        {
            var sprite = SpriteOf(t.gameObject);
            var text = Rendered(t.GetComponent<Text>()?.text);
            if (sprite != null) yield return "<" + sprite + ">";
            if (!string.IsNullOrEmpty(text)) yield return text;
        }

        /// <summary>The texts and sprite names of an object and of its children that are not items of their own.</summary>
        static void Collect(Transform t, List<string> words)
        {
            words.AddRange(Own(t));
            foreach (var child in Children(t).Where(ch => ch.gameObject.activeInHierarchy && !Pointable(ch.gameObject)))
                Collect(child, words);
        }

        /// <summary>Text as the player reads it: rich-text tags rendered away, one line per shown line.</summary>
        static string Rendered(string text) => text == null ? null : string.Join(" / ",
            System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", "").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0));

        static string SpriteOf(GameObject go)
        {
            var sprite = go.GetComponent<Image>()?.sprite ?? go.GetComponent<SpriteRenderer>()?.sprite;
            return sprite ? sprite.name : null;
        }

        static string Status(GameObject go)
        {
            var node = go.GetComponent<MapNodeUI>();
            if (node != null) return "  row " + node.mapNode?.hang + (node.isDaxiao ? "  pulsing" : "") + (node.canBeClick ? "  clickable" : "");
            var button = go.GetComponent<BaseButtonImage>();
            if (button != null && !button.canBeClick) return "  (greyed)";
            var tint = go.GetComponent<Image>()?.color ?? Color.white;
            return tint.r == 1 && tint.g == 1 && tint.b == 1 ? "" : $"  (tinted {tint.r:0.##},{tint.g:0.##},{tint.b:0.##})";
        }

        static void Add(List<Item> items, GameObject go, string text, string[] words, StringBuilder output)
        {
            items.Add(new Item { go = go, words = words });
            output?.AppendLine("  [" + items.Count + "] " + text);
        }
    }
}
