/*
 * Moves the locally owned player through its CharacterController using ControlFreak2 axes,
 * relative to the player's facing. Non-owner copies take no input here.
 */
using Unity.Netcode;
using UnityEngine;
using Unity.Netcode.Components;
using ControlFreak2;

[RequireComponent(typeof(CharacterController))]
public class PlayerController : NetworkBehaviour
{
    [SerializeField] CharacterController characterController;

    [SerializeField] float movementSpeed = 6f;

    Vector3 velocity = Vector3.zero;
    void Update()
    {
        if( IsOwner )
        {
            GetMovementInput();
            Move();
            
        }
    }

    void GetMovementInput()
    {
        float xInput = CF2Input.GetAxisRaw("Horizontal");
        float zInput = CF2Input.GetAxisRaw("Vertical");

        Vector3 horizontalMovement = transform.right * xInput;
        Vector3 verticalMovement = transform.forward * zInput;

        // Normalizing keeps diagonals from being faster: input (1,1) becomes length 1 rather than
        // about 1.41; deltaTime here times movementSpeed in Move gives 6 units per second by
        // default.
        velocity = (horizontalMovement + verticalMovement).normalized * Time.deltaTime;
    }
    void Move()
    {
        characterController.Move(velocity * movementSpeed);
    }
}
