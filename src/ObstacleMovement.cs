/*
 * Moves an obstacle along its local up axis at speed units per second, deactivating it beyond ±70
 * on world y.
 */
using UnityEngine;

public class ObstacleMovement : MonoBehaviour
{
    public float speed;
    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.up * speed * Time.deltaTime, Space.Self);

        if (transform.position.y > 70 || transform.position.y < -70)
        {
            gameObject.SetActive(false);
        }
    }
}
