/*
 * Moves the object each frame at a velocity SetSpeed can replace.
 */
using UnityEngine;

public class MoveTransform : MonoBehaviour
{
    [SerializeField]
    Vector3 _direction;
    [SerializeField]
    Space _space;

    void Start()
    {
                
    }


    void Update()
    {
        // Scaling by deltaTime makes _direction units per second in _space.
        transform.Translate(this._direction * Time.deltaTime, _space);
    }

    public void SetSpeed(Vector3 newDirection)
    {
        this._direction = newDirection;
    }
}
