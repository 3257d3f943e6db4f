using UnityEngine;

public class ObstaclesGenerator : MonoBehaviour
{
    [SerializeField]
    GameObject[] _obstacles;

    /// <summary>
    /// Shows one of the obstacles, picked at random, and hides the others.
    /// </summary>
    public void Init()
    {
        int shown = Random.Range(0, _obstacles.Length);
        for (int q = 0; q < _obstacles.Length; q++)
        {
            _obstacles[q].SetActive(q == shown);
        }
    }
}
