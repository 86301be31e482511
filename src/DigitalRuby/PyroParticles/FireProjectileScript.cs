/*
 * Callback type for a projectile hit position, plus a collision-handler contract.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public delegate void FireProjectileCollisionDelegate(FireProjectileScript script, Vector3 pos);

    public interface ICollisionHandler
    {
        void HandleCollision(GameObject obj, Collision c);
    }
}
