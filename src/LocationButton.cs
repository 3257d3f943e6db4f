/*
 * Empty component; the example hands two of them to MapZoneButtons.
 */
using UnityEngine;

public class LocationButton : MonoBehaviour
{
}
