/*
 * Exposes three scene transforms through a static Instance assigned in Start, so it is null before
 * then.
 */
using UnityEngine;

public class PlayerCastleVisuals : MonoBehaviour
{
    public static PlayerCastleVisuals Instance;

    public Transform DefensePosPlayer;
    public Transform GatePosPlayer;
    public Transform CameraMinX;

    void Start()
    {
        Instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
