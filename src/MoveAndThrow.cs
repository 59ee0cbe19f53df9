using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A draggable ball: held, it follows the finger; released, it is thrown with the average drag
/// delta.
/// </summary>
public class MoveAndThrow : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler
{
    public TirarPelotasManager tpm;


    /// <summary>
    /// Number of drag samples averaged in Shoot; Reset sets it to 0.
    /// </summary>
    public int cont = 0;
    public Vector2 direccion;
    //Variables de controlar el movimiento
    public bool cancelar = false;
    public bool dragging ;

    public float x_d;
    public float y_d;

    public PointerEventData e;

    private void Start()
    {
        tpm = GameObject.Find("TirarPelotasManager").GetComponent<TirarPelotasManager>();

        dragging = false;
        cont = 0;
    }

    private void Update()
    {
        // Only reacts during the manager's play state.
        if(tpm.state == 3)
        {
            //Control de colisiones con los bordes
            if (transform.position.x < 50)
            {
                // Screen edges push back with a 600 impulse each frame the ball is within 50
                // pixels of an edge.
                GetComponent<Rigidbody2D>().AddForce(Vector2.right * 600, ForceMode2D.Impulse);
            }
            if (transform.position.x > Screen.width - 50)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.left * 600, ForceMode2D.Impulse);
            }


            if (transform.position.y < 50)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.up * 600, ForceMode2D.Impulse);
            }
            if (transform.position.y > Screen.height - 50)
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.down * 600, ForceMode2D.Impulse);
            }

            if (dragging)
            {
                //Movimiento del dedo hacia la pelota 
                Mover(e.delta.x , e.delta.y);
            }
        }
        

    }

    //Cuando se pulsa sobre la pelota
    public void OnPointerDown(PointerEventData eventData)
    {
        if (tpm.state == 3)
        {
            // Stops the ball so it can be grabbed while moving.
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            dragging = true;
            e = eventData;
        }
    }

    //Al levantar el dedo sin arrastrar se suelta la pelota
    public void OnPointerUp(PointerEventData eventData)
    {
        dragging = false;
    }

    /// <summary>
    /// Kept empty so the EventSystem sends OnEndDrag, which drives the throw.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
    }

    public void OnDrag(PointerEventData eventData)
    {

    }

    //Cuando se deja de pulsar se establece la fuerza y la dirección de la pelota
    public void OnEndDrag(PointerEventData eventData)
    {
        if(tpm.state == 3)
        {
            Shoot();
            dragging = false;
        }

    }

    //Movimiento del dedo hacia la pelota y calculo de direecciones 
    public void Mover(float rawX, float rawY)
    {
        // Snaps the ball to the last pointer position.
        transform.position = e.position;


            x_d += rawX;
            y_d += rawY;

            cont++;

            cancelar = false;
        
        //Si no se mueve el dedo en una dirección o en otra se deja de computar la dirección
        if(Mathf.Abs(rawX) < 0.15f && Mathf.Abs(rawY) < 0.15f)
        {
            Reset();
            cancelar = true;
        }
    }

    //Establece la dirección basandose en los datos computados de cambio del eje X y cambio del eje Y
    public void Shoot()
    {
        // A throw without samples divides x_d and y_d (both 0) by 1 and gives no force.
        direccion.x = x_d / Mathf.Max(cont, 1);
        direccion.y = y_d / Mathf.Max(cont, 1);

        // Scaled by screen width so a throw covers a similar share of the screen at any
        // resolution.
        GetComponent<Rigidbody2D>().AddForce (direccion * Screen.width * 1.5f, ForceMode2D.Impulse);

        Reset();
        
    }

    //Setea todos los valores de X e Y a 0
    public void Reset()
    {
        x_d = 0;
        y_d = 0;
        cont = 0;
    }
}
