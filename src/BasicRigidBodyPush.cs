/*
 * Lets a CharacterController push dynamic rigidbodies it runs into. Each controller collision
 * passes through the push flag, then checks on the body type, layer mask and downward motion. Only
 * then is an impulse applied along the horizontal part of the move direction.
 */
using UnityEngine;
using Random = UnityEngine.Random;
using UnityEngine.InputSystem;

public class BasicRigidBodyPush : MonoBehaviour
{

    public LayerMask pushLayers;
    public bool canPush;
    /// <summary>
    /// Scales the impulse, so with 1.1 a unit sideways move gives an impulse of magnitude 1.1.
    /// </summary>
    [Range(0.5f, 5f)] public float strength = 1.1f;

    void OnControllerColliderHit(ControllerColliderHit hit)
    {

        if (canPush)
        {
            PushRigidBodies(hit);
        }
    }

    private void PushRigidBodies(ControllerColliderHit hit)
    {
        // make sure we hit a non kinematic rigidbody
        Rigidbody body = hit.collider.attachedRigidbody;
        if (body == null || body.isKinematic)
        {
            return;
        }

        // make sure we only push desired layer(s)
        var bodyLayerMask = 1 << body.gameObject.layer;
        // For example, a body on layer 8 gives mask 256, and it is pushed only if bit 8 is set in
        // pushLayers.
        if ((bodyLayerMask & pushLayers.value) == 0)
        {
            return;
        }

        // We dont want to push objects below us
        if (hit.moveDirection.y < -0.3f)
        {
            return;
        }

        // Calculate push direction from move direction,
        // we only push objects to the sides never up and down
        Vector3 pushDir = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);

        // If you know how fast your character is trying to move,
        // then you can also multiply the push velocity by that.

        // Apply the push
        body.AddForce(pushDir * strength, ForceMode.Impulse);
    }
}
