/*
 * Declares the water quality levels; a higher level has a larger number.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace UnityStandardAssets.Water
{
    public enum WaterQuality
    {
        High = 2,
        Medium = 1,
        Low = 0
    }
} // namespace UnityStandardAssets.Water
