using UnityEngine;

/// <summary>
/// Only holds location buttons set in the Inspector; Start and Update are empty.
/// </summary>
public class MapZoneButtons : MonoBehaviour
{
    [SerializeField]
    private LocationButton[] _locationButtons;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
