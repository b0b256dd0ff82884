/*
 * Moves the object backward along its local Z axis at speed units per second, and sideways
 * opposite to the ControlFreak2 horizontal axis.
 */
using ControlFreak2;
using UnityEngine;
using UnityEngine.Serialization;

public class TestRoadMover : MonoBehaviour
{
    [SerializeField] private float speed = 3f;

    void Update()
    {
        // At a speed of 3 and 0.02 s per frame, the object moves 0.06 units each frame.
        transform.Translate(Vector3.back * Time.deltaTime * speed);
        transform.Translate(Vector3.right * -CF2Input.GetAxisRaw("Horizontal") * Time.deltaTime * speed);
    }
}
