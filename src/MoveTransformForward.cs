using UnityEngine;

public class MoveTransformForward : MonoBehaviour
{
    [SerializeField]
    Vector3 _direction;

    void Start()
    {
       
    }


    void Update()
    {
        transform.Translate(this._direction * Time.deltaTime);
    }

    /// <summary>
    /// Velocity in units per second along the transform's own axes.
    /// </summary>
    public void SetSpeed(Vector3 newDirection)
    {
        this._direction = newDirection;
    }
}
