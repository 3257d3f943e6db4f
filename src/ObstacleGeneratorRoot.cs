using UnityEngine;

public class ObstacleGeneratorRoot : MonoBehaviour
{
    public BackgroundTypes BackgroundType;

    public void Init()
    {
        // Only active generators beneath this root get Init, each once per call.
        var generators = GetComponentsInChildren<ObstaclesGenerator>();
        for(int q=0; q < generators.Length; q++)
        {
            generators[q].Init();
        }
    }
}
