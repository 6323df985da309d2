/*
 * Groups three Texture2D references so the cloud textures travel together as one value.
 */
using UnityEngine;

namespace Facepunch.Sky
{
    public struct EnvironmentCloudTextures
    {
        public Texture2D Noise;
        public Texture2D Noise1Up;
        public Texture2D Perm;
    }
}
