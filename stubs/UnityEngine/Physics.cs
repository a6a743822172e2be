// Stand-in for Unity's engine API, written from its callers in src/ and the example: spheres for
// colliders, rays, bodies pushed by impulses.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        // The radius of a SphereCollider or CharacterController, centred on the object's position.
        public float radius = 0.5f;
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
    }

    public class SphereCollider : Collider { }

    public class CharacterController : Collider { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public float mass = 1;
        public Vector3 velocity;

        // An impulse adds force / mass to the velocity.
        public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force * (1 / mass);
    }

    public enum ForceMode { Impulse }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public Vector3 moveDirection { get; internal set; }
    }

    public record struct Ray(Vector3 origin, Vector3 direction);

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider.transform;
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) =>
            Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

        // The nearest active, non-trigger sphere that the ray enters within maxDistance; colliders
        // that hold the origin are skipped.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var d = direction.normalized;
            foreach (var collider in PlayerLoop.Colliders().Where(c => !c.isTrigger))
            {
                var toCentre = collider.transform.position - origin;
                float along = toCentre.x * d.x + toCentre.y * d.y + toCentre.z * d.z;
                float centre2 = toCentre.x * toCentre.x + toCentre.y * toCentre.y + toCentre.z * toCentre.z;
                float r2 = collider.radius * collider.radius, offAxis2 = centre2 - along * along;
                if (centre2 <= r2 || along < 0 || offAxis2 > r2) continue;
                float distance = along - MathF.Sqrt(r2 - offAxis2);
                if (distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
                    hitInfo = new RaycastHit { collider = collider, distance = distance };
            }
            return hitInfo.collider != null;
        }
    }
}
