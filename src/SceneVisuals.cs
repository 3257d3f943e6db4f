/*
 * Publishes this component as a static Instance once Start runs.
 */
using UnityEngine;

public class SceneVisuals : MonoBehaviour
{
    void Start()
    {
        Instance = this;
    }
    public static SceneVisuals Instance;
}
