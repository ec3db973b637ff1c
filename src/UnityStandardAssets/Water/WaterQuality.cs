using UnityEngine;

namespace UnityStandardAssets.Water
{
    /// <summary>
    /// Numbers rise with quality, from Low 0 to High 2, even though High is declared first.
    /// </summary>
    public enum WaterQuality
    {
        // expore options in the inspector
        High = 2,
        Medium = 1,
        Low = 0
    };
}
