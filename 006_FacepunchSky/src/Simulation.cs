/*
 * Holds the sky setup assets and settings, and registers itself as the single static instance.
 * Awake detaches the object and destroys any later duplicate. OnDestroy releases the registration
 * only when the registered instance is the one being destroyed. InstantiateSky clones the sky
 * prefab and hands it this component, the cameras and two layers, then marks the sky as existing.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

namespace Facepunch.Sky
{
    public class Simulation : MonoBehaviour
    {
        private Environment skyScript;
        public EnvironmentPreset startupPreset;

        public Camera mainCamera;
        public Camera finalCamera;
        private Material rainImageMaterial;
        private Material offscreenMaterial;

        private bool exists = false;

        public float moonSize;
        public AudioClip rainAudio;
        public AudioClip stormAudio;
        public AudioClip thunderAudio;
        public int defaultLayer;
        public int layer1;
        public int layer2;
        public LightShadows sunShadowType;
        public LightShadows moonShadowType;

        public float TIME = 0;
        public bool useSystemTime = false;
        public float speedOfTime;

        public void InstantiateSky(Camera final)
        {
            // A null camera keeps the finalCamera already assigned, so the inspector value can
            // serve as the default.
            if (final)
                finalCamera = final;

            var article = (Environment)Object.Instantiate(skyPrefab, new Vector3(0, -100000.0f + 55068.26f, 0), Quaternion.identity);
            article.InitiateSky(this, mainCamera, finalCamera, layer1, layer2);
            exists = true;
        }

        // API basics
        public Environment skyPrefab;
        public Material compositeOffscreen;
        public Material compositeDroplets;
        public Material atmosphere;
        public Material atmosphereNoClouds;
        public Material moon;
        public Material lowQualityClouds;
        public Material rainCloud;
        public Material lightRain;
        public Material heavyRain;
        public Material droplet;
        public Material lightning;
        public Material frontClouds;
        public Mesh atmosphereMesh;
        public Mesh cloudMesh;
        public Mesh rainCloudMesh;
        public Mesh moonMesh;

        [NonSerialized]
        internal EnvironmentPreset editorOnly_currentPreset;
        /// <summary>
        /// Shared across all instances. APIAwake tells whether an instance has already claimed the
        /// registration.
        /// </summary>
        private static Simulation API;
        private static Boolean APIAwake;

        void Awake()
        {
            base.transform.parent = null;

            // A second instance logs an error with the first as context, then destroys its own
            // game object without replacing the registration.
            if (APIAwake)
            {
                Debug.LogError("THERE IS MORE THAN ONE API", API);
                Object.Destroy(base.gameObject);
                return;
            }

            APIAwake = true;
            API = this;
        }

        void OnDestroy()
        {
            // Comparing against this keeps a destroyed duplicate from clearing the registration of
            // the instance that remains.
            if (APIAwake && API == this)
            {
                API = null;
                APIAwake = false;
            }
        }
    }
}
