using UnityEngine;

/// <summary>
/// On each car model: the material painted with the car's colour.
/// </summary>
public class PlayShare : MonoBehaviour
{
    public Material bodyMaterial;
}
