// Stand-in for the Unity engine's built-in components and assets: box colliders, Rigidbody,
// CharacterController, Canvas, MeshFilter, Mesh, Sprite, Texture2D.
using Stubs;

namespace UnityEngine
{
    /// <summary>A box collider: a box of the given size around the object's position.</summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();

        internal bool Overlaps(Vector3 at, Collider other)
        {
            var d = at - other.transform.position;
            return System.Math.Abs(d.x) * 2 < size.x + other.size.x && System.Math.Abs(d.y) * 2 < size.y + other.size.y && System.Math.Abs(d.z) * 2 < size.z + other.size.z;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public float mass = 1;
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            velocity += mode == ForceMode.Impulse ? force / mass : force * Time.deltaTime / mass;
        }

        internal void Step()
        {
            if (isKinematic)
                return;
            transform.position += velocity * Time.deltaTime;
            velocity *= 0.9f;
        }
    }

    /// <summary>Moves by Move; stops at a solid collider it runs into and tells its scripts of each one.</summary>
    public class CharacterController : Collider
    {
        public void Move(Vector3 motion)
        {
            var from = transform.position;
            var to = from + motion;
            var blocked = false;
            foreach (var other in FindObjectsOfType<Collider>())
            {
                if (other.isTrigger || other.gameObject == gameObject || !Overlaps(to, other))
                    continue;
                blocked |= !Overlaps(from, other);
                Engine.SendAll(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = other, controller = this, moveDirection = motion.normalized });
            }
            if (!blocked)
                transform.position = to;
        }
    }

    public class ControllerColliderHit
    {
        public Collider collider;
        public CharacterController controller;
        public Vector3 moveDirection;
    }

    public class Canvas : Behaviour { }
    public class Sprite : Object { }
    public class Texture2D : Object { }
    public class Mesh : Object { }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }
}
