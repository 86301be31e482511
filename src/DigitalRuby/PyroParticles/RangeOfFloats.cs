/*
 * Serializable pair of float bounds, editable as one Inspector field.
 */
using System;
using UnityEngine;


namespace DigitalRuby.PyroParticles
{
    [Serializable]
    public struct RangeOfFloats
    {
        public float Minimum;

        public float Maximum;
    }
}
