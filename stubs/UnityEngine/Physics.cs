// A stand-in for the Unity engine, not the engine: bodies and colliders with no physics simulated.
// The host sends the trigger and collision messages itself.
namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;

        /// <summary>
        /// An impulse changes the velocity at once by force / mass, the mass being 1; no force acts
        /// over time here.
        /// </summary>
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            if (mode == ForceMode2D.Impulse)
            {
                velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
            }
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        /// <summary>
        /// The other object of the collision.
        /// </summary>
        public GameObject gameObject { get; }

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }
}
