/*
 * Awake stores the awakened component as Instance, with one static field per closed generic type.
 * Instance is null before any Awake, and a later Awake replaces the earlier instance.
 */
using UnityEngine;

namespace Assets.Content.Scripts.System
{
    public class Singleton<T> : MonoBehaviour where T : Singleton<T>
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                return _instance;
            }
        }

        protected void Awake()
        {
            _instance = (T)this;
        }
    }
}
