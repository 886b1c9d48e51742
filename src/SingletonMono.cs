using UnityEngine;

namespace com.norriria.gameworks
{
    /// <summary>
    /// One instance of T, made on first use on an object of its own that is kept across scenes.
    /// </summary>
    public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (!instance)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<T>();
                }
                return instance;
            }
        }
    }
}

// Imported by the ad and popup scripts, which use nothing from them.
namespace com.norriria.api
{
}

namespace WonderRoom
{
}
