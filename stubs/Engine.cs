// A stand-in for Unity (not the engine): input, camera, 2D physics, rendering state, animation.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
        public int fingerId;
    }

    /// <summary>The host sets the touches and presses (Host.Touch, Host.Press).</summary>
    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static bool mouseDown;

        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
    }

    /// <summary>Orthographic, one world unit a pixel, its position at the screen's centre.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get { return Host.Live<Camera>().FirstOrDefault(c => c.enabled); } }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position - transform.position + new Vector3(Host.screenSize.x / 2, Host.screenSize.y / 2);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position + transform.position - new Vector3(Host.screenSize.x / 2, Host.screenSize.y / 2);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        internal virtual bool Contains(Vector2 point) { return false; }
        internal virtual bool Overlaps(Collider2D other) { return false; }
    }

    /// <summary>An axis-aligned box of size around the object's position plus offset; scale is ignored.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        Vector2 Min { get { return (Vector2)transform.position + offset - size * 0.5f; } }
        Vector2 Max { get { return (Vector2)transform.position + offset + size * 0.5f; } }

        internal override bool Contains(Vector2 point)
        {
            return point.x >= Min.x && point.x <= Max.x && point.y >= Min.y && point.y <= Max.y;
        }

        internal override bool Overlaps(Collider2D other)
        {
            BoxCollider2D box = (BoxCollider2D)other;
            return Min.x <= box.Max.x && box.Min.x <= Max.x && Min.y <= box.Max.y && box.Min.y <= Max.y;
        }

        /// <summary>Overlapping more than touching.</summary>
        internal bool Penetrates(BoxCollider2D box)
        {
            return Min.x < box.Max.x && box.Min.x < Max.x && Min.y < box.Max.y && box.Min.y < Max.y;
        }

        /// <summary>How far this box has gone into the other along a motion, on each axis.</summary>
        internal Vector2 Into(BoxCollider2D box, Vector2 motion)
        {
            return new Vector2(motion.x > 0 ? Max.x - box.Min.x : motion.x < 0 ? Min.x - box.Max.x : 0,
                motion.y > 0 ? Max.y - box.Min.y : motion.y < 0 ? Min.y - box.Max.y : 0);
        }
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>Only the zero-direction ray the scripts cast: the first collider under the point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return new RaycastHit2D { collider = Colliders().FirstOrDefault(c => c.Contains(origin)) };
        }

        static List<Collider2D> Colliders() { return Host.Live<Collider2D>().Where(c => c.enabled).ToList(); }

        /// <summary>
        /// Moves bodies by their velocity, one axis after the other. A body that moves into a solid
        /// box (neither collider is a trigger, and the body did not already overlap it) is put back
        /// to touch it, and its velocity on that axis is set to 0. Then reports overlaps (touching
        /// counts) that begin, stay and end between pairs where one side has a Rigidbody2D, as
        /// triggers or as collisions.
        /// </summary>
        internal static void Step(float deltaTime)
        {
            List<Collider2D> colliders = Colliders();
            foreach (Rigidbody2D body in Host.Live<Rigidbody2D>())
            {
                BoxCollider2D own = colliders.OfType<BoxCollider2D>().FirstOrDefault(c => c.gameObject == body.gameObject);
                List<BoxCollider2D> solid = colliders.OfType<BoxCollider2D>().Where(c => own != null && !own.isTrigger && !c.isTrigger && c.gameObject != body.gameObject && !own.Penetrates(c)).ToList();
                foreach (Vector2 axis in new[] { new Vector2(1, 0), new Vector2(0, 1) })
                {
                    Vector2 along = new Vector2(body.velocity.x * axis.x, body.velocity.y * axis.y);
                    body.transform.position += (Vector3)(along * deltaTime);
                    foreach (BoxCollider2D box in solid.Where(own.Penetrates))
                    {
                        body.transform.position -= (Vector3)own.Into(box, along);
                        body.velocity = new Vector2(body.velocity.x * axis.y, body.velocity.y * axis.x);
                    }
                }
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject) continue;
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    if (a.Overlaps(b)) now.Add((a, b));
                }
            }
            foreach (var pair in now) Report(pair, contacts.Contains(pair) ? "Stay2D" : "Enter2D");
            foreach (var pair in contacts.Where(p => !now.Contains(p)).ToList())
            {
                if (!pair.Item1.destroyed && !pair.Item2.destroyed) Report(pair, "Exit2D");
            }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static void Report((Collider2D, Collider2D) pair, string phase)
        {
            Collider2D a = pair.Item1, b = pair.Item2;
            if (a.isTrigger || b.isTrigger)
            {
                Host.SendToObject(a.gameObject, "OnTrigger" + phase, b);
                Host.SendToObject(b.gameObject, "OnTrigger" + phase, a);
            }
            else
            {
                Host.SendToObject(a.gameObject, "OnCollision" + phase, new Collision2D { collider = b });
                Host.SendToObject(b.gameObject, "OnCollision" + phase, new Collision2D { collider = a });
            }
        }
    }

    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public Bounds bounds;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }

    /// <summary>Keeps the parameters the scripts set; GetBool reads a bool or a set trigger back.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetTrigger(string name) { parameters[name] = true; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out bool value) && value; }
    }
}
