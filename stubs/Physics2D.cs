// Stand-in for the Unity engine's 2D physics (not the engine): bodies that fall and take forces, and
// circle and box triggers, moved and checked by PlayerLoop in each fixed step.
using System;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Impulse
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;

        /// <summary>Setting it moves the object at once.</summary>
        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        /// <summary>An impulse on a body of mass 1: the velocity changes by the force at once.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            velocity += force;
        }
    }

    public abstract class Collider2D : Behaviour
    {
        internal Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; !(t is null); t = t.parent)
                {
                    Rigidbody2D body = t.GetComponent<Rigidbody2D>();
                    if (body != null)
                    {
                        return body;
                    }
                }
                return null;
            }
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector2 a = transform.position;
            Vector2 b = other.transform.position;
            if (this is CircleCollider2D c1 && other is CircleCollider2D c2)
            {
                return (a - b).magnitude < c1.radius + c2.radius;
            }
            if (this is CircleCollider2D circle)
            {
                return CircleBox(a, circle.radius, b, ((BoxCollider2D)other).size / 2f);
            }
            if (other is CircleCollider2D otherCircle)
            {
                return CircleBox(b, otherCircle.radius, a, ((BoxCollider2D)this).size / 2f);
            }
            Vector2 reach = (((BoxCollider2D)this).size + ((BoxCollider2D)other).size) / 2f;
            return Math.Abs(a.x - b.x) < reach.x && Math.Abs(a.y - b.y) < reach.y;
        }

        static bool CircleBox(Vector2 centre, float radius, Vector2 box, Vector2 extents)
        {
            var nearest = new Vector2(Mathf.Clamp(centre.x, box.x - extents.x, box.x + extents.x), Mathf.Clamp(centre.y, box.y - extents.y, box.y + extents.y));
            return (centre - nearest).magnitude < radius;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);
    }
}
