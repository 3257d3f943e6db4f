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
    }

    /// <summary>
    /// Only stores the value; this component never moves its transform.
    /// </summary>
    public void SetSpeed(Vector3 newDirection)
    {
        this._direction = newDirection;
    }
}
