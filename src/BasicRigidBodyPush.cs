/*
 * Pushes non-kinematic rigidbodies that a CharacterController bumps into, but only when canPush is
 * set and the body's layer is in pushLayers. The push is a horizontal impulse along the
 * controller's move direction.
 */
using UnityEngine;

public class BasicRigidBodyPush : MonoBehaviour
{
    [Range(0.5f,5f)] public float strength = 1.1f;
    public LayerMask pushLayers;
    public bool canPush;
    
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (canPush)
            PushRigidBodies(hit);
    }
    
    private void PushRigidBodies(ControllerColliderHit hit)
    {
        Rigidbody body = hit.collider.attachedRigidbody;

        if (body == null || body.isKinematic)
            return;

        // Shifting 1 by the layer index gives that layer's bit in the mask, so layer 8 gives 256.
        // A zero result from the AND means the layer is not pushable.
        if ((1 << body.gameObject.layer & pushLayers.value) == 0)
            return;

        // We dont want to push objects below us
        if (hit.moveDirection.y < -0.3f)
            return;

        // Apply the push
        Vector3 pushDir = new Vector3(hit.moveDirection.x, 0.0f, hit.moveDirection.z);
        // The vertical part of the move is dropped. Moving along (0.6, -0.2, 0.8) at strength 1.1
        // gives an impulse of (0.66, 0, 0.88).
        body.AddForce(pushDir * strength, ForceMode.Impulse);
    }
}
