using UnityEngine;

namespace Velrotra_linkDots
{
    public class GameManager : MonoBehaviour
    {
        public static GameManager instance;

        void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// Grants the reward of a watched ad: one hint.
        /// </summary>
        public void makeReward()
        {
            PlayerPrefs.SetInt("hints", PlayerPrefs.GetInt("hints") + 1);
        }
    }
}
