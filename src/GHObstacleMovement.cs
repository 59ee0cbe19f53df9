/*
 * Moves a note along its forward axis, colours it by lane and switches it off once it passes z −8.
 */
using UnityEngine;

public class GHObstacleMovement : MonoBehaviour
{
    /// <summary>
    /// Units per second along the note's local forward axis, set by GuitarHeroManager at launch.
    /// </summary>
    public float speed;

    public void SetColor(int _value)
    {
        // The lane index picks the colour; values other than 0–3 leave the material unchanged.
        switch(_value)
        {
            case 0:
                // A new material is created each time so the color change doesn't affect other
                // notes that share the material, and the one it replaces is destroyed.
                Material mat = new Material(GetComponent<Renderer>().material);
                mat.color = new Color(1, 1, 0, 1);
                Destroy(GetComponent<Renderer>().material);
                GetComponent<Renderer>().material = mat;

                break;

            case 1:
                mat = new Material(GetComponent<Renderer>().material);
                mat.color = new Color(0, 1, 1, 1);
                Destroy(GetComponent<Renderer>().material);
                GetComponent<Renderer>().material = mat;
            break;

            case 2:
                mat = new Material(GetComponent<Renderer>().material);
                mat.color = new Color(0, 1, 0, 1);
                Destroy(GetComponent<Renderer>().material);
                GetComponent<Renderer>().material = mat;
               break;

            case 3:
                mat = new Material(GetComponent<Renderer>().material);
                mat.color = new Color(0, 0.1f, 1, 1);
                Destroy(GetComponent<Renderer>().material);
                GetComponent<Renderer>().material = mat;
                break;


            default:
                break;
        }
    }

    void Update()
    {
        // Notes are launched with a 180° turn about y, so local forward points toward world −z,
        // which is the direction the check below watches.
        transform.Translate(Vector3.forward * speed * Time.deltaTime, Space.Self);

        // Deactivating the note stops both its movement and its drawing until it is activated
        // again.
        if (transform.position.z < -8)
        {
            gameObject.SetActive(false);
        }
    }
}
