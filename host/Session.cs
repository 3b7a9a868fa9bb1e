/*
 * Drives the loaded game from text commands as a player would. Run strips everything after '#',
 * splits the rest on whitespace and hands the words to Do. An ArgumentException, or any exception
 * derived from it, raised anywhere in that work becomes a line starting with '? '; other
 * exceptions reach the caller. Commands name their target by number in the last look or by a word,
 * resolve it through Find, deliver pointer events through Send in Unity's event order, and then
 * advance the engine by whole frames.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Host
{
    /// <summary>
    /// One play of the game: loads the scene, then takes a player's commands one line at a time
    /// (look, click, press, hover, leave, drag, wait, seed) and returns what each prints.
    /// </summary>
    public sealed class Session
    {
        const float Frame = 1 / 60f;
        /// <summary>
        /// Items of the most recent look, numbered from 1 in commands. Both look and the look
        /// inside press replace this list, so numbers always refer to the latest listing.
        /// </summary>
        List<Item> shown = new List<Item>();

        public Session()
        {
            UnityEngine.Random.InitState(Environment.TickCount);
            Scene.Load();
        }

        public string Run(string line)
        {
            var output = new StringBuilder();
            // Example: "click 3  # end turn" becomes ["click", "3"]; a null separator array splits
            // on any whitespace, and empty entries are dropped.
            var words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return "";
            try
            {
                Do(words, output);
            }
            catch (ArgumentException e)
            {
                output.AppendLine("? " + e.Message);
            }
            return output.ToString();
        }

        void Do(string[] w, StringBuilder output)
        {
            // A command that is short of arguments fails here; for example, "click" alone prints
            // "? click: missing argument".
            string Arg(int i) => w.Length > i ? w[i] : throw new ArgumentException(w[0] + ": missing argument");
            switch (w[0])
            {
                case "look":
                    shown = View.Scan(output);
                    break;
                case "click":
                    var target = Find(Arg(1));
                    var at = ScreenPoint(target);
                    Send<IPointerDownHandler>(target, h => h.OnPointerDown(Pointer(at)));
                    Send<IPointerUpHandler>(target, h => h.OnPointerUp(Pointer(at)));
                    Send<IPointerClickHandler>(target, h => h.OnPointerClick(Pointer(at)));
                    Play(Frame);
                    break;
                case "press":
                    target = Find(Arg(1));
                    at = ScreenPoint(target);
                    Send<IPointerDownHandler>(target, h => h.OnPointerDown(Pointer(at)));
                    // Half a second is 30 frames at 1/60 s. The look taken while holding replaces
                    // the numbered list, so later commands use its numbers.
                    Play(0.5f);
                    output.AppendLine("(holding " + Arg(1) + ")");
                    shown = View.Scan(output);
                    // Releasing over the same object is a click too, as in Unity's event system.
                    Send<IPointerUpHandler>(target, h => h.OnPointerUp(Pointer(at)));
                    Send<IPointerClickHandler>(target, h => h.OnPointerClick(Pointer(at)));
                    Play(Frame);
                    break;
                case "hover":
                case "leave":
                    target = Find(Arg(1));
                    at = ScreenPoint(target);
                    if (w[0] == "hover") Send<IPointerEnterHandler>(target, h => h.OnPointerEnter(Pointer(at)));
                    else Send<IPointerExitHandler>(target, h => h.OnPointerExit(Pointer(at)));
                    Play(Frame);
                    break;
                case "drag":
                    target = Find(Arg(1));
                    at = ScreenPoint(target);
                    // A second argument containing a comma is a screen point in pixels, such as
                    // 960,540; otherwise it names an item.
                    var to = Arg(2).Contains(',') ? Point(Arg(2)) : ScreenPoint(Find(Arg(2)));
                    Send<IPointerDownHandler>(target, h => h.OnPointerDown(Pointer(at)));
                    Send<IBeginDragHandler>(target, h => h.OnBeginDrag(Pointer(at)));
                    Send<IDragHandler>(target, h => h.OnDrag(Pointer(to)));
                    Play(Frame);
                    Send<IPointerUpHandler>(target, h => h.OnPointerUp(Pointer(to)));
                    Send<IEndDragHandler>(target, h => h.OnEndDrag(Pointer(to)));
                    Play(Frame);
                    break;
                case "wait":
                    Play(float.Parse(Arg(1), CultureInfo.InvariantCulture));
                    break;
                case "seed":
                    UnityEngine.Random.InitState(int.Parse(Arg(1)));
                    break;
                default:
                    throw new ArgumentException("unknown command " + w[0] + " (look, click, press, hover, leave, drag, wait, seed)");
            }
        }

        static void Play(float seconds)
        {
            // Seconds become whole frames, at least one: wait 0.5 runs 30 frames, while wait 0 and
            // wait 0.01 (0.6 frames, rounded) run one frame each.
            for (int i = 0, n = Math.Max(1, (int)Math.Round(seconds / Frame)); i < n; i++) EngineLoop.Frame(Frame);
        }

        /// <summary>An item by its number in the last look, or by a label or name that only one item on screen has.</summary>
        GameObject Find(string key)
        {
            // A key that parses as an integer is always taken as a number, so a label made only of
            // digits cannot be found by name.
            if (int.TryParse(key, out int n))
            {
                if (n < 1 || n > shown.Count) throw new ArgumentException("no item " + n + " in the last look");
                // Unity's bool test on the object is false once the object is destroyed, so a
                // stale number is reported here.
                if (!shown[n - 1].go) throw new ArgumentException("item " + n + " is gone");
                return shown[n - 1].go;
            }
            // Names are matched against a fresh scan, not against the last look.
            var matches = View.Scan(null).Where(i => i.words.Contains(key)).ToList();
            if (matches.Count == 1) return matches[0].go;
            throw new ArgumentException(matches.Count == 0 ? "nothing called " + key + " on screen" : key + " is not unique on screen: use its number");
        }

        static Vector2 Point(string xy)
        {
            var p = xy.Split(',');
            return new Vector2(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture));
        }

        /// <summary>Canvas objects sit at screen pixels; a world object is seen through the camera, at its collider's centre.</summary>
        static Vector2 ScreenPoint(GameObject go)
        {
            if (go.transform is RectTransform) return go.transform.position;
            var box = go.GetComponent<BoxCollider2D>();
            // The collider offset is scaled by the world scale and added to the position, without
            // rotation, before the camera turns the result into a screen point.
            var p = go.transform.position + (box != null ? Vector3.Scale(go.transform.lossyScale, box.offset) : new Vector3());
            return Camera.main.WorldToScreenPoint(p);
        }

        static PointerEventData Pointer(Vector2 at) => new PointerEventData { position = at };

        /// <summary>As Unity's event system: the nearest object from the target up that handles the event gets it.</summary>
        static void Send<T>(GameObject go, Action<T> call)
        {
            // The search stops at the first object, from the target upward, that has any handler
            // of T. Every such handler on that object is called; if none is found, the event is
            // dropped.
            for (var t = go.transform; t != null; t = t.parent)
            {
                var handlers = t.gameObject.GetComponents<T>();
                if (handlers.Length == 0) continue;
                foreach (var h in handlers) EngineLoop.Safely(() => call(h));
                return;
            }
        }
    }
}
