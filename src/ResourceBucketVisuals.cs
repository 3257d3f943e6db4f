/*
 * Shows a fill level by lerping a transform's position and scale between empty and full poses.
 */
using UnityEngine;

public class ResourceBucketVisuals : MonoBehaviour
{
    [SerializeField]
    Transform _fill;
    [SerializeField]
    Vector3 _scaleEmpty, _scaleFull;
    [SerializeField]
    Vector3 _posEmpty, _posFull;

    void Start()
    {
        SetFillPercent(0);
    }

    public void SetFillPercent(float percent)
    {
        // Lerp clamps percent, so it expects 0..1, and a value of 50 acts as full.
        _fill.transform.localPosition = Vector3.Lerp(_posEmpty, _posFull, percent);
        _fill.transform.localScale = Vector3.Lerp(_scaleEmpty, _scaleFull, percent);
    }
}
