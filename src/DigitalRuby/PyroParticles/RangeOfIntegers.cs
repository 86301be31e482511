/*
 * Serializable pair of integer bounds, Minimum and Maximum, stored together.
 */
using System;
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    [Serializable]
    public struct RangeOfIntegers
    {
        public int Minimum;

        public int Maximum;
    }
}
